/*
 * Checks how KeySetting starts: as its own process given the host's argument, and with no argument
 * at all.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using Xunit;

namespace KeySetting.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartFromHostArgumentCoversPhoneAndReportsWindows()
        {
            using (TestWindows host = new TestWindows())
            {
                // One tap, one swipe and one tilt, so the program has gestures to lay out at
                // start.
                host.WriteKeys("[Keys]", "A = Tap(26,50)", "B = Swipe Up(50,50)", "C = Tilt Absolute(0,30)");
                Process p = host.Start();
                try
                {
                    // The program reports to the toolbar: WM_USER+61 carries the overlay's handle
                    // in wParam, and WM_USER+62 the editor's.
                    Assert.True(TestWindows.Pump(() => host.Bar.Sent(61) != IntPtr.Zero && host.Bar.Sent(62) != IntPtr.Zero));
                    Assert.True(TestWindows.Pump(() => TestWindows.ScreenRect(host.Bar.Sent(61)) == host.Phone.Bounds));
                    // The editor's handle must be the window captioned 编辑键盘.
                    Assert.Equal(TestWindows.FindWindow(null, "编辑键盘"), host.Bar.Sent(62));
                    Rectangle editor = TestWindows.ScreenRect(host.Bar.Sent(62));
                    // With the default toolbar at (520,50,300,40), the editor must sit just below
                    // it: Left 520 to 530, Top 92 to 130.
                    Assert.InRange(editor.Left, host.Bar.Left, host.Bar.Left + 10);
                    Assert.InRange(editor.Top, host.Bar.Bottom + 2, host.Bar.Bottom + 40);
                }
                finally
                {
                    if (!p.HasExited)
                        p.Kill();
                    p.WaitForExit();
                }
            }
        }

        [Fact]
        public void NoArgumentReturnsAtOnce()
        {
            // Main runs on its own thread, so if it did not return the test fails after 5 s
            // instead of hanging.
            Thread main = new Thread(() => TestWindows.Main());
            main.Start();
            Assert.True(main.Join(5000));
        }
    }
}
