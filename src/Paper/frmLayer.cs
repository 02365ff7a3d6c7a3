/*
 * A borderless, maximized window at 0.8 opacity that dims the screen behind it. The panel is
 * anchored to no edge, so it keeps its position when the window maximizes. The panel holds a
 * hand-cursor label whose click closes the window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using TALVITOR.DBUtility;
using TALVITOR.Entity;

namespace TALVITOR.ExamClient.Paper
{
    public class frmLayer : Form
    {
        private IContainer components;
        private KryptonPanel picSearchCourse;
        private KryptonLabel lblClose;

        public frmLayer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The only way the overlay closes itself, because ControlBox is off and there is no
        /// border.
        /// </summary>
        private void lblClose_Click(object sender, EventArgs e)
        {
            this.Close();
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmLayer));
            this.picSearchCourse = new KryptonPanel();
            this.lblClose = new KryptonLabel();
            ((ISupportInitialize)this.picSearchCourse).BeginInit();
            this.picSearchCourse.SuspendLayout();
            this.SuspendLayout();
            // 
            // picSearchCourse
            // 
            this.picSearchCourse.Anchor = AnchorStyles.None;
            this.picSearchCourse.Controls.Add(this.lblClose);
            this.picSearchCourse.Location = new Point(59, 127);
            this.picSearchCourse.Name = "";
            this.picSearchCourse.Size = new Size(425, 141);
            this.picSearchCourse.StateCommon.Color1 = Color.Transparent;
            this.picSearchCourse.StateCommon.Color2 = Color.Transparent;
            this.picSearchCourse.StateCommon.Image = ((Image)(resources.GetObject("")));
            this.picSearchCourse.StateCommon.ImageStyle = PaletteImageStyle.TileFlipXY;
            this.picSearchCourse.TabIndex = 34;
            // 
            // lblClose
            // 
            this.lblClose.AutoSize = false;
            this.lblClose.Cursor = Cursors.Hand;
            this.lblClose.Location = new Point(326, 97);
            this.lblClose.Name = "";
            this.lblClose.Size = new Size(79, 30);
            this.lblClose.TabIndex = 32;
            this.lblClose.Values.Text = "";
            this.lblClose.Click += new EventHandler(this.lblClose_Click);
            // 
            // frmLayer
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.GrayText;
            this.ClientSize = new Size(532, 403);
            this.ControlBox = false;
            this.Controls.Add(this.picSearchCourse);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "";
            this.Opacity = 0.8D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "";
            this.WindowState = FormWindowState.Maximized;
            ((ISupportInitialize)this.picSearchCourse).EndInit();
            this.picSearchCourse.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
