/*
 * Runs a small stopwatch and countdown timer on a WinForms runtime host. The constructor builds
 * the helpers, then initialize registers each event sub by name in htSubs and builds every form
 * and control into htControls. _globals then seeds the counter strings, __main_app_start shows the
 * forms, and the message loop runs. Two one-second timers drive the program: timer1 counts up into
 * label crono01, and timer2 counts down the mm:ss typed into textbox crono02. All counters are
 * strings parsed with the fixed en-US culture, and an empty string counts as 0.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Text;
using System.IO;
using Microsoft.Win32;
using Dbasic;
using Dbasic.EnhancedControls;
using Timer = System.Windows.Forms.Timer;
namespace Dbasic{
	/// <summary>
	/// Wraps a double so that `a * new DDouble(b)` means `a` raised to the power `b`; for example,
	/// 2 * new DDouble(3) gives 8, not 6.
	/// </summary>
	public struct DDouble{
		private double d;
		public DDouble(double d){
			this.d=d;}
		/// <summary>
		/// Lets a DDouble be used anywhere a double is expected, with no explicit cast.
		/// </summary>
		public static implicit operator double (DDouble m){
			return m.d;}
		public static double operator * (double a,DDouble b){
			return Math.Pow(a,b);}
		}
	public class b4p{
		/// <summary>
		/// useUserOverride is false, so parsing and formatting with this culture ignore the user's
		/// regional settings. Every number string in this class round-trips through it.
		/// </summary>
		public static CultureInfo cul=new CultureInfo("en-US",false);
		public EnhancedControls.CEnhancedForm mainForm;
		public EnhancedControls.CEnhancedForm shownForm;
		#region Basic4PPC fields
		public EnhancedControls.CEnhancedObject CEnhancedObject;
		public Color transColor = Color.Violet;
		public CaseInsensitiveComparer caseNotCompare;
		public Comparer caseCompare;
		public CCompareNumbers numbersCompare;
		public SolidBrush foreBrush=new SolidBrush(Color.Violet);
		/// <summary>
		/// htSubs maps a sub name to its delegate, and htControls maps a control name to the
		/// control. Names must be unique, since Hashtable.Add throws on a duplicate key.
		/// </summary>
		public Hashtable htSubs=new Hashtable(),htControls=new Hashtable();
		public ASCIIEncoding ae = new ASCIIEncoding();
		public string sender = "";
		/// <summary>
		/// Holds IStream values that CloseProgram closes and then clears.
		/// </summary>
		public Hashtable htStreams=new Hashtable();
		private Random rnd=new Random();
		/// <summary>
		/// Once set, ShowError returns true without prompting, and CloseProgram sets it on the way
		/// out.
		/// </summary>
		public bool quitFlag=false;
		#endregion
		#region Basic Methods
		private Other Other;
		/// <summary>
		/// Delegate shapes for subs taking zero to three string arguments; htSubs stores them by
		/// argument count, such as del1 for the keypress sub.
		/// </summary>
		public delegate string del0();
		public delegate string del1(string a);
		public delegate string del2(string a,string b);
		public delegate string del3(string a,string b,string c);
		private string[] localVars;
		public string dateFormat,timeFormat;
		public string  b4pdir;
		private string cPPC;
		public System.Threading.Thread tdRunning;
		public Exception lastError;
		private static void Main(string[] args){
			new b4p(args);
		}
		/// <summary>
		/// Startup order matters. The helpers must exist before initialize builds controls with
		/// `this`, controls must exist before _globals and __main_app_start touch them, and
		/// Application.Run blocks until the shown form closes. Any exception here shows a single
		/// error box, and the program then ends.
		/// </summary>
		public b4p(string[] args){
			try{
				CEnhancedObject = new EnhancedControls.CEnhancedObject(this);
				Other = new Other(this);
				dateFormat = "MM/dd/yyyy";
				timeFormat = "HH:mm";
				tdRunning = System.Threading.Thread.CurrentThread;
				// CodeBase is a URI, so GetDirectoryName yields a path beginning "file:\", and the
				// next lines strip that six-character prefix.
				b4pdir = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase);
				cPPC = "true";
				if (b4pdir.StartsWith("file:\\")){
					b4pdir = b4pdir.Remove(0,6);
					// cPPC becomes "false" only when the path had the file prefix and the platform
					// is not WinCE; otherwise it keeps "true".
					if (Environment.OSVersion.Platform != PlatformID.WinCE)cPPC="false";
				}
				var__main_args=args;
				initialize();
				_globals();
				__main_app_start();
				// If no form was set as shownForm during start-up, no message loop runs, and the
				// constructor simply returns.
				if (shownForm!=null)Application.Run(shownForm); 
			}
			catch(Exception ex){
				MessageBox.Show("Error loading program.\n" + ex.Message,"Basic4ppc",MessageBoxButtons.OK,MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
			}
		}
		/// <summary>
		/// A control that implements IEnhancedControl registers the event itself; any other object
		/// is registered through CEnhancedObject with its name passed along.
		/// </summary>
		private void AddRuntimeEvent(string name,string eventName,string subName) {
			if (htControls[name] is IEnhancedControl) {
				((IEnhancedControl)htControls[name]).AddRunTimeEvent(eventName,subName);
			}
			else {
				CEnhancedObject.AddRunTimeEvent(htControls[name],name,eventName,subName);
			}
		}
		/// <summary>
		/// Treats "" and "0" as equal in either order, so an unset value matches zero. The L and R
		/// variants below accept only one direction: "" on the left, or "" on the right.
		/// </summary>
		public bool CompareEqual(string lSide, string rSide){
			if ((lSide==""&&rSide=="0")||(lSide=="0"&&rSide=="")) return true;
			return lSide==rSide;
		}
		public bool LCompareEqual(string lSide,string rSide){
			if ((lSide==""&&rSide=="0")) return true;
			return lSide==rSide;
		}
		public bool RCompareEqual(string lSide,string rSide){
			if ((lSide=="0"&&rSide=="")) return true;
			return lSide==rSide;
		}	
		/// <summary>
		/// Returns true when the program should stop. Before prompting, it disables every enabled
		/// Timer in htControls so no tick can fire while the box is open. On "No" it sets quitFlag
		/// and closes mainForm if set. On "Yes" it re-enables only the timers it stopped, so timers
		/// that were already off stay off.
		/// </summary>
		public bool ShowError(Exception ex,string subName) {
			Cursor.Current=Cursors.Default;
			if (quitFlag)return true;
			ArrayList alStoppedTimers=new ArrayList();
			object o;
			foreach (DictionaryEntry deControl in htControls) {
				o=deControl.Value;
				if (o is Timer) {
					if (((Timer)o).Enabled) {
						((Timer)o).Enabled=false;
						alStoppedTimers.Add(o);
					}
				}
			}
			if (MessageBox.Show("An error occurred on sub "+subName+".\r\n\r\n"+ex.Message+"\r\n"+"Continue?","Basic4ppc",MessageBoxButtons.YesNo,MessageBoxIcon.Error,MessageBoxDefaultButton.Button1)==DialogResult.No) {
				quitFlag=true;
				if (mainForm!=null)mainForm.Close();
				return true;
			}
			foreach (Timer t in alStoppedTimers) {
				t.Enabled=true;
			}
			return false;
		}
		/// <summary>
		/// Shuts down in a fixed order: it clears the shown form, closes every stream, then closes
		/// every form except mainForm and disables timers. Any IDisposable control is disposed,
		/// mainForm included, and exceptions from Dispose are swallowed so one bad control cannot
		/// stop the loop. Both tables end up empty.
		/// </summary>
		public void CloseProgram() {
			quitFlag=true;
			shownForm=null;
			if (CEnhancedObject.htShemotAzamim!=null)CEnhancedObject.htShemotAzamim.Clear();
			foreach (DictionaryEntry deStream in htStreams) {
				((IStream)deStream.Value).Close();
			}
			htStreams.Clear();
			object o;
			foreach (DictionaryEntry deControl in htControls) {
				o=deControl.Value;
				if (o is EnhancedControls.CEnhancedForm&&o!=mainForm) {
					((EnhancedControls.CEnhancedForm)o).Close();
				}
				else if (o is Timer) {
					((Timer)o).Enabled=false;
				}
					try {
						if ((o!=null)&&(o is IDisposable))((IDisposable)o).Dispose();
					}
					catch { }
			}
			htControls.Clear();
			GC.Collect();
			Cursor.Current=Cursors.Default;
		}
		#endregion
		/// <summary>
		/// Seeds the counters: the stopwatch starts at 0:0 and the countdown at 1 minute 0 seconds,
		/// matching the textbox's initial "01:00".
		/// </summary>
		private string _globals(){
			var__main_segundo="0";
			var__main_minuto="0";
			var__main_seg_dec="0";
			var__main_min_dec="1";
			return "";
		}
private string[] var__main_args;
private string var__main_min_dec="";
private string var__main_minuto="";
private string var__main_segundo="";
private string var__main_seg_dec="";
private CEnhancedForm __main_capa;
private CEnhancedButton __main_btquem;
private CEnhancedLabel __main_label3;
private CEnhancedLabel __main_label2;
private CEnhancedLabel __main_label1;
private CEnhancedImage __main_capaimg;
private CEnhancedForm __main_cronometro;
private CEnhancedButton __main_btexit;
private CEnhancedTimer __main_timer2;
private CEnhancedButton __main_bt04;
private CEnhancedButton __main_bt03;
private CEnhancedTextBox __main_crono02;
private CEnhancedLabel __main_crono01;
private CEnhancedTimer __main_timer1;
private CEnhancedButton __main_bt02;
private CEnhancedButton __main_bt01;
		/// <summary>
		/// Every sub follows the same pattern: any exception goes to ShowError with the sub's name,
		/// and the sub returns "" either way. This one closes the capa form when its image is
		/// clicked.
		/// </summary>
		private string __main_capaimg_click() {try{string _ret="";

				__main_capa.close();
			return _ret;}catch(Exception ex){ShowError(ex,"__main_capaimg_click");return "";}}
/// <summary>
/// Stopwatch tick: it adds one second, and when seconds pass 59 (60 after "59"), it resets them to
/// "0" and adds one to the minutes.
/// </summary>
private string __main_timer1_tick() {try{string _ret="";

				var__main_segundo=((var__main_segundo==""?0:double.Parse(var__main_segundo,cul))+(1)).ToString(cul);
				if (((var__main_segundo==""?0:double.Parse(var__main_segundo,cul))>(59))==true){
					var__main_segundo="0";
					var__main_minuto=((var__main_minuto==""?0:double.Parse(var__main_minuto,cul))+(1)).ToString(cul);
				}
				// "D2" lowercases to "d2", whose first char is 'd', so the integer branch is
				// always taken. Each part is truncated to int and zero-padded to two digits; for
				// example, minutes 5 and seconds 7 show "05:07", and 100 minutes shows three
				// digits.
				__main_crono01.Text=(("D2".ToLower(cul)[0]=='d'?((int)(var__main_minuto==""?0:double.Parse(var__main_minuto,cul))).ToString("D2".ToLower(cul),cul):(var__main_minuto==""?0:double.Parse(var__main_minuto,cul)).ToString("D2".ToLower(cul),cul)))+(":")+(("D2".ToLower(cul)[0]=='d'?((int)(var__main_segundo==""?0:double.Parse(var__main_segundo,cul))).ToString("D2".ToLower(cul),cul):(var__main_segundo==""?0:double.Parse(var__main_segundo,cul)).ToString("D2".ToLower(cul),cul)));
			return _ret;}catch(Exception ex){ShowError(ex,"__main_timer1_tick");return "";}}
private string __main_btexit_click() {try{string _ret="";

				__main_cronometro.close();
			return _ret;}catch(Exception ex){ShowError(ex,"__main_btexit_click");return "";}}
private string __main_btquem_click() {try{string _ret="";

				MessageBox.Show("Joao Silva - jsilva@mail.example","AUTOR",MessageBoxButtons.OK,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
			return _ret;}catch(Exception ex){ShowError(ex,"__main_btquem_click");return "";}}
/// <summary>
/// Any key typed into the countdown box pauses the countdown, so the text can be edited without
/// ticks overwriting it.
/// </summary>
private string __main_crono02_keypress(string var__main_key){try{string _ret="";

				__main_timer2.Enabled=bool.Parse("false".ToLower(cul));
			return _ret;}catch(Exception ex){ShowError(ex,"__main_crono02_keypress");return "";}}
/// <summary>
/// Stops the stopwatch without resetting it; the counters and label keep their values.
/// </summary>
private string __main_bt02_click() {try{string _ret="";

				__main_timer1.Enabled=bool.Parse("false".ToLower(cul));
			return _ret;}catch(Exception ex){ShowError(ex,"__main_bt02_click");return "";}}
/// <summary>
/// Starts the countdown from the textbox only if the text is exactly five chars. Chars 0–1 are
/// minutes, and chars 3–4 are seconds; the char at index 2 is never checked.
/// </summary>
private string __main_bt03_click() {try{string _ret="";

				if ((__main_crono02.Text.Length.ToString(cul)=="5")==true){
					var__main_min_dec=this.Other.SubString(__main_crono02.Text,0,2);
					var__main_seg_dec=this.Other.SubString(__main_crono02.Text,3,2);
					// Both parts must pass Other.IsNumber, whose string result is compared in
					// lowercase. Seconds must be in 0–59; minutes get no range check. For example,
					// "01:00" gives min 1 and sec 0 and starts the timer, while "01:75" does
					// nothing.
					if (((this.Other.IsNumber(var__main_min_dec).ToLower(cul)=="true")&&(this.Other.IsNumber(var__main_seg_dec).ToLower(cul)=="true"))==true){
						if (((var__main_seg_dec==""?0:double.Parse(var__main_seg_dec,cul))<(60))==true){
							if (!((var__main_seg_dec==""?0:double.Parse(var__main_seg_dec,cul))<(0))){
								__main_timer2.Enabled=bool.Parse("true".ToLower(cul));
							}
						}
					}
				}
			return _ret;}catch(Exception ex){ShowError(ex,"__main_bt03_click");return "";}}
/// <summary>
/// Countdown tick, as traced from "01:00": the first tick makes sec -1, which wraps to 59 with min
/// 0, showing "00:59". From "00:00", sec wraps to 59 and min drops to -1, which triggers the end
/// branch.
/// </summary>
private string __main_timer2_tick() {try{string _ret="";

				var__main_seg_dec=((var__main_seg_dec==""?0:double.Parse(var__main_seg_dec,cul))-(1)).ToString(cul);
				if (((var__main_seg_dec==""?0:double.Parse(var__main_seg_dec,cul))<(0))==true){
					var__main_seg_dec="59";
					var__main_min_dec=((var__main_min_dec==""?0:double.Parse(var__main_min_dec,cul))-(1)).ToString(cul);
				}
				// When minutes go negative, both parts reset to 0, the timer stops, and a notice
				// appears. The display therefore shows "00:00" for one full tick before the end.
				if (((var__main_min_dec==""?0:double.Parse(var__main_min_dec,cul))<(0))==true){
					var__main_min_dec="0";
					var__main_seg_dec="0";
					__main_timer2.Enabled=bool.Parse("false".ToLower(cul));
					MessageBox.Show("Contagem regressiva encerrada!","A V I S O",MessageBoxButtons.OK,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
				}
				__main_crono02.Text=(("D2".ToLower(cul)[0]=='d'?((int)(var__main_min_dec==""?0:double.Parse(var__main_min_dec,cul))).ToString("D2".ToLower(cul),cul):(var__main_min_dec==""?0:double.Parse(var__main_min_dec,cul)).ToString("D2".ToLower(cul),cul)))+(":")+(("D2".ToLower(cul)[0]=='d'?((int)(var__main_seg_dec==""?0:double.Parse(var__main_seg_dec,cul))).ToString("D2".ToLower(cul),cul):(var__main_seg_dec==""?0:double.Parse(var__main_seg_dec,cul)).ToString("D2".ToLower(cul),cul)));
			return _ret;}catch(Exception ex){ShowError(ex,"__main_timer2_tick");return "";}}
/// <summary>
/// Restarts the stopwatch from zero. Both counters are reset, so a stop followed by a start never
/// resumes.
/// </summary>
private string __main_bt01_click() {try{string _ret="";

				__main_timer1.Enabled=bool.Parse("true".ToLower(cul));
				var__main_minuto="0";
				var__main_segundo="0";
			return _ret;}catch(Exception ex){ShowError(ex,"__main_bt01_click");return "";}}
/// <summary>
/// Stops the countdown; because bt03 re-reads the textbox, pressing Start again resumes from the
/// value shown.
/// </summary>
private string __main_bt04_click() {try{string _ret="";

				__main_timer2.Enabled=bool.Parse("false".ToLower(cul));
			return _ret;}catch(Exception ex){ShowError(ex,"__main_bt04_click");return "";}}
/// <summary>
/// Both timers are set to a 1000 ms interval and left off, so nothing counts until a Start button
/// is pressed. The cronometro form is shown before capa.
/// </summary>
private string __main_app_start() {try{string _ret="";

				__main_cronometro.show();
				__main_timer1.Interval=1000;
				__main_timer1.Enabled=bool.Parse("false".ToLower(cul));
				__main_timer2.Interval=1000;
				__main_timer2.Enabled=bool.Parse("false".ToLower(cul));
				__main_capa.show();
			return _ret;}catch(Exception ex){ShowError(ex,"__main_app_start");return "";}}
		/// <summary>
		/// Registers every sub before any control exists, then builds the capa form and its
		/// controls, then the cronometro form and its controls. Each control gets a name equal to
		/// its htControls key and is added to its form's Controls. The labels are the only visible
		/// controls that never call AddEvents.
		/// </summary>
		private void initialize() {
			htSubs.Add("__main_app_start",new del0(this.__main_app_start));
			htSubs.Add("__main_bt04_click",new del0(this.__main_bt04_click));
			htSubs.Add("__main_bt01_click",new del0(this.__main_bt01_click));
			htSubs.Add("__main_timer2_tick",new del0(this.__main_timer2_tick));
			htSubs.Add("__main_bt03_click",new del0(this.__main_bt03_click));
			htSubs.Add("__main_bt02_click",new del0(this.__main_bt02_click));
			htSubs.Add("__main_crono02_keypress",new del1(this.__main_crono02_keypress));
			htSubs.Add("__main_btquem_click",new del0(this.__main_btquem_click));
			htSubs.Add("__main_btexit_click",new del0(this.__main_btexit_click));
			htSubs.Add("__main_timer1_tick",new del0(this.__main_timer1_tick));
			htSubs.Add("__main_capaimg_click",new del0(this.__main_capaimg_click));
__main_capa=new CEnhancedForm(this);
__main_capa.name="__main_capa";
__main_capa.Text="Crono";
__main_capa.BackColor=System.Drawing.Color.FromArgb(-2302756);
// Paints the form's graphics surface with its BackColor over the full width and height.
__main_capa.graphics.FillRectangle(new System.Drawing.SolidBrush(__main_capa.BackColor),0,0,__main_capa.Width,__main_capa.Height);
__main_capa.AddEvents();
htControls.Add("__main_capa",__main_capa);
__main_btquem=new CEnhancedButton(this);
__main_btquem.name="__main_btquem";
__main_btquem.Left=218;
__main_btquem.Top=0;
__main_btquem.Width=20;
__main_btquem.Height=23;
__main_btquem.Text="'?'";
__main_btquem.BackColor=System.Drawing.Color.FromArgb(-1);
__main_btquem.ForeColor=System.Drawing.Color.FromArgb(-16777216);
__main_btquem.Enabled=true;
__main_btquem.Visible=true;
__main_btquem.Font=new System.Drawing.Font(__main_btquem.Font.Name,12F,__main_btquem.Font.Style);
__main_btquem.AddEvents();
__main_capa.Controls.Add(__main_btquem);
htControls.Add("__main_btquem",__main_btquem);
__main_label3=new CEnhancedLabel(this);
__main_label3.name="__main_label3";
__main_label3.Left=20;
__main_label3.Top=45;
__main_label3.Width=40;
__main_label3.Height=20;
__main_label3.Text="Vr 1.0";
__main_label3.BackColor=System.Drawing.Color.FromArgb(-1);
__main_label3.ForeColor=System.Drawing.Color.FromArgb(-16777088);
__main_label3.Enabled=true;
__main_label3.Visible=true;
__main_label3.Font=new System.Drawing.Font(__main_label3.Font.Name,9F,__main_label3.Font.Style);
__main_capa.Controls.Add(__main_label3);
htControls.Add("__main_label3",__main_label3);
__main_label2=new CEnhancedLabel(this);
__main_label2.name="__main_label2";
__main_label2.Left=0;
__main_label2.Top=20;
__main_label2.Width=90;
__main_label2.Height=25;
__main_label2.Text="CRONO";
__main_label2.BackColor=System.Drawing.Color.FromArgb(-1);
__main_label2.ForeColor=System.Drawing.Color.FromArgb(-16777088);
__main_label2.Enabled=true;
__main_label2.Visible=true;
__main_label2.Font=new System.Drawing.Font(__main_label2.Font.Name,14F,__main_label2.Font.Style);
__main_capa.Controls.Add(__main_label2);
htControls.Add("__main_label2",__main_label2);
__main_label1=new CEnhancedLabel(this);
__main_label1.name="__main_label1";
__main_label1.Left=0;
__main_label1.Top=0;
__main_label1.Width=90;
__main_label1.Height=25;
__main_label1.Text="VORTEX";
__main_label1.BackColor=System.Drawing.Color.FromArgb(-1);
__main_label1.ForeColor=System.Drawing.Color.FromArgb(-16777088);
__main_label1.Enabled=true;
__main_label1.Visible=true;
__main_label1.Font=new System.Drawing.Font(__main_label1.Font.Name,14F,__main_label1.Font.Style);
__main_capa.Controls.Add(__main_label1);
htControls.Add("__main_label1",__main_label1);
// The image fills the whole capa form. WinForms places later-added controls lower in the z-order,
// so this image sits behind the button and labels added before it.
__main_capaimg=new CEnhancedImage(this);
__main_capaimg.name="__main_capaimg";
__main_capaimg.Left=0;
__main_capaimg.Top=0;
__main_capaimg.Width=240;
__main_capaimg.Height=275;
__main_capaimg.BackColor=System.Drawing.Color.FromArgb(-657956);
__main_capaimg.Enabled=true;
__main_capaimg.Visible=true;
__main_capaimg.MyImageMode="cStretchImage";
// Loads the picture from an embedded resource by its manifest name; a wrong name fails here,
// during initialize.
__main_capaimg.MyBitmap=Other.GetBitmapFromResource("b4p.crono_vortex.jpg");
__main_capaimg.AddEvents();
__main_capa.Controls.Add(__main_capaimg);
htControls.Add("__main_capaimg",__main_capaimg);
__main_cronometro=new CEnhancedForm(this);
__main_cronometro.name="__main_cronometro";
__main_cronometro.Text="";
__main_cronometro.BackColor=System.Drawing.Color.FromArgb(-16777216);
__main_cronometro.graphics.FillRectangle(new System.Drawing.SolidBrush(__main_cronometro.BackColor),0,0,__main_cronometro.Width,__main_cronometro.Height);
__main_cronometro.AddEvents();
htControls.Add("__main_cronometro",__main_cronometro);
__main_btexit=new CEnhancedButton(this);
__main_btexit.name="__main_btexit";
__main_btexit.Left=195;
__main_btexit.Top=220;
__main_btexit.Width=45;
__main_btexit.Height=45;
__main_btexit.Text="Exit";
__main_btexit.BackColor=System.Drawing.Color.FromArgb(-16777216);
__main_btexit.ForeColor=System.Drawing.Color.FromArgb(-32704);
__main_btexit.Enabled=true;
__main_btexit.Visible=true;
__main_btexit.Font=new System.Drawing.Font(__main_btexit.Font.Name,9F,__main_btexit.Font.Style);
__main_btexit.AddEvents();
__main_cronometro.Controls.Add(__main_btexit);
htControls.Add("__main_btexit",__main_btexit);
// Timers are stored only in htControls, not on any form. That is how ShowError and CloseProgram
// find them.
__main_timer2=new CEnhancedTimer(this);
__main_timer2.name="__main_timer2";
__main_timer2.Enabled=false;
__main_timer2.Interval=1000;
__main_timer2.AddEvents();
htControls.Add("__main_timer2",__main_timer2);
__main_bt04=new CEnhancedButton(this);
__main_bt04.name="__main_bt04";
__main_bt04.Left=195;
__main_bt04.Top=100;
__main_bt04.Width=45;
__main_bt04.Height=45;
__main_bt04.Text="Stop";
__main_bt04.BackColor=System.Drawing.Color.FromArgb(-16777216);
__main_bt04.ForeColor=System.Drawing.Color.FromArgb(-32704);
__main_bt04.Enabled=true;
__main_bt04.Visible=true;
__main_bt04.Font=new System.Drawing.Font(__main_bt04.Font.Name,9F,__main_bt04.Font.Style);
__main_bt04.AddEvents();
__main_cronometro.Controls.Add(__main_bt04);
htControls.Add("__main_bt04",__main_bt04);
__main_bt03=new CEnhancedButton(this);
__main_bt03.name="__main_bt03";
__main_bt03.Left=0;
__main_bt03.Top=105;
__main_bt03.Width=40;
__main_bt03.Height=45;
__main_bt03.Text="Start";
__main_bt03.BackColor=System.Drawing.Color.FromArgb(-16777216);
__main_bt03.ForeColor=System.Drawing.Color.FromArgb(-32704);
__main_bt03.Enabled=true;
__main_bt03.Visible=true;
__main_bt03.Font=new System.Drawing.Font(__main_bt03.Font.Name,9F,__main_bt03.Font.Style);
__main_bt03.AddEvents();
__main_cronometro.Controls.Add(__main_bt03);
htControls.Add("__main_bt03",__main_bt03);
// Countdown input and display. Its text is both parsed by bt03 and rewritten on each timer2 tick.
// The text must be typed as mm:ss.
__main_crono02=new CEnhancedTextBox(this);
__main_crono02.name="__main_crono02";
__main_crono02.Left=40;
__main_crono02.Top=80;
__main_crono02.Width=145;
__main_crono02.Height=100;
__main_crono02.Text="01:00";
__main_crono02.BackColor=System.Drawing.Color.FromArgb(-16777216);
__main_crono02.ForeColor=System.Drawing.Color.FromArgb(-256);
__main_crono02.Enabled=true;
__main_crono02.Visible=true;
__main_crono02.Font=new System.Drawing.Font(__main_crono02.Font.Name,40F,__main_crono02.Font.Style);
__main_crono02.multiline=false;
__main_crono02.AddEvents();
__main_cronometro.Controls.Add(__main_crono02);
htControls.Add("__main_crono02",__main_crono02);
__main_crono01=new CEnhancedLabel(this);
__main_crono01.name="__main_crono01";
__main_crono01.Left=40;
__main_crono01.Top=20;
__main_crono01.Width=160;
__main_crono01.Height=60;
__main_crono01.Text="00:00";
__main_crono01.BackColor=System.Drawing.Color.FromArgb(-16777216);
__main_crono01.ForeColor=System.Drawing.Color.FromArgb(-256);
__main_crono01.Enabled=true;
__main_crono01.Visible=true;
__main_crono01.Font=new System.Drawing.Font(__main_crono01.Font.Name,40F,__main_crono01.Font.Style);
__main_cronometro.Controls.Add(__main_crono01);
htControls.Add("__main_crono01",__main_crono01);
// Stopwatch timer, created off and set to one second; __main_app_start sets the same values again.
__main_timer1=new CEnhancedTimer(this);
__main_timer1.name="__main_timer1";
__main_timer1.Enabled=false;
__main_timer1.Interval=1000;
__main_timer1.AddEvents();
htControls.Add("__main_timer1",__main_timer1);
__main_bt02=new CEnhancedButton(this);
__main_bt02.name="__main_bt02";
__main_bt02.Left=195;
__main_bt02.Top=25;
__main_bt02.Width=45;
__main_bt02.Height=45;
__main_bt02.Text="Stop";
__main_bt02.BackColor=System.Drawing.Color.FromArgb(-16777216);
__main_bt02.ForeColor=System.Drawing.Color.FromArgb(-32704);
__main_bt02.Enabled=true;
__main_bt02.Visible=true;
__main_bt02.Font=new System.Drawing.Font(__main_bt02.Font.Name,9F,__main_bt02.Font.Style);
__main_bt02.AddEvents();
__main_cronometro.Controls.Add(__main_bt02);
htControls.Add("__main_bt02",__main_bt02);
__main_bt01=new CEnhancedButton(this);
__main_bt01.name="__main_bt01";
__main_bt01.Left=0;
__main_bt01.Top=25;
__main_bt01.Width=40;
__main_bt01.Height=45;
__main_bt01.Text="Start";
__main_bt01.BackColor=System.Drawing.Color.FromArgb(-16777216);
__main_bt01.ForeColor=System.Drawing.Color.FromArgb(-32704);
__main_bt01.Enabled=true;
__main_bt01.Visible=true;
__main_bt01.Font=new System.Drawing.Font(__main_bt01.Font.Name,9F,__main_bt01.Font.Style);
__main_bt01.AddEvents();
__main_cronometro.Controls.Add(__main_bt01);
htControls.Add("__main_bt01",__main_bt01);
		}
	}
}
