/*
 * Shows a vertical list of chapter buttons built from a DataTable and reports which chapter is
 * chosen. FillChapterList turns each row into a KryptonCheckButton through BuildTitleButton,
 * stacks them 36 pixels apart, and registers each one both in the panel's Controls and in one
 * KryptonCheckSet, so only one button stays checked at a time. Each button's Tag holds the row's
 * ChapterID, and its Name ends in the row index. SelectedChapterId, UpdateChapterName and the
 * CheckedChanged handler read these values back. When a button becomes checked, the handler raises
 * SelectedIndexChanged unless _isCheckAuto is set.
 */
using System;
using ComponentFactory.Krypton.Toolkit;
using System.Drawing;
using TALVITOR.Utility;
using System.Data;
using System.Windows.Forms;

namespace TALVITOR.ExamClient.Forms
{
    /// <summary>
    /// 章节目录列表
    /// </summary>
    public class ChapterListPanel : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Groups every chapter button so that checking one unchecks the rest; its CheckedIndex and
        /// CheckedButton are the source of all selection state here.
        /// </summary>
        private KryptonCheckSet chkSet;

        /// <summary>
        /// 选择Menu
        /// </summary>
        public event EventHandler SelectedIndexChanged;


        private int _courseType;

        /// <summary>
        /// 课程类型,0:基础阶段，1:攻坚培优阶段
        /// </summary>
        public int CourseType
        {
            get { return _courseType; }
            set { _courseType = value; }
        }
        private int _courseid;

        /// <summary>
        /// 课程Id
        /// </summary>
        public int CourseId
        {
            get { return _courseid; }
            set { _courseid = value; }
        }

        /// <summary>
        /// 是否为自动选择菜单
        /// </summary>
        private bool _isCheckAuto;

