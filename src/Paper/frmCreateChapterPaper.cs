/*
 * Dialog that creates an exam paper for one chapter of a course. The constructor trims the chapter
 * name into a read-only paper name, and _init asks CourseHelper whether the chapter already has a
 * paper and which exam time to prefill. Confirming checks the minutes, builds a new paper and
 * closes with OK, with the new id in PaperId. Continue closes with Retry, leaving in PaperId the
 * existing id that _init found.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using TALVITOR.Utility;
using TALVITOR.ExamClient.Forms;
using TALVITOR.BLLClient;
using TALVITOR.Entity;

namespace TALVITOR.ExamClient.Paper
{
    public class frmCreateChapterPaper : BaseDialogForm
    {
        private System.ComponentModel.IContainer components = null;
        private KryptonLabel kryptonLabel2;
        private KryptonPanel kryptonPanel2;
        private KryptonTextBox txtPaperName;
        private KryptonTextBox txtTime;
        private KryptonLabel kryptonLabel4;
        private KryptonLabel kryptonLabel6;
        private KryptonGroup gbAdvance;
        private KryptonCheckBox chkRandomSort;
        private KryptonButton btnClose;
        private KryptonButton btnEnter;
        private KryptonButton btnContinue;

        private int _courseId;
        private int _chapterId;
        /// <summary>
        /// Set by _init to the chapter's existing paper id, then replaced by CreatePaper; callers
        /// read it through PaperId after the dialog closes.
        /// </summary>
        private int _paperid;
        private CourseHelper dalCourse;

        public string PaperName
        {
            get { return txtPaperName.Text; }
        }
        public int PaperId
        {
            get { return _paperid; }
        }

        public frmCreateChapterPaper(int courseId, int chapterId,string chapterName)
        {
            InitializeComponent();

            try
            {
                _courseId = courseId;
                _chapterId = chapterId;

                dalCourse = new CourseHelper();

                //teacher02(教案副标题)
                int index = chapterName.LastIndexOf('(');
                // Text from the last '(' on is dropped, so "teacher02(x)" becomes "teacher02";
                // index > 0 leaves names with no '(' or a leading '(' unchanged.
                if (index > 0)
                {
                    chapterName = chapterName.Substring(0, index);
                }
                txtPaperName.Text = chapterName;
                txtPaperName.ReadOnly = true;

                // _init needs dalCourse, so it runs last; any exception here is shown as a message
                // and the form still opens.
                _init();
            }
            catch (Exception ex)
            {
                AppFun.ShowErrorMessage(ex.Message, this.Text);
            }
        }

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
            this.txtPaperName = new KryptonTextBox();
            this.kryptonPanel2 = new KryptonPanel();
            this.kryptonLabel2 = new KryptonLabel();
            this.gbAdvance = new KryptonGroup();
            this.chkRandomSort = new KryptonCheckBox();
            this.kryptonLabel6 = new KryptonLabel();
            this.txtTime = new KryptonTextBox();
            this.kryptonLabel4 = new KryptonLabel();
            this.btnClose = new KryptonButton();
            this.btnEnter = new KryptonButton();
            this.btnContinue = new KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAdvance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAdvance.Panel)).BeginInit();
            this.gbAdvance.Panel.SuspendLayout();
            this.gbAdvance.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtPaperName
            // 
            this.txtPaperName.Location = new System.Drawing.Point(16, 73);
            this.txtPaperName.Name = "txtPaperName";
            this.txtPaperName.Size = new System.Drawing.Size(405, 25);
            this.txtPaperName.StateCommon.Border.DrawBorders = ((PaletteDrawBorders)((((PaletteDrawBorders.Top | PaletteDrawBorders.Bottom) | PaletteDrawBorders.Left) | PaletteDrawBorders.Right)));
            this.txtPaperName.StateCommon.Border.Width = 2;
            this.txtPaperName.StateCommon.Content.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPaperName.TabIndex = 0;
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonPanel2.Location = new System.Drawing.Point(17, 184);
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.Size = new System.Drawing.Size(410, 2);
            this.kryptonPanel2.TabIndex = 14;
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(12, 49);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(72, 18);
            this.kryptonLabel2.StateCommon.ShortText.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.kryptonLabel2.TabIndex = 6;
            this.kryptonLabel2.Values.Text = "试卷名称：";
            // 
            // gbAdvance
            // 
            this.gbAdvance.Location = new System.Drawing.Point(15, 107);
            this.gbAdvance.Name = "gbAdvance";
            // 
            // gbAdvance.Panel
            // 
            this.gbAdvance.Panel.Controls.Add(this.chkRandomSort);
            this.gbAdvance.Panel.Controls.Add(this.kryptonLabel6);
            this.gbAdvance.Panel.Controls.Add(this.txtTime);
            this.gbAdvance.Panel.Controls.Add(this.kryptonLabel4);
            this.gbAdvance.Size = new System.Drawing.Size(406, 73);
            this.gbAdvance.StateCommon.Border.DrawBorders = ((PaletteDrawBorders)((((PaletteDrawBorders.Top | PaletteDrawBorders.Bottom) | PaletteDrawBorders.Left) | PaletteDrawBorders.Right)));
            this.gbAdvance.StateCommon.Border.Width = 2;
            this.gbAdvance.TabIndex = 1;
            // 
            // chkRandomSort
            // 
            this.chkRandomSort.Checked = true;
            this.chkRandomSort.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRandomSort.LabelStyle = LabelStyle.NormalControl;
            this.chkRandomSort.Location = new System.Drawing.Point(13, 44);
            this.chkRandomSort.Name = "chkRandomSort";
            this.chkRandomSort.Size = new System.Drawing.Size(98, 20);
            this.chkRandomSort.TabIndex = 19;
            this.chkRandomSort.Text = "试题随机排序";
            this.chkRandomSort.Values.Text = "试题随机排序";
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.Location = new System.Drawing.Point(217, 16);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Size = new System.Drawing.Size(35, 20);
            this.kryptonLabel6.TabIndex = 18;
            this.kryptonLabel6.Values.Text = "分钟";
            // 
            // txtTime
            // 
            this.txtTime.Location = new System.Drawing.Point(86, 14);
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(127, 23);
            this.txtTime.StateCommon.Content.Font = new System.Drawing.Font("宋体", 12F);
            this.txtTime.TabIndex = 1;
            this.txtTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtScore_KeyPress);
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(8, 16);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(73, 20);
            this.kryptonLabel4.TabIndex = 12;
            this.kryptonLabel4.Values.Text = "考试时间：";
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(343, 192);
            this.btnClose.Name = "btnClose";
            this.btnClose.OverrideDefault.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnClose.OverrideDefault.Border.Color1 = System.Drawing.Color.White;
            this.btnClose.OverrideDefault.Border.DrawBorders = ((PaletteDrawBorders)((((PaletteDrawBorders.Top | PaletteDrawBorders.Bottom) | PaletteDrawBorders.Left) | PaletteDrawBorders.Right)));
            this.btnClose.Size = new System.Drawing.Size(79, 29);
            this.btnClose.StateCommon.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnClose.StateCommon.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
            this.btnClose.StateCommon.Border.Color1 = System.Drawing.Color.White;
            this.btnClose.StateCommon.Border.DrawBorders = ((PaletteDrawBorders)((((PaletteDrawBorders.Top | PaletteDrawBorders.Bottom) | PaletteDrawBorders.Left) | PaletteDrawBorders.Right)));
            this.btnClose.StateCommon.Border.Rounding = 3;
            this.btnClose.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.btnClose.StateCommon.Content.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnClose.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.btnClose.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            this.btnClose.StatePressed.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02_active;
            this.btnClose.StatePressed.Border.Color1 = System.Drawing.Color.White;
            this.btnClose.StatePressed.Border.DrawBorders = ((PaletteDrawBorders)((((PaletteDrawBorders.Top | PaletteDrawBorders.Bottom) | PaletteDrawBorders.Left) | PaletteDrawBorders.Right)));
            this.btnClose.StateTracking.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02_hover;
            this.btnClose.StateTracking.Border.Color1 = System.Drawing.Color.White;
            this.btnClose.StateTracking.Border.DrawBorders = ((PaletteDrawBorders)((((PaletteDrawBorders.Top | PaletteDrawBorders.Bottom) | PaletteDrawBorders.Left) | PaletteDrawBorders.Right)));
            this.btnClose.TabIndex = 90;
            this.btnClose.Values.Text = "关闭";
            // 
            // btnEnter
            // 
            this.btnEnter.Location = new System.Drawing.Point(258, 192);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.OverrideDefault.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01;
            this.btnEnter.OverrideDefault.Border.Color1 = System.Drawing.Color.White;
            this.btnEnter.OverrideDefault.Border.DrawBorders = ((PaletteDrawBorders)((((PaletteDrawBorders.Top | PaletteDrawBorders.Bottom) | PaletteDrawBorders.Left) | PaletteDrawBorders.Right)));
            this.btnEnter.Size = new System.Drawing.Size(79, 29);
            this.btnEnter.StateCommon.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01;
            this.btnEnter.StateCommon.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
            this.btnEnter.StateCommon.Border.Color1 = System.Drawing.Color.White;
            this.btnEnter.StateCommon.Border.DrawBorders = ((PaletteDrawBorders)((((PaletteDrawBorders.Top | PaletteDrawBorders.Bottom) | PaletteDrawBorders.Left) | PaletteDrawBorders.Right)));
            this.btnEnter.StateCommon.Border.Rounding = 3;
            this.btnEnter.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.btnEnter.StateCommon.Content.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnEnter.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.btnEnter.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            this.btnEnter.StatePressed.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01_active;
            this.btnEnter.StatePressed.Border.Color1 = System.Drawing.Color.White;
            this.btnEnter.StatePressed.Border.DrawBorders = ((PaletteDrawBorders)((((PaletteDrawBorders.Top | PaletteDrawBorders.Bottom) | PaletteDrawBorders.Left) | PaletteDrawBorders.Right)));
            this.btnEnter.StateTracking.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01_hover;
            this.btnEnter.StateTracking.Border.Color1 = System.Drawing.Color.White;
            this.btnEnter.StateTracking.Border.DrawBorders = ((PaletteDrawBorders)((((PaletteDrawBorders.Top | PaletteDrawBorders.Bottom) | PaletteDrawBorders.Left) | PaletteDrawBorders.Right)));
            this.btnEnter.TabIndex = 89;
            this.btnEnter.Values.Text = "确定";
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            // 
            // btnContinue
            // 
            this.btnContinue.Location = new System.Drawing.Point(25, 192);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.OverrideDefault.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnContinue.OverrideDefault.Border.Color1 = System.Drawing.Color.White;
            this.btnContinue.OverrideDefault.Border.DrawBorders = ((PaletteDrawBorders)((((PaletteDrawBorders.Top | PaletteDrawBorders.Bottom) | PaletteDrawBorders.Left) | PaletteDrawBorders.Right)));
            this.btnContinue.Size = new System.Drawing.Size(126, 29);
            this.btnContinue.StateCommon.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnContinue.StateCommon.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
            this.btnContinue.StateCommon.Border.Color1 = System.Drawing.Color.White;
            this.btnContinue.StateCommon.Border.DrawBorders = ((PaletteDrawBorders)((((PaletteDrawBorders.Top | PaletteDrawBorders.Bottom) | PaletteDrawBorders.Left) | PaletteDrawBorders.Right)));
            this.btnContinue.StateCommon.Border.Rounding = 3;
            this.btnContinue.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.btnContinue.StateCommon.Content.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnContinue.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.btnContinue.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            this.btnContinue.StatePressed.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02_active;
            this.btnContinue.StatePressed.Border.Color1 = System.Drawing.Color.White;
            this.btnContinue.StatePressed.Border.DrawBorders = ((PaletteDrawBorders)((((PaletteDrawBorders.Top | PaletteDrawBorders.Bottom) | PaletteDrawBorders.Left) | PaletteDrawBorders.Right)));
            this.btnContinue.StateTracking.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02_hover;
            this.btnContinue.StateTracking.Border.Color1 = System.Drawing.Color.White;
            this.btnContinue.StateTracking.Border.DrawBorders = ((PaletteDrawBorders)((((PaletteDrawBorders.Top | PaletteDrawBorders.Bottom) | PaletteDrawBorders.Left) | PaletteDrawBorders.Right)));
            this.btnContinue.TabIndex = 91;
            this.btnContinue.Values.Text = "继续编辑试卷";
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // frmCreateChapterPaper
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(180)))));
            this.ClientSize = new System.Drawing.Size(443, 237);
            this.Controls.Add(this.btnContinue);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.kryptonLabel2);
            this.Controls.Add(this.gbAdvance);
            this.Controls.Add(this.txtPaperName);
            this.Controls.Add(this.kryptonPanel2);
            this.Font = new System.Drawing.Font("宋体", 11F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCreateChapterPaper";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.StateCommon.Border.DrawBorders = ((PaletteDrawBorders)((((PaletteDrawBorders.Top | PaletteDrawBorders.Bottom) | PaletteDrawBorders.Left) | PaletteDrawBorders.Right)));
            this.StateCommon.Border.Rounding = 0;
            this.Text = "创建章节试卷";
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAdvance.Panel)).EndInit();
            this.gbAdvance.Panel.ResumeLayout(false);
            this.gbAdvance.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbAdvance)).EndInit();
            this.gbAdvance.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        private void _init()
        {
            _paperid = dalCourse.GetPaperIdFromChapterId(_chapterId);
            // A positive id means the chapter already has a paper, so continuing it is offered and
            // confirm is relabelled as creating a new one.
            if (_paperid > 0)
            {
                btnContinue.Visible = true;
                btnEnter.Text = "创建新试卷";
            }
            else
            {
                btnContinue.Visible = false;
            }

            int examtime = dalCourse.GetExamTimeOfChapter(_chapterId);
            if (examtime > 0)
            {
                txtTime.Text = examtime.ToString();
            }
            else
            {
                // With no stored chapter time, the "pm_exam_time" setting is used, with 150 passed
                // to TypeConvert.ToInt as the default.
                txtTime.Text = TypeConvert.ToInt(CusSettingHelper.GetSettingValue("pm_exam_time"), 150).ToString();
            }
        }

        private void CreatePaper()
        {
            _paperid = dalCourse.BuildNewPaper(_courseId,
                                              TypeConvert.ToInt(txtTime.Text),
                                              txtPaperName.Text,
                                              _chapterId,
                                              chkRandomSort.Checked);
        }

        private void btnEnter_Click(object sender, EventArgs e)
        {
            // A time that converts to 0 is refused before any paper is built.
            if (TypeConvert.ToInt(txtTime.Text) == 0)
            {
                txtTime.Focus();
                AppFun.ShowErrorMessage("考试时间不对！", this.Text);
                return;
            }

            AppFun.CreateWaitDialog("正在创建试卷，请稍候...");
            try
            {
                CreatePaper();

                // An id of 0 from BuildNewPaper counts as failure; return keeps the dialog open,
                // and finally still stops the wait dialog.
                if (_paperid == 0)
                {
                    AppFun.ShowErrorMessage("创建试题失败", "创建试卷");
                    return;
                }
            }
            catch
            {
                AppFun.ShowErrorMessage("创建试题失败", "创建试卷");
                return;
            }
            finally
            {
                AppFun.StopWaitDialog();
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void txtScore_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeyHelper.ValidateNumeric(sender, ref e, false, false);
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            // Retry tells the caller to edit the existing paper; nothing is created here.
            this.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.Close();
        }
    }
}
