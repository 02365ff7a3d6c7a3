// frmSetTestCountOneDay: sets how many practice rounds a day the learner aims at in a course
// (0 = no goal). OK = saved.
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using TALVITOR.BLLClient;
using TALVITOR.ExamClient.Forms;

namespace TALVITOR.ExamClient.Subject
{
    /// <summary>
    /// The dialog returns OK only after the goal has been saved.
    /// </summary>
    public class frmSetTestCountOneDay : BaseDialogForm
    {
        private readonly int _courseId;
        private System.ComponentModel.IContainer components;
        private KryptonLabel lblCount;
        private KryptonLabel lblHint;
        private NumericUpDown numCount;
        private KryptonButton btnEnter;
        private KryptonButton btnClose;

        public frmSetTestCountOneDay(int courseId)
        {
            InitializeComponent();
            _courseId = courseId;
            try
            {
                // NumericUpDown.Value throws outside its Minimum (0) and Maximum (9999), so the
                // stored goal is clamped first. For example, -3 becomes 0 and 12000 becomes 9999.
                numCount.Value = Math.Min(numCount.Maximum, Math.Max(0, new CourseHelper().GetPlanTestCountOneday(courseId)));
            }
            catch (Exception ex)
            {
                AppFun.ShowErrorMessage(ex.Message, this.Text);
            }
        }

        private void btnEnter_Click(object sender, EventArgs e)
        {
            try
            {
                // The box has no decimal places, so the cast loses nothing.
                new CourseHelper().SetPlanTestCountOneday(_courseId, (int)numCount.Value);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                AppFun.ShowErrorMessage(ex.Message, this.Text);
                // Resetting the result keeps the dialog open after a failed save.
                this.DialogResult = DialogResult.None;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Maximum must already be set when the constructor clamps against it; InitializeComponent
        /// runs first there.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCount = new KryptonLabel();
            this.lblHint = new KryptonLabel();
            this.numCount = new NumericUpDown();
            this.btnEnter = new KryptonButton();
            this.btnClose = new KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.numCount)).BeginInit();
            this.SuspendLayout();
            DialogStyle.SetLabel(this.lblCount, "每天练习目标（次）：", 24, 58);
            DialogStyle.SetLabel(this.lblHint, "设为 0 表示不定目标。", 24, 96);
            this.numCount.Location = new System.Drawing.Point(190, 55);
            this.numCount.Size = new System.Drawing.Size(90, 23);
            this.numCount.Maximum = 9999;
            this.numCount.Increment = 10;
            DialogStyle.SetButton(this.btnEnter, "确定", 98, 134, true);
            this.btnEnter.Click += new EventHandler(this.btnEnter_Click);
            DialogStyle.SetButton(this.btnClose, "取消", 197, 134, false);
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.numCount);
            this.Controls.Add(this.lblHint);
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.btnClose);
            DialogStyle.SetForm(this, "设置每日练习目标", 310, 176);
            this.Name = "frmSetTestCountOneDay";
            ((System.ComponentModel.ISupportInitialize)(this.numCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
