// frmTimeWaitBox: a notice with a countdown that closes itself when the time is up
// (or earlier with 确定).
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using TALVITOR.ExamClient.Forms;

namespace TALVITOR.ExamClient
{
    public class frmTimeWaitBox : BaseDialogForm
    {
        private int _secondsLeft;
        private System.ComponentModel.IContainer components;
        private Label lblMessage;
        private KryptonLabel lblCountdown;
        private KryptonButton btnEnter;
        private Timer timer1;

        public frmTimeWaitBox(string message, int seconds)
        {
            InitializeComponent();
            lblMessage.Text = message;
            _secondsLeft = Math.Max(1, seconds);
            ShowCountdown();
            timer1.Start();
        }

        private void ShowCountdown()
        {
            lblCountdown.Values.Text = _secondsLeft.ToString() + " 秒后自动关闭";
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            _secondsLeft--;
            if (_secondsLeft <= 0)
            {
                timer1.Stop();
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }
            ShowCountdown();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblMessage = new Label();
            this.lblCountdown = new KryptonLabel();
            this.btnEnter = new KryptonButton();
            this.timer1 = new Timer(this.components);
            this.SuspendLayout();
            this.lblMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage.ForeColor = System.Drawing.Color.FromArgb(23, 141, 172);
            this.lblMessage.Location = new System.Drawing.Point(20, 44);
            this.lblMessage.Size = new System.Drawing.Size(340, 80);
            DialogStyle.SetLabel(this.lblCountdown, string.Empty, 20, 136);
            DialogStyle.SetButton(this.btnEnter, "确定", 270, 132, true);
            this.btnEnter.DialogResult = DialogResult.OK;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblCountdown);
            this.Controls.Add(this.btnEnter);
            DialogStyle.SetForm(this, "提示", 380, 176);
            this.Name = "frmTimeWaitBox";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
