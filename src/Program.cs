/*
 * Shows a semi-transparent overlay window sized and placed over a host window whose handle comes
 * in on the command line, or, if a copy is already running, passes the new handles to that copy
 * instead. Main splits the first argument into a file path and two window handles, and stores the
 * path in the static file field. It then looks for an existing copy by process name and by window
 * title. A second copy finds the first through FindMainWindowHandle, sends it the handles with
 * SendMessage and quits. The first copy reads the host window's screen rectangle with
 * GetWindowRect, shows the overlay there, sends the overlay's handle to the second handle's
 * window, then runs the overlay's message loop.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace KeySetting
{
    public static class Program
    {
        /// <summary>
        /// Private message numbers start at WM_USER, and the offsets below name the requests sent
        /// to other windows, so the receiving side has to use the same values.
        /// </summary>
        private const  int WM_USER = 0x0400;
        private const int MYWM_KEY_SETTING_WINDOW = WM_USER + 61;
        /// <summary>
        /// Holds the path part of the first argument, and stays empty until Main splits it.
        /// </summary>
        public static string file = "";
        private const int MYWM_KEY_SAVE_WINDOW = WM_USER + 62;
        private const int MYWM_KEY_PRO_EXIT = WM_USER + 63;
        private const int MYWM_KEY_TOOL_BAR_WINDOW = WM_USER + 65;

        /// <summary>
        /// Sequential layout keeps the four ints in the order of the Win32 RECT, so GetWindowRect
        /// can fill this struct directly.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct Rect
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }
        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hwnd,int wMsg, int lParam,int wParam);
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        private static extern int GetWindowRect(IntPtr hwnd, out Rect lpRect);

        //查找窗体，如果没有找到则重复查找，直到找到为止，或达到指定的次数为止
        static private IntPtr FindMainWindowHandle(string title,int delay)
        {
            IntPtr h= IntPtr.Zero;
            bool isfound=false;
            int loopTimes=0;
            // Each failed lookup counts one try and waits 500 ms. With delay 4 the loop stops
            // after four misses, about two seconds, and then tries a window titled form1 as a last
            // resort.
            do
            {
                h=FindWindow(null,title);
                if (h== IntPtr.Zero)
                {
                    Console.WriteLine("Form not yet found\n");
                    loopTimes++;
                    System.Threading.Thread.Sleep(500);
                }
                else
                {
                    Console.WriteLine("Form has been found");
                    isfound=true;
                }
            }
            while ((isfound==false)&&(loopTimes<delay));
            if (h==IntPtr.Zero)
                return FindWindow(null,"form1");
            else
                return h;
        }

        private static void Main(string[] args)//第一个参数为保存DC和Button信息的文件路径与名称
        {
            // With no arguments there is no host window to cover, so the process ends without
            // showing anything.
            if (args == null || args.Length == 0)
                return;
           string[] m_str= new string[4];
            
            string m_name = "";
            string handle;
            string toolbarHandle="";
            m_name = args[0];

            // The first argument has the form "file&hostHandle&notifyHandle"; fewer than three
            // parts throws when indexing, and a non-numeric handle throws in Convert.ToInt32.
            m_str=m_name.Split('&');
            file = m_str[0];
            handle = m_str[1];
            toolbarHandle=m_str[2];
            int HandleInt =Convert.ToInt32(handle);
            int toolbarHandleInt=Convert.ToInt32(toolbarHandle);

            // More than one process with this name means another copy is running; this one only
            // forwards the two handles to it and exits. Under Mono other copies are not listed by
            // this name, so the running copy's overlay window counts as well.
            Process[] p = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName);
            string str = "EvsaVan KeySetting Application 1.0.0.0";  // 活动窗口的标题

            // 要防止程序重复加载
            if (p.Length > 1 || FindWindow(null, str) != IntPtr.Zero)
            {
                IntPtr runningWindow=FindMainWindowHandle(str,4);

                // The host handle goes in the third argument and the toolbar handle in the fourth.
                SendMessage(runningWindow, MYWM_KEY_TOOL_BAR_WINDOW,HandleInt, toolbarHandleInt);
            
            
                Application.Exit();
                return;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (args.Length == 0)
                return;

            //获取保存DC的那个窗体的矩形信息
            IntPtr ptr1 = (IntPtr)HandleInt;//获得整数的句柄;
            Rect MFrectTemp = new Rect();
            GetWindowRect(ptr1, out MFrectTemp);
            // Size comes from the corner coordinates: Left 100 and Right 900 give a width of 800.
            int kk_width = MFrectTemp.Right - MFrectTemp.Left;
            int kk_height = MFrectTemp.Bottom - MFrectTemp.Top;

            IntPtr ptr2 = (IntPtr)toolbarHandleInt;//获得整数的句柄;
            Rect MFrectTemp1 = new Rect();
            GetWindowRect(ptr2, out MFrectTemp1);
            
        // 计算加载窗体的矩形框 
            int Height = kk_height;
            int Width = kk_width;
            int Left = MFrectTemp.Left;
            int Top = MFrectTemp.Top;

            transparentForm tr=new transparentForm(args);
            tr.Opacity = 0.6;
            // Reading Handle creates the native window before Show, so its number can be sent on
            // below.
            IntPtr hand=tr.Handle;

            int hand_int =(int)hand;//获取窗体的句柄
            tr.Height = Height;
            tr.Width = Width;
            tr.Location = new System.Drawing.Point(Left, Top);
            tr.Show();

            // The toolbar window gets the overlay's handle in the third argument, and the fourth
            // argument is zero.
            SendMessage(ptr2, MYWM_KEY_SETTING_WINDOW, hand_int,0);

            // Runs the message loop on the overlay, and the process ends when that form closes.
            Application.Run(tr);

        }
    }
}
