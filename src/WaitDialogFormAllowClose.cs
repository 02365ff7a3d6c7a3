// WaitDialogFormAllowClose: a "please wait" box like Common.WaitDialogForm that the user may
// close with its × before the work is done.
using System;
using System.Drawing;
using System.Windows.Forms;
using TALVITOR.ExamClient.Common;

namespace TALVITOR.ExamClient
{
    public class WaitDialogFormAllowClose : Form
    {
        private System.ComponentModel.IContainer components;
        private LoadingCircle loadingCircle1;
        private Label lblTopic;
        private Label lblClose;

        public WaitDialogFormAllowClose()
        {
            InitializeComponent();
        }

        private void WaitDialogFormAllowClose_VisibleChanged(object sender, EventArgs e)
        {
            // The spinner runs only while the box is visible, so hiding it by × also stops it.
            loadingCircle1.Active = this.Visible;
        }

        private void lblClose_Click(object sender, EventArgs e)
        {
            // Hides rather than closes, so the form can be shown again. The work goes on.
            this.Hide();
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
            this.loadingCircle1 = new LoadingCircle();
            this.lblTopic = new Label();
            this.lblClose = new Label();
            this.SuspendLayout();
            this.loadingCircle1.Color = Color.Snow;
            this.loadingCircle1.Location = new Point(17, 10);
            this.loadingCircle1.Size = new Size(44, 32);
            this.lblTopic.ForeColor = Color.White;
            this.lblTopic.Location = new Point(64, 4);
            this.lblTopic.Size = new Size(210, 44);
            this.lblTopic.Text = "正在处理数据，请稍候。";
            this.lblTopic.TextAlign = ContentAlignment.MiddleLeft;
            this.lblClose.Cursor = Cursors.Hand;
            this.lblClose.ForeColor = Color.White;
            this.lblClose.Location = new Point(290, 2);
            this.lblClose.Size = new Size(20, 20);
            this.lblClose.Text = "×";
            this.lblClose.Click += new EventHandler(this.lblClose_Click);
            this.BackColor = Color.SteelBlue;
            this.ClientSize = new Size(312, 51);
            this.Controls.Add(this.loadingCircle1);
            this.Controls.Add(this.lblTopic);
            this.Controls.Add(this.lblClose);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "WaitDialogFormAllowClose";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.VisibleChanged += new EventHandler(this.WaitDialogFormAllowClose_VisibleChanged);
            this.ResumeLayout(false);
        }
    }
}
