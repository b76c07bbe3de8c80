/*
 * Helpers for the interpreted program: ordering values numerically by their culture-parsed text,
 * substring and number tests that answer as strings, and loading an embedded bitmap resource as a
 * fresh copy.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Reflection;
namespace Dbasic{
	public interface IStream{
		void Close();
	}
	public class CCompareNumbers:IComparer{
		public int Compare(object x,object y){
			// Orders "9" before "10", unlike string comparison; text that does not parse throws.
			return double.Parse(x.ToString(),b4p.cul).CompareTo(double.Parse(y.ToString(),b4p.cul));}
	}
	public class Other{
		public Other(b4p b4p){
		}
		public string SubString(string text,int start,int count){
			return text.Substring(start,count);}
		public string IsNumber(string text){
			double d;
			return double.TryParse(text,NumberStyles.Float|NumberStyles.AllowThousands,b4p.cul,out d).ToString();}
		public Bitmap GetBitmapFromResource(string name){
			//a 32-bit copy: Mono's libgdiplus paints no 24-bit JPEG on screen.
			using (Bitmap bmp=new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream(name)))return new Bitmap(bmp);}
	}
}
