/*
 * End-to-end tests that find the program's windows through Application.OpenForms and marshal every
 * access onto the program's thread with Invoke or BeginInvoke. The constructor waits for two open
 * forms and takes the untitled one as the stopwatch; Dispose closes it if the program still runs
 * and expects the thread to end within five seconds. Clicks are queued with BeginInvoke, so a test
 * keeps running and can answer the message boxes that a click opens modally.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Dbasic;
using Xunit;
namespace Crono.Tests{
	//Each test starts the program as Main does and drives its windows from the program's own thread.
	public class JobsTests:IDisposable{
		private Thread program;
		private Form stopwatch;
		public JobsTests(){
			// The thread ends only when the b4p constructor returns, which the tests expect once
			// the program closes.
			program=new Thread(()=>new b4p(new string[0]));
			// WinForms windows and message boxes need a single-threaded apartment.
			program.SetApartmentState(ApartmentState.STA);
			program.Start();
			Assert.True(WaitFor(()=>Application.OpenForms.Count==2));
			// The stopwatch is the form with empty text; the cover has a title.
			stopwatch=Application.OpenForms.Cast<Form>().First(f=>f.Text=="");
		}
		public void Dispose(){
			// BeginInvoke queues the close on the program's thread without waiting for it.
			if (program.IsAlive)stopwatch.BeginInvoke(new MethodInvoker(stopwatch.Close));
			Assert.True(program.Join(5000));
		}
		private T Run<T>(Func<T> f){
			// Invoke runs f on the program's thread, blocks until it returns, and rethrows its
			// exceptions here.
			return (T)stopwatch.Invoke(f);}
		private void Run(Action a){
			stopwatch.Invoke(a);}
		private static bool WaitFor(Func<bool> condition){
			// Polls every 20 ms for up to about 5 s (250 x 20 ms), then checks once more so a late
			// success still counts.
			for (int i=0;i<250&&!condition();i++)Thread.Sleep(20);
			return condition();}
		private Form Window(string title){
			return Run(()=>Application.OpenForms.Cast<Form>().FirstOrDefault(f=>f.Text==title));}
		//the controls of a form with that text, from top to bottom
		private Control[] Controls(Form form,string text){
			return Run(()=>form.Controls.Cast<Control>().Where(c=>c.Text==text).OrderBy(c=>c.Top).ToArray());}
		private string Read(Control control){
			return Run(()=>control.Text);}
		//calls a protected method of Control, as the window system does
		private void Send(Control control,string method,object argument){
			// Reflection reaches protected members such as OnClick and WndProc, so a test can fake
			// input without a real mouse or keyboard.
			Run(()=>typeof(Control).GetMethod(method,BindingFlags.NonPublic|BindingFlags.Instance).Invoke(control,new object[]{argument}));}
		private IAsyncResult Click(Control button){
			// Returns at once, because a click that opens a modal box would otherwise block the
			// test until that box closed.
			return stopwatch.BeginInvoke(new MethodInvoker(((Button)button).PerformClick));}
		//waits for a message box, checks its title and text, and presses one of its buttons
		private void Answer(string title,string text,string button){
			Form box=null;
			Assert.True(WaitFor(()=>(box=Window(title))!=null));
			Assert.Contains(text,(string)box.GetType().GetField("msgbox_text",BindingFlags.NonPublic|BindingFlags.Instance).GetValue(box));
			Click(Controls(box,button)[0]);
			// Waiting for the box to vanish keeps the next Answer from finding this same box.
			Assert.True(WaitFor(()=>Window(title)==null));
		}
		[Fact]
		public void StartShowsTheCoverOverTheStopwatch(){
			Form cover=Window("Crono");
			foreach (string text in new string[]{"VORTEX","CRONO","Vr 1.0","'?'"})Assert.Single(Controls(cover,text));
			PictureBox picture=Run(()=>cover.Controls.OfType<PictureBox>().Single());
			Assert.Equal(new Size(240,275),Run(()=>picture.Image.Size));
			foreach (string text in new string[]{"Start","Stop"})Assert.Equal(2,Controls(stopwatch,text).Length);
			foreach (string text in new string[]{"01:00","Exit"})Assert.Single(Controls(stopwatch,text));
			Control time=Controls(stopwatch,"00:00")[0];
			Bitmap shot=new Bitmap(time.Width,time.Height);
			Run(()=>time.DrawToBitmap(shot,new Rectangle(0,0,time.Width,time.Height)));
			// Passes if any pixel of the rendered time label is exactly Color.Yellow.
			Assert.Contains(Enumerable.Range(0,time.Width*time.Height),i=>shot.GetPixel(i%time.Width,i/time.Width).ToArgb()==Color.Yellow.ToArgb());
		}
		[Fact]
		public void AuthorButtonShowsTheAuthor(){
			IAsyncResult click=Click(Controls(Window("Crono"),"'?'")[0]);
			Answer("AUTOR","Joao Silva - jsilva@mail.example","OK");
			// The queued click completes only after its modal box is dismissed.
			Assert.True(WaitFor(()=>click.IsCompleted));
		}
		[Fact]
		public void ClickOnTheCoverPictureClosesTheCover(){
			Form cover=Window("Crono");
			// PictureBox has no PerformClick, so OnClick is called directly.
			Send(Run(()=>cover.Controls.OfType<PictureBox>().Single()),"OnClick",EventArgs.Empty);
			Assert.True(WaitFor(()=>Window("Crono")==null));
			Assert.True(Run(()=>stopwatch.Visible));
		}
		[Fact]
		public void StopwatchCountsStopsAndStartsAgainFromZero(){
			Control time=Controls(stopwatch,"00:00")[0];
			Click(Controls(stopwatch,"Start")[0]);
			Assert.True(WaitFor(()=>Read(time)=="00:02"));
			Click(Controls(stopwatch,"Stop")[0]);
			// A running count would move on during 1.5 s, so an unchanged value shows that Stop
			// halted it.
			Thread.Sleep(1500);
			Assert.Equal("00:02",Read(time));
			Click(Controls(stopwatch,"Start")[0]);
			// Start resets the count: after stopping at 00:02 it climbs again from 00:01.
			Assert.True(WaitFor(()=>Read(time)=="00:01"));
		}
		[Fact]
		public void CountdownEndsAndPauses(){
			Control box=Controls(stopwatch,"01:00")[0];
			// Controls orders by Top, so index 1 is the lower Start button, the one that drives
			// the countdown.
			Control start=Controls(stopwatch,"Start")[1];
			Run(()=>box.Text="00:01");
			Click(start);
			Answer("A V I S O","Contagem regressiva encerrada!","OK");
			Assert.Equal("00:00",Read(box));
			Run(()=>box.Text="00:03");
			Click(start);
			Assert.True(WaitFor(()=>Read(box)=="00:02"));
			Click(Controls(stopwatch,"Stop")[1]);
			Thread.Sleep(1500);
			Assert.Equal("00:02",Read(box));
			Click(start);
			Assert.True(WaitFor(()=>Read(box)=="00:01"));
			// 0x0102 is WM_CHAR; typing '5' in the box should pause the countdown, so the edited
			// text must then stay unchanged.
			Send(box,"WndProc",Message.Create(Run(()=>box.Handle),0x0102,(IntPtr)'5',IntPtr.Zero));
			string typed=Read(box);
			Assert.Contains("5",typed);
			Thread.Sleep(1500);
			Assert.Equal(typed,Read(box));
		}
		[Fact]
		public void ExitEndsTheProgram(){
			Click(Controls(stopwatch,"Exit")[0]);
			Assert.True(program.Join(5000));
		}
		[Fact]
		public void CountdownRefusesEntriesThatAreNotMinutesAndSeconds(){
			Control box=Controls(stopwatch,"01:00")[0];
			// A one-digit minute, letters and 60 seconds are all refused: the text stays as
			// entered and no error box appears.
			foreach (string entry in new string[]{"1:00","ab:cd","00:60"}){
				Run(()=>box.Text=entry);
				Click(Controls(stopwatch,"Start")[1]);
				Thread.Sleep(1500);
				Assert.Equal(entry,Read(box));
				Assert.Null(Window("Basic4ppc"));
			}
		}
		[Fact]
		public void ErrorInASubAsksWhetherToContinue(){
			Control box=Controls(stopwatch,"01:00")[0];
			Control start=Controls(stopwatch,"Start")[1];
			Click(start);
			Assert.True(WaitFor(()=>Read(box)=="00:59"));
			// Both steps run in one Invoke, so the bad text is in place before the click restarts
			// the countdown and its tick sub fails on it.
			Run(()=>{box.Text="ab:cd";((Button)start).PerformClick();});
			// Yes continues and the error comes back on the next tick; No ends the program.
			Answer("Basic4ppc","An error occurred on sub __main_timer2_tick","Yes");
			Answer("Basic4ppc","An error occurred on sub __main_timer2_tick","No");
			Assert.True(program.Join(5000));
		}
	}
}
