// Stand-in for the phone-mirroring host that starts KeySetting; it is not part of the program.
// It shows a phone window (standing for the mirrored screen) and a toolbar with three buttons:
// 编辑键盘 starts KeySetting.exe "<key file>&<phone window>&<toolbar>" (again on each click) and
// opens key editing, 提示 shows the hint dialog, 退出 ends KeySetting and the stand-in.
// Usage: mono Host.exe <key file>
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using KeySetting;

namespace Host
{
    public class HostForm : Form
    {
        const int WM_USER = 0x0400;
        const int MYWM_KEY_SETTING_WINDOW = WM_USER + 61;
        const int MYWM_KEY_SAVE_WINDOW = WM_USER + 62;
        const int MYWM_KEY_PRO_EXIT = WM_USER + 63;

        [DllImport("user32.dll")]
        static extern int SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        readonly string keyFile;
        readonly Form phone = new Form();
        IntPtr editor = IntPtr.Zero;

        public HostForm(string keyFile)
        {
            this.keyFile = Path.GetFullPath(keyFile);
            this.Text = "工具栏";
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            this.Bounds = new Rectangle(0, 0, 250, 40);
            this.BackColor = Color.DimGray;
            AddButton("编辑键盘", 5, (s, e) => EditKeys());
            AddButton("提示", 85, (s, e) => new KeyHintForm().Show());
            AddButton("退出", 165, (s, e) => Exit());
            phone.Text = "手机";
            phone.FormBorderStyle = FormBorderStyle.None;
            phone.StartPosition = FormStartPosition.Manual;
            phone.Bounds = new Rectangle(520, Screen.PrimaryScreen.WorkingArea.Top, 400, Screen.PrimaryScreen.WorkingArea.Height);
            phone.BackColor = Color.DarkSlateGray;
            phone.ShowInTaskbar = false;
            this.Load += (s, e) => phone.Show();
        }

        void AddButton(string text, int x, EventHandler click)
        {
            Button b = new Button();
            b.Text = text;
            b.Bounds = new Rectangle(x, 8, 75, 24);
            b.BackColor = SystemColors.Control;
            b.Click += click;
            this.Controls.Add(b);
        }

        void EditKeys()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "KeySetting.exe");
            string argument = keyFile + "&" + phone.Handle + "&" + this.Handle;
            Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" \"" + argument + "\"") { UseShellExecute = false });
            if (editor != IntPtr.Zero)
                SendMessage(editor, MYWM_KEY_SETTING_WINDOW, 0, 0);
        }

        void Exit()
        {
            if (editor != IntPtr.Zero)
                SendMessage(editor, MYWM_KEY_PRO_EXIT, 0, 0);
            Close();
        }

        protected override void DefWndProc(ref Message m)
        {
            base.DefWndProc(ref m);
            if (m.Msg <= WM_USER)
                return;
            Console.WriteLine("WM_USER+" + (m.Msg - WM_USER) + " wParam=" + m.WParam + " lParam=" + m.LParam);
            if (m.Msg == MYWM_KEY_SAVE_WINDOW)
            {
                editor = m.WParam;
                SendMessage(editor, MYWM_KEY_SETTING_WINDOW, 0, 0);
            }
        }

        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: mono Host.exe <key file>");
                return;
            }
            Application.Run(new HostForm(args[0]));
        }
    }
}
