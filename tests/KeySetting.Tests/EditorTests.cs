/*
 * Checks the editor window from outside: opening it with the toolbar's message, the clear and save
 * buttons, a save and reload round trip, and ending the program by message. Most tests run
 * Program.Main on the test thread through TestWindows.RunProgram, which passes in the overlay and
 * editor whose handles the program sent to the test toolbar. They open editing with WM_USER+61, as
 * the toolbar does. transparentForm.arr and Program.file are static and shared by every test, and
 * the assembly's disabled test parallelization keeps tests from overlapping on them. The exit test
 * instead starts KeySetting.exe as a separate process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace KeySetting.Tests
{
    public class EditorTests
    {
        /// <summary>
        /// Finds the editor's one button with this caption and runs its Click handlers directly;
        /// Single throws if no button, or more than one, has the caption.
        /// </summary>
        static void Click(editKeyborder editor, string text)
        {
            editor.Controls.OfType<Button>().Single(b => b.Text == text).PerformClick();
        }

        [Fact]
        public void OpenMessageShowsEditorAndOverlayOverPhone()
        {
            using (TestWindows host = new TestWindows())
            {
                host.RunProgram((overlay, editor) =>
                {
                    // Pumping first lets pending start-up messages run, and then neither window
                    // may be visible yet.
                    Assert.True(TestWindows.Pump(() => !overlay.Visible));
                    Assert.False(editor.Visible);
                    TestWindows.Open(editor);
                    // The editor shows the overlay through BeginInvoke once it becomes visible, so
                    // the overlay appears only after more messages are pumped.
                    Assert.True(TestWindows.Pump(() => overlay.Visible));
                    // The overlay must take exactly the phone window's screen bounds, by default
                    // (100,50,400,875).
                    Assert.Equal(host.Phone.Bounds, overlay.Bounds);
                });
            }
        }

        [Fact]
        public void ClearEmptiesOverlay()
        {
            using (TestWindows host = new TestWindows())
            {
                host.WriteKeys("[Keys]", "A = Tap(26,50)", "B = Swipe Up(50,50)");
                host.RunProgram((overlay, editor) =>
                {
                    // Each of the two key lines becomes one control on the overlay.
                    Assert.Equal(2, overlay.Controls.Count);
                    TestWindows.Open(editor);
                    Click(editor, "清除");
                    // Clearing removes every gesture control and resets all of transparentForm.arr
                    // to "-1", not only the entries in use.
                    Assert.Empty(overlay.Controls);
                    Assert.All(transparentForm.arr, s => Assert.Equal("-1", s));
                });
            }
        }

        [Fact]
        public void SaveKeepsLinesUpToKeysAndWritesOneLinePerGesture()
        {
            using (TestWindows host = new TestWindows())
            {
                // The lines before "[Keys]" (a comment, another section and its entry) must
                // survive a save unchanged, while "# old" after it must not.
                host.WriteKeys("# 键盘", "[Game]", "Name = test", "[Keys]", "A = Tap(26,50)", "# old", "C = Tilt Absolute(0,30)");
                host.RunProgram((overlay, editor) =>
                {
                    TestWindows.Open(editor);
                    // Everything after "[Keys]" is rewritten from arr, which holds the loaded
                    // gestures in reverse of the file's order, so C is written before A and "#
                    // old" is gone.
                    Click(editor, "保存");
                    Assert.Equal(new[] { "# 键盘", "[Game]", "Name = test", "[Keys]", "C = Tilt Absolute(0,30)", "A = Tap(26,50)" }, File.ReadAllLines(host.KeyFile));
                    File.Delete(host.KeyFile);
                    // With the file gone, the save starts from no lines, finds no "[Keys]", and
                    // writes that line itself ahead of the gestures.
                    Click(editor, "保存");
                    Assert.Equal(new[] { "[Keys]", "C = Tilt Absolute(0,30)", "A = Tap(26,50)" }, File.ReadAllLines(host.KeyFile));
                });
            }
        }

        [Fact]
        public void SavedFileLoadsBackToSameGestures()
        {
            string[] before = null, after = null;
            string savedFile = Path.GetTempFileName();
            using (TestWindows host = new TestWindows())
            {
                // One line for each of the nine gesture kinds, including negative tilt angles, so
                // every case of the save switch is written and parsed back.
                host.WriteKeys("[Keys]", "A = Tap(26,50)", "B = Swipe Right(30,20)", "C = Swipe Left(60,20)",
                    "D = Swipe Up(30,70)", "E = Swipe Down(60,70)", "F = Tilt Absolute(0,30)",
                    "G = Tilt Absolute(25,0)", "H = Tilt Absolute(0,-20)", "I = Tilt Absolute(-15,0)");
                host.RunProgram((overlay, editor) =>
                {
                    before = Gestures();
                    // Program.file is what the save button writes, so pointing it at a temporary
                    // file leaves the source file as it was.
                    Program.file = savedFile;
                    TestWindows.Open(editor);
                    Click(editor, "保存");
                });
            }
            using (TestWindows saved = new TestWindows())
            {
                // Setting KeyFile makes this second run load the saved file, and makes its Dispose
                // delete that temporary file.
                saved.KeyFile = savedFile;
                saved.RunProgram((overlay, editor) => after = Gestures());
            }
            // Nine gestures before the save show that none was dropped on load, so the comparison
            // is not between two short lists.
            Assert.Equal(9, before.Length);
            // Each load puts the last key line first in arr, so the reloaded order is reversed and
            // the gestures are compared sorted.
            Assert.Equal(before.OrderBy(g => g), after.OrderBy(g => g));
        }

        /// <summary>Each gesture of transparentForm.arr as "name width x-or-height y-or-angle".</summary>
        static string[] Gestures()
        {
            // Reads arr in blocks of four, at most 50 blocks (the same 200 entries the save loop
            // walks), and stops at the first block named "-1". A loaded "A = Tap(26,50)" becomes
            // "A 49 26 50", where the button width 49 stands for its kind.
            return Enumerable.Range(0, 50).Select(i => transparentForm.arr.Skip(i * 4).Take(4).ToArray())
                .TakeWhile(g => g[0] != "-1").Select(g => string.Join(" ", g)).ToArray();
        }

        [Fact]
        public void ExitMessageEndsProgram()
        {
            using (TestWindows host = new TestWindows())
            {
                // KeySetting.exe runs here as its own Mono process, so its end can be seen with
                // WaitForExit.
                Process p = host.Start();
                // The program sends WM_USER+62 to the toolbar with the editor's handle in wParam,
                // and the exit message goes to that handle.
                Assert.True(TestWindows.Pump(() => host.Bar.Sent(62) != IntPtr.Zero));
                TestWindows.SendMessage(host.Bar.Sent(62), TestWindows.WM_USER + 63, 0, 0);
                // WM_USER+63 makes the editor call Application.Exit, which must end the process
                // within 10 s.
                Assert.True(p.WaitForExit(10000));
            }
        }
    }
}
