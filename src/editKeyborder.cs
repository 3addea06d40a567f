using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
namespace KeySetting
{
    /// <summary>
    /// 编辑窗口: the small window under the toolbar. The toolbar opens it with
    /// MYWM_KEY_SETTING_WINDOW and ends the program with MYWM_KEY_PRO_EXIT. Its save button writes
    /// transparentForm.arr to the key file and its clear button empties the overlay; label2 and
    /// label3 show where and what gesture the overlay is placing.
    /// </summary>
    public class editKeyborder : System.Windows.Forms.Form
    {
        const int WM_USER = 0x0400;
        const int MYWM_KEY_SETTING_WINDOW = WM_USER + 61;
        const int MYWM_KEY_PRO_EXIT = WM_USER + 63;
        public delegate void rshowgysmb();
        public delegate void rshowmod();
        /// <summary>
        /// 清除所有手势
        /// </summary>
        public event rshowgysmb showgys;
        /// <summary>
        /// 显示手势窗口
        /// </summary>
        public event rshowmod showmod;
        public editKeyborder()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The toolbar's messages: open key editing, or end the program.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            base.DefWndProc(ref m);
            switch (m.Msg)
            {
                case MYWM_KEY_SETTING_WINDOW:
                    this.Show();
                    break;
                case MYWM_KEY_PRO_EXIT:
                    Application.Exit();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Whenever the editor becomes visible the overlay is shown too, once the editor's own
        /// showing is done, so that the overlay keeps the keyboard focus for its gesture buttons.
        /// </summary>
        private void editKeyborder_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible && showmod != null)
            {
                this.BeginInvoke(showmod);
            }
        }
        /// <summary>
        /// 清除
        /// </summary>
        private void btnqc_Click(object sender, EventArgs e)
        {
            if (showgys != null)
            {
                showgys();
            }
        }
        /// <summary>
        /// 保存: the lines up to and including "[Keys]" stay, the lines after it become one line
        /// per gesture of transparentForm.arr. A missing file, or one without "[Keys]", gets that
        /// line first.
        /// </summary>
        private void btnbc_Click(object sender, EventArgs e)
        {
            List<string> lines = new List<string>();
            if (File.Exists(Program.file))
            {
                lines.AddRange(File.ReadAllLines(Program.file));
            }
            int k = lines.IndexOf("[Keys]");
            lines.RemoveRange(k + 1, lines.Count - k - 1);
            if (k < 0)
            {
                lines.Add("[Keys]");
            }
            string[] arr = transparentForm.arr;
            int i;
            for (i = 0; i < 200 && arr[i] != "-1"; i = i + 4)
            {
                string kind = "";
                switch (arr[i + 1])
                {
                    case "49":
                        kind = "Tap(" + arr[i + 2] + "," + arr[i + 3] + ")";
                        break;
                    case "48":
                        kind = "Swipe Right(" + arr[i + 2] + "," + arr[i + 3] + ")";
                        break;
                    case "47":
                        kind = "Swipe Left(" + arr[i + 2] + "," + arr[i + 3] + ")";
                        break;
                    case "46":
                        kind = "Swipe Up(" + arr[i + 2] + "," + arr[i + 3] + ")";
                        break;
                    case "45":
                        kind = "Swipe Down(" + arr[i + 2] + "," + arr[i + 3] + ")";
                        break;
                    // Tilts keep their angle in arr[i + 3], negative for left and down.
                    case "44":
                    case "42":
                        kind = "Tilt Absolute(0," + arr[i + 3] + ")";
                        break;
                    case "43":
                    case "41":
                        kind = "Tilt Absolute(" + arr[i + 3] + ",0)";
                        break;
                    default:
                        continue;
                }
                lines.Add(arr[i] + " = " + kind);
            }
            File.WriteAllLines(Program.file, lines);
        }
        /// <summary>
        /// 显示位置
        /// </summary>
        private Label label2;
        /// <summary>
        /// 显示手势
        /// </summary>
        private Label label3;
        /// <summary>
        /// 保存按钮
        /// </summary>
        private Button btnbc;
        /// <summary>
        /// 清除按钮
        /// </summary>
        private Button btnqc;
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnbc = new System.Windows.Forms.Button();
            this.btnqc = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 12);
            this.label2.TabIndex = 0;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0, 12);
            this.label3.TabIndex = 1;
            this.btnbc.Image = global::KeySetting.Properties.Resources.SaveCommon;
            this.btnbc.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnbc.Location = new System.Drawing.Point(130, 7);
            this.btnbc.Name = "btnbc";
            this.btnbc.Size = new System.Drawing.Size(75, 23);
            this.btnbc.TabIndex = 2;
            this.btnbc.Text = "保存";
            this.btnbc.UseVisualStyleBackColor = true;
            this.btnbc.Click += new System.EventHandler(this.btnbc_Click);
            this.btnqc.Image = global::KeySetting.Properties.Resources.ClearCommon;
            this.btnqc.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnqc.Location = new System.Drawing.Point(130, 31);
            this.btnqc.Name = "btnqc";
            this.btnqc.Size = new System.Drawing.Size(75, 23);
            this.btnqc.TabIndex = 3;
            this.btnqc.Text = "清除";
            this.btnqc.UseVisualStyleBackColor = true;
            this.btnqc.Click += new System.EventHandler(this.btnqc_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(217, 76);
            this.ControlBox = false;
            this.Controls.Add(this.btnqc);
            this.Controls.Add(this.btnbc);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "editKeyborder";
            this.ShowInTaskbar = false;
            this.Text = "编辑键盘";
            this.VisibleChanged += new System.EventHandler(this.editKeyborder_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
