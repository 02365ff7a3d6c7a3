/*
 * A modal filter dialog shown before questions are drawn. The constructor receives the offered
 * question types and a question table. It reveals and ticks one check box per offered type and
 * flows the boxes left to right, wrapping rows at the form's width. The user also picks one of
 * three range radio buttons, read back as 0, 1 or 2 through SubjectFilterRange. The confirm button
 * rebuilds SelectedSubjectTypeList from the ticked boxes and closes with OK, so callers read both
 * properties after ShowDialog returns OK.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ComponentFactory.Krypton.Toolkit;
using TALVITOR.ExamClient.Common;
using TALVITOR.Entity;
using TALVITOR.Utility;
using System.Collections.Generic;
using TALVITOR.ExamClient.Forms;
using System.Drawing;

namespace TALVITOR.ExamClient.Subject
{
    /// <summary>
    /// 筛选设置窗口
    /// </summary>
    /// <remarks>
    /// 考生端提取试题前的筛选设置窗口
    /// </remarks>
    /// <createDate>2013-08-16</createDate>
    /// <version>3.00</version>
    public class frmFilterSubject : BaseDialogForm
    {
        private System.ComponentModel.IContainer components;
        private KryptonRadioButton rbRange0;
        private KryptonRadioButton rbRange1;
        private KryptonLabel kryptonLabel1;
        private KryptonCheckBox chkType3;
        private KryptonCheckBox chkType2;
        private KryptonCheckBox chkType1;
        private KryptonCheckBox chkType0;
        private KryptonLabel kryptonLabel2;
        private KryptonRadioButton rbRange2;
        private KryptonPanel kryptonPanel2;
        private KryptonCheckBox chkType4;
        private KryptonCheckBox chkType5;
        private KryptonButton btnClose;
        private KryptonButton btnShowAnswer;
        private DataTable _tblSubjectList;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every type check box starts hidden and unchecked, and rbRange0 starts checked, so the
        /// range defaults to 0. btnClose carries DialogResult.Cancel and closes without touching
        /// the selected list; only btnShowAnswer is wired to btnEnter_Click.
        /// </summary>
        private void InitializeComponent()
        {
            rbRange0 = new KryptonRadioButton();
            rbRange1 = new KryptonRadioButton();
            chkType5 = new KryptonCheckBox();
            chkType4 = new KryptonCheckBox();
            kryptonPanel2 = new KryptonPanel();
            rbRange2 = new KryptonRadioButton();
            chkType3 = new KryptonCheckBox();
            chkType2 = new KryptonCheckBox();
            chkType1 = new KryptonCheckBox();
            chkType0 = new KryptonCheckBox();
            kryptonLabel2 = new KryptonLabel();
            kryptonLabel1 = new KryptonLabel();
            btnClose = new KryptonButton();
            btnShowAnswer = new KryptonButton();
            ((System.ComponentModel.ISupportInitialize)kryptonPanel2).BeginInit();
            SuspendLayout();
            // 
            // rbRange0
            // 
            rbRange0.Checked = true;
            rbRange0.Location = new Point(33, 73);
            rbRange0.Name = "";
            rbRange0.Size = new Size(72, 18);
            rbRange0.StateCommon.ShortText.Font = new Font("", 9f);
            rbRange0.TabIndex = 0;
            rbRange0.Values.Text = "";
            // 
            // rbRange1
            // 
            rbRange1.Location = new Point(120, 73);
            rbRange1.Name = "";
            rbRange1.Size = new Size(72, 18);
            rbRange1.StateCommon.ShortText.Font = new Font("", 9f);
            rbRange1.TabIndex = 1;
            rbRange1.Values.Text = "";
            // 
            // chkType5
            // 
            chkType5.LabelStyle = LabelStyle.NormalControl;
            chkType5.Location = new Point(33, 164);
            chkType5.Name = "";
            chkType5.Size = new Size(98, 20);
            chkType5.TabIndex = 16;
            chkType5.Text = "";
            chkType5.Values.Text = "";
            chkType5.Visible = false;
            // 
            // chkType4
            // 
            chkType4.LabelStyle = LabelStyle.NormalControl;
            chkType4.Location = new Point(222, 138);
            chkType4.Name = "";
            chkType4.Size = new Size(61, 20);
            chkType4.TabIndex = 15;
            chkType4.Text = "";
            chkType4.Values.Text = "";
            chkType4.Visible = false;
            // 
            // kryptonPanel2
            // 
            kryptonPanel2.Location = new Point(14, 200);
            kryptonPanel2.Name = "";
            kryptonPanel2.Size = new Size(357, 2);
            kryptonPanel2.TabIndex = 14;
            // 
            // rbRange2
            // 
            rbRange2.Location = new Point(211, 73);
            rbRange2.Name = "";
            rbRange2.Size = new Size(72, 18);
            rbRange2.StateCommon.ShortText.Font = new Font("", 9f);
            rbRange2.TabIndex = 13;
            rbRange2.Values.Text = "";
            // 
            // chkType3
            // 
            chkType3.LabelStyle = LabelStyle.NormalControl;
            chkType3.Location = new Point(289, 138);
            chkType3.Name = "";
            chkType3.Size = new Size(61, 20);
            chkType3.TabIndex = 10;
            chkType3.Text = "";
            chkType3.Values.Text = "";
            chkType3.Visible = false;
            // 
            // chkType2
            // 
            chkType2.LabelStyle = LabelStyle.NormalControl;
            chkType2.Location = new Point(157, 138);
            chkType2.Name = "";
            chkType2.Size = new Size(61, 20);
            chkType2.TabIndex = 9;
            chkType2.Text = "";
            chkType2.Values.Text = "";
            chkType2.Visible = false;
            // 
            // chkType1
            // 
            chkType1.LabelStyle = LabelStyle.NormalControl;
            chkType1.Location = new Point(93, 138);
            chkType1.Name = "";
            chkType1.Size = new Size(61, 20);
            chkType1.TabIndex = 8;
            chkType1.Text = "";
            chkType1.Values.Text = "";
            chkType1.Visible = false;
            // 
            // chkType0
            // 
            chkType0.LabelStyle = LabelStyle.NormalControl;
            chkType0.Location = new Point(33, 138);
            chkType0.Name = "";
            chkType0.Size = new Size(61, 20);
            chkType0.TabIndex = 7;
            chkType0.Text = "";
            chkType0.Values.Text = "";
            chkType0.Visible = false;
            // 
            // kryptonLabel2
            // 
            kryptonLabel2.Location = new Point(17, 49);
            kryptonLabel2.Name = "";
            kryptonLabel2.Size = new Size(72, 18);
            kryptonLabel2.StateCommon.ShortText.Font = new Font("", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            kryptonLabel2.TabIndex = 6;
            kryptonLabel2.Values.Text = "";
            // 
            // kryptonLabel1
            // 
            kryptonLabel1.Location = new Point(17, 114);
            kryptonLabel1.Name = "";
            kryptonLabel1.Size = new Size(72, 18);
            kryptonLabel1.StateCommon.ShortText.Font = new Font("", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            kryptonLabel1.TabIndex = 2;
            kryptonLabel1.Values.Text = "";
            // 
            // btnClose
            // 
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new Point(199, 209);
            btnClose.Name = "";
            btnClose.OverrideDefault.Back.Image = Properties.Resources.button_02;
            btnClose.OverrideDefault.Border.Color1 = Color.White;
            btnClose.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.All;
            btnClose.Size = new Size(91, 29);
            btnClose.StateCommon.Back.Image = Properties.Resources.button_02;
            btnClose.StateCommon.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
            btnClose.StateCommon.Border.Color1 = Color.White;
            btnClose.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            btnClose.StateCommon.Border.Rounding = 3;
            btnClose.StateCommon.Content.ShortText.Color1 = Color.White;
            btnClose.StateCommon.Content.ShortText.Font = new Font("", 10f);
            btnClose.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            btnClose.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            btnClose.StatePressed.Back.Image = Properties.Resources.button_02_active;
            btnClose.StatePressed.Border.Color1 = Color.White;
            btnClose.StatePressed.Border.DrawBorders = PaletteDrawBorders.All;
            btnClose.StateTracking.Back.Image = Properties.Resources.button_02_hover;
            btnClose.StateTracking.Border.Color1 = Color.White;
            btnClose.StateTracking.Border.DrawBorders = PaletteDrawBorders.All;
            btnClose.TabIndex = 80;
            btnClose.Values.Text = "";
            // 
            // btnShowAnswer
            // 
            btnShowAnswer.Location = new Point(89, 209);
            btnShowAnswer.Name = "";
            btnShowAnswer.OverrideDefault.Back.Image = Properties.Resources.button_01;
            btnShowAnswer.OverrideDefault.Border.Color1 = Color.White;
            btnShowAnswer.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.All;
            btnShowAnswer.Size = new Size(91, 29);
            btnShowAnswer.StateCommon.Back.Image = Properties.Resources.button_01;
            btnShowAnswer.StateCommon.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
            btnShowAnswer.StateCommon.Border.Color1 = Color.White;
            btnShowAnswer.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            btnShowAnswer.StateCommon.Border.Rounding = 3;
            btnShowAnswer.StateCommon.Content.ShortText.Color1 = Color.White;
            btnShowAnswer.StateCommon.Content.ShortText.Font = new Font("", 10f);
            btnShowAnswer.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            btnShowAnswer.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            btnShowAnswer.StatePressed.Back.Image = Properties.Resources.button_01_active;
            btnShowAnswer.StatePressed.Border.Color1 = Color.White;
            btnShowAnswer.StatePressed.Border.DrawBorders = PaletteDrawBorders.All;
            btnShowAnswer.StateTracking.Back.Image = Properties.Resources.button_01_hover;
            btnShowAnswer.StateTracking.Border.Color1 = Color.White;
            btnShowAnswer.StateTracking.Border.DrawBorders = PaletteDrawBorders.All;
            btnShowAnswer.TabIndex = 79;
            btnShowAnswer.Values.Text = "";
            btnShowAnswer.Click += new EventHandler(btnEnter_Click);
            // 
            // frmFilterSubject
            // 
            BackColor = Color.FromArgb(0, 120, 180);
            ClientSize = new Size(379, 250);
            Controls.Add(btnClose);
            Controls.Add(btnShowAnswer);
            Controls.Add(kryptonLabel2);
            Controls.Add(chkType5);
            Controls.Add(rbRange1);
            Controls.Add(chkType4);
            Controls.Add(rbRange0);
            Controls.Add(kryptonPanel2);
            Controls.Add(kryptonLabel1);
            Controls.Add(rbRange2);
            Controls.Add(chkType0);
            Controls.Add(chkType3);
            Controls.Add(chkType1);
            Controls.Add(chkType2);
            Font = new Font("", 11f);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            StateCommon.Border.Rounding = 0;
            Text = "";
            ((System.ComponentModel.ISupportInitialize)kryptonPanel2).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #region    属性

        /// <summary>
        /// Stays null until a caller assigns the property or the confirm button is clicked.
        /// </summary>
        private List<SubjectType> _lstSelectedSubjectType;
        /// <summary>
        /// 题型列表
        /// </summary>
        /// <value>题型列表</value>
        public List<SubjectType> SelectedSubjectTypeList
        {
            get
            {
                return _lstSelectedSubjectType;
            }
            set
            {
                _lstSelectedSubjectType = value;
                // A null value leaves every box as it is.
                if (_lstSelectedSubjectType != null)
                {
                    // Only enabled boxes, meaning types offered to the constructor, are
                    // considered. The setter only unticks, never ticks: with SingleSelect and
                    // Check offered, assigning a list holding just SingleSelect leaves chkType0
                    // ticked and unticks chkType2.
                    if (chkType0.Enabled && !_lstSelectedSubjectType.Contains(SubjectType.SingleSelect))
                    {
                        chkType0.Checked = false;
                    }
                    if (chkType1.Enabled && !_lstSelectedSubjectType.Contains(SubjectType.MultiSelect))
                    {
                        chkType1.Checked = false;
                    }
                    if (chkType2.Enabled && !_lstSelectedSubjectType.Contains(SubjectType.Check))
                    {
                        chkType2.Checked = false;
                    }

                    // chkType3 stands for both Text and Memo, so it stays ticked if either one is
                    // in the list.
                    if (chkType3.Enabled && !_lstSelectedSubjectType.Contains(SubjectType.Text) && !_lstSelectedSubjectType.Contains(SubjectType.Memo))
                    {
                        chkType3.Checked = false;
                    }

                    if (chkType4.Enabled && !_lstSelectedSubjectType.Contains(SubjectType.SingleText))
                    {
                        chkType4.Checked = false;
                    }
                    if (chkType5.Enabled && !_lstSelectedSubjectType.Contains(SubjectType.MultiGuess))
                    {
                        chkType5.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// 选择的筛选范围
        /// </summary>
        /// <value>筛选范围</value>
        public int SubjectFilterRange
        {
            get
            {
                // rbRange2 is the fallback when neither of the first two buttons is checked.
                if (rbRange0.Checked)
                {
                    return 0;
                }
                else if (rbRange1.Checked)
                {
                    return 1;
                }

                return 2;
            }
            set
            {
                // Any value other than 0 or 1, such as 5 or -1, selects rbRange2 and reads back as
                // 2.
                if (value == 0)
                {
                    rbRange0.Checked = true;
                }
                else if (value == 1)
                {
                    rbRange1.Checked = true;
                }
                else
                {
                    rbRange2.Checked = true;
                }
            }
        }

        #endregion   

        public frmFilterSubject(List<SubjectType> lstSubjectType, DataTable tblSubject)
        {
            InitializeComponent();

            try
            {
                _tblSubjectList = tblSubject;
                // The layout cursor starts at chkType0's designer position (33, 138). Each shown
                // box is placed at the cursor, and the cursor then advances by that box's width
                // plus 12.
                int left = chkType0.Left;
                int top = chkType0.Top;

                if (lstSubjectType.Contains(SubjectType.SingleSelect))
                {
                    chkType0.Text = GetSubjectTypeName(SubjectType.SingleSelect);
                    chkType0.Visible = chkType0.Enabled = true;
                    chkType0.Checked = true;

                    // chkType0 keeps its designer spot, so only the cursor moves: 33 + 61 + 12 =
                    // 106 for the next box.
                    left += chkType0.Width + 12;
                }



                if (lstSubjectType.Contains(SubjectType.MultiSelect))
                {
                    chkType1.Text = GetSubjectTypeName(SubjectType.MultiSelect);
                    chkType1.Visible = chkType1.Enabled = true;
                    chkType1.Checked = true;

                    SetCurLocation(chkType1, ref top, ref left);
                }

                if (lstSubjectType.Contains(SubjectType.Check))
                {
                    chkType2.Text = GetSubjectTypeName(SubjectType.Check);
                    chkType2.Visible = chkType2.Enabled = true;
                    chkType2.Checked = true;
                    SetCurLocation(chkType2, ref top, ref left);
                }

                // SingleText (chkType4) is placed before Text/Memo (chkType3), so the on-screen
                // order differs from the box numbering.
                if (lstSubjectType.Contains(SubjectType.SingleText))
                {
                    chkType4.Text = GetSubjectTypeName(SubjectType.SingleText);
                    chkType4.Visible = chkType4.Enabled = true;
                    chkType4.Checked = true;
                    SetCurLocation(chkType4, ref top, ref left);
                }

                // Text and Memo share chkType3. When both are offered, the label joins the two
                // type names with "+".
                if (lstSubjectType.Contains(SubjectType.Text))
                {
                    chkType3.Visible = chkType3.Enabled = true;
                    chkType3.Checked = true;

                    if (!lstSubjectType.Contains(SubjectType.Memo))
                    {
                        chkType3.Text = GetSubjectTypeName(SubjectType.Text);
                    }
                    else
                    {
                        chkType3.Text = GetSubjectTypeName(SubjectType.Text) + "+" + GetSubjectTypeName(SubjectType.Memo);
                    }

                    SetCurLocation(chkType3, ref top, ref left);
                }
                else if (lstSubjectType.Contains(SubjectType.Memo))
                {
                    chkType3.Text = GetSubjectTypeName(SubjectType.Memo);
                    chkType3.Visible = chkType3.Enabled = true;
                    chkType3.Checked = true;

                    SetCurLocation(chkType3, ref top, ref left);
                }

                if (lstSubjectType.Contains(SubjectType.MultiGuess))
                {
                    chkType5.Text = GetSubjectTypeName(SubjectType.MultiGuess);
                    chkType5.Visible = chkType5.Enabled = true;
                    chkType5.Checked = true;

                    SetCurLocation(chkType5, ref top, ref left);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Wraps to a new row when the box's right edge would pass the form's outer Width. For
        /// example, if Width were 390, a 61-wide box at left 345 would end at 406, so it moves to
        /// left 33, one 26-pixel row lower. top and left are passed by ref so the caller's cursor
        /// carries on from here.
        /// </summary>
        private void SetCurLocation(Control ctl, ref int top, ref int left)
        {
            if (left + ctl.Width > Width)
            {
                top += 26;
                left = chkType0.Location.X;
            }

            ctl.Location = new Point(left, top);
            // The 12-pixel gap matches the one the constructor adds after chkType0.
            left += ctl.Width + 12;
        }

        /// <summary>
        /// Label text for each box comes from AppFun, so the box captions follow its naming.
        /// </summary>
        private string GetSubjectTypeName(SubjectType subjectType)
        {
            return AppFun.GetSubjectTypeName(subjectType);
        }

        #region 事件响应

        private void btnEnter_Click(object sender, EventArgs e)
        {
            // A list already assigned through the setter is cleared and refilled in place, so the
            // caller's own instance is changed.
            if (_lstSelectedSubjectType == null)
            {
                _lstSelectedSubjectType = new List<SubjectType>();
            }
            else
            {
                _lstSelectedSubjectType.Clear();
            }

            // Hidden boxes are never ticked, so only types offered to the constructor can be
            // added.
            if (chkType0.Checked)
            {
                _lstSelectedSubjectType.Add(SubjectType.SingleSelect);
            }
            if (chkType1.Checked)
            {
                _lstSelectedSubjectType.Add(SubjectType.MultiSelect);
            }
            if (chkType2.Checked)
            {
                _lstSelectedSubjectType.Add(SubjectType.Check);
            }
            // chkType3 adds both Text and Memo, whichever of the two was actually offered.
            if (chkType3.Checked)
            {
                _lstSelectedSubjectType.Add(SubjectType.Text);
                _lstSelectedSubjectType.Add(SubjectType.Memo);
            }

            if (chkType4.Checked)
            {
                _lstSelectedSubjectType.Add(SubjectType.SingleText);
            }
            if (chkType5.Checked)
            {
                _lstSelectedSubjectType.Add(SubjectType.MultiGuess);
            }

            // Setting DialogResult to OK before Close makes ShowDialog return OK, which is how
            // callers tell a confirmed filter from the Cancel path.
            DialogResult = DialogResult.OK;
            Close();
        }
        #endregion
    }
}
