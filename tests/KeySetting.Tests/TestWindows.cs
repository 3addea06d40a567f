using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace KeySetting.Tests
{
    /// <summary>
    /// Windows of the test that stand for the host's phone window and toolbar, and ways to start
    /// KeySetting as the host does: in this process through Program.Main, or as its own process.
    /// </summary>
    public class TestWindows : IDisposable
    {
        public const int WM_USER = 0x0400;
        public struct Rect { public int Left, Top, Right, Bottom; }
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        [DllImport("user32.dll")]
        public static extern int GetWindowRect(IntPtr hwnd, out Rect lpRect);

        /// <summary>A toolbar that keeps every WM_USER message it receives.</summary>
        public class Toolbar : Form
        {
            public List<Message> Received = new List<Message>();
            protected override void DefWndProc(ref Message m)
            {
                base.DefWndProc(ref m);
                if (m.Msg > WM_USER)
                    Received.Add(m);
            }
            public IntPtr Sent(int msg)
            {
                Message found = Received.Find(m => m.Msg == WM_USER + msg);
                return found.Msg == 0 ? IntPtr.Zero : found.WParam;
            }
        }

        public Form Phone;
        public Toolbar Bar;
        public string KeyFile = Path.Combine(Path.GetTempPath(), "keysetting-" + Guid.NewGuid().ToString("N") + ".ini");

        public TestWindows() : this(new Rectangle(100, 50, 400, 875), new Rectangle(520, 50, 300, 40)) { }
        public TestWindows(Rectangle phone, Rectangle bar)
        {
            Phone = Place(new Form(), phone);
            Bar = (Toolbar)Place(new Toolbar(), bar);
        }
        static Form Place(Form f, Rectangle r)
        {
            f.FormBorderStyle = FormBorderStyle.None;
            f.StartPosition = FormStartPosition.Manual;
            f.Bounds = r;
            f.Show();
            Application.DoEvents();
            return f;
        }
        public string Argument
        {
            get { return KeyFile + "&" + Phone.Handle + "&" + Bar.Handle; }
        }
        public void WriteKeys(params string[] lines)
        {
            File.WriteAllLines(KeyFile, lines);
        }
        public void Dispose()
        {
            Phone.Dispose();
            Bar.Dispose();
            File.Delete(KeyFile);
        }

        /// <summary>Pumps this thread's messages until the condition holds or 10 s pass.</summary>
        public static bool Pump(Func<bool> until)
        {
            Stopwatch w = Stopwatch.StartNew();
            while (!until() && w.ElapsedMilliseconds < 10000)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return until();
        }

        /// <summary>
        /// Runs Program.Main with this host's argument on this thread; once its message loop is
        /// idle, runs the body with the overlay and editor that reached the toolbar, then exits
        /// the loop. The windows of the test are closed with it.
        /// </summary>
        public void RunProgram(Action<transparentForm, editKeyborder> body)
        {
            Exception failed = null;
            Form overlay = null, editor = null;
            EventHandler idle = null;
            idle = (s, e) =>
            {
                Application.Idle -= idle;
                try
                {
                    Assert.True(Pump(() => Bar.Sent(61) != IntPtr.Zero && Bar.Sent(62) != IntPtr.Zero));
                    overlay = (Form)Control.FromHandle(Bar.Sent(61));
                    editor = (Form)Control.FromHandle(Bar.Sent(62));
                    body((transparentForm)overlay, (editKeyborder)editor);
                }
                catch (Exception ex)
                {
                    failed = ex;
                }
                Application.Exit();
            };
            Application.Idle += idle;
            Main(Argument);
            foreach (Form f in new[] { overlay, editor })
                if (f != null)
                    f.Dispose();
            Application.DoEvents();
            if (failed != null)
                throw new Exception("RunProgram", failed);
        }
        /// <summary>Opens key editing as the toolbar does.</summary>
        public static void Open(editKeyborder editor)
        {
            SendMessage(editor.Handle, WM_USER + 61, 0, 0);
            Assert.True(Pump(() => editor.Visible));
        }
        public static void Main(params string[] args)
        {
            typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args });
        }

        /// <summary>Starts KeySetting.exe under Mono, as the host starts it.</summary>
        public Process Start()
        {
            string exe = Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), "KeySetting.exe");
            return Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" \"" + Argument + "\"") { UseShellExecute = false });
        }
        public static Rectangle ScreenRect(IntPtr hwnd)
        {
            Rect r;
            GetWindowRect(hwnd, out r);
            return Rectangle.FromLTRB(r.Left, r.Top, r.Right, r.Bottom);
        }
    }
}
