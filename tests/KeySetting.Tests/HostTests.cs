/*
 * Checks a second start of KeySetting while one copy is running, and the hint window's close
 * button. The first test runs both copies as Mono processes, each with its own pair of test
 * windows, and kills any that are still running at the end.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace KeySetting.Tests
{
    public class HostTests
    {
        [Fact]
        public void SecondStartRetargetsRunningCopyAndExits()
        {
            // The second host's phone and toolbar sit elsewhere, so a move of the running copy's
            // windows onto them can be told apart.
            using (TestWindows first = new TestWindows())
            using (TestWindows second = new TestWindows(new Rectangle(600, 100, 360, 700), new Rectangle(0, 300, 200, 30)))
            {
                Process running = first.Start(), copy = null;
                try
                {
                    // Both handles reach the first toolbar from the first copy, and editing is
                    // then opened in that copy.
                    Assert.True(TestWindows.Pump(() => first.Bar.Sent(61) != IntPtr.Zero && first.Bar.Sent(62) != IntPtr.Zero));
                    TestWindows.SendMessage(first.Bar.Sent(62), TestWindows.WM_USER + 61, 0, 0);
                    copy = second.Start();
                    Assert.True(copy.WaitForExit(10000));
                    // The running copy's overlay must move onto the second phone window,
                    // (600,100,360,700).
                    Assert.True(TestWindows.Pump(() => TestWindows.ScreenRect(first.Bar.Sent(61)) == second.Phone.Bounds));
                    Rectangle editor = TestWindows.ScreenRect(first.Bar.Sent(62));
                    // With the second toolbar at (0,300,200,30), the editor must lie just right of
                    // it: Left 202 to 212, Top 302 to 340.
                    Assert.InRange(editor.Left, second.Bar.Width + 2, second.Bar.Width + 12);
                    Assert.InRange(editor.Top, second.Bar.Top + 2, second.Bar.Top + 40);
                    // The second toolbar must receive no WM_USER message at all.
                    Assert.Empty(second.Bar.Received);
                }
                finally
                {
                    // copy is still null if a wait failed before the second start.
                    foreach (Process p in new[] { running, copy })
                        if (p != null && !p.HasExited)
                        {
                            p.Kill();
                            p.WaitForExit();
                        }
                }
            }
        }

        [Fact]
        public void HintButtonClosesHint()
        {
            KeyHintForm hint = new KeyHintForm();
            hint.Show();
            // The hint window has exactly one button, and clicking it must dispose the window.
            hint.Controls.OfType<Button>().Single().PerformClick();
            Assert.True(hint.IsDisposed);
        }
    }
}
