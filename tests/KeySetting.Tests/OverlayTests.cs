/*
 * Checks the overlay that covers the phone window while keys are edited: loading gestures from the
 * key file, placing taps, swipes and tilts with the mouse, binding keys, moving and deleting
 * gestures, and the unshan handler. Each test starts the program through Open, which writes the
 * key lines, runs Program.Main and opens editing. The tests then drive the overlay by moving the
 * real pointer and raising its protected mouse and key methods through reflection. Results are
 * read from the gesture buttons, the editor's label2 and label3, and transparentForm.arr, which
 * holds four entries per gesture: key name, button width, x or button height, y or tilt angle.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace KeySetting.Tests
{
    public class OverlayTests
    {
        /// <summary>Starts the program with these key file lines (none: no file) and opens editing.</summary>
        static void Open(string[] keys, Action<transparentForm, editKeyborder> body)
        {
            using (TestWindows host = new TestWindows())
            {
                // With null, the key file is never created, so the program starts without one.
                if (keys != null)
                    host.WriteKeys(keys);
                host.RunProgram((overlay, editor) =>
                {
                    TestWindows.Open(editor);
                    // The overlay appears only after the editor's BeginInvoke runs, so messages
                    // are pumped until it is visible.
                    Assert.True(TestWindows.Pump(() => overlay.Visible));
                    body(overlay, editor);
                });
            }
        }
        static void Raise(Control c, string on, EventArgs e)
        {
            // Picks the protected On... overload whose parameter has exactly the argument's type,
            // so the handlers run at once on this thread without real input.
            typeof(Control).GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }
        /// <summary>Moves the pointer to (x, y) of the control, then raises the mouse event there.</summary>
        static void Mouse(Control c, string on, MouseButtons button, int x, int y)
        {
            // The pointer is moved first because the overlay code reads the pointer position: the
            // release in PressAndReleaseMovesGestureAndDeleteRemovesIt passes (0,0), yet the
            // gesture follows the pointer.
            Cursor.Position = c.PointToScreen(new Point(x, y));
            // Waits until the control sees the pointer at the given point before the event is
            // raised.
            Assert.True(TestWindows.Pump(() => c.PointToClient(Control.MousePosition) == new Point(x, y)));
            Raise(c, on, new MouseEventArgs(button, 1, x, y, 0));
        }
        static void Click(Control c, MouseButtons button, int x, int y)
        {
            Mouse(c, "OnMouseDown", button, x, y);
            Mouse(c, "OnMouseUp", button, x, y);
        }
        static void Key(Control c, Keys key)
        {
            // Only key-up is raised, and that is the event that binds a key.
            Raise(c, "OnKeyUp", new KeyEventArgs(key));
        }
        static Button Gesture(transparentForm overlay, string text)
        {
            // Single needs exactly one match, so at most one unbound "?" gesture may exist when
            // this is called.
            return overlay.Controls.OfType<Button>().Single(b => b.Text == text);
        }
        static string Label(editKeyborder editor, string name)
        {
            // Looks the label up by control name: label2 shows the position, label3 the gesture.
            return editor.Controls[name].Text;
        }

        [Fact]
        public void LoadMakesOneButtonPerKeyLineAndSkipsTheRest()
        {
            // "Z" before "[Keys]", the "#" line, the empty line and "Y = Tap(1,1) = 2" must make
            // no button; the nine lines after them make one each.
            Open(new[] { "[Game]", "Z = Tap(5,5)", "[Keys]", "# A = Tap(1,1)", "", "Y = Tap(1,1) = 2",
                "A = Tap(26,50)", "B = Swipe Right(30,20)", "C = Swipe Left(60,20)", "D = Swipe Up(30,70)",
                "E = Swipe Down(60,70)", "F = Tilt Absolute(0,30)", "G = Tilt Absolute(25,0)",
                "H = Tilt Absolute(0,-20)", "I = Tilt Absolute(-15,0)" }, (overlay, editor) =>
            {
                // Buttons come in reverse of the file's order. The width gives the kind: 49 tap;
                // 48 to 45 swipe right, left, up, down; 44 to 41 tilts (0,+), (+,0), (0,-), (-,0).
                // Taps and swipes are 44 high, tilts 40.
                Assert.Equal(new[] { "I 41x40", "H 42x40", "G 43x40", "F 44x40", "E 45x44", "D 46x44", "C 47x44", "B 48x44", "A 49x44" },
                    overlay.Controls.Cast<Control>().Select(c => c.Text + " " + c.Width + "x" + c.Height));
                // Tap(26,50) is drawn at (76,372) and Swipe Right(30,20) at (92,132) on the
                // default 400 by 875 phone.
                Assert.Equal(new Point(76, 372), Gesture(overlay, "A").Location);
                Assert.Equal(new Point(92, 132), Gesture(overlay, "B").Location);
                // A tilt keeps its height 40 and its signed angle in place of x and y, and the
                // used entries end with "-1".
                Assert.Equal(new[] { "I", "41", "40", "-15", "H", "42", "40", "-20", "G", "43", "40", "25", "F", "44", "40", "30",
                    "E", "45", "60", "70", "D", "46", "30", "70", "C", "47", "60", "20", "B", "48", "30", "20", "A", "49", "26", "50", "-1" },
                    transparentForm.arr.Take(37));
            });
            Open(null, (overlay, editor) =>
            {
                // No file gives no buttons and an arr that starts with "-1".
                Assert.Empty(overlay.Controls);
                Assert.Equal("-1", transparentForm.arr[0]);
            });
        }

        [Fact]
        public void LeftPressInPhoneAreaPlacesTapAndBelowItNothing()
        {
            Open(null, (overlay, editor) =>
            {
                // A left press and release without moving places a tap.
                Click(overlay, MouseButtons.Left, 200, 300);
                Button tap = Gesture(overlay, "?");
                // The button's top-left is the pressed point less (25,20), and the stored point
                // for (200,300) is (51,38).
                Assert.Equal(new Rectangle(175, 280, 49, 44), tap.Bounds);
                Assert.Equal("在点(51,38)", Label(editor, "label2"));
                Assert.Equal("模拟手机点击", Label(editor, "label3"));
                // A press at y 850, still inside the 875-high overlay, adds nothing.
                Click(overlay, MouseButtons.Left, 200, 850);
                Assert.Equal(new Control[] { tap }, overlay.Controls.Cast<Control>());
            });
        }

        [Fact]
        public void LeftDragMakesSwipeAndRightDragMakesTilt()
        {
            Open(null, (overlay, editor) =>
            {
                Mouse(overlay, "OnMouseDown", MouseButtons.Left, 200, 300);
                // The drag goes mostly right (60 across, 10 down) and makes a swipe right, width
                // 48, placed at the press point.
                Mouse(overlay, "OnMouseMove", MouseButtons.Left, 260, 310);
                Mouse(overlay, "OnMouseUp", MouseButtons.Left, 260, 310);
                Button swipe = Gesture(overlay, "?");
                Assert.Equal(new Rectangle(175, 280, 48, 44), swipe.Bounds);
                Assert.Equal("向右滑动", Label(editor, "label3"));
                // The new button takes the focus, so the next key-up binds it without a click.
                Assert.True(swipe.Focused);
                Key(swipe, Keys.S);
                // A right drag 200 up and 5 across makes a tilt of width 43, which the save writes
                // as Tilt Absolute(25,0).
                Mouse(overlay, "OnMouseDown", MouseButtons.Right, 100, 500);
                Mouse(overlay, "OnMouseMove", MouseButtons.Right, 105, 300);
                Mouse(overlay, "OnMouseUp", MouseButtons.Right, 105, 300);
                Button tilt = Gesture(overlay, "?");
                Assert.Equal(new Size(43, 40), tilt.Size);
                Assert.Equal("25度", Label(editor, "label3"));
                Assert.True(tilt.Focused);
                Key(tilt, Keys.T);
                // The swipe stores the press point as 51 and 38, the same as a tap pressed there.
                Assert.Equal(new[] { "S", "48", "51", "38", "T", "43", "40", "25", "-1" }, transparentForm.arr.Take(9));
            });
        }

        [Fact]
        public void KeyUpBindsAKeyToOneGestureOnly()
        {
            Open(null, (overlay, editor) =>
            {
                Click(overlay, MouseButtons.Left, 100, 100);
                Button first = Gesture(overlay, "?");
                Key(first, Keys.A);
                Assert.Equal("A", first.Text);
                Click(overlay, MouseButtons.Left, 300, 400);
                Button second = Gesture(overlay, "?");
                // A key already bound elsewhere moves: the first button is disposed and only the
                // second remains.
                Key(second, Keys.A);
                Assert.True(first.IsDisposed);
                Assert.Equal(new Control[] { second }, overlay.Controls.Cast<Control>());
                // F5 leaves the name unchanged, while Return gives "Enter" and D5 gives "5".
                Key(second, Keys.F5);
                Assert.Equal("A", second.Text);
                Key(second, Keys.Return);
                Assert.Equal("Enter", second.Text);
                Key(second, Keys.D5);
                Assert.Equal("5", second.Text);
                // arr follows both the rename and the removal: one tap named 5 at (76,51), the
                // stored point of the press at (300,400).
                Assert.Equal(new[] { "5", "49", "76", "51", "-1" }, transparentForm.arr.Take(5));
            });
        }

        [Fact]
        public void PressAndReleaseMovesGestureAndDeleteRemovesIt()
        {
            Open(new[] { "[Keys]", "A = Tap(26,50)" }, (overlay, editor) =>
            {
                Button a = Gesture(overlay, "A");
                // Pressing at (10,10) inside the button and releasing with the pointer at
                // (300,500) on the overlay moves the gesture there.
                Mouse(a, "OnMouseDown", MouseButtons.Left, 10, 10);
                Cursor.Position = overlay.PointToScreen(new Point(300, 500));
                Assert.True(TestWindows.Pump(() => overlay.PointToClient(Control.MousePosition) == new Point(300, 500)));
                Raise(a, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                // Again the top-left is the pointer less (25,20), and the stored point becomes
                // (76,63).
                Assert.Equal(new Point(275, 480), a.Location);
                Assert.Equal(new[] { "A", "49", "76", "63", "-1" }, transparentForm.arr.Take(5));
                // A right press on a gesture shows a 删除 button on the overlay; clicking it removes
                // both the gesture and that button.
                Mouse(a, "OnMouseDown", MouseButtons.Right, 10, 10);
                Gesture(overlay, "删除").PerformClick();
                Assert.Empty(overlay.Controls);
                Assert.Equal("-1", transparentForm.arr[0]);
            });
        }

        [Fact]
        public void UnshanHidesCaretOfTextBoxThatSendsIt()
        {
            Open(null, (overlay, editor) =>
            {
                using (Form form = new Form())
                {
                    TextBox box = new TextBox();
                    bool released = false;
                    // unshan is public and can be hooked to any control's MouseDown, here a text
                    // box on another form.
                    box.MouseDown += overlay.unshan;
                    box.MouseUp += (s, e) => released = true;
                    form.Controls.Add(box);
                    form.Show();
                    box.Focus();
                    // The caret must first show in the focused box, so that its later absence is
                    // due to unshan.
                    Assert.True(TestWindows.Pump(() => CaretVisible(box)));
                    // A left click at (20,5), away from (0,0), which a new TextBox of Mono's
                    // takes as the first click of a double click.
                    TestWindows.SendMessage(box.Handle, 0x201, 1, 0x50014);
                    TestWindows.SendMessage(box.Handle, 0x202, 0, 0x50014);
                    // Waits until the MouseUp handler has run, so both messages are handled before
                    // the caret is checked.
                    Assert.True(TestWindows.Pump(() => released));
                    Assert.False(CaretVisible(box));
                }
            });
        }
        /// <summary>Whether Mono's WinForms shows its caret in this control.</summary>
        static bool CaretVisible(Control c)
        {
            // Reads the static Caret of Mono's X11 backend by reflection; on another backend
            // GetType gives null and this line throws.
            object caret = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Caret", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Func<string, object> field = name => caret.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(caret);
            // True only when that caret belongs to this control's window and is shown.
            return (IntPtr)field("Hwnd") == c.Handle && (bool)field("Visible");
        }
    }
}
