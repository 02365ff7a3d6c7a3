/*
 * Shows a small, semi-transparent, borderless message window that widens to fit its text and then
 * closes itself after a countdown. The constructor measures the message, grows the form if needed,
 * stores the count and starts a one-second timer. Each tick lowers the count, and at zero the
 * timer is stopped and the form is closed and disposed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TALVITOR.ExamClient.Common
{
    internal class frmAutoHiddenMessage : Form
    {
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblMessage = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMessage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMessage.ForeColor = System.Drawing.Color.White;
            this.lblMessage.Location = new System.Drawing.Point(15, 14);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(189, 33);
            this.lblMessage.TabIndex = 10;
            this.lblMessage.Text = "操作失败";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmAutoHiddenMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(227, 60);
            this.ControlBox = false;
            this.Controls.Add(this.lblMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAutoHiddenMessage";
            this.Opacity = 0.6;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.frmAutoHiddenMessage_Shown);
            this.ResumeLayout(false);
        }

        #endregion

        private IContainer components;

        private Label lblMessage;

        private Timer timer1;
        /// <summary>
        /// Remaining ticks before closing; with the 1000 ms interval this is roughly seconds.
        /// </summary>
        private int _time;



        /// <summary>
        /// 初始化自动隐藏。
        /// </summary>
        public frmAutoHiddenMessage(string message, int time)
        {
            InitializeComponent();
            try
            {
                //获取字符串长度
                System.Drawing.Graphics gp = this.CreateGraphics();
                System.Drawing.SizeF strmSize = gp.MeasureString(message, this.lblMessage.Font);

                //重置窗体长度
                if ((int)strmSize.Width + 5 > this.lblMessage.Width)
                {
                    // Example: the label is 189 wide and the text measures 250, so 255 > 189 and
                    // the form grows by 250 + 10 - 189 = 71. lblMessage is anchored on all sides,
                    // so it stretches with the form.
                    this.Width += (int)strmSize.Width + 10 - this.lblMessage.Width;
                }

                lblMessage.Text = message;
                this._time = time;
                // The countdown starts at construction, not when the form is shown.
                timer1.Enabled = true;
            }
            catch
            {
                // If measuring or setup throws before the timer starts, the form is closed here.
                this.Close();
            }
        }

        private void frmAutoHiddenMessage_Shown(object sender, EventArgs e)
        {
        }



        private void timer1_Tick(object sender, EventArgs e)
        {
            this._time--;
            // time 3 closes on the third tick; 0 or a negative value closes on the first tick.
            if (this._time <= 0)
            {
                this.timer1.Enabled = false;
                this.Close();
                this.Dispose();
            }
        }


    }
}
