/*
 * A confirmation dialog that appends the given paper name to a label and offers two buttons. The
 * enter button's handler sets the result to OK and closes the dialog. The close button has no
 * handler of its own and relies on its designer-set Cancel result.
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
    public class frmCreatePaperSuccess : BaseDialogForm
    {
        private IContainer components;
        private KryptonLabel lblPaperName;
        private KryptonLabel kryptonLabel2;
        private KryptonPanel kryptonPanel2;
        private KryptonButton btnClose;
        private KryptonButton btnEnter;

        public frmCreatePaperSuccess(string paperName)
        {
            InitializeComponent();
            // Appends rather than assigns, so the name follows the label's designer text; this
            // must run after InitializeComponent, which would otherwise overwrite it.
            this.lblPaperName.Text += paperName;
        }

        private void btnEnter_Click(object sender, EventArgs e)
        {
            // A caller using ShowDialog gets OK here, which tells it apart from the Cancel close
            // path.
            this.DialogResult = DialogResult.OK;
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
            this.lblPaperName = new KryptonLabel();
            this.btnClose = new KryptonButton();
            this.btnEnter = new KryptonButton();
            ((ISupportInitialize)this.kryptonPanel2).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Location = new Point(3, 142);
            this.kryptonPanel2.Name = "";
            this.kryptonPanel2.Size = new Size(356, 2);
            this.kryptonPanel2.TabIndex = 14;
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new Point(128, 48);
            this.kryptonLabel2.Name = "";
            this.kryptonLabel2.Size = new Size(111, 34);
            this.kryptonLabel2.StateCommon.ShortText.Font = new Font("", 12F, FontStyle.Bold);
            this.kryptonLabel2.TabIndex = 6;
            this.kryptonLabel2.Values.Image = TALVITOR.ExamClient.Properties.Resources.ok32;
            this.kryptonLabel2.Values.Text = "";
            // 
            // lblPaperName
            // 
            this.lblPaperName.Location = new Point(12, 95);
            this.lblPaperName.Name = "";
            this.lblPaperName.Size = new Size(80, 19);
            this.lblPaperName.StateCommon.ShortText.Font = new Font("", 10F, FontStyle.Bold);
            this.lblPaperName.TabIndex = 2;
            this.lblPaperName.Values.Text = "";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(281, 159);
            this.btnClose.Name = "";
            this.btnClose.OverrideDefault.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnClose.OverrideDefault.Border.Color1 = Color.White;
            this.btnClose.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnClose.Size = new Size(79, 29);
            this.btnClose.StateCommon.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnClose.StateCommon.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
            this.btnClose.StateCommon.Border.Color1 = Color.White;
            this.btnClose.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnClose.StateCommon.Border.Rounding = 3;
            this.btnClose.StateCommon.Content.ShortText.Color1 = Color.White;
            this.btnClose.StateCommon.Content.ShortText.Font = new Font("", 10F);
            this.btnClose.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.btnClose.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            this.btnClose.StatePressed.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_02_active;
            this.btnClose.StatePressed.Border.Color1 = Color.White;
            this.btnClose.StatePressed.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnClose.StateTracking.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_02_hover;
            this.btnClose.StateTracking.Border.Color1 = Color.White;
            this.btnClose.StateTracking.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnClose.TabIndex = 95;
            this.btnClose.Values.Text = "";
            // 
            // btnEnter
            // 
            this.btnEnter.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnEnter.Location = new Point(150, 159);
            this.btnEnter.Name = "";
            this.btnEnter.OverrideDefault.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_01;
            this.btnEnter.OverrideDefault.Border.Color1 = Color.White;
            this.btnEnter.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnEnter.Size = new Size(125, 29);
            this.btnEnter.StateCommon.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_01;
            this.btnEnter.StateCommon.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
            this.btnEnter.StateCommon.Border.Color1 = Color.White;
            this.btnEnter.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnEnter.StateCommon.Border.Rounding = 3;
            this.btnEnter.StateCommon.Content.ShortText.Color1 = Color.White;
            this.btnEnter.StateCommon.Content.ShortText.Font = new Font("", 10F);
            this.btnEnter.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.btnEnter.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            this.btnEnter.StatePressed.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_01_active;
            this.btnEnter.StatePressed.Border.Color1 = Color.White;
            this.btnEnter.StatePressed.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnEnter.StateTracking.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_01_hover;
            this.btnEnter.StateTracking.Border.Color1 = Color.White;
            this.btnEnter.StateTracking.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnEnter.TabIndex = 94;
            this.btnEnter.Values.Text = "";
            this.btnEnter.Click += new EventHandler(this.btnEnter_Click);
            // 
            // frmCreatePaperSuccess
            // 
            this.BackColor = Color.FromArgb(0, 120, 180);
            this.ClientSize = new Size(376, 200);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.kryptonLabel2);
            this.Controls.Add(this.kryptonPanel2);
            this.Controls.Add(this.lblPaperName);
            this.Font = new Font("", 11F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            this.StateCommon.Border.Rounding = 0;
            this.Text = "";
            ((ISupportInitialize)this.kryptonPanel2).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
