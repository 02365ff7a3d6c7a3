/*
 * Lets the user report an error in one subject, identified by id. The constructor loads any saved
 * report through CourseHelper and prefills whether the stem or the options are wrong, along with
 * the text. On confirm, the report is written back through the same helper. Load and save errors
 * are shown in a message box instead of being thrown.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using TALVITOR.ExamClient.Forms;
using TALVITOR.Utility;
using TALVITOR.ExamClient.Properties;
using ComponentFactory.Krypton.Toolkit;

namespace TALVITOR.ExamClient.Subject
{
    using System.Drawing;
    using TALVITOR.BLLClient;
    using System.Runtime.CompilerServices;

    public class frmWriteError : BaseDialogForm
    {
        /// <summary>
        /// Created in the constructor and used again by btnEnter_Click to save.
        /// </summary>
        private CourseHelper dalCourse;
        private int _subjectid;
        private IContainer components;
        private KryptonRadioButton rbErrObject0;
        private KryptonRadioButton rbErrorObject1;
        private KryptonTextBox txtErrorText;
        private KryptonLabel kryptonLabel1;
        private KryptonButton btnClose;
        private KryptonButton btnEnter;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public frmWriteError(int subjectId)
        {
            this.InitializeComponent();
            this._subjectid = subjectId;
            try
            {
                this.dalCourse = new CourseHelper();
                // Only the first row is read; with no rows the defaults from InitializeComponent
                // stay, which are the first radio checked and empty text.
                DataTable errors = this.dalCourse.LoadSubjectError(subjectId);
                if (errors.Rows.Count > 0)
                {
                    DataRow row = errors.Rows[0];
                    // An errorobject of 0 selects rbErrObject0; any other value selects
                    // rbErrorObject1.
                    if (TypeConvert.ToInt(row["errorobject"]) == 0)
                    {
                        this.rbErrObject0.Checked = true;
                    }
                    else
                    {
                        this.rbErrorObject1.Checked = true;
                    }
                    this.txtErrorText.Text = TypeConvert.ToString(row["errortext"]);
                }
            }
            catch (Exception exception)
            {
                AppFun.ShowErrorMessage(exception.Message, base.Text);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnEnter_Click(object sender, EventArgs e)
        {
            // Leading and trailing spaces don't count, so "  too short " trims to 9 characters and
            // is rejected.
            if (this.txtErrorText.Text.Trim().Length < 10)
            {
                AppFun.ShowErrorMessage("内容过少,请详细地写出错误原因以便反馈给客服人员进行核对修改(字数不得低于10个字)", base.Text);
                // btnEnter carries DialogResult Yes, so without resetting to None the click would
                // close the form; None keeps it open for editing.
                base.DialogResult = DialogResult.None;
            }
            else
            {
                try
                {
                    // Saves 0 when rbErrObject0 is checked and 1 otherwise, matching the values
                    // read in the constructor.
                    this.dalCourse.WriteSubjectError(this._subjectid, this.rbErrObject0.Checked ? 0 : 1, this.txtErrorText.Text);
                    base.DialogResult = DialogResult.OK;
                    base.Close();
                }
                catch (Exception exception)
                {
                    AppFun.ShowErrorMessage(exception.Message, base.Text);
                    // Keeps the dialog open after a failed save so the user can try again.
                    base.DialogResult = DialogResult.None;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only btnEnter gets a Click handler; btnClose ends the dialog with Cancel purely through
        /// its DialogResult.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.rbErrObject0 = new KryptonRadioButton();
            this.rbErrorObject1 = new KryptonRadioButton();
            this.txtErrorText = new KryptonTextBox();
            this.kryptonLabel1 = new KryptonLabel();
            this.btnClose = new KryptonButton();
            this.btnEnter = new KryptonButton();
            base.SuspendLayout();
            this.rbErrObject0.Checked = true;
            this.rbErrObject0.Location = new Point(20, 0x33);
            this.rbErrObject0.Name = "rbErrObject0";
            this.rbErrObject0.Size = new Size(0x48, 0x12);
            this.rbErrObject0.StateCommon.ShortText.Color1 = Color.FromArgb(0x17, 0x8d, 0xac);
            this.rbErrObject0.StateCommon.ShortText.Font = new Font("宋体", 9f);
            this.rbErrObject0.TabIndex = 0;
            this.rbErrObject0.Values.Text = "题干有误";
            this.rbErrorObject1.Location = new Point(0x6b, 0x33);
            this.rbErrorObject1.Name = "rbErrorObject1";
            this.rbErrorObject1.Size = new Size(0x48, 0x12);
            this.rbErrorObject1.StateCommon.ShortText.Color1 = Color.FromArgb(0x17, 0x8d, 0xac);
            this.rbErrorObject1.StateCommon.ShortText.Font = new Font("宋体", 9f);
            this.rbErrorObject1.TabIndex = 1;
            this.rbErrorObject1.Values.Text = "选项有误";
            this.txtErrorText.Location = new Point(0x11, 100);
            this.txtErrorText.Multiline = true;
            this.txtErrorText.Name = "txtErrorText";
            this.txtErrorText.Size = new Size(0x187, 0x4d);
            this.txtErrorText.StateCommon.Content.Font = new Font("宋体", 9f);
            this.txtErrorText.TabIndex = 3;
            this.kryptonLabel1.Location = new Point(12, 0x4d);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new Size(270, 0x12);
            this.kryptonLabel1.StateCommon.ShortText.Color1 = Color.FromArgb(0x17, 0x8d, 0xac);
            this.kryptonLabel1.StateCommon.ShortText.Font = new Font("宋体", 9f);
            this.kryptonLabel1.TabIndex = 2;
            this.kryptonLabel1.Values.Text = "详细地写出错误原因以便反馈给客服人员（字数不得低于10个字）";
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(0x13b, 0xbc);
            this.btnClose.Name = "btnClose";
            this.btnClose.OverrideDefault.Back.Image = Resources.button_02;
            this.btnClose.OverrideDefault.Border.Color1 = Color.White;
            this.btnClose.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.Left | PaletteDrawBorders.Top | PaletteDrawBorders.Right | PaletteDrawBorders.Bottom;
            this.btnClose.Size = new Size(0x5b, 0x1d);
            this.btnClose.StateCommon.Back.Image = Resources.button_02;
            this.btnClose.StateCommon.Back.ImageStyle = PaletteImageStyle.Stretch;
            this.btnClose.StateCommon.Border.Color1 = Color.White;
            this.btnClose.StateCommon.Border.DrawBorders = PaletteDrawBorders.Left | PaletteDrawBorders.Top | PaletteDrawBorders.Right | PaletteDrawBorders.Bottom;
            this.btnClose.StateCommon.Border.Rounding = 3;
            this.btnClose.StateCommon.Content.ShortText.Color1 = Color.White;
            this.btnClose.StateCommon.Content.ShortText.Font = new Font("宋体", 10f);
            this.btnClose.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.btnClose.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            this.btnClose.StatePressed.Back.Image = Resources.button_02_active;
            this.btnClose.StatePressed.Border.Color1 = Color.White;
            this.btnClose.StatePressed.Border.DrawBorders = PaletteDrawBorders.Left | PaletteDrawBorders.Top | PaletteDrawBorders.Right | PaletteDrawBorders.Bottom;
            this.btnClose.StateTracking.Back.Image = Resources.button_02_hover;
            this.btnClose.StateTracking.Border.Color1 = Color.White;
            this.btnClose.StateTracking.Border.DrawBorders = PaletteDrawBorders.Left | PaletteDrawBorders.Top | PaletteDrawBorders.Right | PaletteDrawBorders.Bottom;
            this.btnClose.TabIndex = 0x56;
            this.btnClose.Values.Text = "关闭";
            this.btnEnter.DialogResult = DialogResult.Yes;
            this.btnEnter.Location = new Point(0xcd, 0xbc);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.OverrideDefault.Back.Image = Resources.button_01;
            this.btnEnter.OverrideDefault.Border.Color1 = Color.White;
            this.btnEnter.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.Left | PaletteDrawBorders.Top | PaletteDrawBorders.Right | PaletteDrawBorders.Bottom;
            this.btnEnter.Size = new Size(0x5b, 0x1d);
            this.btnEnter.StateCommon.Back.Image = Resources.button_01;
            this.btnEnter.StateCommon.Back.ImageStyle = PaletteImageStyle.Stretch;
            this.btnEnter.StateCommon.Border.Color1 = Color.White;
            this.btnEnter.StateCommon.Border.DrawBorders = PaletteDrawBorders.Left | PaletteDrawBorders.Top | PaletteDrawBorders.Right | PaletteDrawBorders.Bottom;
            this.btnEnter.StateCommon.Border.Rounding = 3;
            this.btnEnter.StateCommon.Content.ShortText.Color1 = Color.White;
            this.btnEnter.StateCommon.Content.ShortText.Font = new Font("宋体", 10f);
            this.btnEnter.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.btnEnter.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            this.btnEnter.StatePressed.Back.Image = Resources.button_01_active;
            this.btnEnter.StatePressed.Border.Color1 = Color.White;
            this.btnEnter.StatePressed.Border.DrawBorders = PaletteDrawBorders.Left | PaletteDrawBorders.Top | PaletteDrawBorders.Right | PaletteDrawBorders.Bottom;
            this.btnEnter.StateTracking.Back.Image = Resources.button_01_hover;
            this.btnEnter.StateTracking.Border.Color1 = Color.White;
            this.btnEnter.StateTracking.Border.DrawBorders = PaletteDrawBorders.Left | PaletteDrawBorders.Top | PaletteDrawBorders.Right | PaletteDrawBorders.Bottom;
            this.btnEnter.TabIndex = 0x55;
            this.btnEnter.Values.Text = "确定";
            this.btnEnter.Click += new EventHandler(this.btnEnter_Click);
            this.BackColor = Color.FromArgb(0, 0x78, 180);
            base.ClientSize = new Size(0x1aa, 0xe5);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.btnEnter);
            base.Controls.Add(this.rbErrObject0);
            base.Controls.Add(this.txtErrorText);
            base.Controls.Add(this.rbErrorObject1);
            base.Controls.Add(this.kryptonLabel1);
            this.Font = new Font("宋体", 11f);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            base.Name = "frmWriteError";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            base.StateCommon.Border.DrawBorders = PaletteDrawBorders.Left | PaletteDrawBorders.Top | PaletteDrawBorders.Right | PaletteDrawBorders.Bottom;
            base.StateCommon.Border.Rounding = 0;
            this.Text = "纠错";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
