using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace KeySetting
{
    /// <summary>
    /// 窗口类
    /// </summary>
    public class KeyHintForm:Form
    {
        private IContainer components;
        /// <summary>
        /// 图标
        /// </summary>
        private PictureBox pbyxt;
        /// <summary>
        /// 游戏名标签
        /// </summary>
        private Label labyxm;
        /// <summary>
        /// 显示提示信息
        /// </summary>
        private Label labts;
        /// <summary>
        /// 关闭提示窗口的按钮
        /// </summary>
        private Button btnts;
        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if(disposing && this.components!=null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// 窗口布局
        /// </summary>
        private void InitializeComponent()
        {
            this.pbyxt=new System.Windows.Forms.PictureBox();
            this.labyxm=new System.Windows.Forms.Label();
            this.labts=new System.Windows.Forms.Label();
            this.btnts=new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbyxt)).BeginInit();
            this.SuspendLayout();
        
            this.pbyxt.Location=new System.Drawing.Point(12, 12);
            this.pbyxt.Name="pbyxt";
            this.pbyxt.Size=new System.Drawing.Size(49, 34);
            this.pbyxt.SizeMode=System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbyxt.TabIndex=6;
            this.pbyxt.TabStop=false;
        
        this.labyxm.AutoSize=true;
        this.labyxm.ForeColor=System.Drawing.SystemColors.Control;
        this.labyxm.Location=new System.Drawing.Point(93, 23);
        this.labyxm.Name="labyxm";
        this.labyxm.Size=new System.Drawing.Size(41, 12);
        this.labyxm.TabIndex=7;
        this.labyxm.Text="labyxm";
        
        this.labts.AutoSize=true;
        this.labts.ForeColor=System.Drawing.SystemColors.Control;
        this.labts.Location=new System.Drawing.Point(23, 59);
        this.labts.Name="labts";
        this.labts.Size=new System.Drawing.Size(473, 12);
        this.labts.TabIndex=8;
        this.labts.Text="    鼠标操作即可,若需使用键盘操作,可运行“编辑键盘”功能，或官网提示重力脚本！";
        
        this.btnts.Location=new System.Drawing.Point(250, 108);
        this.btnts.Name="btnts";
        this.btnts.Size=new System.Drawing.Size(75, 23);
        this.btnts.TabIndex=9;
        this.btnts.Text="关闭提示";
        this.btnts.UseVisualStyleBackColor=true;
        this.btnts.Click+=new System.EventHandler(this.btnts_Click);
        this.AutoScaleDimensions=new System.Drawing.SizeF(6F,12F);
        this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor=System.Drawing.SystemColors.ActiveCaptionText;
        this.ClientSize=new System.Drawing.Size(365,148);
        this.Controls.Add(this.btnts);
        this.Controls.Add(this.labts);
        this.Controls.Add(this.labyxm);
        this.Controls.Add(this.pbyxt);
        this.Name="tcts";
        this.Text="tcts";
        ((System.ComponentModel.ISupportInitialize)(this.pbyxt)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
        }
            
        /// <summary>
        /// 构造函数
        /// </summary>
        public KeyHintForm()
        {
            InitializeComponent();
            string lan=this.labts.Text;
            int size = 30;
            float LW=(float)this.labts.Width/lan.Length;
            int H=15;
            int LL=lan.Length-lan.Length/size*size==0?lan.Length/size: lan.Length/size+1;
            this.labts.AutoSize = false;
            this.labts.Width = (int)(LW*(double)size);
            this.labts.Height =H* LL; 
        }
        /// <summary>
        /// 关闭提示窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnts_Click(object sender,EventArgs e)
        {
            Form CloseForm = null;
            foreach(Form form in System.Windows.Forms.Application.OpenForms)
            {
                if(form.Name=="tcts")
                {
                    CloseForm=form;
                }
            }
            CloseForm.Close();
        }
    }
}
