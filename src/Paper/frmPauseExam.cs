/*
 * A small notice dialog with a message label, a divider panel and one button. The button only
 * closes the form without setting DialogResult, so a ShowDialog caller receives Cancel rather than
 * OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using TALVITOR.DBUtility;
using TALVITOR.Entity;
using TALVITOR.ExamClient.Forms;

namespace TALVITOR.ExamClient.Paper
{
    public class frmPauseExam : BaseDialogForm
    {
        private IContainer components;
        private KryptonButton btnEnter;
        private KryptonLabel kryptonLabel2;
        private KryptonPanel kryptonPanel2;

        public frmPauseExam()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Unlike the create-paper dialog, no OK result is set, so callers cannot use the result to
        /// tell this close apart from any other.
        /// </summary>
        private void btnEnter_Click(object sender, EventArgs e)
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
            this.kryptonPanel2 = new KryptonPanel();
            this.kryptonLabel2 = new KryptonLabel();
            this.btnEnter = new KryptonButton();
            ((ISupportInitialize)this.kryptonPanel2).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.kryptonPanel2.Location = new Point(11, 138);
            this.kryptonPanel2.Name = "";
            this.kryptonPanel2.Size = new Size(312, 2);
            this.kryptonPanel2.TabIndex = 14;
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new Point(114, 76);
            this.kryptonLabel2.Name = "";
            this.kryptonLabel2.Size = new Size(97, 18);
            this.kryptonLabel2.StateCommon.ShortText.Color1 = Color.DimGray;
            this.kryptonLabel2.StateCommon.ShortText.Font = new Font("", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.kryptonLabel2.TabIndex = 6;
            this.kryptonLabel2.Values.Text = "";
            // 
            // btnEnter
            // 
            this.btnEnter.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnEnter.Location = new Point(226, 146);
            this.btnEnter.Name = "";
            this.btnEnter.OverrideDefault.Back.Color1 = Color.FromArgb(82, 174, 228);
            this.btnEnter.OverrideDefault.Back.Color2 = Color.FromArgb(27, 129, 204);
            this.btnEnter.Size = new Size(95, 28);
            this.btnEnter.StateCommon.Back.Color1 = Color.FromArgb(82, 174, 228);
            this.btnEnter.StateCommon.Back.Color2 = Color.FromArgb(27, 129, 204);
            this.btnEnter.StateCommon.Border.Color1 = Color.FromArgb(27, 129, 204);
            this.btnEnter.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnEnter.StateCommon.Content.ShortText.Color1 = Color.White;
            this.btnEnter.StateTracking.Border.Color1 = Color.FromArgb(27, 129, 204);
            this.btnEnter.StateTracking.Border.Color2 = Color.FromArgb(27, 129, 204);
            this.btnEnter.StateTracking.Border.Draw = InheritBool.True;
            this.btnEnter.StateTracking.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnEnter.TabIndex = 4;
            this.btnEnter.Values.Text = "";
            this.btnEnter.Click += new EventHandler(this.btnEnter_Click);
            // 
            // frmPauseExam
            // 
            this.BackColor = Color.FromArgb(64, 157, 211);
            this.ClientSize = new Size(333, 191);
            this.Controls.Add(this.kryptonPanel2);
            this.Controls.Add(this.kryptonLabel2);
            this.Controls.Add(this.btnEnter);
            this.DrawBottom = false;
            this.Font = new Font("", 11F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            this.StateCommon.Border.Rounding = 2;
            this.Text = "";
            ((ISupportInitialize)this.kryptonPanel2).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
