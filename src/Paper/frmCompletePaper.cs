/*
 * Shows a fixed-size dialog with a finished exam's score and total time. The constructor builds
 * the controls, then replaces the placeholder label texts; the close button ends the dialog with
 * Cancel through its DialogResult, while the confirm button's click handler sets OK.
 */
using System;
using System.Windows.Forms;

namespace TALVITOR.ExamClient.Paper
{
    public class frmCompletePaper : Forms.BaseDialogForm
    {
        private System.ComponentModel.IContainer components;

        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;

        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel2;

        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblScore;

        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;

        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblTime;

        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnClose;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnEnter;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblTime = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblScore = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonPanel2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.btnClose = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnEnter = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
            base.SuspendLayout();
            this.lblTime.Anchor = AnchorStyles.Top;
            this.lblTime.Location = new System.Drawing.Point(262, 112);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(75, 24);
            this.lblTime.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(192, 64, 0);
            this.lblTime.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 13f, System.Drawing.FontStyle.Bold);
            this.lblTime.TabIndex = 36;
            this.lblTime.Values.Text = "00:00:00";
            this.kryptonLabel3.Location = new System.Drawing.Point(184, 114);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(83, 20);
            this.kryptonLabel3.StateCommon.ShortText.Font = new System.Drawing.Font("Segoe UI", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.kryptonLabel3.TabIndex = 35;
            this.kryptonLabel3.Values.Text = "总用时：";
            this.kryptonLabel1.Location = new System.Drawing.Point(13, 114);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(83, 20);
            this.kryptonLabel1.StateCommon.ShortText.Font = new System.Drawing.Font("Segoe UI", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.kryptonLabel1.TabIndex = 34;
            this.kryptonLabel1.Values.Text = "成绩：";
            this.lblScore.Anchor = AnchorStyles.Top;
            this.lblScore.Location = new System.Drawing.Point(93, 112);
            this.lblScore.Name = "lblScore";
            this.lblScore.Size = new System.Drawing.Size(57, 24);
            this.lblScore.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(192, 64, 0);
            this.lblScore.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 13f, System.Drawing.FontStyle.Bold);
            this.lblScore.TabIndex = 33;
            this.lblScore.Values.Text = "90分";
            this.kryptonPanel2.Location = new System.Drawing.Point(10, 174);
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.Size = new System.Drawing.Size(356, 2);
            this.kryptonPanel2.TabIndex = 14;
            this.kryptonLabel2.Location = new System.Drawing.Point(127, 44);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(111, 34);
            this.kryptonLabel2.StateCommon.ShortText.Font = new System.Drawing.Font("Segoe UI", 12f, System.Drawing.FontStyle.Bold);
            this.kryptonLabel2.TabIndex = 6;
            this.kryptonLabel2.Values.Image = Properties.Resources.ok32;
            this.kryptonLabel2.Values.Text = " 考试结束";

            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(245, 187);
            this.btnClose.Name = "btnOk";
            this.btnClose.OverrideDefault.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnClose.OverrideDefault.Border.Color1 = System.Drawing.Color.White;
            this.btnClose.OverrideDefault.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnClose.Size = new System.Drawing.Size(118, 29);
            this.btnClose.StateCommon.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnClose.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Stretch;
            this.btnClose.StateCommon.Border.Color1 = System.Drawing.Color.White;
            this.btnClose.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnClose.StateCommon.Border.Rounding = 3;
            this.btnClose.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.btnClose.StateCommon.Content.ShortText.Font = new System.Drawing.Font("微软雅黑", 10f);
            this.btnClose.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnClose.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnClose.StatePressed.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02_active;
            this.btnClose.StatePressed.Border.Color1 = System.Drawing.Color.White;
            this.btnClose.StatePressed.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnClose.StateTracking.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02_hover;
            this.btnClose.StateTracking.Border.Color1 = System.Drawing.Color.White;
            this.btnClose.StateTracking.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnClose.TabIndex = 90;
            this.btnClose.Values.Text = "关闭";

            this.btnEnter.Location = new System.Drawing.Point(124, 187);
            this.btnEnter.Name = "btnOk";
			this.btnEnter.OverrideDefault.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01;
			this.btnEnter.OverrideDefault.Border.Color1 = System.Drawing.Color.White;
			this.btnEnter.OverrideDefault.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnEnter.Size = new System.Drawing.Size(115, 29);
			this.btnEnter.StateCommon.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01;
			this.btnEnter.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Stretch;
			this.btnEnter.StateCommon.Border.Color1 = System.Drawing.Color.White;
			this.btnEnter.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
			this.btnEnter.StateCommon.Border.Rounding = 3;
            this.btnEnter.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.btnEnter.StateCommon.Content.ShortText.Font = new System.Drawing.Font("微软雅黑", 10f);
            this.btnEnter.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnEnter.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
			this.btnEnter.StatePressed.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01_active;
			this.btnEnter.StatePressed.Border.Color1 = System.Drawing.Color.White;
			this.btnEnter.StatePressed.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
			this.btnEnter.StateTracking.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01_hover;
			this.btnEnter.StateTracking.Border.Color1 = System.Drawing.Color.White;
			this.btnEnter.StateTracking.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnEnter.TabIndex = 89;
            this.btnEnter.Values.Text = "确定";
			this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);

            base.BackColor = System.Drawing.Color.FromArgb(0, 120, 180);
            base.ClientSize = new System.Drawing.Size(376, 233);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.btnEnter);
            base.Controls.Add(this.kryptonLabel2);
            base.Controls.Add(this.lblTime);
            base.Controls.Add(this.kryptonPanel2);
            base.Controls.Add(this.kryptonLabel3);
            base.Controls.Add(this.lblScore);
            base.Controls.Add(this.kryptonLabel1);
            base.Font = new System.Drawing.Font("Segoe UI", 11f);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmAbout";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            base.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            base.StateCommon.Border.Rounding = 0;
            this.Text = "考试完成";
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public frmCompletePaper(decimal score,int useTotalSecond)
        {
            // Must run first, since the label fields are still null until it creates them.
            this.InitializeComponent();
			// The "0.##" format keeps at most two decimals and drops trailing zeros, so 90.00
			// shows as 90分 and 87.456 as 87.46分.
			this.lblScore.Text = (score.ToString("0.##") + "分");
            this.lblTime.Text = Utility.TypeConvert.ToTimeDescript(useTotalSecond);
        }

		private void btnEnter_Click(object sender,EventArgs e)
		{
			// Set before closing so a ShowDialog caller reads OK.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
    }
}
