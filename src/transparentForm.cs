/*
 * Runs a borderless overlay form that sits over another window, whose handle comes in on the
 * command line, and lets the user place key-mapping buttons on it. A left press drops a tap
 * button, and a left drag turns that tap into a swipe. A right drag drops a tilt whose angle
 * follows the drag. Each new button shows "?" until a key pressed while it has focus gives it a
 * name. The kind of a button is carried by its width: 49 for a tap, 48/47/46/45 for swipes
 * right/left/up/down, and 44/43/42/41 for tilts right/up/left/down. A tilt's height also picks its
 * angle slot, and per-kind counters track how many of each kind exist. After each change the
 * buttons are flattened into the shared static arr as four-string records, with positions as
 * percentages of the usable area, while status text goes to labels on the owned editKeyborder
 * window and read loads saved mappings at startup.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
namespace KeySetting
{
    /// <summary>
    /// Top-level window whose direct child controls are the placed buttons. Every search and record
    /// loop in the class walks this.Controls and tells kinds apart only by Width, Height and Text.
    /// Any other control added here, such as the delete button, is therefore seen by those loops
    /// too and must use a width none of them matches.
    /// </summary>
    public class transparentForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Finds a top-level window by class name and title. Passing null for the class matches by
        /// title only, and the result is IntPtr.Zero when no window matches.
        /// </summary>
        [DllImport("user32.dll", EntryPoint="FindWindow", CharSet=CharSet.Auto)]
        private static extern System.IntPtr FindWindow(string lpClassName, string lpWindowName);
        /// <summary>
        /// Laid out like the Win32 RECT that GetWindowRect fills: four screen coordinates. Width is
        /// Right − Left and height is Bottom − Top. Example: Left 100 and Right 580 give a width of
        /// 480.
        /// </summary>
        public struct Rect
        {
            public int Left ;
            public int Top ;
            public int Right ;
            public int Bottom ;
        };
        /// <summary>
        /// Fills a Rect with a window's outer bounds in screen coordinates, including any border
        /// and title bar. The native function returns nonzero on success, and the calls in this
        /// class do not inspect that value.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetWindowRect")]
        private static extern int GetWindowRect(IntPtr hwnd, out Rect lpRect);

        /// <summary>
        /// Used by unshan. In Win32 the caret is hidden only if the given window owns it, so the
        /// call has no visible effect on a box without the caret.
        /// </summary>
        [DllImport("user32", CharSet = CharSet.Auto)]
        static extern bool HideCaret(IntPtr hWnd);//隐藏光标

        /// <summary>
        /// Custom message numbers are offsets from WM_USER (0x0400 = 1024). Example: the toolbar
        /// message below is 1024 + 65 = 1089. Whichever window sends or receives these numbers must
        /// use the same offsets for the messages to be recognised.
        /// </summary>
        const int WM_USER = 0x0400;
        const int MYWM_KEY_SETTING_WINDOW = WM_USER + 61;
        /// <summary>
        /// Sent from the constructor to the tool window, carrying this form's editor handle. The
        /// value is 1024 + 62 = 1086.
        /// </summary>
        const int MYWM_KEY_SAVE_WINDOW = WM_USER + 62;
        const int MYWM_KEY_PRO_EXIT = WM_USER + 63;
        /// <summary>
        /// Handled in DefWndProc. Its two parameters are window handles whose rectangles set this
        /// form's bounds and the editor's position.
        /// </summary>
        const int MYWM_KEY_TOOL_BAR_WINDOW = WM_USER + 65;
        /// <summary>
        /// Pixels removed from the mode window's height to get modeHeight, the band where buttons
        /// may be placed. Presses, moves and releases below that band are ignored by the mouse
        /// handlers. Example: a window 475 px tall gives modeHeight 400.
        /// </summary>
        const int mnHeight = 75;
        const int mnXiuHeight = 40;

        /// <summary>
        /// A synchronous call: it returns only after the target window has processed the message.
        /// The third and fourth arguments reach the native function as wParam and lParam, in that
        /// order.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr hwnd, int wMsg, int lParam, int wParam);//SendMessage方法需要四个参数：窗口句柄，Windows消息ID，和两个消息的附加参数

        /// <summary>
        /// Custom messages reach this override because Control.WndProc hands messages it does not
        /// handle to DefWndProc. Default processing runs first, and then the toolbar message is
        /// acted on. Every other message falls through unchanged.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            base.DefWndProc(ref m);
            switch (m.Msg)
            {
                // wParam names the window this form must cover exactly. lParam names the window
                // whose top-right corner sets the editor's position.
                case MYWM_KEY_TOOL_BAR_WINDOW:
                    IntPtr hw1 = m.WParam;
                    Rect rt;
                    GetWindowRect(hw1, out rt);
                    // Example: a rect from (100, 50) to (580, 530) makes this form 480 × 480 at
                    // (100, 50). modeWidth and modeHeight are not recomputed here, so percentages
                    // still use the sizes taken in the constructor.
                    int nw = rt.Right - rt.Left;
                    int nh = rt.Bottom - rt.Top;
                    int nx = rt.Left;
                    int ny = rt.Top;
                    // The second handle is used only for its rectangle. Nothing is sent back to
                    // either window.
                    IntPtr hw2 = m.LParam;
                    Rect rt2;
                    GetWindowRect(hw2, out rt2);
                    // The editor is placed 2 px right of the second window's right edge and 2 px
                    // below its top. Example: right edge 300, top 100 gives (302, 102).
                    form3.Location = new Point(rt2.Right+2, rt2.Top+2);
                    // Height and Width set the outer size. The form has no border, so that is also
                    // its client size, and the overlay matches the target's outer rectangle pixel
                    // for pixel.
                    Height=nh;
                    Width = nw;
                    // Location of a top-level form is in screen coordinates, the same space
                    // GetWindowRect reports. The rect's left and top can therefore be used as they
                    // are.
                    this.Location = new Point(nx, ny);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Calls FindWindow by exact title up to delay times, with no pause between tries, so delay
        /// is a count of attempts rather than a time. The do-while makes one attempt even when
        /// delay is 0 or negative. If the title never matches, the method looks for a window titled
        /// "form1" and returns its handle, or IntPtr.Zero when that is missing too.
        /// </summary>
        static IntPtr FindMainWindowHandle(string title, int delay)
        {
            IntPtr hWnd = IntPtr.Zero;
            bool mainWindowFound = false;
            int cntAttempt = 0;

            // Each miss prints a line to the console and counts one attempt. A hit sets the flag
            // that ends the loop.
            do
            {
                hWnd = FindWindow(null, title);
                if (hWnd == IntPtr.Zero)	// Check if window was found
                {
                    Console.WriteLine("Form not yet found\n");
                    cntAttempt++;
                }
                else // The window handle was found
                {
                    Console.WriteLine("Form has been found");
                    mainWindowFound = true;
                }
            } while (mainWindowFound == false && cntAttempt < delay);
            if (hWnd != System.IntPtr.Zero)
            {
                return hWnd;
            }
            else
            {
                return FindWindow(null, "form1");
            }
        }
        /// <summary>
        /// Mouse handler intended for a TextBox: it hides the caret of the box the event came from.
        /// sender must be a TextBox, or the cast throws InvalidCastException.
        /// </summary>
        public void unshan(object sender, MouseEventArgs e)
        {
            HideCaret(((TextBox)sender).Handle);
        }
        int f2h = 500;
        /// <summary>
        /// Editor window created together with this form. The form keeps it hidden and writes
        /// status text into its controls named "label2" and "label3". Those lookups return null
        /// when a name is missing, and the following .Text assignment then throws
        /// NullReferenceException, so the editor must keep both names.
        /// </summary>
        editKeyborder form3 = new editKeyborder();
        /// <summary>
        /// Path of the mapping file that read opens. It is taken from Program.file when field
        /// initializers run, before either constructor body.
        /// </summary>
        string Filename = Program.file;
        /// <summary>
        /// Decimal text of the mode window handle, from field 1 of the command line. That window's
        /// rectangle gives modeWidth and modeHeight.
        /// </summary>
        public string modehd = "";
        /// <summary>
        /// Flat table of the placed buttons, four strings per button, rebuilt in full after every
        /// change; "-1" marks a free slot. 200 slots hold 50 records. It is static, so every
        /// instance of the form reads and writes the same table.
        /// </summary>
        public static string[] arr = new string[200];
        /// <summary>
        /// Only builds the window. modeWidth and modeHeight stay 0, and every percentage formula
        /// divides by them, so the code that stores or shows positions throws DivideByZeroException
        /// until they are set. The argument constructor sets them.
        /// </summary>
        public transparentForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Tap counter: the next free tap slot, from 1 to 10. At 11 no case in ClickButton or read
        /// matches, so no more taps are added. Every removal of a tap steps it back by one.
        /// </summary>
        int j=1;
        /// <summary>
        /// Right-swipe counter, starting at 11. The placement switches accept 11 to 14, so four
        /// right swipes fit and 15 means full. Removals step it back.
        /// </summary>
        int youhua=11;
        /// <summary>
        /// Left-swipe counter, starting at 21. The switches accept 21 to 24, so four left swipes
        /// fit.
        /// </summary>
        int zuohua = 21;
        /// <summary>
        /// Up-swipe counter, starting at 31. The switches accept 31 to 34, so four up swipes fit.
        /// </summary>
        int shanghua = 31;
        /// <summary>
        /// Down-swipe counter, starting at 41. The switches accept 41 to 44, so four down swipes
        /// fit.
        /// </summary>
        int xiahua = 41;
        /// <summary>
        /// Right-tilt counter, from 1 to 5. The slot sets the new button's height, 40 − (youxie −
        /// 1), and the field that holds its angle: 1→dushu1, 2→dushu11, 3→dushu21, 4→dushu31,
        /// 5→dushu41. Example: the third right tilt is 44 × 38 and keeps its angle in dushu21.
        /// </summary>
        int youxie = 1;
        /// <summary>
        /// Up-tilt counter, from 11 to 15. It gives heights 40 down to 36 and the angle fields
        /// dushu2, dushu12, dushu22, dushu32 and dushu42.
        /// </summary>
        int shangxie = 11;
        /// <summary>
        /// Left-tilt counter, from 21 to 25. It gives heights 40 down to 36 and the angle fields
        /// dushu3, dushu13, dushu23, dushu33 and dushu43.
        /// </summary>
        int zuoxie = 21;
        /// <summary>
        /// Down-tilt counter, from 31 to 35. It gives heights 40 down to 36 and the angle fields
        /// dushu4, dushu14, dushu24, dushu34 and dushu44.
        /// </summary>
        int xiaxie = 31;
        System.Drawing.Point i;
        /// <summary>
        /// Editor window handle, set in the argument constructor once reading form3.Handle has
        /// created the native window. It is static, so it is shared by all instances.
        /// </summary>
        public static IntPtr jpts;
        /// <summary>
        /// Decimal text of the tool window handle, from field 2 of the command line. The
        /// constructor sends the editor handle to that window.
        /// </summary>
        public static string Intoolhd = "";
        /// <summary>
        /// Divisors for every percentage and multipliers for every loaded position. All the
        /// percentage formulas use integer division, so fractions are cut off and a zero value
        /// throws. Example: 100·100/480 gives 20, not 20.83.
        /// </summary>
        public int modeWidth, modeHeight;
        /// <summary>
        /// Expects args[0] to hold at least three '&amp;'-separated fields, with field 1 the mode
        /// window handle and field 2 the tool window handle, both as decimal integers. Fewer fields
        /// throw IndexOutOfRangeException, and non-numeric text throws FormatException. The steps
        /// must run in order: sizes first, because read and reload divide by them; editor events
        /// wired before read; editor handle created and sent; then reload, so arr matches the
        /// buttons read from the file.
        /// </summary>
        public transparentForm(string[] args)
        {
            InitializeComponent();
            int j;
            // Clears the shared table, including any contents left by an earlier instance, since
            // arr is static.
            for (j = 0; j < 200; j++)
            {
                arr[j] = "-1";
            }
            f2h = this.Height;
            i.X = Location.X; i.Y =Location.Y ;
            i = PointToScreen(i);
            String[] list = new string[4];
            string cmd="";
            cmd = args[0];
           
            // Example: "x&1234&5678" gives modehd "1234" and Intoolhd "5678". Field 0 is read here
            // but not used.
            list = cmd.Split('&');
            modehd = list[1];
            Intoolhd = list[2];
            // Convert.ToInt32 parses decimal text under the current culture. The number is then
            // turned into a window handle for GetWindowRect.
            int iHwnd = Convert.ToInt32(Intoolhd);
            IntPtr Intoolhds = (IntPtr)iHwnd;
            Rect rt1;
            GetWindowRect(Intoolhds, out rt1);
            // ny3 is the tool window's height. Together with that window's left and top, it places
            // the editor 2 px below it. Example: top 100 and height 40 give editor Y 142.
            int ny3 = rt1.Bottom- rt1.Top;
            int nx = rt1.Left; int ny = rt1.Top;
            int iHwnd1 = Convert.ToInt32(modehd);
            IntPtr modehds = (IntPtr)iHwnd1;
            Rect rt;
            GetWindowRect(modehds, out rt);
            modeWidth = rt.Right - rt.Left;
            // Example: a mode window 480 wide and 475 tall gives modeWidth 480 and modeHeight 400.
            // The bottom 75 px are left out of the placement band.
            modeHeight = rt.Bottom - rt.Top-mnHeight;
            // showgys lets the editor clear this form through clearall. showmod lets it show the
            // form through shown.
            form3.showgys += new editKeyborder.rshowgysmb(clearall);
            form3.showmod += new editKeyborder.rshowmod(shown);
            // The editor stays hidden. Its handle is still needed, which the next steps create and
            // pass on.
            form3.Hide();
            // Runs after modeWidth and modeHeight are known, because swipe and tap positions in
            // the file are scaled by them. It adds the saved buttons and advances the counters.
            read();
            // Reading Handle forces the editor's native window to be created even while hidden, so
            // a real handle exists to send to the tool window.
            jpts = form3.Handle;
            // A manual start position keeps the next Location from being replaced by a default
            // when the editor is shown.
            form3.StartPosition = FormStartPosition.Manual;
            // The editor sits directly under the tool window: left edges aligned, with a 2 px gap
            // below its bottom.
            form3.Location = new Point(nx,ny+ny3+2);
            int jn=(int)jpts;
            // The editor handle goes as wParam and 0 as lParam. The call blocks until the tool
            // window has handled it. (int)jpts narrows the handle to the int that the import
            // declares.
            SendMessage(Intoolhds, MYWM_KEY_SAVE_WINDOW, jn, 0);
            // Fills arr from the buttons read added, so the table reflects the file before any
            // user action.
            reload();
        }
        /// <summary>
        /// Rebuilds arr from the controls in collection order. For each control, slot j gets its
        /// Text and j+1 its Width. Widths 45–49 then store their centre as percentages, widths
        /// 41–44 store height and angle, and j moves on by 4. A control of any other width, such as
        /// the 51-wide delete button, leaves j where it is, so the next control overwrites its two
        /// strings.
        /// </summary>
        public void reload()
        {
            int i2;
            // Every slot goes back to "-1" first, so records of removed buttons do not survive the
            // rebuild.
            for (i2 = 0; i2 < 200; i2++)
            {
                arr[i2] = "-1";
            }
            int i, j;
            i = 0;
            j = 0;

            // Up to 50 records fit. A 51st recognised control would write past index 199 and throw
            // IndexOutOfRangeException.
            for (i = 0; i < this.Controls.Count; i++)
            {
                arr[j] = this.Controls[i].Text;
                arr[j + 1] = this.Controls[i].Width.ToString();
                // Right swipes use the shared position formula. Adding 25 and 20 undoes the offset
                // applied when a button's top-left is placed at (point.X − 25, point.Y − 20), and
                // the +1 makes the scale start at 1. Example: Location (75, 180) on a 480 × 400
                // area gives X = 100·100/480 + 1 = 21 and Y = 200·100/400 + 1 = 51.
                if (arr[j + 1] == "48")
                {
                    arr[j + 2] = ((((this.Controls[i].Location.X + 25) * 100 / modeWidth)) + 1).ToString();
                    arr[j + 3] = ((((this.Controls[i].Location.Y + 20) * 100 / modeHeight)) + 1).ToString();
                    j = j + 4;
                }
                // After a match j has already moved on, so each later test reads the next record's
                // width slot. That slot still holds "-1" from the reset and cannot match, so one
                // control fills at most one record.
                if (arr[j + 1] == "47")
                {
                    arr[j + 2] = ((((this.Controls[i].Location.X + 25) * 100 / modeWidth)) + 1).ToString();
                    arr[j + 3] = ((((this.Controls[i].Location.Y + 20) * 100 / modeHeight)) + 1).ToString();
                    j = j + 4;
                }
                // Up swipes (width 46) use the same centre-percentage formula as the other swipes.
                if (arr[j + 1] == "46")
                {
                    arr[j + 2] = ((((this.Controls[i].Location.X + 25) * 100 / modeWidth)) + 1).ToString();
                    arr[j + 3] = ((((this.Controls[i].Location.Y + 20) * 100 / modeHeight)) + 1).ToString();
                    j = j + 4;
                }
                // Down swipes (width 45) also store their centre as percentages. The record does
                // not say which way a swipe points; the width in slot j+1 does.
                if (arr[j + 1] == "45")
                {
                    arr[j + 2] = ((((this.Controls[i].Location.X + 25) * 100 / modeWidth)) + 1).ToString();
                    arr[j + 3] = ((((this.Controls[i].Location.Y + 20) * 100 / modeHeight)) + 1).ToString();
                    j = j + 4;
                }
                // Right tilt: slot j+2 gets the height and j+3 the angle from the dushu field that
                // height selects. Example: a 38-high right tilt stores "38" and then dushu21 as
                // text.
                if (arr[j + 1] == "44")
                {
                    arr[j + 2] = this.Controls[i].Height.ToString();
                    // Heights 40 to 36 stand for slots 1 to 5. A height outside that range leaves
                    // j+3 at "-1".
                    if (arr[j + 2] == "40")
                    {
                        arr[j + 3] = dushu1.ToString();
                    }
                    if (arr[j + 2] == "39")
                    {
                        arr[j + 3] = dushu11.ToString();
                    }
                    if (arr[j + 2] == "38")
                    {
                        arr[j + 3] = dushu21.ToString();
                    }
                    if (arr[j + 2] == "37")
                    {
                        arr[j + 3] = dushu31.ToString();
                    }
                    if (arr[j + 2] == "36")
                    {
                        arr[j + 3] = dushu41.ToString();
                    }
                    j = j + 4;
                }
                // Up tilts read dushu2, 12, 22, 32 and 42 for heights 40 down to 36. Their angles
                // are stored unsigned.
                if (arr[j + 1] == "43")
                {
                    arr[j + 2] = this.Controls[i].Height.ToString();
                    if (arr[j + 2] == "40")
                    {
                        arr[j + 3] = dushu2.ToString();
                    }
                    if (arr[j + 2] == "39")
                    {
                        arr[j + 3] = dushu12.ToString();
                    }
                    if (arr[j + 2] == "38")
                    {
                        arr[j + 3] = dushu22.ToString();
                    }
                    if (arr[j + 2] == "37")
                    {
                        arr[j + 3] = dushu32.ToString();
                    }
                    if (arr[j + 2] == "36")
                    {
                        arr[j + 3] = dushu42.ToString();
                    }
                    j = j + 4;
                }
                // Left tilts put a "-" before the angle, which sets them apart from right tilts in
                // the record. Example: dushu3 = 15 is stored as "-15".
                if (arr[j + 1] == "42")
                {
                    arr[j + 2] = this.Controls[i].Height.ToString();
                    if (arr[j + 2] == "40")
                    {
                        arr[j + 3] = "-" + dushu3.ToString();
                    }
                    if (arr[j + 2] == "39")
                    {
                        arr[j + 3] = "-" + dushu13.ToString();
                    }
                    if (arr[j + 2] == "38")
                    {
                        arr[j + 3] = "-" + dushu23.ToString();
                    }
                    if (arr[j + 2] == "37")
                    {
                        arr[j + 3] = "-" + dushu33.ToString();
                    }
                    if (arr[j + 2] == "36")
                    {
                        arr[j + 3] = "-" + dushu43.ToString();
                    }
                    j = j + 4;
                }
                // Down tilts also carry a "-", which sets them apart from up tilts. Example:
                // dushu4 = 20 gives "-20".
                if (arr[j + 1] == "41")
                {
                    arr[j + 2] = this.Controls[i].Height.ToString();
                    if (arr[j + 2] == "40")
                    {
                        arr[j + 3] = "-" + dushu4.ToString();
                    }
                    if (arr[j + 2] == "39")
                    {
                        arr[j + 3] = "-" + dushu14.ToString();
                    }
                    if (arr[j + 2] == "38")
                    {
                        arr[j + 3] = "-" + dushu24.ToString();
                    }
                    if (arr[j + 2] == "37")
                    {
                        arr[j + 3] = "-" + dushu34.ToString();
                    }
                    if (arr[j + 2] == "36")
                    {
                        arr[j + 3] = "-" + dushu44.ToString();
                    }
                    j = j + 4;
                }
                // Taps (width 49) use the same centre-percentage formula. Their Text slot holds
                // the bound key, or "?" while none has been pressed.
                if (arr[j + 1] == "49")
                {
                    arr[j + 2] = ((((this.Controls[i].Location.X + 25) * 100 / modeWidth)) + 1).ToString();
                    arr[j + 3] = ((((this.Controls[i].Location.Y + 20) * 100 / modeHeight)) + 1).ToString();
                    j = j + 4;
                }
            }
        }
        /// <summary>
        /// Called from the editor's show event. Shows the window, which Load hides.
        /// </summary>
        public void shown()
        {
            this.Show();
            // Restores the window from a minimized or maximized state, so the overlay comes back
            // at the bounds set for it.
            WindowState = FormWindowState.Normal;
        }
        /// <summary>
        /// Handler for the editor's showgys event. It removes every child control and puts all
        /// counters and arr back to their starting values. The dushu angle fields keep their old
        /// numbers until the next tilt in each slot overwrites them.
        /// </summary>
        public void clearall()
        {
            this.Controls.Clear();
            j = 1;
            youhua = 11;
            zuohua = 21;
            shanghua = 31;
            xiahua = 41;
            youxie = 1;
            shangxie = 11;
            zuoxie = 21;
            xiaxie = 31;
            int i = 0;
            for (i = 0; i < 200; i++)
            {
                arr[i] = "-1";
            }
        }
        /// <summary>
        /// MouseDown handler of every placed button. Any open delete button is disposed first. A
        /// left press inside the band arms mousedo, so this button's MouseUp (moveto) will move it.
        /// A right press disarms it and opens a delete button at the cursor, keeping that point in
        /// x and y for deleted.
        /// </summary>
        private void addbutton(object sender, MouseEventArgs e)
        {
            int i;
            for (i = 0; i < this.Controls.Count; i++)
            {
                // The text "删除" identifies delete buttons. No other control in this class gets
                // that text.
                if (this.Controls[i].Text == "删除")
                {
                    this.Controls[i].Dispose();
                }
            }
            if (e.Button == MouseButtons.Left)
            {
                // Control.MousePosition is in screen coordinates. PointToClient converts it to
                // this form's client space, the one the buttons' Locations use.
                Point p = this.PointToClient(System.Windows.Forms.Control.MousePosition);
                movetoX = p.X;
                movetoY = p.Y;
                // A press below modeHeight returns before mousedo is armed, so a move cannot start
                // from the bottom band.
                if (movetoY >modeHeight)
                {
                    return;
                }
                mousedo = true;
            }
            if (e.Button == MouseButtons.Right)
            {
                // Disarming here stops a release of this right press from being treated as a move.
                mousedo = false;
                Point p = this.PointToClient(System.Windows.Forms.Control.MousePosition);
                x = p.X;
                y = p.Y;
                // The delete button is added as a direct child of the form, so the record loops
                // see it as a control. Its width matches no kind, so it fills no record.
                Button bn = new Button();
                bn.Text = "删除";
                this.Controls.Add(bn);
                bn.Location = new Point(x, y);
                bn.BringToFront();
                // Width is set to 51 afterwards, making the button 51 × 21. No kind uses 51, so
                // the counter logic ignores this button.
                bn.Size = new System.Drawing.Size(29, 21);
                bn.Width = 51; 
                bn.Click += new System.EventHandler(deleted);
            }
        }
        /// <summary>
        /// Click handler of the delete button. It disposes each control whose top-left lies between
        /// 0 and 50 px left of and above the right-click point (x, y), steps back the counter for
        /// its width, then rebuilds arr. Example: a button at (100, 80) right-clicked at (130, 100)
        /// has offsets 30 and 20, both in range, so it is removed. The delete button sits exactly
        /// at (x, y) with offsets 0, so it is removed too.
        /// </summary>
        private void deleted(object sender, EventArgs e)
        {
            int i;
            int j;
            // Ten passes. Disposing removes a control from Controls and moves the next one into
            // index i, which the loop then steps past. Repeating the scan reaches those.
            for (j = 0; j < 10; j++)
            {
                for (i = 0; i < this.Controls.Count; i++)
                {
                    if (x - this.Controls[i].Location.X <= 50)
                    {
                        if (x - this.Controls[i].Location.X >= 0)
                        {
                            if (y - this.Controls[i].Location.Y <= 50)
                            {
                                if (y - this.Controls[i].Location.Y >= 0)
                                {
                                    // Width names the kind, so exactly one counter steps back per
                                    // removed button and the next placement of that kind reuses
                                    // the slot. Example: removing one of three taps takes j from 4
                                    // to 3.
                                    if (this.Controls[i].Width == 49)
                                    { this.j--; }
                                    if (this.Controls[i].Width == 48)
                                    { youhua--; }
                                    if (this.Controls[i].Width == 47)
                                    { zuohua--; }
                                    if (this.Controls[i].Width == 46)
                                    { shanghua--; }
                                    if (this.Controls[i].Width == 45)
                                    { xiahua--; }
                                    if (this.Controls[i].Width == 44)
                                    { youxie--; }
                                    if (this.Controls[i].Width == 43)
                                    { shangxie--; }
                                    if (this.Controls[i].Width == 42)
                                    { zuoxie--; }
                                    if (this.Controls[i].Width == 41)
                                    { xiaxie--; }
                                    // Dispose detaches the control from Controls. Count shrinks,
                                    // and the loop bound follows it.
                                    this.Controls[i].Dispose();
                                }
                            }
                        }
                    }
                }
            }
            // The rebuild sees only the controls left after removal. Records of later buttons move
            // up by four slots per removed button.
            int i2;
            for (i2 = 0; i2 < 200; i2++)
            {
                arr[i2] = "-1";
            }
            i = 0;
            int j2;
            j2 = 0;

            for (i = 0; i < this.Controls.Count; i++)
            {
                // Text comes first, so a removed key name disappears from arr here and no longer
                // blocks the same key elsewhere.
                arr[j2] = this.Controls[i].Text;
                arr[j2 + 1] = this.Controls[i].Width.ToString();
                if (arr[j2 + 1] == "48")
                {
                    arr[j2 + 2] = ((((this.Controls[i].Location.X + 25) * 100 / modeWidth)) + 1).ToString();
                    arr[j2 + 3] = ((((this.Controls[i].Location.Y + 20) * 100 / modeHeight)) + 1).ToString();
                    j2 = j2 + 4;
                }
                if (arr[j2 + 1] == "47")
                {
                    arr[j2 + 2] = ((((this.Controls[i].Location.X + 25) * 100 / modeWidth)) + 1).ToString();
                    arr[j2 + 3] = ((((this.Controls[i].Location.Y + 20) * 100 / modeHeight)) + 1).ToString();
                    j2 = j2 + 4;
                }
                if (arr[j2 + 1] == "46")
                {
                    arr[j2 + 2] = ((((this.Controls[i].Location.X + 25) * 100 / modeWidth)) + 1).ToString();
                    arr[j2 + 3] = ((((this.Controls[i].Location.Y + 20) * 100 / modeHeight)) + 1).ToString();
                    j2 = j2 + 4;
                }
                if (arr[j2 + 1] == "45")
                {
                    arr[j2 + 2] = ((((this.Controls[i].Location.X + 25) * 100 / modeWidth)) + 1).ToString();
                    arr[j2 + 3] = ((((this.Controls[i].Location.Y + 20) * 100 / modeHeight)) + 1).ToString();
                    j2 = j2 + 4;
                }
                if (arr[j2 + 1] == "44")
                {
                    // A remaining tilt's height does not change when others of its kind are
                    // removed. Each remaining tilt still finds its own dushu field.
                    arr[j2 + 2] = this.Controls[i].Height.ToString();
                    if (arr[j2 + 2] == "40")
                    {
                        arr[j2 + 3] = dushu1.ToString();
                    }
                    if (arr[j2 + 2] == "39")
                    {
                        arr[j2 + 3] = dushu11.ToString();
                    }
                    if (arr[j2 + 2] == "38")
                    {
                        arr[j2 + 3] = dushu21.ToString();
                    }
                    if (arr[j2 + 2] == "37")
                    {
                        arr[j2 + 3] = dushu31.ToString();
                    }
                    if (arr[j2 + 2] == "36")
                    {
                        arr[j2 + 3] = dushu41.ToString();
                    }
                    j2 = j2 + 4;
                }
                if (arr[j2 + 1] == "43")
                {
                    arr[j2 + 2] = this.Controls[i].Height.ToString();
                    if (arr[j2 + 2] == "40")
                    {
                        arr[j2 + 3] = dushu2.ToString();
                    }
                    if (arr[j2 + 2] == "39")
                    {
                        arr[j2 + 3] = dushu12.ToString();
                    }
                    if (arr[j2 + 2] == "38")
                    {
                        arr[j2 + 3] = dushu22.ToString();
                    }
                    if (arr[j2 + 2] == "37")
                    {
                        arr[j2 + 3] = dushu32.ToString();
                    }
                    if (arr[j2 + 2] == "36")
                    {
                        arr[j2 + 3] = dushu42.ToString();
                    }
                    j2 = j2 + 4;
                }
                if (arr[j2 + 1] == "42")
                {
                    arr[j2 + 2] = this.Controls[i].Height.ToString();
                    if (arr[j2 + 2] == "40")
                    {
                        arr[j2 + 3] = "-" + dushu3.ToString();
                    }
                    if (arr[j2 + 2] == "39")
                    {
                        arr[j2 + 3] = "-" + dushu13.ToString();
                    }
                    if (arr[j2 + 2] == "38")
                    {
                        arr[j2 + 3] = "-" + dushu23.ToString();
                    }
                    if (arr[j2 + 2] == "37")
                    {
                        arr[j2 + 3] = "-" + dushu33.ToString();
                    }
                    if (arr[j2 + 2] == "36")
                    {
                        arr[j2 + 3] = "-" + dushu43.ToString();
                    }
                    j2 = j2 + 4;
                }
                if (arr[j2 + 1] == "41")
                {
                    arr[j2 + 2] = this.Controls[i].Height.ToString();
                    if (arr[j2 + 2] == "40")
                    {
                        arr[j2 + 3] = "-" + dushu4.ToString();
                    }
                    if (arr[j2 + 2] == "39")
                    {
                        arr[j2 + 3] = "-" + dushu14.ToString();
                    }
                    if (arr[j2 + 2] == "38")
                    {
                        arr[j2 + 3] = "-" + dushu24.ToString();
                    }
                    if (arr[j2 + 2] == "37")
                    {
                        arr[j2 + 3] = "-" + dushu34.ToString();
                    }
                    if (arr[j2 + 2] == "36")
                    {
                        arr[j2 + 3] = "-" + dushu44.ToString();
                    }
                    j2 = j2 + 4;
                }
                if (arr[j2 + 1] == "49")
                {
                    arr[j2 + 2] = ((((this.Controls[i].Location.X + 25) * 100 / modeWidth)) + 1).ToString();
                    arr[j2 + 3] = ((((this.Controls[i].Location.Y + 20) * 100 / modeHeight)) + 1).ToString();
                    j2 = j2 + 4;
                }
            }
        }
        /// <summary>
        /// Returning true marks an arrow key as handled before the form's dialog key processing
        /// sees it. Arrows therefore do not move focus between the placed buttons. The release
        /// still reaches the focused button's KeyUp, where shuru can bind the arrow. Every other
        /// key takes the normal path.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            switch (keyData)
            {

                case Keys.Left:
                    return true;
                case Keys.Up:
                    return true;
                case Keys.Down:
                    return true;
                case Keys.Right:
                    return true;
                default:
                    break;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// KeyUp handler of every placed button: names the button after the released key and keeps
        /// each name unique. Accepted keys are A–Z (KeyValue 65–90), the top-row digits 0–9
        /// (48–57), the four arrows, Enter and Space. Any other key returns and leaves the button
        /// as it was. Numpad digits report 96–105 and so are not accepted.
        /// </summary>
        public void shuru(object sender, KeyEventArgs e)
        {
            if ((e.KeyValue < 65 || e.KeyValue > 90) && ((e.KeyValue < 48 || e.KeyValue > 57) && e.KeyCode != Keys.Right && e.KeyCode != Keys.Left && e.KeyCode != Keys.Up && e.KeyCode != Keys.Down && e.KeyCode != Keys.Enter && e.KeyCode != Keys.Space))
            {
                return;
            }
                ((Button)sender).Text = e.KeyCode.ToString();
                // Digit keys have KeyCode names like "D5". Substring(1,1) keeps "5".
                if (e.KeyValue >= 48 && e.KeyValue <= 57)
                {
                    ((Button)sender).Text = ((Button)sender).Text.Substring(1, 1);
                }
                else
                    if (e.KeyCode == Keys.Return)
                    {
                        ((Button)sender).Text = "Enter";
                        ((Button)sender).Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                        
                    }
                    else
                    {
                        ((Button)sender).Text = e.KeyCode.ToString();
                        // Key names longer than one character, such as "Space" or "Left", switch
                        // to a 9-point font so the name fits in the button. Single letters keep
                        // the font they already had.
                        if (((Button)sender).Text.Length != 1)
                        {
                            ((Button)sender).Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                        }
                    }
            // Looks for another control with the same text and disposes the first one found,
            // stepping back its kind's counter. Binding a key thus takes it away from whichever
            // button held it. Example: pressing A on a new tap removes an older button named "A".
            // If the match's width is no kind, the search simply stops.
            int i;
            for (i = 0; i < this.Controls.Count; i++)
            {
                // The button being renamed is skipped, so it never removes itself.
                if (this.Controls[i] != ((Button)sender))
                {
                    if (this.Controls[i].Text == ((Button)sender).Text)
                    {
                    // this.j is required because a local j is declared later in this same method.
                    // In C# that local's scope covers the whole body, so a bare j here would refer
                    // to it.
                    if (this.Controls[i].Width == 49)
                    {this.j--;this.Controls[i].Dispose(); 
                        break; 
                    }
                    if (this.Controls[i].Width == 48)
                    {youhua--;
                        this.Controls[i].Dispose(); 
                        break; 
                    }
                    if (this.Controls[i].Width == 47)
                    {zuohua--;
                        this.Controls[i].Dispose();
                        break; 
                    }
                    if (this.Controls[i].Width == 46)
                    {shanghua--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 45)
                    {xiahua--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 44)
                    {youxie--;
                        this.Controls[i].Dispose(); 
                        break;
                    }
                    if (this.Controls[i].Width == 43)
                    {shangxie--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 42)
                    {zuoxie--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 41)
                    {xiaxie--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    // A same-named control of no known width ends the search without being
                    // removed.
                    break;
                    }
                }
            }
            // Rebuilds arr after the rename and any removal, so this button's record shows the new
            // key name in its Text slot.
            int i2;
            for (i2 = 0; i2 < 200; i2++)
            {
                arr[i2] = "-1";
            }
            // This local j is the record index, and it hides the tap-counter field for the rest of
            // the method.
            int i1,j;
            i1 = 0;
             j = 0;

            for (i1 = 0; i1 < this.Controls.Count; i1++)
            {
                // The renamed button keeps its place in collection order, so its record stays in
                // the same position in arr.
                arr[j] = this.Controls[i1].Text;
                arr[j + 1] = this.Controls[i1].Width.ToString();
                if (arr[j + 1] == "48")
                {
                    arr[j + 2] = ((((this.Controls[i1].Location.X + 25) * 100 / modeWidth)) + 1).ToString();
                    arr[j + 3] = ((((this.Controls[i1].Location.Y + 20) * 100 / modeHeight)) + 1).ToString();
                    j = j + 4;
                }
                if (arr[j + 1] == "47")
                {
                    arr[j + 2] = ((((this.Controls[i1].Location.X + 25) * 100 / modeWidth)) + 1).ToString();
                    arr[j + 3] = ((((this.Controls[i1].Location.Y + 20) * 100 / modeHeight)) + 1).ToString();
                    j = j + 4;
                }
                if (arr[j + 1] == "46")
                {
                    arr[j + 2] = ((((this.Controls[i1].Location.X + 25) * 100 / modeWidth)) + 1).ToString();
                    arr[j + 3] = ((((this.Controls[i1].Location.Y + 20) * 100 / modeHeight)) + 1).ToString();
                    j = j + 4;
                }
                if (arr[j + 1] == "45")
                {
                    arr[j + 2] = ((((this.Controls[i1].Location.X + 25) * 100 / modeWidth)) + 1).ToString();
                    arr[j + 3] = ((((this.Controls[i1].Location.Y + 20) * 100 / modeHeight)) + 1).ToString();
                    j = j + 4;
                }
                // Tilt records still need the dushu fields; renaming a tilt leaves its angle and
                // height as they were.
                if (arr[j + 1] == "44")
                {
                    arr[j + 2] = this.Controls[i1].Height.ToString();
                    if (arr[j + 2] == "40")
                    {
                        arr[j + 3] = dushu1.ToString();
                    }
                    if (arr[j + 2] == "39")
                    {
                        arr[j + 3] = dushu11.ToString();
                    }
                    if (arr[j + 2] == "38")
                    {
                        arr[j + 3] = dushu21.ToString();
                    }
                    if (arr[j + 2] == "37")
                    {
                        arr[j + 3] = dushu31.ToString();
                    }
                    if (arr[j + 2] == "36")
                    {
                        arr[j + 3] = dushu41.ToString();
                    }
                    j = j + 4;
                }
                if (arr[j + 1] == "43")
                {
                    arr[j + 2] = this.Controls[i1].Height.ToString();
                    if (arr[j + 2] == "40")
                    {
                        arr[j + 3] = dushu2.ToString();
                    }
                    if (arr[j + 2] == "39")
                    {
                        arr[j + 3] = dushu12.ToString();
                    }
                    if (arr[j + 2] == "38")
                    {
                        arr[j + 3] = dushu22.ToString();
                    }
                    if (arr[j + 2] == "37")
                    {
                        arr[j + 3] = dushu32.ToString();
                    }
                    if (arr[j + 2] == "36")
                    {
                        arr[j + 3] = dushu42.ToString();
                    }
                    j = j + 4;
                }
                if (arr[j + 1] == "42")
                {
                    arr[j + 2] = this.Controls[i1].Height.ToString();
                    if (arr[j + 2] == "40")
                    {
                        arr[j + 3] = "-" + dushu3.ToString();
                    }
                    if (arr[j + 2] == "39")
                    {
                        arr[j + 3] = "-" + dushu13.ToString();
                    }
                    if (arr[j + 2] == "38")
                    {
                        arr[j + 3] = "-" + dushu23.ToString();
                    }
                    if (arr[j + 2] == "37")
                    {
                        arr[j + 3] = "-" + dushu33.ToString();
                    }
                    if (arr[j + 2] == "36")
                    {
                        arr[j + 3] = "-" + dushu43.ToString();
                    }
                    j = j + 4;
                }
                if (arr[j + 1] == "41")
                {
                    arr[j + 2] = this.Controls[i1].Height.ToString();
                    if (arr[j + 2] == "40")
                    {
                        arr[j + 3] = "-" + dushu4.ToString();
                    }
                    if (arr[j + 2] == "39")
                    {
                        arr[j + 3] = "-" + dushu14.ToString();
                    }
                    if (arr[j + 2] == "38")
                    {
                        arr[j + 3] = "-" + dushu24.ToString();
                    }
                    if (arr[j + 2] == "37")
                    {
                        arr[j + 3] = "-" + dushu34.ToString();
                    }
                    if (arr[j + 2] == "36")
                    {
                        arr[j + 3] = "-" + dushu44.ToString();
                    }
                    j = j + 4;
                }
                if (arr[j + 1] == "49")
                {
                    arr[j + 2] = ((((this.Controls[i1].Location.X + 25) * 100 / modeWidth)) + 1).ToString();
                    arr[j + 3] = ((((this.Controls[i1].Location.Y + 20) * 100 / modeHeight)) + 1).ToString();
                    j = j + 4;
                }
            }
        }
        /// <summary>
        /// MouseDown on the form's empty area. A left press inside the band records the press
        /// point, drops a tap under the cursor through ClickButton, and sets flagHuaZuo so that
        /// moves with the left button held can turn the tap into a swipe. A right press records the
        /// point and sets flagMoveYou for tilt tracking. It also shows the point in percent with
        /// the text "点击".
        /// </summary>
        private void Form2_MouseDown(object sender, MouseEventArgs e)
        {

            int i;
            for (i = 0; i < this.Controls.Count; i++)
            {
                // Clicking anywhere on the form closes an open delete button. Only the right-click
                // menu of a placed button opens one.
                if (this.Controls[i].Text == "删除")
                {
                    this.Controls[i].Dispose();
                }
            }
            if (e.Button == MouseButtons.Left)
            {
                // e.Y is already in client coordinates. A press below modeHeight returns, so
                // nothing is placed in the bottom band.
                if (e.Y > modeHeight)
                {
                    return;
                }
                mouseOffset.X = e.X;
                mouseOffset.Y = e.Y;
                // ClickButton runs before the flag is set, so the tap exists by the time a move
                // can start swapping it for a swipe.
                ClickButton();
                flagHuaZuo = 1;
            }
            if (e.Button == MouseButtons.Right)
            {
                mouseOffset.X = e.X;
                mouseOffset.Y = e.Y;
                // Example: a right press at (240, 100) on a 480 × 400 area shows "在点(51,26)",
                // since 240·100/480 + 1 = 51 and 100·100/400 + 1 = 26.
                flagMoveYou = 1;
                ((Label)form3.Controls["label2"]).Text = "在点(" + ((mouseOffset.X) * 100 / modeWidth + 1).ToString() + "," + ((mouseOffset.Y) * 100 / modeHeight + 1).ToString() + ")";
                ((Label)form3.Controls["label3"]).Text = "点击";
            }
        }
        /// <summary>
        /// Client point of the last press on the form. Swipes and tilts are placed with their
        /// top-left at this point minus (25, 20), and tilt angles are measured from it.
        /// </summary>
        private Point mouseOffset;
        /// <summary>
        /// Angle slots, one per tilt button. The last digit gives the direction (1 right, 2 up, 3
        /// left, 4 down) and the leading digit the slot (none, 1, 2, 3, 4 for heights 40 down to
        /// 36). Values are kept unsigned; the record builders add "-" for left and down.
        /// </summary>
        double dushu1 = 0;
        double dushu11 = 0;
        double dushu21 = 0;
        double dushu31 = 0;
        double dushu41 = 0;
        double dushu2 = 0;
        double dushu12 = 0;
        double dushu22 = 0;
        double dushu32 = 0;
        double dushu42 = 0;
        double dushu3 = 0;
        double dushu13 = 0;
        double dushu23 = 0;
        double dushu33 = 0;
        double dushu43 = 0;
        double dushu4 = 0;
        double dushu14 = 0;
        double dushu24 = 0;
        double dushu34 = 0;
        double dushu44 = 0;
        /// <summary>
        /// Armed by a left press on a placed button inside the band, and cleared by a right press
        /// or by moveto once it has moved a button.
        /// </summary>
        public bool mousedo=false;
        /// <summary>
        /// Client point of the last left press on a placed button.
        /// </summary>
        int movetoX = 0;
        int movetoY = 0;
        /// <summary>
        /// Client point of the last right press on a placed button. The delete button appears
        /// there, and deleted measures distances from it.
        /// </summary>
        int x = 0;
        int y = 0;
        /// <summary>
        /// Places or updates the right-tilt button while a right drag heads mainly right. If a "?"
        /// button exists, the first one found is handled. A button of another kind is disposed and
        /// its counter stepped back. A right tilt is kept (flagYKai), and youxie steps back so the
        /// switch lands on that same slot and only recomputes its angle. Repeated MouseMove calls
        /// thus keep one button and refresh one dushu value.
        /// </summary>
        public void MoveTuYou()
        {
            // The current cursor in client coordinates; its distance from mouseOffset gives the
            // angle.
            Point client = this.PointToClient(System.Windows.Forms.Control.MousePosition);
            int flagYKai = 0;
            int i;
            for (i = 0; i < this.Controls.Count; i++)
            {
                // Only the first "?" button is handled, since every branch breaks, so at most one
                // unbound button changes per call.
                if (this.Controls[i].Text == "?")
                {
                if (this.Controls[i].Width == 49)
                    {
                        j--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 48)
                    {
                        youhua--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 47)
                    {
                        zuohua--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 46)
                    {
                        shanghua--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 45)
                    {
                        xiahua--;
                        this.Controls[i].Dispose();
                        break;
                    }
                // The right tilt being dragged stays. youxie steps back without a dispose, and the
                // case below adds one back, so the count ends where it started.
                if (this.Controls[i].Width == 44)
                    {
                        flagYKai = 1;
                        youxie--;
                        break; 
                    }
                    if (this.Controls[i].Width == 43)
                    {
                        shangxie--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 42)
                    {
                        zuoxie--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 41)
                    {
                        xiaxie--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    break;
                }
            }
            // Slots 1 to 5 give heights 40, 39, 38, 37, 36. At 6 no case matches, and nothing is
            // placed or updated.
            switch (youxie)
            {
                case 1:
            if (flagYKai == 0)
            {
                Button bn = new Button();
                bn.Text = "?";
                this.Controls.Add(bn);
                // Top-left at the press point minus (25, 20), the same offset the record builders
                // add back.
                bn.Location = new Point(mouseOffset.X - 25, mouseOffset.Y - 20);
                    // Width 44 marks a right tilt and height 40 marks slot 1, which the record
                    // builders map to dushu1.
                    bn.Size = new System.Drawing.Size(44, 40);
                bn.Image = global::KeySetting.Properties.Resources.youqing;
                bn.KeyUp += new KeyEventHandler(shuru);
                bn.MouseDown += new MouseEventHandler(addbutton);
                bn.FlatStyle = FlatStyle.Flat;
                bn.FlatAppearance.BorderSize = 0;
                // 18-point bold, so the single-character key name set later in shuru fills the
                // button.
                bn.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                // 让按钮获取焦点
                this.ActiveControl = bn;
                // Counting up now means the next call finds this button as "?", steps back and
                // lands on this same case.
                youxie = youxie + 1;
            }
            else { youxie = youxie + 1; }
                    // The angle is the rightward drag as a percentage of modeWidth, computed in
                    // integers before being stored as a double. Example: dragging 120 px across a
                    // 480-wide area gives 120·100/480 = 25, shown as "25度".
                    dushu1 = ((client.X - mouseOffset.X)) * 100 / modeWidth;
            ((Label)form3.Controls["label2"]).Text = "向右倾斜";
                    ((Label)form3.Controls["label3"]).Text = dushu1 + "度";
                    break;
                case 2:
                    if (flagYKai == 0)
                    {
                        Button bn = new Button();
                        bn.Text = "?";
                        this.Controls.Add(bn);
                        bn.Location = new Point(mouseOffset.X - 25, mouseOffset.Y - 20);
                        // Height 39 marks the second right-tilt slot, read back through dushu11.
                        bn.Size = new System.Drawing.Size(44, 39);
                        bn.Image = global::KeySetting.Properties.Resources.youqing;
                        bn.KeyUp += new KeyEventHandler(shuru);
                        bn.MouseDown += new MouseEventHandler(addbutton);
                        bn.FlatStyle = FlatStyle.Flat;
                        bn.FlatAppearance.BorderSize = 0;
                        bn.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                        // 让按钮获取焦点
                        this.ActiveControl = bn;
                        youxie = youxie + 1;
                    }
                    else { youxie = youxie + 1; }
                    // The second slot's angle goes to dushu11, the field the record builders pick
                    // for a 39-high right tilt.
                    dushu11 = ((client.X - mouseOffset.X)) * 100 / modeWidth;
                    ((Label)form3.Controls["label2"]).Text = "向右倾斜";
                    ((Label)form3.Controls["label3"]).Text = dushu11 + "度";
                    break;
                case 3:
                    if (flagYKai == 0)
                    {
                        Button bn = new Button();
                        bn.Text = "?";
                        this.Controls.Add(bn);
                        bn.Location = new Point(mouseOffset.X - 25, mouseOffset.Y - 20);
                        // Height 38 marks the third slot, tied to dushu21.
                        bn.Size = new System.Drawing.Size(44, 38);
                        bn.Image = global::KeySetting.Properties.Resources.youqing;
                        bn.KeyUp += new KeyEventHandler(shuru);
                        bn.MouseDown += new MouseEventHandler(addbutton);
                        bn.FlatStyle = FlatStyle.Flat;
                        bn.FlatAppearance.BorderSize = 0;
                        bn.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                        // 让按钮获取焦点
                        this.ActiveControl = bn;
                        youxie = youxie + 1;
                    }
                    else { youxie = youxie + 1; }
                    dushu21 = ((client.X - mouseOffset.X)) * 100 / modeWidth;
                    ((Label)form3.Controls["label2"]).Text = "向右倾斜";
                    ((Label)form3.Controls["label3"]).Text = dushu21 + "度";
                    break;
                case 4:
                    if (flagYKai == 0)
                    {
                        Button bn = new Button();
                        bn.Text = "?";
                        this.Controls.Add(bn);
                        bn.Location = new Point(mouseOffset.X - 25, mouseOffset.Y - 20);
                        // Height 37 marks the fourth slot, tied to dushu31.
                        bn.Size = new System.Drawing.Size(44, 37);
                        bn.Image = global::KeySetting.Properties.Resources.youqing;
                        bn.KeyUp += new KeyEventHandler(shuru);
                        bn.MouseDown += new MouseEventHandler(addbutton);
                        bn.FlatStyle = FlatStyle.Flat;
                        bn.FlatAppearance.BorderSize = 0;
                        bn.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                        // 让按钮获取焦点
                        this.ActiveControl = bn;
                        youxie = youxie + 1;
                    }
                    else { youxie = youxie + 1; }
                    dushu31 = ((client.X - mouseOffset.X)) * 100 / modeWidth;
                    ((Label)form3.Controls["label2"]).Text = "向右倾斜";
                    ((Label)form3.Controls["label3"]).Text = dushu31 + "度";
                    break;
                case 5:
                    if (flagYKai == 0)
                    {
                        Button bn = new Button();
                        bn.Text = "?";
                        this.Controls.Add(bn);
                        bn.Location = new Point(mouseOffset.X - 25, mouseOffset.Y - 20);
                        // Height 36 marks the fifth and last right-tilt slot, tied to dushu41.
                        // After it youxie reaches 6, and further right tilts are refused.
                        bn.Size = new System.Drawing.Size(44, 36);
                        bn.Image = global::KeySetting.Properties.Resources.youqing;
                        bn.KeyUp += new KeyEventHandler(shuru);
                        bn.MouseDown += new MouseEventHandler(addbutton);
                        bn.FlatStyle = FlatStyle.Flat;
                        bn.FlatAppearance.BorderSize = 0;
                        bn.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                        // 让按钮获取焦点
                        this.ActiveControl = bn;
                        youxie = youxie + 1;
                    }
                    else { youxie = youxie + 1; }
                    dushu41 = ((client.X - mouseOffset.X)) * 100 / modeWidth;
                    ((Label)form3.Controls["label2"]).Text = "向右倾斜";
                    ((Label)form3.Controls["label3"]).Text = dushu41 + "度";
                    break;
            }
        }
        /// <summary>
        /// Up-tilt counterpart of MoveTuYou. It uses width 43, the slots shangxie 11–15, and the
        /// upward drag measured against modeHeight. A "?" button of width 43 is kept and only its
        /// angle is updated; any other "?" button is disposed.
        /// </summary>
        public void MoveTuShang()
        {
            Point client = this.PointToClient(System.Windows.Forms.Control.MousePosition);
            int flagShKai = 0;
            int i;
            for (i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i].Text == "?")
                {
                    if (this.Controls[i].Width == 49)
                    {
                        j--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 48)
                    {
                        youhua--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 47)
                    {
                        zuohua--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 46)
                    {
                        shanghua--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 45)
                    {
                        xiahua--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    // The up tilt being dragged is kept. shangxie steps back so the switch
                    // revisits its slot.
                    if (this.Controls[i].Width == 43)
                    {
                        flagShKai = 1;
                        shangxie--;
                        break;
                    }
                    if (this.Controls[i].Width == 44)
                    {
                        youxie--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 42)
                    {
                        zuoxie--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 41)
                    {
                        xiaxie--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    break;
                }
            }
            // Cases 11 to 15 give heights 40 to 36. At 16 nothing changes.
            switch (shangxie)
            {
                case 11:
                    if (flagShKai == 0)
                    {
                        Button bn = new Button();
                        bn.Text = "?";
                        this.Controls.Add(bn);
                        bn.Location = new Point(mouseOffset.X - 25, mouseOffset.Y - 20);
                        // Width 43 marks an up tilt, and height 40 means slot 11, whose angle is
                        // dushu2.
                        bn.Size = new System.Drawing.Size(43, 40);
                        bn.Image = global::KeySetting.Properties.Resources.shangqing;
                        bn.KeyUp += new KeyEventHandler(shuru);
                        bn.MouseDown += new MouseEventHandler(addbutton);
                        bn.FlatStyle = FlatStyle.Flat;
                        bn.FlatAppearance.BorderSize = 0;
                        bn.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                        // 让按钮获取焦点
                        this.ActiveControl = bn;
                        shangxie = shangxie + 1;
                    }
                    else { shangxie = shangxie + 1; }
                    // Client Y grows downward, so mouseOffset.Y − client.Y is positive for an
                    // upward drag. Example: 100 px up on a 400-high band gives 100·100/400 = 25.
                    dushu2 = ((mouseOffset.Y - client.Y)) * 100 / modeHeight;
                    ((Label)form3.Controls["label2"]).Text = "向上倾斜";
                    ((Label)form3.Controls["label3"]).Text = dushu2 + "度";
                    break;
                case 12:
                    if (flagShKai == 0)
                    {
                        Button bn = new Button();
                        bn.Text = "?";
                        this.Controls.Add(bn);
                        bn.Location = new Point(mouseOffset.X - 25, mouseOffset.Y - 20);
                        // Height 39 marks slot 12, read back through dushu12.
                        bn.Size = new System.Drawing.Size(43, 39);
                        bn.Image = global::KeySetting.Properties.Resources.shangqing;
                        bn.KeyUp += new KeyEventHandler(shuru);
                        bn.MouseDown += new MouseEventHandler(addbutton);
                        bn.FlatStyle = FlatStyle.Flat;
                        bn.FlatAppearance.BorderSize = 0;
                        bn.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                        // 让按钮获取焦点
                        this.ActiveControl = bn;
                        shangxie = shangxie + 1;
                    }
                    else { shangxie = shangxie + 1; }
                    dushu12 = ((mouseOffset.Y - client.Y)) * 100 / modeHeight;
                    ((Label)form3.Controls["label2"]).Text = "向上倾斜";
                    ((Label)form3.Controls["label3"]).Text = dushu12 + "度";
                    break;
                case 13:
                    if (flagShKai == 0)
                    {
                        Button bn = new Button();
                        bn.Text = "?";
                        this.Controls.Add(bn);
                        bn.Location = new Point(mouseOffset.X - 25, mouseOffset.Y - 20);
                        // Height 38 marks slot 13, tied to dushu22.
                        bn.Size = new System.Drawing.Size(43, 38);
                        bn.Image = global::KeySetting.Properties.Resources.shangqing;
                        bn.KeyUp += new KeyEventHandler(shuru);
                        bn.MouseDown += new MouseEventHandler(addbutton);
                        bn.FlatStyle = FlatStyle.Flat;
                        bn.FlatAppearance.BorderSize = 0;
                        bn.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                        // 让按钮获取焦点
                        this.ActiveControl = bn;
                        shangxie = shangxie + 1;
                    }
                    else { shangxie = shangxie + 1; }
                    dushu22 = ((mouseOffset.Y - client.Y)) * 100 / modeHeight;
                    ((Label)form3.Controls["label2"]).Text = "向上倾斜";
                    ((Label)form3.Controls["label3"]).Text = dushu22 + "度";
                    break;
                case 14:
                    if (flagShKai == 0)
                    {
                        Button bn = new Button();
                        bn.Text = "?";
                        this.Controls.Add(bn);
                        bn.Location = new Point(mouseOffset.X - 25, mouseOffset.Y - 20);
                        // Height 37 marks slot 14, tied to dushu32.
                        bn.Size = new System.Drawing.Size(43, 37);
                        bn.Image = global::KeySetting.Properties.Resources.shangqing;
                        bn.KeyUp += new KeyEventHandler(shuru);
                        bn.MouseDown += new MouseEventHandler(addbutton);
                        bn.FlatStyle = FlatStyle.Flat;
                        bn.FlatAppearance.BorderSize = 0;
                        bn.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                        // 让按钮获取焦点
                        this.ActiveControl = bn;
                        shangxie = shangxie + 1;
                    }
                    else { shangxie = shangxie + 1; }
                    dushu32 = ((mouseOffset.Y - client.Y)) * 100 / modeHeight;
                    ((Label)form3.Controls["label2"]).Text = "向上倾斜";
                    ((Label)form3.Controls["label3"]).Text = dushu32 + "度";
                    break;
                case 15:
                    if (flagShKai == 0)
                    {
                        Button bn = new Button();
                        bn.Text = "?";
                        this.Controls.Add(bn);
                        bn.Location = new Point(mouseOffset.X - 25, mouseOffset.Y - 20);
                        // Height 36 marks slot 15, tied to dushu42, the last up-tilt slot.
                        bn.Size = new System.Drawing.Size(43, 36);
                        bn.Image = global::KeySetting.Properties.Resources.shangqing;
                        bn.KeyUp += new KeyEventHandler(shuru);
                        bn.MouseDown += new MouseEventHandler(addbutton);
                        bn.FlatStyle = FlatStyle.Flat;
                        bn.FlatAppearance.BorderSize = 0;
                        bn.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                        // 让按钮获取焦点
                        this.ActiveControl = bn;
                        shangxie = shangxie + 1;
                    }
                    else { shangxie = shangxie + 1; }
                    dushu42 = ((mouseOffset.Y - client.Y)) * 100 / modeHeight;
                    ((Label)form3.Controls["label2"]).Text = "向上倾斜";
                    ((Label)form3.Controls["label3"]).Text = dushu42 + "度";
                    break;
            }
        }
        /// <summary>
        /// Left-tilt counterpart of MoveTuYou. It uses width 42, the slots zuoxie 21–25, and the
        /// leftward drag measured against modeWidth. A "?" button of width 42 is kept and updated;
        /// any other "?" button is disposed and its counter stepped back.
        /// </summary>
        public void MoveTuZuo()
        {
            Point client = this.PointToClient(System.Windows.Forms.Control.MousePosition);
            int flagZKai = 0;
            int i;
            for (i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i].Text == "?")
                {
                    if (this.Controls[i].Width == 49)
                    {
                        j--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 48)
                    {
                        youhua--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 47)
                    {
                        zuohua--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 46)
                    {
                        shanghua--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 45)
                    {
                        xiahua--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 44)
                    {
                        youxie--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 43)
                    {
                        shangxie--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    // The left tilt being dragged is kept. zuoxie steps back so the case below
                    // finds its slot again.
                    if (this.Controls[i].Width == 42)
                    {
                        flagZKai = 1;
                        zuoxie--;
                        break;
                    }
                    if (this.Controls[i].Width == 41)
                    {
                        xiaxie--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    break;
                }
            }
            // Cases 21 to 25 give heights 40 to 36. At 26 nothing changes.
            switch (zuoxie)
            {
                case 21:
                    if (flagZKai == 0)
                    {
                        Button bn = new Button();
                        bn.Text = "?";
                        this.Controls.Add(bn);
                        bn.Location = new Point(mouseOffset.X - 25, mouseOffset.Y - 20);
                        // Width 42 marks a left tilt, and height 40 means slot 21, whose angle is
                        // dushu3.
                        bn.Size = new System.Drawing.Size(42, 40);
                        bn.Image = global::KeySetting.Properties.Resources.zuoqing;
                        bn.KeyUp += new KeyEventHandler(shuru);
                        bn.MouseDown += new MouseEventHandler(addbutton);
                        bn.FlatStyle = FlatStyle.Flat;
                        bn.FlatAppearance.BorderSize = 0;
                        bn.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                        // 让按钮获取焦点
                        this.ActiveControl = bn;
                        zuoxie = zuoxie + 1;
                    }
                    else { zuoxie = zuoxie + 1; }
                    // mouseOffset.X − client.X is positive for a leftward drag. Example: 60 px
                    // left on a 480-wide area gives 12; the record builders write it as "-12".
                    dushu3 = ((mouseOffset.X - client.X)) * 100 / modeWidth;
                    ((Label)form3.Controls["label2"]).Text = "向左倾斜";
                    ((Label)form3.Controls["label3"]).Text = dushu3 + "度";
                    break;
                case 22:
                    if (flagZKai == 0)
                    {
                        Button bn = new Button();
                        bn.Text = "?";
                        this.Controls.Add(bn);
                        bn.Location = new Point(mouseOffset.X - 25, mouseOffset.Y - 20);
                        // Height 39 marks slot 22, tied to dushu13.
                        bn.Size = new System.Drawing.Size(42, 39);
                        bn.Image = global::KeySetting.Properties.Resources.zuoqing;
                        bn.KeyUp += new KeyEventHandler(shuru);
                        bn.MouseDown += new MouseEventHandler(addbutton);
                        bn.FlatStyle = FlatStyle.Flat;
                        bn.FlatAppearance.BorderSize = 0;
                        bn.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                        // 让按钮获取焦点
                        this.ActiveControl = bn;
                        zuoxie = zuoxie + 1;
                    }
                    else { zuoxie = zuoxie + 1; }
                    dushu13 = ((mouseOffset.X - client.X)) * 100 / modeWidth;
                    ((Label)form3.Controls["label2"]).Text = "向左倾斜";
                    ((Label)form3.Controls["label3"]).Text = dushu13 + "度";
                    break;
                case 23:
                    if (flagZKai == 0)
                    {
                        Button bn = new Button();
                        bn.Text = "?";
                        this.Controls.Add(bn);
                        bn.Location = new Point(mouseOffset.X - 25, mouseOffset.Y - 20);
                        // Height 38 marks slot 23, tied to dushu23.
                        bn.Size = new System.Drawing.Size(42, 38);
                        bn.Image = global::KeySetting.Properties.Resources.zuoqing;
                        bn.KeyUp += new KeyEventHandler(shuru);
                        bn.MouseDown += new MouseEventHandler(addbutton);
                        bn.FlatStyle = FlatStyle.Flat;
                        bn.FlatAppearance.BorderSize = 0;
                        bn.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                        // 让按钮获取焦点
                        this.ActiveControl = bn;
                        zuoxie = zuoxie + 1;
                    }
                    else { zuoxie = zuoxie + 1; }
                    dushu23 = ((mouseOffset.X - client.X)) * 100 / modeWidth;
                    ((Label)form3.Controls["label2"]).Text = "向左倾斜";
                    ((Label)form3.Controls["label3"]).Text = dushu23 + "度";
                    break;
                case 24:
                    if (flagZKai == 0)
                    {
                        Button bn = new Button();
                        bn.Text = "?";
                        this.Controls.Add(bn);
                        bn.Location = new Point(mouseOffset.X - 25, mouseOffset.Y - 20);
                        // Height 37 marks slot 24, tied to dushu33.
                        bn.Size = new System.Drawing.Size(42, 37);
                        bn.Image = global::KeySetting.Properties.Resources.zuoqing;
                        bn.KeyUp += new KeyEventHandler(shuru);
                        bn.MouseDown += new MouseEventHandler(addbutton);
                        bn.FlatStyle = FlatStyle.Flat;
                        bn.FlatAppearance.BorderSize = 0;
                        bn.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                        // 让按钮获取焦点
                        this.ActiveControl = bn;
                        zuoxie = zuoxie + 1;
                    }
                    else { zuoxie = zuoxie + 1; }
                    dushu33 = ((mouseOffset.X - client.X)) * 100 / modeWidth;
                    ((Label)form3.Controls["label2"]).Text = "向左倾斜";
                    ((Label)form3.Controls["label3"]).Text = dushu33 + "度";
                    break;
                case 25:
                    if (flagZKai == 0)
                    {
                        Button bn = new Button();
                        bn.Text = "?";
                        this.Controls.Add(bn);
                        bn.Location = new Point(mouseOffset.X - 25, mouseOffset.Y - 20);
                        // Height 36 marks slot 25, tied to dushu43.
                        bn.Size = new System.Drawing.Size(42, 36);
                        bn.Image = global::KeySetting.Properties.Resources.zuoqing;
                        bn.KeyUp += new KeyEventHandler(shuru);
                        bn.MouseDown += new MouseEventHandler(addbutton);
                        bn.FlatStyle = FlatStyle.Flat;
                        bn.FlatAppearance.BorderSize = 0;
                        bn.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                        // 让按钮获取焦点
                        this.ActiveControl = bn;
                        zuoxie = zuoxie + 1;
                    }
                    else { zuoxie = zuoxie + 1; }
                    dushu43 = ((mouseOffset.X - client.X)) * 100 / modeWidth;
                    ((Label)form3.Controls["label2"]).Text = "向左倾斜";
                    ((Label)form3.Controls["label3"]).Text = dushu43 + "度";
                    break;
            }
        }
        /// <summary>
        /// Down-tilt counterpart of MoveTuYou. It uses width 41, the slots xiaxie 31–35, and the
        /// downward drag measured against modeHeight. A "?" button of width 41 is kept and updated.
        /// This search loop has no final break, so a "?" control whose width matches no kind does
        /// not end it, and a later "?" button can still be handled.
        /// </summary>
        public void MoveTuXia()
        {
            Point client = this.PointToClient(System.Windows.Forms.Control.MousePosition);
            int flagXKai = 0;
            int i;
            for (i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i].Text == "?")
                {
                    if (this.Controls[i].Width == 49)
                    {
                        j--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 48)
                    {
                        youhua--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 47)
                    {
                        zuohua--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 46)
                    {
                        shanghua--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 45)
                    {
                        xiahua--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 44)
                    {
                        youxie--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 43)
                    {
                        shangxie--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 42)
                    {
                        zuoxie--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    // The down tilt being dragged is kept. xiaxie steps back so the case below
                    // revisits its slot.
                    if (this.Controls[i].Width == 41)
                    {
                        flagXKai = 1;
                        xiaxie--;
                        break;
                    }
                }
            }
            // Cases 31 to 35 give heights 40 to 36. At 36 nothing changes.
            switch (xiaxie)
            {
                case 31:
                    if (flagXKai == 0)
                    {
                        Button bn = new Button();
                        bn.Text = "?";
                        this.Controls.Add(bn);
                        bn.Location = new Point(mouseOffset.X - 25, mouseOffset.Y - 20);
                        // Width 41 marks a down tilt, and height 40 means slot 31, whose angle is
                        // dushu4.
                        bn.Size = new System.Drawing.Size(41, 40);
                        bn.Image = global::KeySetting.Properties.Resources.xiaqing;
                        bn.KeyUp += new KeyEventHandler(shuru);
                        bn.MouseDown += new MouseEventHandler(addbutton);
                        bn.FlatStyle = FlatStyle.Flat;
                        bn.FlatAppearance.BorderSize = 0;
                        bn.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                        // 让按钮获取焦点
                        this.ActiveControl = bn;
                        xiaxie = xiaxie + 1;
                    }
                    else { xiaxie = xiaxie + 1; }
                    // client.Y − mouseOffset.Y is positive for a downward drag. Example: 80 px
                    // down on a 400-high band gives 20. It is shown as 20 and recorded as "-20".
                    dushu4 = ((client.Y - mouseOffset.Y)) * 100 / modeHeight;
                    ((Label)form3.Controls["label2"]).Text = "向下倾斜";
                    ((Label)form3.Controls["label3"]).Text = dushu4 + "度";
                    break;
                case 32:
                    if (flagXKai == 0)
                    {
                        Button bn = new Button();
                        bn.Text = "?";
                        this.Controls.Add(bn);
                        bn.Location = new Point(mouseOffset.X - 25, mouseOffset.Y - 20);
                        // Height 39 marks slot 32, tied to dushu14.
                        bn.Size = new System.Drawing.Size(41, 39);
                        bn.Image = global::KeySetting.Properties.Resources.xiaqing;
                        bn.KeyUp += new KeyEventHandler(shuru);
                        bn.MouseDown += new MouseEventHandler(addbutton);
                        bn.FlatStyle = FlatStyle.Flat;
                        bn.FlatAppearance.BorderSize = 0;
                        bn.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                        // 让按钮获取焦点
                        this.ActiveControl = bn;
                        xiaxie = xiaxie + 1;
                    }
                    else { xiaxie = xiaxie + 1; }
                    dushu14 = ((client.Y - mouseOffset.Y)) * 100 / modeHeight;
                    ((Label)form3.Controls["label2"]).Text = "向下倾斜";
                    ((Label)form3.Controls["label3"]).Text = dushu14 + "度";
                    break;
                case 33:
                    if (flagXKai == 0)
                    {
                        Button bn = new Button();
                        bn.Text = "?";
                        this.Controls.Add(bn);
                        bn.Location = new Point(mouseOffset.X - 25, mouseOffset.Y - 20);
                        // Height 38 marks slot 33, tied to dushu24.
                        bn.Size = new System.Drawing.Size(41, 38);
                        bn.Image = global::KeySetting.Properties.Resources.xiaqing;
                        bn.KeyUp += new KeyEventHandler(shuru);
                        bn.MouseDown += new MouseEventHandler(addbutton);
                        bn.FlatStyle = FlatStyle.Flat;
                        bn.FlatAppearance.BorderSize = 0;
                        bn.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                        // 让按钮获取焦点
                        this.ActiveControl = bn;
                        xiaxie = xiaxie + 1;
                    }
                    else { xiaxie = xiaxie + 1; }
                    dushu24 = ((client.Y - mouseOffset.Y)) * 100 / modeHeight;
                    ((Label)form3.Controls["label2"]).Text = "向下倾斜";
                    ((Label)form3.Controls["label3"]).Text = dushu24 + "度";
                    break;
                case 34:
                    if (flagXKai == 0)
                    {
                        Button bn = new Button();
                        bn.Text = "?";
                        this.Controls.Add(bn);
                        bn.Location = new Point(mouseOffset.X - 25, mouseOffset.Y - 20);
                        // Height 37 marks slot 34, tied to dushu34.
                        bn.Size = new System.Drawing.Size(41, 37);
                        bn.Image = global::KeySetting.Properties.Resources.xiaqing;
                        bn.KeyUp += new KeyEventHandler(shuru);
                        bn.MouseDown += new MouseEventHandler(addbutton);
                        bn.FlatStyle = FlatStyle.Flat;
                        bn.FlatAppearance.BorderSize = 0;
                        bn.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                        // 让按钮获取焦点
                        this.ActiveControl = bn;
                        xiaxie = xiaxie + 1;
                    }
                    else { xiaxie = xiaxie + 1; }
                    dushu34 = ((client.Y - mouseOffset.Y)) * 100 / modeHeight;
                    ((Label)form3.Controls["label2"]).Text = "向下倾斜";
                    ((Label)form3.Controls["label3"]).Text = dushu34 + "度";
                    break;
                case 35:
                    if (flagXKai == 0)
                    {
                        Button bn = new Button();
                        bn.Text = "?";
                        this.Controls.Add(bn);
                        bn.Location = new Point(mouseOffset.X - 25, mouseOffset.Y - 20);
                        // Height 36 marks slot 35, tied to dushu44.
                        bn.Size = new System.Drawing.Size(41, 36);
                        bn.Image = global::KeySetting.Properties.Resources.xiaqing;
                        bn.KeyUp += new KeyEventHandler(shuru);
                        bn.MouseDown += new MouseEventHandler(addbutton);
                        bn.FlatStyle = FlatStyle.Flat;
                        bn.FlatAppearance.BorderSize = 0;
                        bn.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                        // 让按钮获取焦点
                        this.ActiveControl = bn;
                        xiaxie = xiaxie + 1;
                    }
                    else { xiaxie = xiaxie + 1; }
                    dushu44 = ((client.Y - mouseOffset.Y)) * 100 / modeHeight;
                    ((Label)form3.Controls["label2"]).Text = "向下倾斜";
                    ((Label)form3.Controls["label3"]).Text = dushu44 + "度";
                    break;
            }
        }
        /// <summary>
        /// Turns the tap that ClickButton placed at press time into a right swipe once a left drag
        /// goes mainly right. That tap is the first "?" button, so it is disposed and j steps back.
        /// A "?" right swipe from an earlier move is kept (flagHDa), and only the labels refresh.
        /// The swipe sits at the press point rather than the cursor, and it gets moveto on MouseUp
        /// so it can be dragged later.
        /// </summary>
        public  void HuaTuYou()
        {
            Point client = this.PointToClient(System.Windows.Forms.Control.MousePosition);
            int i;
            int flagHDa = 0;
            for (i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i].Text == "?")
                {
                    if (this.Controls[i].Width == 49)
                    {
                        j--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    // The right swipe already placed in this drag is kept. youhua steps back, and
                    // the case below restores it without adding a button.
                    if (this.Controls[i].Width == 48)
                    {
                        youhua--; flagHDa = 1;
                        break;
                    }
                    if (this.Controls[i].Width == 47)
                    {
                        zuohua--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 46)
                    {
                        shanghua--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 45)
                    {
                        xiahua--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 44)
                    {
                        youxie--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 43)
                    {
                        shangxie--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 42)
                    {
                        zuoxie--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 41)
                    {
                        xiaxie--;
                        this.Controls[i].Dispose();
                        break;
                    }
                }
            }
            // youhua 11 to 14 allow four right swipes. At 15 no case matches: the tap removed
            // above is not replaced, and the labels keep their old text.
            switch (youhua)
            {
                case 11:
                    if (flagHDa == 0)
                    {
                        Button bn = new Button();
                        bn.Text = "?";
                        this.Controls.Add(bn);
                        bn.Location = new Point(mouseOffset.X - 25, mouseOffset.Y - 20);
                        // Every right swipe is 48 × 44. Unlike tilts, the height does not vary,
                        // because a swipe record stores a position, not a slot.
                        bn.Size = new System.Drawing.Size(48, 44);
                        bn.Image = global::KeySetting.Properties.Resources.youhua;
                        bn.KeyUp += new KeyEventHandler(shuru);
                        bn.MouseDown += new MouseEventHandler(addbutton);
                        bn.FlatStyle = FlatStyle.Flat;
                        bn.FlatAppearance.BorderSize = 0;
                        // MouseUp goes to moveto, so a later left press and release on this swipe
                        // moves it.
                        bn.MouseUp += new MouseEventHandler(moveto);

                        bn.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                        // 让按钮获取焦点
                        this.ActiveControl = bn;
                        // The labels that follow show the press point in percent and the
                        // direction. Example: a press at (96, 300) on a 480 × 400 area gives
                        // (21,76).
                        youhua = youhua + 1;
                    }
                    else { youhua = youhua + 1; }
                    ((Label)form3.Controls["label2"]).Text = "在点(" + ((mouseOffset.X) * 100 / modeWidth + 1).ToString() + "," + ((mouseOffset.Y) * 100 / modeHeight + 1).ToString() + ")";
                    ((Label)form3.Controls["label3"]).Text = "向右滑动";
                    break;
                case 12:
                    if (flagHDa == 0)
                    {
                        Button bn = new Button();
                        bn.Text = "?";
                        this.Controls.Add(bn);
                        bn.Location = new Point(mouseOffset.X - 25, mouseOffset.Y - 20);
                        bn.Size = new System.Drawing.Size(48, 44);
                        bn.Image = global::KeySetting.Properties.Resources.youhua;
                        bn.KeyUp += new KeyEventHandler(shuru);
                        bn.MouseDown += new MouseEventHandler(addbutton);
                        bn.FlatStyle = FlatStyle.Flat;
                        bn.FlatAppearance.BorderSize = 0;
                        bn.MouseUp += new MouseEventHandler(moveto);
                        bn.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                        // 让按钮获取焦点
                        this.ActiveControl = bn;
                        youhua = youhua + 1;
                    }
                    else { youhua = youhua + 1; }
                    ((Label)form3.Controls["label2"]).Text = "在点(" + ((mouseOffset.X) * 100 / modeWidth + 1).ToString() + "," + ((mouseOffset.Y) * 100 / modeHeight + 1).ToString() + ")";
                    ((Label)form3.Controls["label3"]).Text = "向右滑动";
                    break;
                case 13:
                    if (flagHDa == 0)
                    {
                        Button bn = new Button();
                        bn.Text = "?";
                        this.Controls.Add(bn);
                        bn.Location = new Point(mouseOffset.X - 25, mouseOffset.Y - 20);
                        bn.Size = new System.Drawing.Size(48, 44);
                        bn.Image = global::KeySetting.Properties.Resources.youhua;
                        bn.KeyUp += new KeyEventHandler(shuru);
                        bn.MouseDown += new MouseEventHandler(addbutton);
                        bn.FlatStyle = FlatStyle.Flat;
                        bn.FlatAppearance.BorderSize = 0;
                        bn.MouseUp += new MouseEventHandler(moveto);
                        bn.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                        // 让按钮获取焦点
                        this.ActiveControl = bn;
                        youhua = youhua + 1;
                    }
                    else { youhua = youhua + 1; }
                    ((Label)form3.Controls["label2"]).Text = "在点(" + ((mouseOffset.X) * 100 / modeWidth + 1).ToString() + "," + ((mouseOffset.Y) * 100 / modeHeight + 1).ToString() + ")";
                    ((Label)form3.Controls["label3"]).Text = "向右滑动";
                    break;
                case 14:
                    if (flagHDa == 0)
                    {
                        Button bn = new Button();
                        bn.Text = "?";
                        this.Controls.Add(bn);
                        bn.Location = new Point(mouseOffset.X - 25, mouseOffset.Y - 20);
                        bn.Size = new System.Drawing.Size(48, 44);
                        bn.Image = global::KeySetting.Properties.Resources.youhua;
                        bn.KeyUp += new KeyEventHandler(shuru);
                        bn.MouseDown += new MouseEventHandler(addbutton);
                        bn.FlatStyle = FlatStyle.Flat;
                        bn.FlatAppearance.BorderSize = 0;
                        bn.MouseUp += new MouseEventHandler(moveto);
                        bn.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                        // 让按钮获取焦点
                        this.ActiveControl = bn;
                        youhua = youhua + 1;
                    }
                    else { youhua = youhua + 1; }
                    ((Label)form3.Controls["label2"]).Text = "在点(" + ((mouseOffset.X) * 100 / modeWidth + 1).ToString() + "," + ((mouseOffset.Y) * 100 / modeHeight + 1).ToString() + ")";
                    ((Label)form3.Controls["label3"]).Text = "向右滑动";
                    break;
            }
        }
        /// <summary>
        /// Up-swipe counterpart of HuaTuYou. It uses width 46 and the slots shanghua 31–34, keeps a
        /// "?" up swipe from an earlier move (flagHSh), and disposes any other "?" button, usually
        /// the tap from the press.
        /// </summary>
        public  void HuaTuShang()
        {
            Point client = this.PointToClient(System.Windows.Forms.Control.MousePosition);
            int i;
            int flagHSh = 0;
            for (i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i].Text == "?")
                {
                    if (this.Controls[i].Width == 49)
                    {
                        j--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 48)
                    {
                        youhua--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 47)
                    {
                        zuohua--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 46)
                    {
                        // The up swipe from this drag stays. shanghua steps back so the switch
                        // revisits its value.
                        shanghua--; flagHSh = 1;
                        break;
                    }
                    if (this.Controls[i].Width == 45)
                    {
                        xiahua--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 44)
                    {
                        youxie--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 43)
                    {
                        shangxie--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 42)
                    {
                        zuoxie--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 41)
                    {
                        xiaxie--;
                        this.Controls[i].Dispose();
                        break;
                    }
                }
            }
            // Four up swipes fit (31–34). At 35 the removed tap is not replaced.
            switch (shanghua)
            {
            
                case 31:
                    if (flagHSh == 0)
                    {
                        Button bn = new Button();
                        bn.Text = "?";
                        this.Controls.Add(bn);
                        bn.Location = new Point(mouseOffset.X - 25, mouseOffset.Y - 20);
                        // Every up swipe is 46 × 44; only the width tells it apart from the other
                        // swipes.
                        bn.Size = new System.Drawing.Size(46, 44);
                        bn.Image = global::KeySetting.Properties.Resources.shanghua;
                        bn.KeyUp += new KeyEventHandler(shuru);
                        bn.MouseDown += new MouseEventHandler(addbutton);
                        bn.FlatStyle = FlatStyle.Flat;
                        bn.FlatAppearance.BorderSize = 0;
                        bn.MouseUp += new MouseEventHandler(moveto);
                        bn.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                        // 让按钮获取焦点
                        this.ActiveControl = bn;
                        shanghua = shanghua + 1;
                    }
                    else { shanghua = shanghua + 1; }
                    ((Label)form3.Controls["label2"]).Text = "在点(" + ((mouseOffset.X) * 100 / modeWidth + 1).ToString() + "," + ((mouseOffset.Y) * 100 / modeHeight + 1).ToString() + ")";
                    ((Label)form3.Controls["label3"]).Text = "向上滑动";
                    break;
                case 32:
                    if (flagHSh == 0)
                    {
                        Button bn = new Button();
                        bn.Text = "?";
                        this.Controls.Add(bn);
                        bn.Location = new Point(mouseOffset.X - 25, mouseOffset.Y - 20);
                        bn.Size = new System.Drawing.Size(46, 44);
                        bn.Image = global::KeySetting.Properties.Resources.shanghua;
                        bn.KeyUp += new KeyEventHandler(shuru);
                        bn.MouseDown += new MouseEventHandler(addbutton);
                        bn.FlatStyle = FlatStyle.Flat;
                        bn.FlatAppearance.BorderSize = 0;
                        bn.MouseUp += new MouseEventHandler(moveto);
                        bn.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                        // 让按钮获取焦点
                        this.ActiveControl = bn;
                        shanghua = shanghua + 1;
                    }
                    else { shanghua = shanghua + 1; }
                    ((Label)form3.Controls["label2"]).Text = "在点(" + ((mouseOffset.X) * 100 / modeWidth + 1).ToString() + "," + ((mouseOffset.Y) * 100 / modeHeight + 1).ToString() + ")";
                    ((Label)form3.Controls["label3"]).Text = "向上滑动";
                    break;
                case 33:
                    if (flagHSh == 0)
                    {
                        Button bn = new Button();
                        bn.Text = "?";
                        this.Controls.Add(bn);
                        bn.Location = new Point(mouseOffset.X - 25, mouseOffset.Y - 20);
                        bn.Size = new System.Drawing.Size(46, 44);
                        bn.Image = global::KeySetting.Properties.Resources.shanghua;
                        bn.KeyUp += new KeyEventHandler(shuru);
                        bn.MouseDown += new MouseEventHandler(addbutton);
                        bn.FlatStyle = FlatStyle.Flat;
                        bn.FlatAppearance.BorderSize = 0;
                        bn.MouseUp += new MouseEventHandler(moveto);
                        bn.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                        // 让按钮获取焦点
                        this.ActiveControl = bn;
                        shanghua = shanghua + 1;
                    }
                    else { shanghua = shanghua + 1; }
                    ((Label)form3.Controls["label2"]).Text = "在点(" + ((mouseOffset.X) * 100 / modeWidth + 1).ToString() + "," + ((mouseOffset.Y) * 100 / modeHeight + 1).ToString() + ")";
                    ((Label)form3.Controls["label3"]).Text = "向上滑动";
                    break;
                case 34:
                    if (flagHSh == 0)
                    {
                        Button bn = new Button();
                        bn.Text = "?";
                        this.Controls.Add(bn);
                        bn.Location = new Point(mouseOffset.X - 25, mouseOffset.Y - 20);
                        bn.Size = new System.Drawing.Size(46, 44);
                        bn.Image = global::KeySetting.Properties.Resources.shanghua;
                        bn.KeyUp += new KeyEventHandler(shuru);
                        bn.MouseDown += new MouseEventHandler(addbutton);
                        bn.FlatStyle = FlatStyle.Flat;
                        bn.FlatAppearance.BorderSize = 0;
                        bn.MouseUp += new MouseEventHandler(moveto);
                        bn.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                        // 让按钮获取焦点
                        this.ActiveControl = bn;
                        shanghua = shanghua + 1;
                    }
                    else { shanghua = shanghua + 1; }
                    ((Label)form3.Controls["label2"]).Text = "在点(" + ((mouseOffset.X) * 100 / modeWidth + 1).ToString() + "," + ((mouseOffset.Y) * 100 / modeHeight + 1).ToString() + ")";
                    ((Label)form3.Controls["label3"]).Text = "向上滑动";
                    break;
            }
        }
        /// <summary>
        /// Down-swipe counterpart of HuaTuYou. It uses width 45 and the slots xiahua 41–44. A "?"
        /// down swipe is kept (flagHXi), and any other "?" button is disposed.
        /// </summary>
        public  void HuaTuXia()
        {
            Point client = this.PointToClient(System.Windows.Forms.Control.MousePosition);
            int i;
            int flagHXi = 0;
            for (i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i].Text == "?")
                {
                    if (this.Controls[i].Width == 49)
                    {
                        j--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 48)
                    {
                        youhua--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 47)
                    {
                        zuohua--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 46)
                    {
                        shanghua--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 45)
                    {
                        // The down swipe from this drag stays. xiahua steps back and is raised
                        // again after the switch case.
                        xiahua--; flagHXi = 1;
                        break;
                    }
                    if (this.Controls[i].Width == 44)
                    {
                        youxie--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 43)
                    {
                        shangxie--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 42)
                    {
                        zuoxie--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 41)
                    {
                        xiaxie--;
                        this.Controls[i].Dispose();
                        break;
                    }
                }
            }
            // Four down swipes fit (41–44). At 45 nothing is placed.
            switch (xiahua)
            {
                case 41:
            if (flagHXi == 0)
            {
                Button bn = new Button();
                bn.Text = "?";
                this.Controls.Add(bn);
                bn.Location = new Point(mouseOffset.X - 25, mouseOffset.Y - 20);
                bn.Size = new System.Drawing.Size(45, 44);
                bn.Image = global::KeySetting.Properties.Resources.xiahua;
                bn.KeyUp += new KeyEventHandler(shuru);
                bn.MouseDown += new MouseEventHandler(addbutton);
                bn.FlatStyle = FlatStyle.Flat;
                bn.FlatAppearance.BorderSize = 0;
                bn.MouseUp += new MouseEventHandler(moveto);
                bn.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                // 让按钮获取焦点
                this.ActiveControl = bn;
            }

                    // Raised outside the if, so it runs both when a button is added and when one
                    // is kept. Either way the counter ends where the kept or new button puts it.
                    xiahua = xiahua + 1;
            ((Label)form3.Controls["label2"]).Text = "在点(" + ((mouseOffset.X) * 100 / modeWidth + 1).ToString() + "," + ((mouseOffset.Y) * 100 / modeHeight + 1).ToString() + ")";
            ((Label)form3.Controls["label3"]).Text = "向下滑动";
                    break;
                case 42:
                    if (flagHXi == 0)
                    {
                        Button bn = new Button();
                        bn.Text = "?";
                        this.Controls.Add(bn);
                        bn.Location = new Point(mouseOffset.X - 25, mouseOffset.Y - 20);
                        bn.Size = new System.Drawing.Size(45, 44);
                        bn.Image = global::KeySetting.Properties.Resources.xiahua;
                        bn.KeyUp += new KeyEventHandler(shuru);
                        bn.MouseDown += new MouseEventHandler(addbutton);
                        bn.FlatStyle = FlatStyle.Flat;
                        bn.FlatAppearance.BorderSize = 0;
                        bn.MouseUp += new MouseEventHandler(moveto);
                        bn.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                        // 让按钮获取焦点
                        this.ActiveControl = bn;
                    }

                    xiahua = xiahua + 1;
                    ((Label)form3.Controls["label2"]).Text = "在点(" + ((mouseOffset.X) * 100 / modeWidth + 1).ToString() + "," + ((mouseOffset.Y) * 100 / modeHeight + 1).ToString() + ")";
                    ((Label)form3.Controls["label3"]).Text = "向下滑动";
                    break;
                case 43:
                    if (flagHXi == 0)
                    {
                        Button bn = new Button();
                        bn.Text = "?";
                        this.Controls.Add(bn);
                        bn.Location = new Point(mouseOffset.X - 25, mouseOffset.Y - 20);
                        bn.Size = new System.Drawing.Size(45, 44);
                        bn.Image = global::KeySetting.Properties.Resources.xiahua;
                        bn.KeyUp += new KeyEventHandler(shuru);
                        bn.MouseDown += new MouseEventHandler(addbutton);
                        bn.FlatStyle = FlatStyle.Flat;
                        bn.FlatAppearance.BorderSize = 0;
                        bn.MouseUp += new MouseEventHandler(moveto);
                        bn.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                        // 让按钮获取焦点
                        this.ActiveControl = bn;
                    }

                    xiahua = xiahua + 1;
                    ((Label)form3.Controls["label2"]).Text = "在点(" + ((mouseOffset.X) * 100 / modeWidth + 1).ToString() + "," + ((mouseOffset.Y) * 100 / modeHeight + 1).ToString() + ")";
                    ((Label)form3.Controls["label3"]).Text = "向下滑动";
                    break;
                case 44:
                    if (flagHXi == 0)
                    {
                        Button bn = new Button();
                        bn.Text = "?";
                        this.Controls.Add(bn);
                        bn.Location = new Point(mouseOffset.X - 25, mouseOffset.Y - 20);
                        bn.Size = new System.Drawing.Size(45, 44);
                        bn.Image = global::KeySetting.Properties.Resources.xiahua;
                        bn.KeyUp += new KeyEventHandler(shuru);
                        bn.MouseDown += new MouseEventHandler(addbutton);
                        bn.FlatStyle = FlatStyle.Flat;
                        bn.FlatAppearance.BorderSize = 0;
                        bn.MouseUp += new MouseEventHandler(moveto);
                        bn.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                        // 让按钮获取焦点
                        this.ActiveControl = bn;
                    }

                    xiahua = xiahua + 1;
                    ((Label)form3.Controls["label2"]).Text = "在点(" + ((mouseOffset.X) * 100 / modeWidth + 1).ToString() + "," + ((mouseOffset.Y) * 100 / modeHeight + 1).ToString() + ")";
                    ((Label)form3.Controls["label3"]).Text = "向下滑动";
                    break;
            }
        }
        /// <summary>
        /// Left-swipe counterpart of HuaTuYou. It uses width 47 and the slots zuohua 21–24. A "?"
        /// left swipe is kept (flagHZu), and any other "?" button is disposed.
        /// </summary>
        public  void HuaTuZuo()
        {
            Point client = this.PointToClient(System.Windows.Forms.Control.MousePosition);
            int i;
            int flagHZu = 0;
            for (i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i].Text == "?")
                {
                    if (this.Controls[i].Width == 49)
                    {
                        j--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 48)
                    {
                        youhua--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 47)
                    {
                        // The left swipe from this drag stays. zuohua steps back and is raised
                        // again below.
                        zuohua--; flagHZu = 1;
                        break;
                    }
                    if (this.Controls[i].Width == 46)
                    {
                        shanghua--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 45)
                    {
                        xiahua--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 44)
                    {
                        youxie--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 43)
                    {
                        shangxie--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 42)
                    {
                        zuoxie--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 41)
                    {
                        xiaxie--;
                        this.Controls[i].Dispose();
                        break;
                    }
                }
            }
            // Four left swipes fit (21–24). At 25 nothing is placed.
            switch (zuohua)
            {
                case 21:
            if (flagHZu == 0)
            {
                Button bn = new Button();
                bn.Text = "?";
                this.Controls.Add(bn);
                bn.Location = new Point(mouseOffset.X - 25, mouseOffset.Y - 20);
                bn.Size = new System.Drawing.Size(47, 44);
                bn.Image = global::KeySetting.Properties.Resources.zuohua;
                bn.KeyUp += new KeyEventHandler(shuru);
                bn.MouseDown += new MouseEventHandler(addbutton);
                bn.FlatStyle = FlatStyle.Flat;
                bn.FlatAppearance.BorderSize = 0;
                bn.MouseUp += new MouseEventHandler(moveto);
                bn.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                // 让按钮获取焦点
                this.ActiveControl = bn;    
            }

                    // Raised outside the if, for both new and kept buttons, as in HuaTuXia.
                    zuohua = zuohua + 1;
            ((Label)form3.Controls["label2"]).Text = "在点(" + ((mouseOffset.X) * 100 / modeWidth + 1).ToString() + "," + ((mouseOffset.Y) * 100 / modeHeight + 1).ToString() + ")";
            ((Label)form3.Controls["label3"]).Text = "向左滑动";
                    break;
                case 22:
                    if (flagHZu == 0)
                    {
                        Button bn = new Button();
                        bn.Text = "?";
                        this.Controls.Add(bn);
                        bn.Location = new Point(mouseOffset.X - 25, mouseOffset.Y - 20);
                        bn.Size = new System.Drawing.Size(47, 44);
                        bn.Image = global::KeySetting.Properties.Resources.zuohua;
                        bn.KeyUp += new KeyEventHandler(shuru);
                        bn.MouseDown += new MouseEventHandler(addbutton);
                        bn.FlatStyle = FlatStyle.Flat;
                        bn.FlatAppearance.BorderSize = 0;
                        bn.MouseUp += new MouseEventHandler(moveto);
                        bn.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                        // 让按钮获取焦点
                        this.ActiveControl = bn;
                    }

                    zuohua = zuohua + 1;
                    ((Label)form3.Controls["label2"]).Text = "在点(" + ((mouseOffset.X) * 100 / modeWidth + 1).ToString() + "," + ((mouseOffset.Y) * 100 / modeHeight + 1).ToString() + ")";
                    ((Label)form3.Controls["label3"]).Text = "向左滑动";
                    break;
                case 23:
                    if (flagHZu == 0)
                    {
                        Button bn = new Button();
                        bn.Text = "?";
                        this.Controls.Add(bn);
                        bn.Location = new Point(mouseOffset.X - 25, mouseOffset.Y - 20);
                        bn.Size = new System.Drawing.Size(47, 44);
                        bn.Image = global::KeySetting.Properties.Resources.zuohua;
                        bn.KeyUp += new KeyEventHandler(shuru);
                        bn.MouseDown += new MouseEventHandler(addbutton);
                        bn.FlatStyle = FlatStyle.Flat;
                        bn.FlatAppearance.BorderSize = 0;
                        bn.MouseUp += new MouseEventHandler(moveto);
                        bn.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                        // 让按钮获取焦点
                        this.ActiveControl = bn;
                    }

                    zuohua = zuohua + 1;
                    ((Label)form3.Controls["label2"]).Text = "在点(" + ((mouseOffset.X) * 100 / modeWidth + 1).ToString() + "," + ((mouseOffset.Y) * 100 / modeHeight + 1).ToString() + ")";
                    ((Label)form3.Controls["label3"]).Text = "向左滑动";
                    break;
                case 24:
                    if (flagHZu == 0)
                    {
                        Button bn = new Button();
                        bn.Text = "?";
                        this.Controls.Add(bn);
                        bn.Location = new Point(mouseOffset.X - 25, mouseOffset.Y - 20);
                        bn.Size = new System.Drawing.Size(47, 44);
                        bn.Image = global::KeySetting.Properties.Resources.zuohua;
                        bn.KeyUp += new KeyEventHandler(shuru);
                        bn.MouseDown += new MouseEventHandler(addbutton);
                        bn.FlatStyle = FlatStyle.Flat;
                        bn.FlatAppearance.BorderSize = 0;
                        bn.MouseUp += new MouseEventHandler(moveto);
                        bn.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                        // 让按钮获取焦点
                        this.ActiveControl = bn;
                    }

                    zuohua = zuohua + 1;
                    ((Label)form3.Controls["label2"]).Text = "在点(" + ((mouseOffset.X) * 100 / modeWidth + 1).ToString() + "," + ((mouseOffset.Y) * 100 / modeHeight + 1).ToString() + ")";
                    ((Label)form3.Controls["label3"]).Text = "向左滑动";
                    break;
            }
        }
        /// <summary>
        /// Places a 49 × 44 tap with its top-left at the cursor minus (25, 20). Any "?" button is
        /// removed first, whatever its kind, so a gesture that never got a key is dropped by the
        /// next press. Up to ten taps fit. When j is 11 the switch adds nothing, but the labels
        /// still show the press point.
        /// </summary>
        public  void ClickButton()
        {
            // The cursor read now is normally the press point, because this runs inside the
            // MouseDown handler.
            Point client = this.PointToClient(System.Windows.Forms.Control.MousePosition);
            int i;
            for (i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i].Text == "?")
                {
                    if (this.Controls[i].Width == 49)
                    {
                        j--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 48)
                    {
                        youhua--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 47)
                    {
                        zuohua--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 46)
                    {
                        shanghua--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 45)
                    {
                        xiahua--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 44)
                    {
                        youxie--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 43)
                    {
                        shangxie--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 42)
                    {
                        zuoxie--;
                        this.Controls[i].Dispose();
                        break;
                    }
                    if (this.Controls[i].Width == 41)
                    {
                        xiaxie--;
                        this.Controls[i].Dispose();
                        break;
                    }
                }
            }
            // Cases 1 to 10 build identical buttons. The case labels only bound the number of taps
            // at ten.
            switch (j)
            {
                case 1:
                    Button bn = new Button();
                    bn.Text = "?";
                    this.Controls.Add(bn);
                    // Unlike swipes and tilts, which use mouseOffset, the tap is placed from the
                    // cursor read at the start of this method.
                    bn.Location = new Point(client.X -25, client.Y - 20);
                    bn.Size = new System.Drawing.Size(49, 44);
                    bn.Image = global::KeySetting.Properties.Resources.dianji;
                    bn.KeyUp += new KeyEventHandler(shuru);
                    bn.MouseDown += new MouseEventHandler(addbutton);
                    // MouseUp goes to moveto, so a later left press and release on this tap moves
                    // it.
                    bn.MouseUp += new MouseEventHandler(moveto);
                    bn.FlatStyle = FlatStyle.Flat;
                    bn.FlatAppearance.BorderSize = 0;
                    bn.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                    // 让按钮获取焦点
                    this.ActiveControl = bn;
                    // Counting up leaves j pointing at the next free slot. A removal through any
                    // "?" search steps it back.
                    j = j + 1;
                    break;
                // Cases 2 to 10 repeat case 1 with a new local name per case. Each button is
                // independent once added.
                case 2:
                    Button bn0 = new Button();
                    bn0.Text = "?";
                    this.Controls.Add(bn0);
                    bn0.Location = new Point(client.X - 25, client.Y - 20);
                    bn0.Size = new System.Drawing.Size(49, 44);
                    bn0.Image = global::KeySetting.Properties.Resources.dianji;
                    bn0.KeyUp += new KeyEventHandler(shuru);
                    bn0.MouseDown += new MouseEventHandler(addbutton);
                    bn0.MouseUp += new MouseEventHandler(moveto);
                    bn0.FlatStyle = FlatStyle.Flat;
                    bn0.FlatAppearance.BorderSize = 0;
                    bn0.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                    // 让按钮获取焦点
                    this.ActiveControl = bn0;
                    j = j + 1;
                    break;
                case 3:
                    Button bn1 = new Button();
                    bn1.Text = "?";
                    this.Controls.Add(bn1);
                    bn1.Location = new Point(client.X - 25, client.Y - 20);
                    bn1.Size = new System.Drawing.Size(49, 44);
                    bn1.Image = global::KeySetting.Properties.Resources.dianji;
                    bn1.KeyUp += new KeyEventHandler(shuru);
                    bn1.MouseDown += new MouseEventHandler(addbutton);
                    bn1.MouseUp += new MouseEventHandler(moveto);
                    bn1.FlatStyle = FlatStyle.Flat;
                    bn1.FlatAppearance.BorderSize = 0;
                    bn1.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                    // 让按钮获取焦点
                    this.ActiveControl = bn1;
                    j = j + 1;
                    break;
                case 4:
                    Button bn2 = new Button();
                    bn2.Text = "?";
                    this.Controls.Add(bn2);
                    bn2.Location = new Point(client.X - 25, client.Y - 20);
                    bn2.Size = new System.Drawing.Size(49, 44);
                    bn2.Image = global::KeySetting.Properties.Resources.dianji;
                    bn2.KeyUp += new KeyEventHandler(shuru);
                    bn2.MouseDown += new MouseEventHandler(addbutton);
                    bn2.MouseUp += new MouseEventHandler(moveto);
                    bn2.FlatStyle = FlatStyle.Flat;
                    bn2.FlatAppearance.BorderSize = 0;
                    bn2.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                    // 让按钮获取焦点
                    this.ActiveControl = bn2;
                    j = j + 1;
                    break;
                case 5:
                    Button bn3 = new Button();
                    bn3.Text = "?";
                    this.Controls.Add(bn3);
                    bn3.Location = new Point(client.X - 25, client.Y - 20);
                    bn3.Size = new System.Drawing.Size(49, 44);
                    bn3.Image = global::KeySetting.Properties.Resources.dianji;
                    bn3.KeyUp += new KeyEventHandler(shuru);
                    bn3.MouseDown += new MouseEventHandler(addbutton);
                    bn3.MouseUp += new MouseEventHandler(moveto);
                    bn3.FlatStyle = FlatStyle.Flat;
                    bn3.FlatAppearance.BorderSize = 0;
                    bn3.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                    // 让按钮获取焦点
                    this.ActiveControl = bn3;
                    j = j + 1;
                    break;
                case 6:
                    Button bn4 = new Button();
                    bn4.Text = "?";
                    this.Controls.Add(bn4);
                    bn4.Location = new Point(client.X - 25, client.Y - 20);
                    bn4.Size = new System.Drawing.Size(49, 44);
                    bn4.Image = global::KeySetting.Properties.Resources.dianji;
                    bn4.KeyUp += new KeyEventHandler(shuru);
                    bn4.MouseDown += new MouseEventHandler(addbutton);
                    bn4.MouseUp += new MouseEventHandler(moveto);
                    bn4.FlatStyle = FlatStyle.Flat;
                    bn4.FlatAppearance.BorderSize = 0;
                    bn4.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                    // 让按钮获取焦点
                    this.ActiveControl = bn4;
                    j = j + 1;
                    break;
                case 7:
                    Button bn5 = new Button();
                    bn5.Text = "?";
                    this.Controls.Add(bn5);
                    bn5.Location = new Point(client.X - 25, client.Y - 20);
                    bn5.Size = new System.Drawing.Size(49, 44);
                    bn5.Image = global::KeySetting.Properties.Resources.dianji;
                    bn5.KeyUp += new KeyEventHandler(shuru);
                    bn5.MouseDown += new MouseEventHandler(addbutton);
                    bn5.MouseUp += new MouseEventHandler(moveto);
                    bn5.FlatStyle = FlatStyle.Flat;
                    bn5.FlatAppearance.BorderSize = 0;
                    bn5.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                    // 让按钮获取焦点
                    this.ActiveControl = bn5;
                    j = j + 1;
                    break;
                case 8:
                    Button bn6 = new Button();
                    bn6.Text = "?";
                    this.Controls.Add(bn6);
                    bn6.Location = new Point(client.X - 25, client.Y - 20);
                    bn6.Size = new System.Drawing.Size(49, 44);
                    bn6.Image = global::KeySetting.Properties.Resources.dianji;
                    bn6.KeyUp += new KeyEventHandler(shuru);
                    bn6.MouseDown += new MouseEventHandler(addbutton);
                    bn6.MouseUp += new MouseEventHandler(moveto);
                    bn6.FlatStyle = FlatStyle.Flat;
                    bn6.FlatAppearance.BorderSize = 0;
                    bn6.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                    // 让按钮获取焦点
                    this.ActiveControl = bn6;
                    j = j + 1;
                    break;
                case 9:
                    Button bn7 = new Button();
                    bn7.Text = "?";
                    this.Controls.Add(bn7);
                    bn7.Location = new Point(client.X - 25, client.Y - 20);
                    bn7.Size = new System.Drawing.Size(49, 44);
                    bn7.Image = global::KeySetting.Properties.Resources.dianji;
                    bn7.KeyUp += new KeyEventHandler(shuru);
                    bn7.MouseDown += new MouseEventHandler(addbutton);
                    bn7.MouseUp += new MouseEventHandler(moveto);
                    bn7.FlatStyle = FlatStyle.Flat;
                    bn7.FlatAppearance.BorderSize = 0;
                    bn7.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                    // 让按钮获取焦点
                    this.ActiveControl = bn7;
                    j = j + 1;
                    break;
                case 10:
                    Button bn8 = new Button();
                    bn8.Text = "?";
                    this.Controls.Add(bn8);
                    bn8.Location = new Point(client.X - 25, client.Y - 20);
                    bn8.Size = new System.Drawing.Size(49, 44);
                    bn8.Image = global::KeySetting.Properties.Resources.dianji;
                    bn8.KeyUp += new KeyEventHandler(shuru);
                    bn8.MouseDown += new MouseEventHandler(addbutton);
                    bn8.MouseUp += new MouseEventHandler(moveto);
                    bn8.FlatStyle = FlatStyle.Flat;
                    bn8.FlatAppearance.BorderSize = 0;
                    bn8.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                    // 让按钮获取焦点
                    this.ActiveControl = bn8;
                    j = j + 1;
                    break;
            }
            ((Label)form3.Controls["label2"]).Text = "在点(" + ((mouseOffset.X) * 100 / modeWidth + 1).ToString() + "," + ((mouseOffset.Y) * 100 / modeHeight + 1).ToString() + ")";
            ((Label)form3.Controls["label3"]).Text = "模拟手机点击";
        }
        /// <summary>
        /// Sends drags to the gesture methods while a press flag is set. Right drags go to the tilt
        /// methods and left drags to the swipe methods, chosen by whichever axis moved further from
        /// mouseOffset. When |dx| equals |dy|, no method runs. Changing direction mid-drag replaces
        /// the unbound button with one of the new kind, so the direction at release decides the
        /// gesture. Example: dx = 30 and dy = −10 with the left button held call HuaTuYou.
        /// </summary>
        private void transparentForm_MouseMove(object sender, MouseEventArgs e)
        {
            // Returns for moves outside a box that starts at the primary working area's left and
            // top and extends by the form width and modeHeight. e.X and e.Y are client coordinates
            // compared directly with those screen values. Example: with a working-area top of 0
            // and modeHeight 400, any move with e.Y over 400 is dropped.
            if (e.X > Screen.PrimaryScreen.WorkingArea.Left + this.Width || e.X < Screen.PrimaryScreen.WorkingArea.Left || e.Y < Screen.PrimaryScreen.WorkingArea.Top || e.Y > Screen.PrimaryScreen.WorkingArea.Top + modeHeight)
            {
                return;
            }
                // flagMoveYou is set only by a right press on the form itself, so a right drag
                // that starts on a placed button never reaches the tilt methods.
                if (e.Button == MouseButtons.Right && flagMoveYou == 1)
                {
                    // Strict inequalities keep the four tests exclusive, so at most one tilt
                    // method runs per move event.
                    if (e.X - mouseOffset.X > 0 && (e.X - mouseOffset.X) > Math.Abs(e.Y - mouseOffset.Y))
                    {
                        MoveTuYou();
                    }
                    if (e.Y - mouseOffset.Y < 0 && Math.Abs(mouseOffset.Y - e.Y) > Math.Abs(e.X - mouseOffset.X))
                    {
                        MoveTuShang();
                    }
                    if (e.X - mouseOffset.X < 0 && Math.Abs(e.X - mouseOffset.X) > Math.Abs(e.Y - mouseOffset.Y))
                    {
                        MoveTuZuo();
                    }
                    if (e.Y - mouseOffset.Y > 0 && Math.Abs(mouseOffset.Y - e.Y) > Math.Abs(e.X - mouseOffset.X))
                    {
                        MoveTuXia();
                    }
                }
                // flagHuaZuo is set only after ClickButton has run, so the swipe methods always
                // find the fresh tap to replace.
                if (e.Button == MouseButtons.Left && flagHuaZuo == 1)
                {
                    if (e.X - mouseOffset.X > 0 && (e.X - mouseOffset.X) > Math.Abs(e.Y - mouseOffset.Y))
                    {
                        HuaTuYou();
                    }
                    // Uses dx ≤ 0, but the |dx| > |dy| test already rules out dx = 0. The effect
                    // matches the tilt test.
                    if (e.X - mouseOffset.X <= 0 && Math.Abs(e.X - mouseOffset.X) > Math.Abs(e.Y - mouseOffset.Y))
                    {
                        HuaTuZuo();
                    }
                    if (e.Y - mouseOffset.Y < 0 && Math.Abs(mouseOffset.Y - e.Y) > Math.Abs(e.X - mouseOffset.X))
                    {
                        HuaTuShang();
                    }
                    if (e.Y - mouseOffset.Y > 0 && Math.Abs(e.Y - mouseOffset.Y) > Math.Abs(e.X - mouseOffset.X))
                    {
                        HuaTuXia();
                    }
                }
            
        }
        /// <summary>
        /// Press flags set in Form2_MouseDown and cleared in Form2_MouseUp. MouseMove acts only
        /// while the matching flag is 1.
        /// </summary>
        int flagMoveYou = 0;
        int flagHuaZuo = 0;
        /// <summary>
        /// Releasing any button ends both tilt and swipe tracking; a new press is needed to start
        /// another gesture. The active control, the gesture just placed, gets the keyboard focus.
        /// </summary>
        private void Form2_MouseUp(object sender, MouseEventArgs e)
        {
            flagMoveYou = 0;
            flagHuaZuo = 0;
            if (this.ActiveControl != null)
            {
                this.ActiveControl.Focus();
            }
            if (e.Y > modeHeight)
            {
                return;
            }
        }
        /// <summary>
        /// MouseUp handler of placed tap and swipe buttons. It acts only when the matching left
        /// press armed mousedo. A button that receives MouseDown captures the mouse, so the release
        /// arrives here even when it happens elsewhere on the form. The button then moves so its
        /// press-point offset lands on the cursor, the editor shows the new position, and arr is
        /// rebuilt.
        /// </summary>
        public  void moveto(object sender, MouseEventArgs e)
        { 
          if(mousedo)
            {
                // The release point is read from the cursor and converted to client space; it is
                // not taken from e, which is relative to the button.
                Point p = this.PointToClient(System.Windows.Forms.Control.MousePosition);
                // A release below modeHeight leaves the button where it was, and mousedo stays
                // armed.
                if (p.Y > modeHeight)
                {
                    return;
                }

                ((Button)sender).Location = new Point(p.X - 25, p.Y - 20);
                ((Label)form3.Controls["label2"]).Text = "(" + ((p.X) * 100 / modeWidth + 1).ToString() + "," + ((p.Y) * 100 / modeHeight + 1).ToString() + ")";
                ((Label)form3.Controls["label3"]).Text = "位置";
                // Cleared so a later release without a new left press does not move the button
                // again.
                mousedo = false;
                // This local j is the record index and hides the tap counter inside this method.
                int i, j;
                int i2;
                for (i2 = 0; i2 < 200; i2++)
                {
                    arr[i2] = "-1";
                }
                i = 0;
                j = 0;

                // Example: a release at (300, 200) on a 480 × 400 area puts the button at (275,
                // 180). Its record then gets X = 300·100/480 + 1 = 63 and Y = 200·100/400 + 1 =
                // 51.
                for (i = 0; i < this.Controls.Count; i++)
                {
                    arr[j] = this.Controls[i].Text;
                    arr[j + 1] = this.Controls[i].Width.ToString();
                    if (arr[j + 1] == "48")
                    {
                        arr[j + 2] = ((((this.Controls[i].Location.X + 25) * 100 / modeWidth)) + 1).ToString();
                        arr[j + 3] = ((((this.Controls[i].Location.Y + 20) * 100 / modeHeight)) + 1).ToString();
                        j = j + 4;
                    }
                    if (arr[j + 1] == "47")
                    {
                        arr[j + 2] = ((((this.Controls[i].Location.X + 25) * 100 / modeWidth)) + 1).ToString();
                        arr[j + 3] = ((((this.Controls[i].Location.Y + 20) * 100 / modeHeight)) + 1).ToString();
                        j = j + 4;
                    }
                    if (arr[j + 1] == "46")
                    {
                        arr[j + 2] = ((((this.Controls[i].Location.X + 25) * 100 / modeWidth)) + 1).ToString();
                        arr[j + 3] = ((((this.Controls[i].Location.Y + 20) * 100 / modeHeight)) + 1).ToString();
                        j = j + 4;
                    }
                    if (arr[j + 1] == "45")
                    {
                        arr[j + 2] = ((((this.Controls[i].Location.X + 25) * 100 / modeWidth)) + 1).ToString();
                        arr[j + 3] = ((((this.Controls[i].Location.Y + 20) * 100 / modeHeight)) + 1).ToString();
                        j = j + 4;
                    }
                    // Tilts have no moveto handler, but their records are rebuilt here along with
                    // the rest.
                    if (arr[j + 1] == "44")
                    {
                        arr[j + 2] = this.Controls[i].Height.ToString();
                        if (arr[j + 2] == "40")
                        {
                            arr[j + 3] = dushu1.ToString();
                        }
                        if (arr[j + 2] == "39")
                        {
                            arr[j + 3] = dushu11.ToString();
                        }
                        if (arr[j + 2] == "38")
                        {
                            arr[j + 3] = dushu21.ToString();
                        }
                        if (arr[j + 2] == "37")
                        {
                            arr[j + 3] = dushu31.ToString();
                        }
                        if (arr[j + 2] == "36")
                        {
                            arr[j + 3] = dushu41.ToString();
                        }
                        j = j + 4;
                    }
                    if (arr[j + 1] == "43")
                    {
                        arr[j + 2] = this.Controls[i].Height.ToString();
                        if (arr[j + 2] == "40")
                        {
                            arr[j + 3] = dushu2.ToString();
                        }
                        if (arr[j + 2] == "39")
                        {
                            arr[j + 3] = dushu12.ToString();
                        }
                        if (arr[j + 2] == "38")
                        {
                            arr[j + 3] = dushu22.ToString();
                        }
                        if (arr[j + 2] == "37")
                        {
                            arr[j + 3] = dushu32.ToString();
                        }
                        if (arr[j + 2] == "36")
                        {
                            arr[j + 3] = dushu42.ToString();
                        }
                        j = j + 4;
                    }
                    if (arr[j + 1] == "42")
                    {
                        arr[j + 2] = this.Controls[i].Height.ToString();
                        if (arr[j + 2] == "40")
                        {
                            arr[j + 3] = "-" + dushu3.ToString();
                        }
                        if (arr[j + 2] == "39")
                        {
                            arr[j + 3] = "-" + dushu13.ToString();
                        }
                        if (arr[j + 2] == "38")
                        {
                            arr[j + 3] = "-" + dushu23.ToString();
                        }
                        if (arr[j + 2] == "37")
                        {
                            arr[j + 3] = "-" + dushu33.ToString();
                        }
                        if (arr[j + 2] == "36")
                        {
                            arr[j + 3] = "-" + dushu43.ToString();
                        }
                        j = j + 4;
                    }
                    if (arr[j + 1] == "41")
                    {
                        arr[j + 2] = this.Controls[i].Height.ToString();
                        if (arr[j + 2] == "40")
                        {
                            arr[j + 3] = "-" + dushu4.ToString();
                        }
                        if (arr[j + 2] == "39")
                        {
                            arr[j + 3] = "-" + dushu14.ToString();
                        }
                        if (arr[j + 2] == "38")
                        {
                            arr[j + 3] = "-" + dushu24.ToString();
                        }
                        if (arr[j + 2] == "37")
                        {
                            arr[j + 3] = "-" + dushu34.ToString();
                        }
                        if (arr[j + 2] == "36")
                        {
                            arr[j + 3] = "-" + dushu44.ToString();
                        }
                        j = j + 4;
                    }
                    if (arr[j + 1] == "49")
                    {
                        arr[j + 2] = ((((this.Controls[i].Location.X + 25) * 100 / modeWidth)) + 1).ToString();
                        arr[j + 3] = ((((this.Controls[i].Location.Y + 20) * 100 / modeHeight)) + 1).ToString();
                        j = j + 4;
                    }
                }
            }
        }
        /// <summary>
        /// Loads saved buttons from the file, if the file exists. Qualifying lines after "[Keys]"
        /// are collected first, then parsed as name=kind(x,y), last line first. "Tilt Absolute"
        /// lines become tilt buttons in rows along the bottom edge. "Swipe Up/Down/Left/Right" and
        /// "Tap" lines become buttons at their stored percentages. Each button advances its kind's
        /// counter exactly as an interactive placement would, so later placements continue the slot
        /// numbering.
        /// </summary>
        public void read()
        {
            // No file means no saved buttons, and the form starts empty.
            if (!System.IO.File.Exists(Filename))
            {
                return;
            }
            // StreamReader reads with UTF-8 by default, and a byte-order mark at the start can
            // select another encoding.
            StreamReader sr0 = new StreamReader(Filename);
            string[] display;
            // Holds up to 50 key lines. A 51st throws IndexOutOfRangeException out of read and the
            // constructor.
            display = new string[50];
            int displaycount;
            displaycount = 0;
            string tmpstr;
            string hascfg;
            int iPos, iPos2, iPos3;
            // hascfg turns to "0" at the exact line "[Keys]". Lines before it are skipped, and
            // every later line is considered, even under a later section header.
            hascfg = "-1";
            iPos = -1;
            iPos2 = -1;
            iPos3 = -1;
            // The reader is closed once the lines are read, also when a 51st key line throws.
            using (sr0)
            while (sr0.EndOfStream == false)
            {
                // ReadLine strips the line ending. A line with surrounding spaces around "[Keys]"
                // does not match the header.
                tmpstr = sr0.ReadLine();
                if (hascfg == "0")
                {
                    // A line qualifies when it is non-empty, does not start with '#', and has
                    // exactly one '=' not at position 0. Example: "A=Tap(50,60)" qualifies, while
                    // "=Tap(1,2)" and "A=B=C" do not.
                    if (tmpstr.Length > 0 && tmpstr.Substring(0, 1) != "#")
                    {
                        iPos = tmpstr.IndexOf('=');
                        iPos2 = tmpstr.LastIndexOf('=');
                        if ((iPos == iPos2) && (iPos > 0))
                        {
                            display[displaycount] = tmpstr;
                            displaycount = displaycount + 1;
                        }
                    }
                }
                else
                    if (tmpstr == "[Keys]") { hascfg = "0"; }
            }
            // Lines are taken from last to first. The last key line in the file therefore gets the
            // first free slot of its kind and, if it is a tilt, row position n = 0.
            displaycount = displaycount - 1;
            // n numbers only the tilt buttons, which are laid out in rows. Other kinds carry their
            // own coordinates.
            int n = 0;
            for (; displaycount >= 0; displaycount--)
            {
                string line = display[displaycount];
                // Splitting on the single '=' yields two parts. Example: "A = Tap(50,60)" gives
                // the name "A" and the value "Tap(50,60)" after Trim.
                String[] sArray = line.Split('=');
                string kind = "one";
                string dname = "kuaijiejian";
                string x = "x";
                string y = "y";

                dname = sArray[0].Trim();
                if (dname.Length > 0)
                {
                    // The value part is trimmed, so spaces around the kind and its parentheses do
                    // not break the parse.
                    tmpstr = sArray[1].Trim();
                    if (tmpstr.Length > 0)
                    {
                        // The kind is the text before '(', x lies between '(' and the last ',',
                        // and y between that ',' and the last ')'. Example: "Swipe Up(30,70)"
                        // gives kind "Swipe Up", x "30" and y "70". When '(' is at index 0 or a
                        // marker is missing, the defaults "one", "x" and "y" stay, and no kind
                        // below matches.
                        iPos = tmpstr.IndexOf('(');
                        iPos2 = tmpstr.LastIndexOf(',');
                        iPos3 = tmpstr.LastIndexOf(')');
                        if (iPos > 0 && iPos2 > 0 && iPos3 > 0)
                        {
                            kind = tmpstr.Substring(0, iPos);
                            x = tmpstr.Substring(iPos + 1, iPos2 - iPos - 1);
                            y = tmpstr.Substring(iPos2 + 1, iPos3 - iPos2 - 1);
                        }
                    }
                    else
                    {
                        // An empty value becomes kind "" with x and y set to "0", which matches no
                        // kind, so the line adds nothing.
                        x = "0";
                        y = "0";
                        kind = "";
                    }
                    if (kind.Trim() == "Tilt Absolute")
                    {
                        if (x == "0")
                        {
                            if (Convert.ToDouble(y) > 0)
                            {
                                // Uses the same slot numbers as MoveTuYou, so a loaded right tilt
                                // and one drawn later never share a slot while the counter moves
                                // forward.
                                switch (youxie)
                                {
                                    case 1:
                                        // The angle goes into the dushu field that the button's
                                        // height, 40 here, will select when records are built.
                                        dushu1 = Convert.ToDouble(y);
                                        Button bn = new Button();
                                        bn.Text = dname;
                                        this.Controls.Add(bn);
                                        // Tilt buttons are not placed by percentage. They sit 45
                                        // px apart from x = 10 along the bottom of the primary
                                        // working area: n 0–12 on the row 80 px above the bottom,
                                        // and n 13 onward on the row 120 px above. Example: n = 14
                                        // goes to x = 55 on the upper row.
                                        if (n > 12)
                                        {
                                            bn.Location = new Point((n - 13) * 45 + 10, Screen.PrimaryScreen.WorkingArea.Top + Screen.PrimaryScreen.WorkingArea.Height - 120);
                                        }
                                        else
                                        {
                                            bn.Location = new Point(n * 45 + 10, Screen.PrimaryScreen.WorkingArea.Top + Screen.PrimaryScreen.WorkingArea.Height - 80);
                                        }
                                        // 44 × 40 marks a right tilt in slot 1, matching the size
                                        // MoveTuYou gives that slot.
                                        bn.Size = new System.Drawing.Size(44, 40);
                                        bn.Image = global::KeySetting.Properties.Resources.youqing;
                                        bn.KeyUp += new KeyEventHandler(shuru);
                                        // Tilt buttons get no MouseUp handler, so moveto never
                                        // moves them.
                                        bn.MouseDown += new MouseEventHandler(addbutton);
                                        bn.FlatStyle = FlatStyle.Flat;
                                        bn.FlatAppearance.BorderSize = 0;
                                        // Single-character names get the 18-point bold font.
                                        // Longer names keep the default button font.
                                        if (dname.Length <= 1)
                                        {
                                            bn.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                                        }
                                        youxie = youxie + 1;
                                        // n counts only tilts, since only they use the bottom
                                        // rows.
                                        n = n + 1;
                                        break;
                                    case 2:
                                        // Slot 2's angle is read into dushu11, and the button
                                        // below is 39 high so the record builders find it.
                                        dushu11 = Convert.ToDouble(y);
                                        Button bn11 = new Button();
                                        bn11.Text = dname;
                                        this.Controls.Add(bn11);
                                        if (n > 12)
                                        {
                                            bn11.Location = new Point((n - 13) * 45 + 10, Screen.PrimaryScreen.WorkingArea.Top + Screen.PrimaryScreen.WorkingArea.Height - 120);
                                        }
                                        else
                                        {
                                            bn11.Location = new Point(n * 45 + 10, Screen.PrimaryScreen.WorkingArea.Top + Screen.PrimaryScreen.WorkingArea.Height - 80);
                                        }
                                        bn11.Size = new System.Drawing.Size(44, 39);
                                        bn11.Image = global::KeySetting.Properties.Resources.youqing;
                                        bn11.KeyUp += new KeyEventHandler(shuru);
                                        bn11.MouseDown += new MouseEventHandler(addbutton);
                                        bn11.FlatStyle = FlatStyle.Flat;
                                        bn11.FlatAppearance.BorderSize = 0;
                                        if (dname.Length <= 1)
                                        {
                                            bn11.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                                        }
                                        youxie = youxie + 1;
                                        n = n + 1;
                                        break;
                                    case 3:
                                        // Slot 3: 38 high, angle in dushu21.
                                        dushu21 = Convert.ToDouble(y);
                                        Button bn21 = new Button();
                                        bn21.Text = dname;
                                        this.Controls.Add(bn21);
                                        if (n > 12)
                                        {
                                            bn21.Location = new Point((n - 13) * 45 + 10, Screen.PrimaryScreen.WorkingArea.Top + Screen.PrimaryScreen.WorkingArea.Height - 120);
                                        }
                                        else
                                        {
                                            bn21.Location = new Point(n * 45 + 10, Screen.PrimaryScreen.WorkingArea.Top + Screen.PrimaryScreen.WorkingArea.Height - 80);
                                        }
                                        bn21.Size = new System.Drawing.Size(44, 38);
                                        bn21.Image = global::KeySetting.Properties.Resources.youqing;
                                        bn21.KeyUp += new KeyEventHandler(shuru);
                                        bn21.MouseDown += new MouseEventHandler(addbutton);
                                        bn21.FlatStyle = FlatStyle.Flat;
                                        bn21.FlatAppearance.BorderSize = 0;
                                        if (dname.Length <= 1)
                                        {
                                            bn21.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                                        }
                                        youxie = youxie + 1;
                                        n = n + 1;
                                        break;
                                    case 4:
                                        // Slot 4: 37 high, angle in dushu31.
                                        dushu31 = Convert.ToDouble(y);
                                        Button bn31 = new Button();
                                        bn31.Text = dname;
                                        this.Controls.Add(bn31);
                                        if (n > 12)
                                        {
                                            bn31.Location = new Point((n - 13) * 45 + 10, Screen.PrimaryScreen.WorkingArea.Top + Screen.PrimaryScreen.WorkingArea.Height - 120);
                                        }
                                        else
                                        {
                                            bn31.Location = new Point(n * 45 + 10, Screen.PrimaryScreen.WorkingArea.Top + Screen.PrimaryScreen.WorkingArea.Height - 80);
                                        }
                                        bn31.Size = new System.Drawing.Size(44, 37);
                                        bn31.Image = global::KeySetting.Properties.Resources.youqing;
                                        bn31.KeyUp += new KeyEventHandler(shuru);
                                        bn31.MouseDown += new MouseEventHandler(addbutton);
                                        bn31.FlatStyle = FlatStyle.Flat;
                                        bn31.FlatAppearance.BorderSize = 0;
                                        if (dname.Length <= 1)
                                        {
                                            bn31.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                                        }
                                        youxie = youxie + 1;
                                        n = n + 1;
                                        break;
                                    case 5:
                                        // Slot 5: 36 high, angle in dushu41. Right tilts after
                                        // this one in the file are skipped.
                                        dushu41 = Convert.ToDouble(y);
                                        Button bn41 = new Button();
                                        bn41.Text = dname;
                                        this.Controls.Add(bn41);
                                        if (n > 12)
                                        {
                                            bn41.Location = new Point((n - 13) * 45 + 10, Screen.PrimaryScreen.WorkingArea.Top + Screen.PrimaryScreen.WorkingArea.Height - 120);
                                        }
                                        else
                                        {
                                            bn41.Location = new Point(n * 45 + 10, Screen.PrimaryScreen.WorkingArea.Top + Screen.PrimaryScreen.WorkingArea.Height - 80);
                                        }
                                        bn41.Size = new System.Drawing.Size(44, 36);
                                        bn41.Image = global::KeySetting.Properties.Resources.youqing;
                                        bn41.KeyUp += new KeyEventHandler(shuru);
                                        bn41.MouseDown += new MouseEventHandler(addbutton);
                                        bn41.FlatStyle = FlatStyle.Flat;
                                        bn41.FlatAppearance.BorderSize = 0;
                                        if (dname.Length <= 1)
                                        {
                                            bn41.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                                        }
                                        youxie = youxie + 1;
                                        n = n + 1;
                                        break;
                                }
                            }
                        }
                        // Up tilt: the angle is the x value, and the y text must be exactly "0".
                        if (y == "0")
                        {
                            if (Convert.ToDouble(x) > 0)
                            {
                                switch (shangxie)
                                {
                                    case 11:
                                        // Slot 11's angle goes into dushu2, matching a 43 × 40
                                        // button.
                                        dushu2 = Convert.ToDouble(x);
                                        Button bns = new Button();
                                        bns.Text = dname;
                                        this.Controls.Add(bns);
                                        if (n > 12)
                                        {
                                            bns.Location = new Point((n - 13) * 45 + 10, Screen.PrimaryScreen.WorkingArea.Top + Screen.PrimaryScreen.WorkingArea.Height - 120);
                                        }
                                        else
                                        {
                                            bns.Location = new Point(n * 45 + 10, Screen.PrimaryScreen.WorkingArea.Top + Screen.PrimaryScreen.WorkingArea.Height - 80);
                                        }
                                        bns.Size = new System.Drawing.Size(43, 40);
                                        bns.Image = global::KeySetting.Properties.Resources.shangqing;
                                        bns.KeyUp += new KeyEventHandler(shuru);
                                        bns.MouseDown += new MouseEventHandler(addbutton);
                                        bns.FlatStyle = FlatStyle.Flat;
                                        bns.FlatAppearance.BorderSize = 0;
                                        if (dname.Length <= 1)
                                        {
                                            bns.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                                        }
                                        shangxie = shangxie + 1;
                                        n = n + 1;
                                        break;
                                    case 12:
                                        // Slot 12: 39 high, angle in dushu12.
                                        dushu12 = Convert.ToDouble(x);
                                        Button bn12 = new Button();
                                        bn12.Text = dname;
                                        this.Controls.Add(bn12);
                                        if (n > 12)
                                        {
                                            bn12.Location = new Point((n - 13) * 45 + 10, Screen.PrimaryScreen.WorkingArea.Top + Screen.PrimaryScreen.WorkingArea.Height - 120);
                                        }
                                        else
                                        {
                                            bn12.Location = new Point(n * 45 + 10, Screen.PrimaryScreen.WorkingArea.Top + Screen.PrimaryScreen.WorkingArea.Height - 80);
                                        }
                                        bn12.Size = new System.Drawing.Size(43, 39);
                                        bn12.Image = global::KeySetting.Properties.Resources.shangqing;
                                        bn12.KeyUp += new KeyEventHandler(shuru);
                                        bn12.MouseDown += new MouseEventHandler(addbutton);
                                        bn12.FlatStyle = FlatStyle.Flat;
                                        bn12.FlatAppearance.BorderSize = 0;
                                        if (dname.Length <= 1)
                                        {
                                            bn12.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                                        }
                                        shangxie = shangxie + 1;
                                        n = n + 1;
                                        break;
                                    case 13:
                                        // Slot 13: 38 high, angle in dushu22.
                                        dushu22 = Convert.ToDouble(x);
                                        Button bn22 = new Button();
                                        bn22.Text = dname;
                                        this.Controls.Add(bn22);
                                        if (n > 12)
                                        {
                                            bn22.Location = new Point((n - 13) * 45 + 10, Screen.PrimaryScreen.WorkingArea.Top + Screen.PrimaryScreen.WorkingArea.Height - 120);
                                        }
                                        else
                                        {
                                            bn22.Location = new Point(n * 45 + 10, Screen.PrimaryScreen.WorkingArea.Top + Screen.PrimaryScreen.WorkingArea.Height - 80);
                                        }
                                        bn22.Size = new System.Drawing.Size(43, 38);
                                        bn22.Image = global::KeySetting.Properties.Resources.shangqing;
                                        bn22.KeyUp += new KeyEventHandler(shuru);
                                        bn22.MouseDown += new MouseEventHandler(addbutton);
                                        bn22.FlatStyle = FlatStyle.Flat;
                                        bn22.FlatAppearance.BorderSize = 0;
                                        if (dname.Length <= 1)
                                        {
                                            bn22.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                                        }
                                        shangxie = shangxie + 1;
                                        n = n + 1;
                                        break;
                                    case 14:
                                        // Slot 14: 37 high, angle in dushu32.
                                        dushu32 = Convert.ToDouble(x);
                                        Button bn32 = new Button();
                                        bn32.Text = dname;
                                        this.Controls.Add(bn32);
                                        if (n > 12)
                                        {
                                            bn32.Location = new Point((n - 13) * 45 + 10, Screen.PrimaryScreen.WorkingArea.Top + Screen.PrimaryScreen.WorkingArea.Height - 120);
                                        }
                                        else
                                        {
                                            bn32.Location = new Point(n * 45 + 10, Screen.PrimaryScreen.WorkingArea.Top + Screen.PrimaryScreen.WorkingArea.Height - 80);
                                        }
                                        bn32.Size = new System.Drawing.Size(43, 37);
                                        bn32.Image = global::KeySetting.Properties.Resources.shangqing;
                                        bn32.KeyUp += new KeyEventHandler(shuru);
                                        bn32.MouseDown += new MouseEventHandler(addbutton);
                                        bn32.FlatStyle = FlatStyle.Flat;
                                        bn32.FlatAppearance.BorderSize = 0;
                                        if (dname.Length <= 1)
                                        {
                                            bn32.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                                        }
                                        shangxie = shangxie + 1;
                                        n = n + 1;
                                        break;
                                    case 15:
                                        // Slot 15: 36 high, angle in dushu42.
                                        dushu42 = Convert.ToDouble(x);
                                        Button bn42 = new Button();
                                        bn42.Text = dname;
                                        this.Controls.Add(bn42);
                                        if (n > 12)
                                        {
                                            bn42.Location = new Point((n - 13) * 45 + 10, Screen.PrimaryScreen.WorkingArea.Top + Screen.PrimaryScreen.WorkingArea.Height - 120);
                                        }
                                        else
                                        {
                                            bn42.Location = new Point(n * 45 + 10, Screen.PrimaryScreen.WorkingArea.Top + Screen.PrimaryScreen.WorkingArea.Height - 80);
                                        }
                                        bn42.Size = new System.Drawing.Size(43, 36);
                                        bn42.Image = global::KeySetting.Properties.Resources.shangqing;
                                        bn42.KeyUp += new KeyEventHandler(shuru);
                                        bn42.MouseDown += new MouseEventHandler(addbutton);
                                        bn42.FlatStyle = FlatStyle.Flat;
                                        bn42.FlatAppearance.BorderSize = 0;
                                        if (dname.Length <= 1)
                                        {
                                            bn42.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                                        }
                                        shangxie = shangxie + 1;
                                        n = n + 1;
                                        break;
                                }
                            }
                        }
                        // Left tilt: x is "0" and y negative. The angle is kept unsigned, and the
                        // record builders put the "-" back.
                        if (x == "0")
                        {
                            if (Convert.ToDouble(y) < 0)
                            {
                                switch (zuoxie)
                                {
                                    case 21:
                                        // Example: y "-15" gives dushu3 = 15 for a 42 × 40 button.
                                        dushu3 = Math.Abs(Convert.ToDouble(y));
                                        Button bnz = new Button();
                                        bnz.Text = dname;
                                        this.Controls.Add(bnz);
                                        if (n > 12)
                                        {
                                            bnz.Location = new Point((n - 13) * 45 + 10, Screen.PrimaryScreen.WorkingArea.Top + Screen.PrimaryScreen.WorkingArea.Height - 120);
                                        }
                                        else
                                        {
                                            bnz.Location = new Point(n * 45 + 10, Screen.PrimaryScreen.WorkingArea.Top + Screen.PrimaryScreen.WorkingArea.Height - 80);
                                        }
                                        bnz.Size = new System.Drawing.Size(42, 40);
                                        bnz.Image = global::KeySetting.Properties.Resources.zuoqing;
                                        bnz.KeyUp += new KeyEventHandler(shuru);
                                        bnz.MouseDown += new MouseEventHandler(addbutton);
                                        bnz.FlatStyle = FlatStyle.Flat;
                                        bnz.FlatAppearance.BorderSize = 0;
                                        if (dname.Length <= 1)
                                        {
                                            bnz.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                                        }
                                        zuoxie = zuoxie + 1;
                                        n = n + 1;
                                        break;
                                    case 22:
                                        // Slot 22: 39 high, angle in dushu13.
                                        dushu13 = Math.Abs(Convert.ToDouble(y));
                                        Button bn13 = new Button();
                                        bn13.Text = dname;
                                        this.Controls.Add(bn13);
                                        if (n > 12)
                                        {
                                            bn13.Location = new Point((n - 13) * 45 + 10, Screen.PrimaryScreen.WorkingArea.Top + Screen.PrimaryScreen.WorkingArea.Height - 120);
                                        }
                                        else
                                        {
                                            bn13.Location = new Point(n * 45 + 10, Screen.PrimaryScreen.WorkingArea.Top + Screen.PrimaryScreen.WorkingArea.Height - 80);
                                        }
                                        bn13.Size = new System.Drawing.Size(42, 39);
                                        bn13.Image = global::KeySetting.Properties.Resources.zuoqing;
                                        bn13.KeyUp += new KeyEventHandler(shuru);
                                        bn13.MouseDown += new MouseEventHandler(addbutton);
                                        bn13.FlatStyle = FlatStyle.Flat;
                                        bn13.FlatAppearance.BorderSize = 0;
                                        if (dname.Length <= 1)
                                        {
                                            bn13.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                                        }
                                        zuoxie = zuoxie + 1;
                                        n = n + 1;
                                        break;
                                    case 23:
                                        // Slot 23: 38 high, angle in dushu23.
                                        dushu23 = Math.Abs(Convert.ToDouble(y));
                                        Button bn23 = new Button();
                                        bn23.Text = dname;
                                        this.Controls.Add(bn23);
                                        if (n > 12)
                                        {
                                            bn23.Location = new Point((n - 13) * 45 + 10, Screen.PrimaryScreen.WorkingArea.Top + Screen.PrimaryScreen.WorkingArea.Height - 120);
                                        }
                                        else
                                        {
                                            bn23.Location = new Point(n * 45 + 10, Screen.PrimaryScreen.WorkingArea.Top + Screen.PrimaryScreen.WorkingArea.Height - 80);
                                        }
                                        bn23.Size = new System.Drawing.Size(42, 38);
                                        bn23.Image = global::KeySetting.Properties.Resources.zuoqing;
                                        bn23.KeyUp += new KeyEventHandler(shuru);
                                        bn23.MouseDown += new MouseEventHandler(addbutton);
                                        bn23.FlatStyle = FlatStyle.Flat;
                                        bn23.FlatAppearance.BorderSize = 0;
                                        if (dname.Length <= 1)
                                        {
                                            bn23.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                                        }
                                        zuoxie = zuoxie + 1;
                                        n = n + 1;
                                        break;
                                    case 24:
                                        // Slot 24: 37 high, angle in dushu33.
                                        dushu33 = Math.Abs(Convert.ToDouble(y));
                                        Button bn33 = new Button();
                                        bn33.Text = dname;
                                        this.Controls.Add(bn33);
                                        if (n > 12)
                                        {
                                            bn33.Location = new Point((n - 13) * 45 + 10, Screen.PrimaryScreen.WorkingArea.Top + Screen.PrimaryScreen.WorkingArea.Height - 120);
                                        }
                                        else
                                        {
                                            bn33.Location = new Point(n * 45 + 10, Screen.PrimaryScreen.WorkingArea.Top + Screen.PrimaryScreen.WorkingArea.Height - 80);
                                        }
                                        bn33.Size = new System.Drawing.Size(42, 37);
                                        bn33.Image = global::KeySetting.Properties.Resources.zuoqing;
                                        bn33.KeyUp += new KeyEventHandler(shuru);
                                        bn33.MouseDown += new MouseEventHandler(addbutton);
                                        bn33.FlatStyle = FlatStyle.Flat;
                                        bn33.FlatAppearance.BorderSize = 0;
                                        if (dname.Length <= 1)
                                        {
                                            bn33.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                                        }
                                        zuoxie = zuoxie + 1;
                                        n = n + 1;
                                        break;
                                    case 25:
                                        // Slot 25: 36 high, angle in dushu43.
                                        dushu43 = Math.Abs(Convert.ToDouble(y));
                                        Button bn43 = new Button();
                                        bn43.Text = dname;
                                        this.Controls.Add(bn43);
                                        if (n > 12)
                                        {
                                            bn43.Location = new Point((n - 13) * 45 + 10, Screen.PrimaryScreen.WorkingArea.Top + Screen.PrimaryScreen.WorkingArea.Height - 120);
                                        }
                                        else
                                        {
                                            bn43.Location = new Point(n * 45 + 10, Screen.PrimaryScreen.WorkingArea.Top + Screen.PrimaryScreen.WorkingArea.Height - 80);
                                        }
                                        bn43.Size = new System.Drawing.Size(42, 36);
                                        bn43.Image = global::KeySetting.Properties.Resources.zuoqing;
                                        bn43.KeyUp += new KeyEventHandler(shuru);
                                        bn43.MouseDown += new MouseEventHandler(addbutton);
                                        bn43.FlatStyle = FlatStyle.Flat;
                                        bn43.FlatAppearance.BorderSize = 0;
                                        if (dname.Length <= 1)
                                        {
                                            bn43.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                                        }
                                        zuoxie = zuoxie + 1;
                                        n = n + 1;
                                        break;
                                }
                            }
                        }
                        // Down tilt: y is "0" and x negative, with the angle kept unsigned.
                        if (y == "0")
                        {
                            if (Convert.ToDouble(x) < 0)
                            {
                                switch (xiaxie)
                                {
                                    case 31:
                                        // Example: x "-20" gives dushu4 = 20 for a 41 × 40 button.
                                        dushu4 = Math.Abs(Convert.ToDouble(x));
                                        Button bnx = new Button();
                                        bnx.Text = dname;
                                        this.Controls.Add(bnx);
                                        if (n > 12)
                                        {
                                            bnx.Location = new Point((n - 13) * 45 + 10, Screen.PrimaryScreen.WorkingArea.Top + Screen.PrimaryScreen.WorkingArea.Height - 120);
                                        }
                                        else
                                        {
                                            bnx.Location = new Point(n * 45 + 10, Screen.PrimaryScreen.WorkingArea.Top + Screen.PrimaryScreen.WorkingArea.Height - 80);
                                        }
                                        bnx.Size = new System.Drawing.Size(41, 40);
                                        bnx.Image = global::KeySetting.Properties.Resources.xiaqing;
                                        bnx.KeyUp += new KeyEventHandler(shuru);
                                        bnx.MouseDown += new MouseEventHandler(addbutton);
                                        bnx.FlatStyle = FlatStyle.Flat;
                                        bnx.FlatAppearance.BorderSize = 0;
                                        if (dname.Length <= 1)
                                        {
                                            bnx.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                                        }
                                        xiaxie = xiaxie + 1;
                                        n = n + 1;
                                        break;
                                    case 32:
                                        // Slot 32: 39 high, angle in dushu14.
                                        dushu14 = Math.Abs(Convert.ToDouble(x));
                                        Button bn14 = new Button();
                                        bn14.Text = dname;
                                        this.Controls.Add(bn14);
                                        if (n > 12)
                                        {
                                            bn14.Location = new Point((n - 13) * 45 + 10, Screen.PrimaryScreen.WorkingArea.Top + Screen.PrimaryScreen.WorkingArea.Height - 120);
                                        }
                                        else
                                        {
                                            bn14.Location = new Point(n * 45 + 10, Screen.PrimaryScreen.WorkingArea.Top + Screen.PrimaryScreen.WorkingArea.Height - 80);
                                        }
                                        bn14.Size = new System.Drawing.Size(41, 39);
                                        bn14.Image = global::KeySetting.Properties.Resources.xiaqing;
                                        bn14.KeyUp += new KeyEventHandler(shuru);
                                        bn14.MouseDown += new MouseEventHandler(addbutton);
                                        bn14.FlatStyle = FlatStyle.Flat;
                                        bn14.FlatAppearance.BorderSize = 0;
                                        if (dname.Length <= 1)
                                        {
                                            bn14.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                                        }
                                        xiaxie = xiaxie + 1;
                                        n = n + 1;
                                        break;
                                    case 33:
                                        // Slot 33: 38 high, angle in dushu24.
                                        dushu24 = Math.Abs(Convert.ToDouble(x));
                                        Button bn24 = new Button();
                                        bn24.Text = dname;
                                        this.Controls.Add(bn24);
                                        if (n > 12)
                                        {
                                            bn24.Location = new Point((n - 13) * 45 + 10, Screen.PrimaryScreen.WorkingArea.Top + Screen.PrimaryScreen.WorkingArea.Height - 120);
                                        }
                                        else
                                        {
                                            bn24.Location = new Point(n * 45 + 10, Screen.PrimaryScreen.WorkingArea.Top + Screen.PrimaryScreen.WorkingArea.Height - 80);
                                        }
                                        bn24.Size = new System.Drawing.Size(41, 38);
                                        bn24.Image = global::KeySetting.Properties.Resources.xiaqing;
                                        bn24.KeyUp += new KeyEventHandler(shuru);
                                        bn24.MouseDown += new MouseEventHandler(addbutton);
                                        bn24.FlatStyle = FlatStyle.Flat;
                                        bn24.FlatAppearance.BorderSize = 0;
                                        if (dname.Length <= 1)
                                        {
                                            bn24.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                                        }
                                        xiaxie = xiaxie + 1;
                                        n = n + 1;
                                        break;
                                    case 34:
                                        // Slot 34: 37 high, angle in dushu34.
                                        dushu34 = Math.Abs(Convert.ToDouble(x));
                                        Button bn34 = new Button();
                                        bn34.Text = dname;
                                        this.Controls.Add(bn34);
                                        if (n > 12)
                                        {
                                            bn34.Location = new Point((n - 13) * 45 + 10, Screen.PrimaryScreen.WorkingArea.Top + Screen.PrimaryScreen.WorkingArea.Height - 120);
                                        }
                                        else
                                        {
                                            bn34.Location = new Point(n * 45 + 10, Screen.PrimaryScreen.WorkingArea.Top + Screen.PrimaryScreen.WorkingArea.Height - 80);
                                        }
                                        bn34.Size = new System.Drawing.Size(41, 37);
                                        bn34.Image = global::KeySetting.Properties.Resources.xiaqing;
                                        bn34.KeyUp += new KeyEventHandler(shuru);
                                        bn34.MouseDown += new MouseEventHandler(addbutton);
                                        bn34.FlatStyle = FlatStyle.Flat;
                                        bn34.FlatAppearance.BorderSize = 0;
                                        if (dname.Length <= 1)
                                        {
                                            bn34.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                                        }
                                        xiaxie = xiaxie + 1;
                                        n = n + 1;
                                        break;
                                    case 35:
                                        // Slot 35: 36 high, angle in dushu44.
                                        dushu44 = Math.Abs(Convert.ToDouble(x));
                                        Button bn44 = new Button();
                                        bn44.Text = dname;
                                        this.Controls.Add(bn44);
                                        if (n > 12)
                                        {
                                            bn44.Location = new Point((n - 13) * 45 + 10, Screen.PrimaryScreen.WorkingArea.Top + Screen.PrimaryScreen.WorkingArea.Height - 120);
                                        }
                                        else
                                        {
                                            bn44.Location = new Point(n * 45 + 10, Screen.PrimaryScreen.WorkingArea.Top + Screen.PrimaryScreen.WorkingArea.Height - 80);
                                        }
                                        bn44.Size = new System.Drawing.Size(41, 36);
                                        bn44.Image = global::KeySetting.Properties.Resources.xiaqing;
                                        bn44.KeyUp += new KeyEventHandler(shuru);
                                        bn44.MouseDown += new MouseEventHandler(addbutton);
                                        bn44.FlatStyle = FlatStyle.Flat;
                                        bn44.FlatAppearance.BorderSize = 0;
                                        if (dname.Length <= 1)
                                        {
                                            bn44.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                                        }
                                        xiaxie = xiaxie + 1;
                                        n = n + 1;
                                        break;
                                }
                            }
                        }
                    }
                    // Swipes and taps are placed at their stored percentages, inverting the record
                    // formula: Left = (x − 1)·modeWidth/100 − 25, then +0.5 and Convert.ToInt32.
                    // Example: x = 21 and y = 51 on 480 × 400 give 71.5 and 180.5. Convert.ToInt32
                    // rounds a half to the even integer, so the result is (72, 180).
                    if (kind.Trim() == "Swipe Up")
                    {
                        // Four up swipes fit (31–34). Further ones in the file are skipped.
                        switch (shanghua)
                        {
                            case 31:
                                Button bnxy = new Button();
                                bnxy.Text = dname;
                                this.Controls.Add(bnxy);
                                bnxy.Location = new Point(Convert.ToInt32((Convert.ToDouble(x) - 1) * modeWidth / 100 - 25 + 0.5), Convert.ToInt32((Convert.ToDouble(y) - 1) * modeHeight / 100 - 20 + 0.5));
                                bnxy.Size = new System.Drawing.Size(46, 44);
                                bnxy.Image = global::KeySetting.Properties.Resources.shanghua;
                                bnxy.KeyUp += new KeyEventHandler(shuru);
                                bnxy.MouseDown += new MouseEventHandler(addbutton);
                                bnxy.FlatStyle = FlatStyle.Flat;
                                bnxy.FlatAppearance.BorderSize = 0;
                                // Loaded swipes get moveto, so they can be dragged like ones drawn
                                // by hand.
                                bnxy.MouseUp += new MouseEventHandler(moveto);
                                if (dname.Length <= 1)
                                {
                                    bnxy.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                                }
                                shanghua = shanghua + 1;
                                break;
                            case 32:
                                Button bn321 = new Button();
                                bn321.Text = dname;
                                this.Controls.Add(bn321);
                                bn321.Size = new System.Drawing.Size(46, 44);
                                bn321.Location = new Point(Convert.ToInt32((Convert.ToDouble(x) - 1) * modeWidth / 100 - 25 + 0.5), Convert.ToInt32((Convert.ToDouble(y) - 1) * modeHeight / 100 - 20 + 0.5));
                                bn321.Image = global::KeySetting.Properties.Resources.shanghua;
                                bn321.KeyUp += new KeyEventHandler(shuru);
                                bn321.MouseDown += new MouseEventHandler(addbutton);
                                bn321.FlatStyle = FlatStyle.Flat;
                                bn321.FlatAppearance.BorderSize = 0;
                                bn321.MouseUp += new MouseEventHandler(moveto);
                                if (dname.Length <= 1)
                                {
                                    bn321.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                                }
                                shanghua = shanghua + 1;
                                break;
                            case 33:
                                Button bnxy33 = new Button();
                                bnxy33.Text = dname;
                                this.Controls.Add(bnxy33);
                                bnxy33.Location = new Point(Convert.ToInt32((Convert.ToDouble(x) - 1) * modeWidth / 100 - 25 + 0.5), Convert.ToInt32((Convert.ToDouble(y) - 1) * modeHeight / 100 - 20 + 0.5));
                                bnxy33.Size = new System.Drawing.Size(46, 44);
                                bnxy33.Image = global::KeySetting.Properties.Resources.shanghua;
                                bnxy33.KeyUp += new KeyEventHandler(shuru);
                                bnxy33.MouseDown += new MouseEventHandler(addbutton);
                                bnxy33.FlatStyle = FlatStyle.Flat;
                                bnxy33.FlatAppearance.BorderSize = 0;
                                bnxy33.MouseUp += new MouseEventHandler(moveto);
                                if (dname.Length <= 1)
                                {
                                    bnxy33.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                                }
                                shanghua = shanghua + 1;
                                break;
                            case 34:
                                Button bnxy34 = new Button();
                                bnxy34.Text = dname;
                                this.Controls.Add(bnxy34);
                                bnxy34.Location = new Point(Convert.ToInt32((Convert.ToDouble(x) - 1) * modeWidth / 100 - 25 + 0.5), Convert.ToInt32((Convert.ToDouble(y) - 1) * modeHeight / 100 - 20 + 0.5));
                                bnxy34.Size = new System.Drawing.Size(46, 44);
                                bnxy34.Image = global::KeySetting.Properties.Resources.shanghua;
                                bnxy34.KeyUp += new KeyEventHandler(shuru);
                                bnxy34.MouseDown += new MouseEventHandler(addbutton);
                                bnxy34.FlatStyle = FlatStyle.Flat;
                                bnxy34.FlatAppearance.BorderSize = 0;
                                bnxy34.MouseUp += new MouseEventHandler(moveto);
                                if (dname.Length <= 1)
                                {
                                    bnxy34.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                                }
                                shanghua = shanghua + 1;
                                break;
                        }
                    }

                    if (kind.Trim() == "Swipe Down")
                    {
                        // Four down swipes fit (41–44), each 45 × 44.
                        switch (xiahua)
                        {
                            case 41:
                                Button bnxx = new Button();
                                bnxx.Text = dname;
                                this.Controls.Add(bnxx);
                                bnxx.Location = new Point(Convert.ToInt32((Convert.ToDouble(x) - 1) * modeWidth / 100 - 25 + 0.5), Convert.ToInt32((Convert.ToDouble(y) - 1) * modeHeight / 100 - 20 + 0.5));
                                bnxx.Size = new System.Drawing.Size(45, 44);
                                bnxx.Image = global::KeySetting.Properties.Resources.xiahua;
                                bnxx.KeyUp += new KeyEventHandler(shuru);
                                bnxx.MouseDown += new MouseEventHandler(addbutton);
                                bnxx.FlatStyle = FlatStyle.Flat;
                                bnxx.FlatAppearance.BorderSize = 0;
                                bnxx.MouseUp += new MouseEventHandler(moveto);
                                if (dname.Length <= 1)
                                {
                                    bnxx.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                                }
                                xiahua = xiahua + 1;
                                break;
                            case 42:
                                Button bnxx42 = new Button();
                                bnxx42.Text = dname;
                                this.Controls.Add(bnxx42);
                                bnxx42.Location = new Point(Convert.ToInt32((Convert.ToDouble(x) - 1) * modeWidth / 100 - 25 + 0.5), Convert.ToInt32((Convert.ToDouble(y) - 1) * modeHeight / 100 - 20 + 0.5));
                                bnxx42.Size = new System.Drawing.Size(45, 44);
                                bnxx42.Image = global::KeySetting.Properties.Resources.xiahua;
                                bnxx42.KeyUp += new KeyEventHandler(shuru);
                                bnxx42.MouseDown += new MouseEventHandler(addbutton);
                                bnxx42.FlatStyle = FlatStyle.Flat;
                                bnxx42.FlatAppearance.BorderSize = 0;
                                bnxx42.MouseUp += new MouseEventHandler(moveto);
                                if (dname.Length <= 1)
                                {
                                    bnxx42.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                                }
                                xiahua = xiahua + 1;
                                break;
                            case 43:
                                Button bnxx43 = new Button();
                                bnxx43.Text = dname;
                                this.Controls.Add(bnxx43);
                                bnxx43.Location = new Point(Convert.ToInt32((Convert.ToDouble(x) - 1) * modeWidth / 100 - 25 + 0.5), Convert.ToInt32((Convert.ToDouble(y) - 1) * modeHeight / 100 - 20 + 0.5));
                                bnxx43.Size = new System.Drawing.Size(45, 44);
                                bnxx43.Image = global::KeySetting.Properties.Resources.xiahua;
                                bnxx43.KeyUp += new KeyEventHandler(shuru);
                                bnxx43.MouseDown += new MouseEventHandler(addbutton);
                                bnxx43.FlatStyle = FlatStyle.Flat;
                                bnxx43.FlatAppearance.BorderSize = 0;
                                bnxx43.MouseUp += new MouseEventHandler(moveto);
                                if (dname.Length <= 1)
                                {
                                    bnxx43.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                                }
                                xiahua = xiahua + 1;
                                break;
                            case 44:
                                Button bnxx44 = new Button();
                                bnxx44.Text = dname;
                                this.Controls.Add(bnxx44);
                                bnxx44.Location = new Point(Convert.ToInt32((Convert.ToDouble(x) - 1) * modeWidth / 100 - 25 + 0.5), Convert.ToInt32((Convert.ToDouble(y) - 1) * modeHeight / 100 - 20 + 0.5));
                                bnxx44.Size = new System.Drawing.Size(45, 44);
                                bnxx44.Image = global::KeySetting.Properties.Resources.xiahua;
                                bnxx44.KeyUp += new KeyEventHandler(shuru);
                                bnxx44.MouseDown += new MouseEventHandler(addbutton);
                                bnxx44.FlatStyle = FlatStyle.Flat;
                                bnxx44.FlatAppearance.BorderSize = 0;
                                bnxx44.MouseUp += new MouseEventHandler(moveto);
                                if (dname.Length <= 1)
                                {
                                    bnxx44.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                                }
                                xiahua = xiahua + 1;
                                break;
                        }
                    }
                    if (kind.Trim() == "Swipe Left")
                    {
                        // Four left swipes fit (21–24), each 47 × 44.
                        switch (zuohua)
                        {
                            case 21:
                                Button bnzx = new Button();
                                bnzx.Text = dname;
                                this.Controls.Add(bnzx);
                                bnzx.Location = new Point(Convert.ToInt32((Convert.ToDouble(x) - 1) * modeWidth / 100 - 25 + 0.5), Convert.ToInt32((Convert.ToDouble(y) - 1) * modeHeight / 100 - 20 + 0.5));
                                bnzx.Size = new System.Drawing.Size(47, 44);
                                bnzx.Image = global::KeySetting.Properties.Resources.zuohua;
                                bnzx.KeyUp += new KeyEventHandler(shuru);
                                bnzx.MouseDown += new MouseEventHandler(addbutton);
                                bnzx.FlatStyle = FlatStyle.Flat;
                                bnzx.FlatAppearance.BorderSize = 0;
                                bnzx.MouseUp += new MouseEventHandler(moveto);
                                if (dname.Length <= 1)
                                {
                                    bnzx.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                                }
                                zuohua = zuohua + 1;
                                break;
                            case 22:
                                Button bnzx22 = new Button();
                                bnzx22.Text = dname;
                                this.Controls.Add(bnzx22);
                                bnzx22.Location = new Point(Convert.ToInt32((Convert.ToDouble(x) - 1) * modeWidth / 100 - 25 + 0.5), Convert.ToInt32((Convert.ToDouble(y) - 1) * modeHeight / 100 - 20 + 0.5));
                                bnzx22.Size = new System.Drawing.Size(47,44);
                                bnzx22.Image = global::KeySetting.Properties.Resources.zuohua;
                                bnzx22.KeyUp += new KeyEventHandler(shuru);
                                bnzx22.MouseDown += new MouseEventHandler(addbutton);
                                bnzx22.FlatStyle = FlatStyle.Flat;
                                bnzx22.FlatAppearance.BorderSize = 0;
                                bnzx22.MouseUp += new MouseEventHandler(moveto);
                                if (dname.Length <= 1)
                                {
                                    bnzx22.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                                }
                                zuohua = zuohua + 1;
                                break;
                            case 23:
                                Button bnzx23 = new Button();
                                bnzx23.Text = dname;
                                this.Controls.Add(bnzx23);
                                bnzx23.Location = new Point(Convert.ToInt32((Convert.ToDouble(x) - 1) * modeWidth / 100 - 25 + 0.5), Convert.ToInt32((Convert.ToDouble(y) - 1) * modeHeight / 100 - 20 + 0.5));
                                bnzx23.Size = new System.Drawing.Size(47, 44);
                                bnzx23.Image = global::KeySetting.Properties.Resources.zuohua;
                                bnzx23.KeyUp += new KeyEventHandler(shuru);
                                bnzx23.MouseDown += new MouseEventHandler(addbutton);
                                bnzx23.FlatStyle = FlatStyle.Flat;
                                bnzx23.FlatAppearance.BorderSize = 0;
                                bnzx23.MouseUp += new MouseEventHandler(moveto);
                                if (dname.Length <= 1)
                                {
                                    bnzx23.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                                }
                                zuohua = zuohua + 1;
                                break;
                            case 24:
                                Button bnzx24 = new Button();
                                bnzx24.Text = dname;
                                this.Controls.Add(bnzx24);
                                bnzx24.Location = new Point(Convert.ToInt32((Convert.ToDouble(x) - 1) * modeWidth / 100 - 25 + 0.5), Convert.ToInt32((Convert.ToDouble(y) - 1) * modeHeight / 100 - 20 + 0.5));
                                bnzx24.Size = new System.Drawing.Size(47, 44);
                                bnzx24.Image = global::KeySetting.Properties.Resources.zuohua;
                                bnzx24.KeyUp += new KeyEventHandler(shuru);
                                bnzx24.MouseDown += new MouseEventHandler(addbutton);
                                bnzx24.FlatStyle = FlatStyle.Flat;
                                bnzx24.FlatAppearance.BorderSize = 0;
                                bnzx24.MouseUp += new MouseEventHandler(moveto);
                                if (dname.Length <= 1)
                                {
                                    bnzx24.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                                }
                                zuohua = zuohua + 1;
                                break;
                        }
                    }

                    if (kind.Trim() == "Swipe Right")
                    {
                        // Four right swipes fit (11–14), each 48 × 44.
                        switch (youhua)
                        {
                            case 11:
                                Button bnyx = new Button();
                                bnyx.Text = dname;
                                this.Controls.Add(bnyx);
                                bnyx.Location = new Point(Convert.ToInt32((Convert.ToDouble(x) - 1) * modeWidth / 100 - 25 + 0.5), Convert.ToInt32((Convert.ToDouble(y) - 1) * modeHeight / 100 - 20 + 0.5));
                                bnyx.Size = new System.Drawing.Size(48, 44);
                                bnyx.Image = global::KeySetting.Properties.Resources.youhua;
                                bnyx.KeyUp += new KeyEventHandler(shuru);
                                bnyx.MouseDown += new MouseEventHandler(addbutton);
                                bnyx.FlatStyle = FlatStyle.Flat;
                                bnyx.FlatAppearance.BorderSize = 0;
                                bnyx.MouseUp += new MouseEventHandler(moveto);
                                if (dname.Length <= 1)
                                {
                                    bnyx.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                                }
                                youhua = youhua + 1;
                                break;
                            case 12:
                                Button bnyx12 = new Button();
                                bnyx12.Text = dname;
                                this.Controls.Add(bnyx12);
                                bnyx12.Location = new Point(Convert.ToInt32((Convert.ToDouble(x) - 1) * modeWidth / 100 - 25 + 0.5), Convert.ToInt32((Convert.ToDouble(y) - 1) * modeHeight / 100 - 20 + 0.5));
                                bnyx12.Size = new System.Drawing.Size(48, 44);
                                bnyx12.Image = global::KeySetting.Properties.Resources.youhua;
                                bnyx12.KeyUp += new KeyEventHandler(shuru);
                                bnyx12.MouseDown += new MouseEventHandler(addbutton);
                                bnyx12.FlatStyle = FlatStyle.Flat;
                                bnyx12.FlatAppearance.BorderSize = 0;
                                bnyx12.MouseUp += new MouseEventHandler(moveto);
                                if (dname.Length <= 1)
                                {
                                    bnyx12.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                                }
                                youhua = youhua + 1;
                                break;
                            case 13:
                                Button bnyx13 = new Button();
                                bnyx13.Text = dname;
                                this.Controls.Add(bnyx13);
                                bnyx13.Location = new Point(Convert.ToInt32((Convert.ToDouble(x) - 1) * modeWidth / 100 - 25 + 0.5), Convert.ToInt32((Convert.ToDouble(y) - 1) * modeHeight / 100 - 20 + 0.5));
                                bnyx13.Size = new System.Drawing.Size(48, 44);
                                bnyx13.Image = global::KeySetting.Properties.Resources.youhua;
                                bnyx13.KeyUp += new KeyEventHandler(shuru);
                                bnyx13.MouseDown += new MouseEventHandler(addbutton);
                                bnyx13.FlatStyle = FlatStyle.Flat;
                                bnyx13.FlatAppearance.BorderSize = 0;
                                bnyx13.MouseUp += new MouseEventHandler(moveto);
                                if (dname.Length <= 1)
                                {
                                    bnyx13.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                                }
                                youhua = youhua + 1;
                                break;
                            case 14:
                                Button bnyx14 = new Button();
                                bnyx14.Text = dname;
                                this.Controls.Add(bnyx14);
                                bnyx14.Location = new Point(Convert.ToInt32((Convert.ToDouble(x) - 1) * modeWidth / 100 - 25 + 0.5), Convert.ToInt32((Convert.ToDouble(y) - 1) * modeHeight / 100 - 20 + 0.5));
                                bnyx14.Size = new System.Drawing.Size(48, 44);
                                bnyx14.Image = global::KeySetting.Properties.Resources.youhua;
                                bnyx14.KeyUp += new KeyEventHandler(shuru);
                                bnyx14.MouseDown += new MouseEventHandler(addbutton);
                                bnyx14.FlatStyle = FlatStyle.Flat;
                                bnyx14.FlatAppearance.BorderSize = 0;
                                bnyx14.MouseUp += new MouseEventHandler(moveto);
                                if (dname.Length <= 1)
                                {
                                    bnyx14.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                                }
                                youhua = youhua + 1;
                                break;
                        }
                    }

                    if (kind.Trim() == "Tap")
                    {
                        // Up to ten taps, numbered by j as in ClickButton. Loaded taps get moveto
                        // on MouseUp, so they can be moved.
                        switch (j)
                        {
                            case 1:
                                Button bn = new Button();
                                bn.Text = dname;
                                this.Controls.Add(bn);
                                // The same inverse percentage formula as for swipes. Example: x =
                                // 1 and y = 1 put the top-left at (−25 + 0.5, −20 + 0.5), which
                                // rounds to (−24, −20), partly off the left edge.
                                bn.Location = new Point(Convert.ToInt32((Convert.ToDouble(x) - 1) * modeWidth / 100 - 25 + 0.5), Convert.ToInt32((Convert.ToDouble(y) - 1) * modeHeight / 100 - 20 + 0.5));
                                bn.Size = new System.Drawing.Size(49, 44);
                                bn.Image = global::KeySetting.Properties.Resources.dianji;
                                this.Controls.Add(bn);
                                bn.KeyUp += new KeyEventHandler(shuru);
                                bn.MouseDown += new MouseEventHandler(addbutton);
                                bn.MouseUp += new MouseEventHandler(moveto);
                                bn.FlatStyle = FlatStyle.Flat;
                                bn.FlatAppearance.BorderSize = 0;
                                if (dname.Length <= 1)
                                {
                                    bn.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                                }
                                j = j + 1;
                                break;
                            case 2:
                                Button bn0 = new Button();
                                bn0.Text = dname;
                                this.Controls.Add(bn0);
                                bn0.Location = new Point(Convert.ToInt32((Convert.ToDouble(x) - 1) * modeWidth / 100 - 25 + 0.5), Convert.ToInt32((Convert.ToDouble(y) - 1) * modeHeight / 100 - 20 + 0.5));
                                bn0.Size = new System.Drawing.Size(49, 44);
                                bn0.Image = global::KeySetting.Properties.Resources.dianji;
                                this.Controls.Add(bn0);
                                bn0.KeyUp += new KeyEventHandler(shuru);
                                bn0.MouseDown += new MouseEventHandler(addbutton);
                                bn0.MouseUp += new MouseEventHandler(moveto);
                                bn0.FlatStyle = FlatStyle.Flat;
                                bn0.FlatAppearance.BorderSize = 0;
                                if (dname.Length <= 1)
                                {
                                    bn0.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                                }
                                j = j + 1;
                                break;
                            case 3:
                                Button bn1 = new Button();
                                bn1.Text = dname;
                                this.Controls.Add(bn1);
                                bn1.Location = new Point(Convert.ToInt32((Convert.ToDouble(x) - 1) * modeWidth / 100 - 25 + 0.5), Convert.ToInt32((Convert.ToDouble(y) - 1) * modeHeight / 100 - 20 + 0.5));
                                bn1.Size = new System.Drawing.Size(49, 44);
                                bn1.Image = global::KeySetting.Properties.Resources.dianji;
                                this.Controls.Add(bn1);
                                bn1.KeyUp += new KeyEventHandler(shuru);
                                bn1.MouseDown += new MouseEventHandler(addbutton);
                                bn1.MouseUp += new MouseEventHandler(moveto);
                                bn1.FlatStyle = FlatStyle.Flat;
                                bn1.FlatAppearance.BorderSize = 0;
                                if (dname.Length <= 1)
                                {
                                    bn1.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                                }
                                j = j + 1;
                                break;
                            case 4:
                                Button bn2 = new Button();
                                bn2.Text = dname;
                                this.Controls.Add(bn2);
                                bn2.Location = new Point(Convert.ToInt32((Convert.ToDouble(x) - 1) * modeWidth / 100 - 25 + 0.5), Convert.ToInt32((Convert.ToDouble(y) - 1) * modeHeight / 100 - 20 + 0.5));
                                bn2.Size = new System.Drawing.Size(49, 44);
                                bn2.Image = global::KeySetting.Properties.Resources.dianji;
                                this.Controls.Add(bn2);
                                bn2.KeyUp += new KeyEventHandler(shuru);
                                bn2.MouseDown += new MouseEventHandler(addbutton);
                                bn2.MouseUp += new MouseEventHandler(moveto);
                                bn2.FlatStyle = FlatStyle.Flat;
                                bn2.FlatAppearance.BorderSize = 0;
                                if (dname.Length <= 1)
                                {
                                    bn2.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                                }
                                j = j + 1;
                                break;
                            case 5:
                                Button bn3 = new Button();
                                bn3.Text = dname;
                                this.Controls.Add(bn3);
                                bn3.Location = new Point(Convert.ToInt32((Convert.ToDouble(x) - 1) * modeWidth / 100 - 25 + 0.5), Convert.ToInt32((Convert.ToDouble(y) - 1) * modeHeight / 100 - 20 + 0.5));
                                bn3.Size = new System.Drawing.Size(49, 44);
                                bn3.Image = global::KeySetting.Properties.Resources.dianji;
                                this.Controls.Add(bn3);
                                bn3.KeyUp += new KeyEventHandler(shuru);
                                bn3.MouseDown += new MouseEventHandler(addbutton);
                                bn3.MouseUp += new MouseEventHandler(moveto);
                                bn3.FlatStyle = FlatStyle.Flat;
                                bn3.FlatAppearance.BorderSize = 0;
                                if (dname.Length <= 1)
                                {
                                    bn3.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                                }
                                j = j + 1;
                                break;
                            case 6:
                                Button bn4 = new Button();
                                bn4.Text = dname;
                                this.Controls.Add(bn4);
                                bn4.Location = new Point(Convert.ToInt32((Convert.ToDouble(x) - 1) * modeWidth / 100 - 25 + 0.5), Convert.ToInt32((Convert.ToDouble(y) - 1) * modeHeight / 100 - 20 + 0.5));
                                bn4.Size = new System.Drawing.Size(49, 44);
                                bn4.Image = global::KeySetting.Properties.Resources.dianji;
                                this.Controls.Add(bn4);
                                bn4.KeyUp += new KeyEventHandler(shuru);
                                bn4.MouseDown += new MouseEventHandler(addbutton);
                                bn4.MouseUp += new MouseEventHandler(moveto);
                                bn4.FlatStyle = FlatStyle.Flat;
                                bn4.FlatAppearance.BorderSize = 0;
                                if (dname.Length <= 1)
                                {
                                    bn4.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                                }
                                j = j + 1;
                                break;
                            case 7:
                                Button bn5 = new Button();
                                bn5.Text = dname;
                                this.Controls.Add(bn5);
                                bn5.Location = new Point(Convert.ToInt32((Convert.ToDouble(x) - 1) * modeWidth / 100 - 25 + 0.5), Convert.ToInt32((Convert.ToDouble(y) - 1) * modeHeight / 100 - 20 + 0.5));
                                bn5.Size = new System.Drawing.Size(49, 44);
                                bn5.Image = global::KeySetting.Properties.Resources.dianji;
                                this.Controls.Add(bn5);
                                bn5.KeyUp += new KeyEventHandler(shuru);
                                bn5.MouseDown += new MouseEventHandler(addbutton);
                                bn5.MouseUp += new MouseEventHandler(moveto);
                                bn5.FlatStyle = FlatStyle.Flat;
                                bn5.FlatAppearance.BorderSize = 0;
                                if (dname.Length <= 1)
                                {
                                    bn5.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                                }
                                j = j + 1;
                                break;
                            case 8:
                                Button bn6 = new Button();
                                bn6.Text = dname;
                                this.Controls.Add(bn6);
                                bn6.Location = new Point(Convert.ToInt32((Convert.ToDouble(x) - 1) * modeWidth / 100 - 25 + 0.5), Convert.ToInt32((Convert.ToDouble(y) - 1) * modeHeight / 100 - 20 + 0.5));
                                bn6.Size = new System.Drawing.Size(49, 44);
                                bn6.Image = global::KeySetting.Properties.Resources.dianji;
                                this.Controls.Add(bn6);
                                bn6.KeyUp += new KeyEventHandler(shuru);
                                bn6.MouseDown += new MouseEventHandler(addbutton);
                                bn6.MouseUp += new MouseEventHandler(moveto);
                                bn6.FlatStyle = FlatStyle.Flat;
                                bn6.FlatAppearance.BorderSize = 0;
                                if (dname.Length <= 1)
                                {
                                    bn6.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                                }
                                j = j + 1;
                                break;
                            case 9:
                                Button bn7 = new Button();
                                bn7.Text = dname;
                                this.Controls.Add(bn7);
                                bn7.Location = new Point(Convert.ToInt32((Convert.ToDouble(x) - 1) * modeWidth / 100 - 25 + 0.5), Convert.ToInt32((Convert.ToDouble(y) - 1) * modeHeight / 100 - 20 + 0.5));
                                bn7.Size = new System.Drawing.Size(49, 44);
                                bn7.Image = global::KeySetting.Properties.Resources.dianji;
                                this.Controls.Add(bn7);
                                bn7.KeyUp += new KeyEventHandler(shuru);
                                bn7.MouseDown += new MouseEventHandler(addbutton);
                                bn7.MouseUp += new MouseEventHandler(moveto);
                                bn7.FlatStyle = FlatStyle.Flat;
                                bn7.FlatAppearance.BorderSize = 0;
                                if (dname.Length <= 1)
                                {
                                    bn7.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                                }
                                j = j + 1;
                                break;
                            case 10:
                                Button bn8 = new Button();
                                bn8.Text = dname;
                                this.Controls.Add(bn8);
                                bn8.Location = new Point(Convert.ToInt32((Convert.ToDouble(x) - 1) * modeWidth / 100 - 25 + 0.5), Convert.ToInt32((Convert.ToDouble(y) - 1) * modeHeight / 100 - 20 + 0.5));
                                bn8.Size = new System.Drawing.Size(49, 44);
                                bn8.Image = global::KeySetting.Properties.Resources.dianji;
                                this.Controls.Add(bn8);
                                bn8.KeyUp += new KeyEventHandler(shuru);
                                bn8.MouseDown += new MouseEventHandler(addbutton);
                                bn8.MouseUp += new MouseEventHandler(moveto);
                                bn8.FlatStyle = FlatStyle.Flat;
                                bn8.FlatAppearance.BorderSize = 0;
                                if (dname.Length <= 1)
                                {
                                    bn8.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                                }
                                j = j + 1;
                                break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Load runs before the form first appears. delay posts the hide so that it takes effect
        /// after that.
        /// </summary>
        private void transparentForm_Load(object sender, EventArgs e)
        {
            delay();
        }
        /// <summary>
        /// Show and Application.Run make the form visible after Load, so the hide waits for the
        /// message loop.
        /// </summary>
        public void delay()
        {
            // The posted call runs after the current message has been handled. By then Show has
            // made the form visible, so Hide actually takes effect.
            this.BeginInvoke(new MethodInvoker(this.Hide));
        }
        /// <summary>
        /// Designer container. InitializeComponent adds nothing to it, so it stays null and Dispose
        /// goes straight to the base.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The base Form disposes child controls, including every placed button. form3 is a
        /// separate top-level form and is not disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Makes a borderless window with no icon and no taskbar entry, and a 284 × 262 client size
        /// that the toolbar message later replaces. It then wires Load and the three mouse handlers
        /// that drive placement: down starts a gesture, move shapes it, and up ends it.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "transparentForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "EvsaVan KeySetting Application 1.0.0.0";
            this.Load += new System.EventHandler(this.transparentForm_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form2_MouseUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form2_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.transparentForm_MouseMove);
            this.ResumeLayout(false);
        }
    }
}
