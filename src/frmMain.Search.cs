/*
 * Runs course search, keyboard navigation of questions, message banners and the medal icon for the
 * main window. A search keyword comes from the text box, a history link, the search button or the
 * Enter key, and every one of these paths ends in SearchCourseByUser, which loads matching courses
 * through CourseHelper into buyCoursePanel. The placeholder text set by SetSearchTextEmpty is
 * compared as a literal in SearchCourseByUser, so the two strings must stay equal. Messages go to
 * one of two label sets depending on whether _curCourseId is zero. The simulation panel and the
 * public message panel are shown one at a time, and several handlers catch and ignore every
 * exception.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Security.Principal;
using System.Security.AccessControl;

using TALVITOR.Utility;
using TALVITOR.DBUtility;
using TALVITOR.BLLClient;
using TALVITOR.Entity;
using ComponentFactory.Krypton.Toolkit;
using TALVITOR.ExamClient.Forms;
using ICSharpCode.SharpZipLib.Zip;

using System.Management;

namespace TALVITOR.ExamClient
{
    /// <summary>
    /// 主窗体
    /// </summary>
    public partial class frmMain : BaseMainForm
    {
        #region 搜索课程
        /// <summary>
        /// 设置搜索文字占位符
        /// </summary>
        private void SetSearchTextEmpty()
        {
            // This string must match the literal checked in SearchCourseByUser. The light gray
            // colour marks the box as holding a placeholder, and the history link handler switches
            // it back to black when it puts in real text.
            this.txtSearchChar.Text = "输入课程名称";
            this.txtSearchChar.ForeColor = Color.LightGray;
        }
        /// <summary>
        /// 点击搜索历史关键字
        /// </summary>
        private void lblSearchText0_LinkClicked(object sender, EventArgs e)
        {
            // The clicked link's own text becomes the keyword, so selecting a history entry
            // searches exactly what the link shows.
            Control ctrSearch = sender as KryptonLinkLabel;
            this.txtSearchChar.Text = ctrSearch.Text;
            this.txtSearchChar.ForeColor = Color.Black;

            SearchCourseByUser();
        }

        private void lblSearchCourse_Click(object sender, EventArgs e)
        {
            SearchCourseByUser();
        }

        private void txtSearchChar_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '\r' is the Enter key. When the box is empty, focus moves to the course panel and no
            // search runs.
            if (e.KeyChar == '\r')
            {
                if (this.txtSearchChar.Text.Length == 0)
                {
                    this.buyCoursePanel.Focus();
                    return;
                }

                SearchCourseByUser();
            }
        }

        /// <summary>
        /// 搜索课程
        /// </summary>
        private void SearchCourseByUser()
        {
            // Stops on an empty box or the placeholder, so the placeholder is never sent to
            // LoadCourseList as a keyword.
            if (this.txtSearchChar.Text.Length == 0 || this.txtSearchChar.Text == "输入课程名称")
            {
                return;
            }

            // Any exception from loading or showing the list is swallowed, so a failed search
            // gives the user no message.
            try
            {
                CourseHelper bllCourse = new CourseHelper();
                DataTable dtResult = bllCourse.LoadCourseList(txtSearchChar.Text);
                this.buyCoursePanel.LoadCourseList(dtResult, false);
            }
            catch { }
        }

        private void buyCoursePanel_AddCourse(object sender, EventArgs e)
        {
            // After a course is added, the second course class entry (index 1) is checked. With
            // zero or one entries nothing changes.
            if (_lstCourseClass.Count > 1)
            {
                _lstCourseClass[1].Checked = true;
            }
        }
        #endregion

        #region 搜索按钮的背景切换
        private void lblSearchCourse_MouseEnter(object sender, EventArgs e)
        {
            // Entering shows the hover image and pressing shows the active image. Releasing
            // returns to hover because the pointer is still over the button, and leaving restores
            // the normal image.
            this.lblSearchCourse.Values.Image = Properties.Resources.search_hover;
        }

        private void lblSearchCourse_MouseLeave(object sender, EventArgs e)
        {
            this.lblSearchCourse.Values.Image = Properties.Resources.search;
        }

        private void lblSearchCourse_MouseDown(object sender, MouseEventArgs e)
        {
            this.lblSearchCourse.Values.Image = Properties.Resources.search_active;
        }

        private void lblSearchCourse_MouseUp(object sender, MouseEventArgs e)
        {
            this.lblSearchCourse.Values.Image = Properties.Resources.search_hover;
        }
        #endregion

        /// <summary>
        /// 章节完成后的重绘制事件
        /// </summary>
        public class SubjectReloadEvents : EventArgs
        {
            /// <summary>
            /// Holds the subject id passed to the constructor.
            /// </summary>
            public int SubjectId;
            public SubjectReloadEvents(int subjectid)
            {
                this.SubjectId = subjectid;
            }
        }

        /// <summary>
        /// Handler signature taking the SubjectReloadEvents arguments declared above.
        /// </summary>
        private delegate void SubjectReloadEventsHandler(object sender, frmMain.SubjectReloadEvents e);

        /// <summary>
        /// 快捷键切换题目或页面
        /// </summary>
        private void frmMain_KeyUp(object sender, KeyEventArgs e)
        {
            // Shortcut keys do nothing until a course is open.
            if (this._curCourseId == 0)
            {
                return;
            }

            try
            {
                    // Keys act only while the test panel is visible. In single-module mode, keypad
                    // plus and minus call the move methods with false and the arrow keys call them
                    // with true. Any other key returns without acting.
                    if (panTest.Visible)
                    {
                        //是单一模块时，可以使用小键盘加减号切换上下题
                        if (panTest.SubjectShowPanel.IsSingleModule)
                        {
                            if (e.KeyCode == Keys.Add)
                            {
                                panTest.SubjectShowPanel.MoveNextSubject(false);
                            }
                            else if (e.KeyCode == Keys.Right)
                            {
                                panTest.SubjectShowPanel.MoveNextSubject(true);
                            }
                            else if (e.KeyCode == Keys.Subtract)
                            {
                                panTest.SubjectShowPanel.MovePreSubject(false);
                            }
                            else if (e.KeyCode == Keys.Left)
                            {
                                panTest.SubjectShowPanel.MovePreSubject(true);
                            }
                            else
                            {
                                return;
                            }
                        }
                        else
                        {
                            // In multi-module mode only Left and Right act, moving by page. The
                            // keypad plus and minus keys are ignored here.
                            if (e.KeyCode == Keys.Right)
                            {
                                panTest.SubjectShowPanel.MoveNextPage();
                            }
                            else if (e.KeyCode == Keys.Left)
                            {
                                panTest.SubjectShowPanel.MovePrePage();
                            }
                            else
                            {
                                return;
                            }
                        }

                    }
            }
            catch { }
        }

        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            BaseMainForm aa = new BaseMainForm();
            aa.ShowDialog();
        }

        /// <summary>
        /// 创建课程分类
        /// </summary>
        private void OnCreateCourseClass(object sender, EventArgs e)
        {
            CreateCourseClass();
        }

        /// <summary>
        /// 初始化参数
        /// </summary>
        private void OnInitPara(object sender, EventArgs e)
        {
            InitPara();
        }

        #region 章节下载完成
        /// <summary>
        /// 课程更新完成之后在主界面显示的更新
        /// </summary>
        private void DownloadSubjectSuccess(DataRow dr)
        {
            // The notice is forwarded only when the progress wait form exists, is not disposed and
            // is visible; otherwise it is dropped. The row's KeyID is converted to int as the
            // subject id.
            if (this.waitform_process != null && !this.waitform_process.IsDisposed && this.waitform_process.Visible)
            {
                this.waitform_process.DownloadSubjectSuccess(TypeConvert.ToInt(dr[SQLFieldConst.KeyID]));
            }
        }

        #endregion

        #region 系统消息
        /// <summary>
        /// 显示公共的消息系统
        /// </summary>
        private void ShowPublicMessage(DataRow drmsg)
        {
            // With no course open, the caption goes to lblPublicMessage and the decrypted content
            // is kept in its Tag. The public panel is shown and the simulation panel is hidden so
            // that only one banner appears. With a course open, only lblSystemMsg changes and
            // neither panel's visibility is touched.
            if (this._curCourseId == 0)//没有打开任何课程，就在用户名上方显示
            {
                this.lblPublicMessage.Text = TypeConvert.ToString(drmsg[SQLFieldConst.Message_Caption]);
                this.lblPublicMessage.Tag = VariableHelper.DecryptToString(drmsg[SQLFieldConst.Message_Content]);
                if (!this.panPublicMessage.Visible)
                {
                    this.panPublicMessage.Visible = true;
                }
                if (this.panMsgOfSimulation.Visible)
                {
                    this.panMsgOfSimulation.Visible = false;
                }
            }
            else//在章节列表斜上方显示
            {
                this.lblSystemMsg.Text = TypeConvert.ToString(drmsg[SQLFieldConst.Message_Caption]);
                this.lblSystemMsg.Tag = VariableHelper.DecryptToString(drmsg[SQLFieldConst.Message_Content]);
            }
        }

        /// <summary>
        /// 显示仿真系统提示头
        /// </summary>
        private void ShowMsgOfSimulation(DataRow dr)
        {
            // A MessageAttr1 value of 2 picks the sad face; any other value, including one that
            // converts to another number, picks the smile.
            this.lblFlagOfSimulation.Image = TypeConvert.ToInt(dr[SQLFieldConst.MessageAttr1]) == 2 ? Properties.Resources.face_sad : Properties.Resources.face_smile;
            this.lblMsgOfSimulation.Text = TypeConvert.ToString(dr[SQLFieldConst.MessageTitle]);
            // The content is stored as plain text, unlike public messages, whose content is
            // decrypted first.
            this.lblMsgOfSimulation.Tag = TypeConvert.ToString(dr[SQLFieldConst.MessageContent_Plain]);

            // The message's KeyID is kept on the flag label so the message can be identified
            // later.
            this.lblFlagOfSimulation.Tag = TypeConvert.ToInt(dr[SQLFieldConst.KeyID]);

            this.panMsgOfSimulation.Visible = true;
            this.panPublicMessage.Visible = false;
            // Resets showMessageIndex to -1 while the simulation panel replaces the public panel.
            this.showMessageIndex = -1;
            this.lblFlagOfSimulation.Visible = true;
            this.lblMsgOfSimulation.Visible = true;
            // The tooltip repeats the title text that was just set on the label.
            this.toolTip1.SetToolTip(this.lblMsgOfSimulation, this.lblMsgOfSimulation.Text);
        }
        #endregion

        #region 奖牌显示

        /// <summary>
        /// 根据得分设置奖牌图标
        /// </summary>
        /// <param name="rate"></param>
        private void SetCourseMerdal(decimal rate)
        {
            //分数在 1-19 显示铜牌，20-59显示银牌，60及以上显示金牌，其余显示灰色
            if (rate >= 60) //金牌
            {
                // The thresholds are checked from highest to lowest, so the first match wins. For
                // example, 19.5 fails 60 and 20 but passes 1 and gets bronze, 0.5 gets gray, and
                // exactly 20 gets silver.
                this.picMedal.Image = Properties.Resources.medal_gold_2;
            }
            else if (rate >= 20)//银牌
            {
                this.picMedal.Image = Properties.Resources.medal_silver_2;
            }
            else if (rate >= 1)//铜牌
            {
                this.picMedal.Image = Properties.Resources.medal_bronze_2;
            }
            else
            {
                this.picMedal.Image = Properties.Resources.medal_gray_2;
            }
            // The medal is made visible on every branch, including the gray one.
            this.picMedal.Visible = true;
        }
        #endregion

        #region 仿真系统提示
        /// <summary>
        /// 关闭仿真系统提示
        /// </summary>
        private void lblDownLoadSubject_Click(object sender, EventArgs e)
        {
            // This handler and the LinkClicked handler below both just hide the simulation panel.
            // The public message panel hidden by ShowMsgOfSimulation is not shown again here.
            this.panMsgOfSimulation.Visible = false;
        }

        private void lblDownLoadSubject_LinkClicked(object sender, EventArgs e)
        {
            this.panMsgOfSimulation.Visible = false;
        }
        #endregion
    }
}
