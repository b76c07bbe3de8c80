/*
 * Wraps WinForms controls so a program can bind control events to its own subs by name. Each
 * wrapper forwards AddRunTimeEvent to the shared CEnhancedObject, which keys a table by control
 * name plus lowercased event name and attaches one CEvent handler the first time a key is seen;
 * later calls for that key only replace the sub name. When the event fires, the handler looks the
 * sub up in b4p.htSubs, stores the control name in b4p.sender and invokes the sub. The first form
 * shown becomes the main form, and closing it calls b4p.CloseProgram.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
namespace Dbasic.EnhancedControls{
	public interface IEnhancedControl{
		void AddRunTimeEvent(string eventName,string subName);
	}
	public class CEnhancedObject{
		private b4p b4p;
		/// <summary>
		/// Maps "name.event" keys to sub names; handlers read this table when they fire, so a
		/// rebind takes effect without attaching a new handler.
		/// </summary>
		public Hashtable htShemotAzamim=new Hashtable();
		public CEnhancedObject(b4p b4p){
			this.b4p=b4p;}
		public void AddRunTimeEvent(object control,string name,string eventName,string subName) {
			string key=name+"."+eventName.ToLower(b4p.cul);
			// Attaching only once per key means a rebind does not make the event call a sub twice.
			if (!htShemotAzamim.ContainsKey(key)) {
				EventInfo ei=control.GetType().GetEvent(eventName,BindingFlags.Public|BindingFlags.Instance|BindingFlags.IgnoreCase);
				ei.AddEventHandler(control,Delegate.CreateDelegate(ei.EventHandlerType,new CEvent(this,name,key),typeof(CEvent).GetMethod("Fire")));
			}
			htShemotAzamim[key]=subName;
		}
		private class CEvent{
			private CEnhancedObject owner;
			private string name,key;
			public CEvent(CEnhancedObject owner,string name,string key){
				this.owner=owner;
				this.name=name;
				this.key=key;}
			public void Fire(object o,EventArgs e){
				object subName=owner.htShemotAzamim[key];
				// An unbound key, or a sub name that is missing from htSubs, makes the event do
				// nothing.
				Delegate sub=subName==null?null:(Delegate)owner.b4p.htSubs[subName];
				if (sub==null)return;
				owner.b4p.sender=name;
				// KeyPress subs receive the typed character as a one-character string; every other
				// event calls the sub with no arguments.
				if (e is KeyPressEventArgs)sub.DynamicInvoke(((KeyPressEventArgs)e).KeyChar.ToString());
				else sub.DynamicInvoke();
			}
		}
	}
	public class CEnhancedForm:Form,IEnhancedControl{
		private b4p b4p;
		public string name;
		public Graphics graphics;
		public CEnhancedForm(b4p b4p){
			this.b4p=b4p;
			ClientSize=new Size(240,275);
			// The program draws on this bitmap through graphics; it is sized once, from the
			// initial 240x275 client area.
			BackgroundImage=new Bitmap(ClientSize.Width,ClientSize.Height);
			graphics=Graphics.FromImage(BackgroundImage);}
		public void AddEvents(){
			AddRunTimeEvent("close",name+"_close");}
		public void AddRunTimeEvent(string eventName,string subName){
			// The program's "close" maps to the Form's Closed event; other names pass through
			// unchanged, and GetEvent matches them case-insensitively.
			b4p.CEnhancedObject.AddRunTimeEvent(this,name,eventName.ToLower(b4p.cul)=="close"?"Closed":eventName,subName);}
		public void show(){
			// The first form is only recorded as main and shown form, not displayed here; a later
			// form appears at once if the main form is visible, otherwise when the main form is
			// first shown.
			if (b4p.mainForm==null){
				b4p.mainForm=this;
				b4p.shownForm=this;
			}
			else if (b4p.mainForm.Visible)Show();
			else b4p.mainForm.Shown+=delegate{Show();};
		}
		public void close(){
			Close();}
		protected override void OnClosed(EventArgs e){
			base.OnClosed(e);
			// Only closing the main form ends the program; other forms close alone.
			if (this==b4p.mainForm)b4p.CloseProgram();
		}
	}
	public class CEnhancedButton:Button,IEnhancedControl{
		private b4p b4p;
		public string name;
		public CEnhancedButton(b4p b4p){
			this.b4p=b4p;}
		/// <summary>
		/// The default sub name is built from name, so name must be set before AddEvents.
		/// </summary>
		public void AddEvents(){
			AddRunTimeEvent("Click",name+"_click");}
		public void AddRunTimeEvent(string eventName,string subName){
			b4p.CEnhancedObject.AddRunTimeEvent(this,name,eventName,subName);}
	}
	public class CEnhancedLabel:Label{
		public string name;
		public CEnhancedLabel(b4p b4p){
		}
		protected override void OnPaint(PaintEventArgs e){
			//Mono's Label paints no line that its height cuts; Windows paints it cut.
			using (SolidBrush brush=new SolidBrush(ForeColor))e.Graphics.DrawString(Text,Font,brush,ClientRectangle);
		}
	}
	public class CEnhancedTextBox:TextBox,IEnhancedControl{
		private b4p b4p;
		public string name;
		public CEnhancedTextBox(b4p b4p){
			this.b4p=b4p;}
		public bool multiline{
			set{Multiline=value;}}
		public void AddEvents(){
			AddRunTimeEvent("KeyPress",name+"_keypress");}
		public void AddRunTimeEvent(string eventName,string subName){
			b4p.CEnhancedObject.AddRunTimeEvent(this,name,eventName,subName);}
	}
	public class CEnhancedImage:PictureBox,IEnhancedControl{
		private b4p b4p;
		public string name;
		public CEnhancedImage(b4p b4p){
			this.b4p=b4p;}
		public string MyImageMode{
			// Any value other than "cStretchImage" selects Normal.
			set{SizeMode=value=="cStretchImage"?PictureBoxSizeMode.StretchImage:PictureBoxSizeMode.Normal;}}
		public Bitmap MyBitmap{
			set{Image=value;}}
		public void AddEvents(){
			AddRunTimeEvent("Click",name+"_click");}
		public void AddRunTimeEvent(string eventName,string subName){
			b4p.CEnhancedObject.AddRunTimeEvent(this,name,eventName,subName);}
	}
	public class CEnhancedTimer:Timer,IEnhancedControl{
		private b4p b4p;
		public string name;
		public CEnhancedTimer(b4p b4p){
			this.b4p=b4p;}
		public void AddEvents(){
			AddRunTimeEvent("Tick",name+"_tick");}
		public void AddRunTimeEvent(string eventName,string subName){
			b4p.CEnhancedObject.AddRunTimeEvent(this,name,eventName,subName);}
	}
}