        /// <summary>
        /// 菜单的数量
        /// </summary>
        public int Count
        {
            get
            {
                // Counts only buttons registered in the check set, which FillChapterList keeps
                // equal to the number of chapter rows.
                return this.chkSet.CheckButtons.Count;
            }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChapterListPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns chkSet, so disposing it also releases the check set.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// chkSet is created with the components container so it is disposed with the panel;
        /// AutoScroll lets the list scroll once buttons run past the 361-pixel height.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.chkSet = new ComponentFactory.Krypton.Toolkit.KryptonCheckSet(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.chkSet)).BeginInit();
            this.SuspendLayout();
            // 
            // ChapterListPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(196, 234, 250);
            this.Name = "ChapterListPanel";
            this.Size = new System.Drawing.Size(174, 361);
            ((System.ComponentModel.ISupportInitialize)(this.chkSet)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 填充
        /// </summary>
        /// <param name="tblchapter"></param>
        public void FillChapterList(DataTable tblchapter)
        {
            // xpos counts rows and becomes each button's index; ypos stays 0, so button i sits at
            // y = 36 * i, e.g. three rows give y = 0, 36 and 72.
            int xpos = 0, ypos = 0;


            // Both lists are cleared so a refill never keeps old buttons. The check set is emptied
            // before the controls leave the panel.
            chkSet.CheckButtons.Clear();
            this.Controls.Clear();

            foreach (DataRow dr in tblchapter.Rows)
            {
                // ChapterName becomes the label and ChapterID the Tag; the row order decides the
                // index and therefore the name suffix chkTitle_0, chkTitle_1 and so on.
                BuildTitleButton(xpos, ypos, TypeConvert.ToString(dr["ChapterName"]), TypeConvert.ToInt(dr["ChapterID"]));
                xpos++;
            }

            // An empty table leaves nothing checked, so SelectedChapterId then returns 0 and
            // SelectedIndex reports whatever the empty set gives.
            if (chkSet.CheckButtons.Count > 0)
            {
                // Checks the first chapter, so SelectedChapterId returns the first row's ChapterID
                // right after filling.
                chkSet.CheckedIndex = 0;
            }
        }

        /// <summary>
        /// 当前选择的章节Id
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int SelectedChapterId
        {
            get
            {
                // With no checked button, 0 stands for no chapter.
                if (this.chkSet.CheckedButton == null)
                {
                    return 0;
                }
                // The Tag was set to the ChapterID in BuildTitleButton.
                return TypeConvert.ToInt(this.chkSet.CheckedButton.Tag);
            }
        }

        /// <summary>
        /// 当前选择的索引
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int SelectedIndex
        {
            get
            {
                return this.chkSet.CheckedIndex;
            }
            set
            {
                //选择单元索引不能大于菜单按钮数量
                if (value >= this.chkSet.CheckButtons.Count)
                {
                    // An index past the last button clears the selection instead of passing it on;
                    // for example, value 3 with three buttons gives -1. Negative values are not
                    // checked here and go straight to the check set.
                    this.chkSet.CheckedIndex = -1;
                    return;
                }
                this.chkSet.CheckedIndex = value;

            }
        }

        /// <summary>
        /// 更改章节的显示文本
        /// </summary>
        /// <param name="chapterId">章节Id</param>
        /// <param name="chapterName">章节名称</param>
        public void UpdateChapterName(int chapterId, string chapterName)
        {
            foreach (Control ctr in this.Controls)
            {
                // Buttons are matched by the ChapterID stored in their Tag; if no control matches,
                // nothing changes.
                if (TypeConvert.ToInt(ctr.Tag) == chapterId)
                {
                    if ((ctr as KryptonCheckButton) != null)
                    {
                        (ctr as KryptonCheckButton).Text = "  " + chapterName;
                        // Only the first matching button is renamed. The two leading spaces match
                        // the label format used in BuildTitleButton.
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// 构建章节弹出对话框按钮
        /// </summary>
        private KryptonCheckButton BuildTitleButton(int index, int yPos, string chaptername, int chapterId)
        {
            //构建KryptonButton资源
            KryptonCheckButton chkBtn = new KryptonCheckButton();

            // The same height is used for the vertical offset, so buttons touch without gaps or
            // overlap.
            int btn_Height = 36;
            //只作选中效果，不做取消
            chkBtn.AllowUncheck = false;
            //光标样式
            chkBtn.Cursor = Cursors.Hand;

            System.Drawing.Color Color_TransPanret = Color.Transparent;
            System.Drawing.Color Color_MouseOver = Color.FromArgb(119, 202, 236);
            System.Drawing.Color Color_MouseDown = Color.FromArgb(80, 186, 228);

            //定位座标
            chkBtn.Location = new System.Drawing.Point(0, yPos + btn_Height * index);
            // The numeric suffix is what chkTitle_CheckedChanged parses back out of the name, so
            // the prefix here and there must stay identical.
            chkBtn.Name = "chkTitle_" + index.ToString();
            // The width is taken from the panel at creation time.
            chkBtn.Size = new System.Drawing.Size(this.Width, btn_Height);
            //背景颜色
            chkBtn.StateCommon.Back.Color1 = Color_TransPanret;
            chkBtn.StateCommon.Back.Color2 = Color_TransPanret;
            chkBtn.StateCommon.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            chkBtn.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.None;
            chkBtn.StateCommon.Border.Rounding = 1;
            chkBtn.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-1, -1, -1, 5);
            //默认文本底色
            chkBtn.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.Black;
            // Charset 134 is the GDI charset value for simplified Chinese, which suits this font.
            chkBtn.StateCommon.Content.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            //TextH水平 TextV垂直方向的对齐方式
            chkBtn.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            chkBtn.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;


            //没有选择时，正常显示样式
            chkBtn.StateNormal.Back.Color1 = Color_TransPanret;
            chkBtn.StateNormal.Back.Color2 = Color_TransPanret;

            //鼠标点击时按下的样式
            chkBtn.StatePressed.Back.Color1 = Color_MouseDown;
            chkBtn.StatePressed.Back.Color2 = Color_MouseDown;
            chkBtn.StatePressed.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Radial;


            //鼠标悬停时的样式
            chkBtn.StateTracking.Back.Color1 = Color_MouseOver;
            chkBtn.StateTracking.Back.Color2 = Color_MouseOver;
            chkBtn.StateTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Radial;
            chkBtn.StateTracking.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            chkBtn.StateTracking.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.None;
            chkBtn.StateTracking.Border.Rounding = 1;

            //已选择时，正常样式
            chkBtn.StateCheckedNormal.Back.Color1 = Color_MouseDown;
            chkBtn.StateCheckedNormal.Back.Color2 = Color_MouseDown;
            chkBtn.StateCheckedNormal.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Radial;
            chkBtn.StateCheckedNormal.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            chkBtn.StateCheckedNormal.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.None;
            //Rounding指定边框可以由直角变化为圆角的弹性度
            chkBtn.StateCheckedNormal.Border.Rounding = 1;

            //已选择时，按下样式
            chkBtn.StateCheckedPressed.Back.Color1 = Color_MouseDown;
            chkBtn.StateCheckedPressed.Back.Color2 = Color_MouseDown;
            chkBtn.StateCheckedPressed.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Radial;
            chkBtn.StateCheckedPressed.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            chkBtn.StateCheckedPressed.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.None;
            chkBtn.StateCheckedPressed.Border.Rounding = 1;

            //已选择时，鼠标悬停样式
            chkBtn.StateCheckedTracking.Back.Color1 = Color_MouseDown;
            chkBtn.StateCheckedTracking.Back.Color2 = Color_MouseDown;
            chkBtn.StateCheckedTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Radial;
            chkBtn.StateCheckedTracking.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            chkBtn.StateCheckedTracking.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.None;
            chkBtn.StateCheckedTracking.Border.Rounding = 1;

            // Buttons are left out of tab order, so the keyboard cannot move focus through the
            // list.
            chkBtn.TabStop = false;
            chkBtn.Values.Text = "  " + chaptername;
            // The Tag is the link between a button and its chapter for SelectedChapterId and
            // UpdateChapterName.
            chkBtn.Tag = chapterId;
            // Add to UI and collection
            Controls.Add(chkBtn);
            // Joining the check set makes this button mutually exclusive with the others. Together
            // with AllowUncheck = false, clicking the checked button leaves it checked.
            chkSet.CheckButtons.Add(chkBtn);
            //绑定触发事件
            chkBtn.CheckedChanged += new EventHandler(chkTitle_CheckedChanged);
            // Return created button
            return chkBtn;
        }
        /// <summary>
        /// Holds the button most recently checked through the handler.
        /// </summary>
        private KryptonCheckButton chkbtn_old;
        /// <summary>
        /// 菜单选择切换时 
        /// </summary>
        private void chkTitle_CheckedChanged(object sender, EventArgs e)
        {
            // While _isCheckAuto is true, check changes are ignored and no SelectedIndexChanged is
            // raised.
            if (_isCheckAuto)
            {
                //如果是自动选择菜单
                return;
            }
            try
            {
                KryptonCheckButton chkBtn = sender as KryptonCheckButton;
                if (chkBtn == null)
                {
                    return;
                }
                if (!chkBtn.Checked)
                {
                    // Switching chapters also unchecks the previous button, which fires this
                    // handler too; only the newly checked button raises the event.
                    return;
                }
                // Reads the row index from the name suffix, e.g. chkTitle_2 gives 2; a name
                // without a numeric suffix would throw and land in the catch.
                int menuIndex = int.Parse(chkBtn.Name.Substring("chkTitle_".Length));
                chkbtn_old = chkBtn;
                if (SelectedIndexChanged != null)
                {
                    // Subscribers receive the panel as sender and read SelectedIndex or
                    // SelectedChapterId for the new choice.
                    SelectedIndexChanged(this, e);
                }
            }
            catch
            {
                //不做处理
            }
        }
    }
}
