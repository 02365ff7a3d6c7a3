/*
 * Builds the module toggle buttons across the top of the main form, switches the form between its
 * home page and a course workspace, and routes each module index to a child panel hosted inside
 * panExam. BuildTitleButton names each button "kryptonCheckButton" plus its index, adds it to
 * kryptonCheckSet1 and wires chkTitle_CheckedChanged, which parses the index back out of the name
 * and calls ShowPanelInExamPanel. OpenModuleInExamPanle reaches the same panels from code while
 * _isCheckAuto keeps the handler quiet. SelectCourse checks the machine's grant for a course, may
 * offer trial registration, downloads the course data and then shows the course page. Two thread
 * timers started by _initThread poll for connectivity and uploads; once connected, CheckIsOnline
 * checks for a newer client, logs in, starts a download thread and stops its own timer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Diagnostics;
using System.Reflection;
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json;

using TALVITOR.ExamClient.SerialCode;
using TALVITOR.ExamClient.Forms;
using TALVITOR.BLLClient;
using TALVITOR.Utility;
using TALVITOR.DBUtility;
using ComponentFactory.Krypton.Toolkit;

using int32 = System.Int32;
using int64 = System.Int64;

namespace TALVITOR.ExamClient
{
    /// <summary>
    /// 软件主界面
    /// </summary>
    public partial class frmMain : BaseMainForm
    {
       

        #region private 方法

        // 创建按钮模块
        private KryptonCheckButton BuildTitleButton(int index, int xPos)
        {
            // Position and name both come from index: index 3 with xPos 100 is placed at x = 100 +
            // 80 * 3 = 340 and named "kryptonCheckButton3".
            KryptonCheckButton btn = new KryptonCheckButton();

            // With AllowUncheck off, clicking the already checked button leaves it checked, so a
            // selected module can only be left by checking another button.
            btn.AllowUncheck = false;
            btn.Cursor = Cursors.Hand;


            // Three colours drive every state below: transparent as the base, mcolor51 as the
            // hover gradient end and mcolor19 for pressed and checked states.
            Color buitColor = Color.Transparent;
            Color mcolor51 = Color.FromArgb(26, 191, 247);
            Color mcolor19 = Color.FromArgb(7, 117, 218);
            // Buttons are 80 wide and spaced 80 apart, so they sit edge to edge starting at xPos,
            // top-aligned with picLogo.
            btn.Location = new System.Drawing.Point(xPos + 80 * index, picLogo.Top);
            // The name is the only link back to the index: chkTitle_CheckedChanged parses the
            // digits after this prefix, and ShowHomePage and ShowCoursePage find the buttons by
            // it, so changing the prefix breaks all three.
            btn.Name = "kryptonCheckButton" + index.ToString();
            btn.OverrideDefault.Back.Color1 = buitColor;
            btn.OverrideDefault.Back.Color2 = buitColor; ;
            btn.OverrideDefault.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.SolidRotational;
            btn.OverrideDefault.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.None;

            btn.OverrideFocus.Back.Color1 = buitColor;
            btn.OverrideFocus.Back.Color2 = mcolor19;

            // Height runs from the top of picLogo down to the top of panHome, so both must already
            // be laid out when the buttons are built.
            btn.Size = new System.Drawing.Size(80, panHome.Top - picLogo.Top);
            btn.StateCheckedNormal.Back.Color1 = buitColor;
            btn.StateCheckedNormal.Back.Color2 = mcolor19;
            btn.StateCheckedNormal.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.SolidRotational;
            btn.StateCheckedNormal.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            btn.StateCheckedNormal.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.None;
            btn.StateCheckedNormal.Border.Rounding = 1;
            btn.StateCheckedPressed.Back.Color1 = buitColor;
            btn.StateCheckedPressed.Back.Color2 = mcolor19;
            btn.StateCheckedPressed.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.SolidRotational;
            btn.StateCheckedPressed.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            btn.StateCheckedPressed.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.None;
            btn.StateCheckedPressed.Border.Rounding = 1;
            btn.StateCheckedTracking.Back.Color1 = buitColor;
            btn.StateCheckedTracking.Back.Color2 = mcolor19;
            btn.StateCheckedTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.SolidRotational;
            btn.StateCheckedTracking.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            btn.StateCheckedTracking.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.None;
            btn.StateCheckedTracking.Border.Rounding = 1;
            btn.StateCommon.Back.Color1 = buitColor;
            btn.StateCommon.Back.Color2 = buitColor; ;
            btn.StateCommon.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            btn.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.None;
            btn.StateCommon.Border.Rounding = 1;
            // The bottom padding of 5 together with far vertical alignment keeps the caption near
            // the bottom edge, under the image.
            btn.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-1, -1, -1, 5);
            btn.StateCommon.Content.ShortText.Color1 = Color.White;
            btn.StateCommon.Content.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btn.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            btn.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            btn.StateNormal.Back.Color1 = buitColor;
            btn.StateNormal.Back.Color2 = buitColor; ;
            btn.StatePressed.Back.Color1 = mcolor19;
            btn.StatePressed.Back.Color2 = mcolor19;
            btn.StatePressed.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.SolidRotational;
            btn.StateTracking.Back.Color1 = buitColor;
            btn.StateTracking.Back.Color2 = mcolor51;
            btn.StateTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.SolidRotational;
            btn.StateTracking.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            btn.StateTracking.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.None;
            btn.StateTracking.Border.Rounding = 1;
            btn.TabStop = false;
            // Image and caption are both chosen by index; the type argument 1 is passed to both
            // helpers but neither reads it.
            btn.Values.Image = GetTitleImage(index, 1);
            btn.Values.Text = GetTitleText(index, 1);

            // Buttons go into the form's own Controls, not into panExam, which is why
            // this.Controls["kryptonCheckButton" + i] finds them later and why hiding panExam
            // children never touches them.
            this.Controls.Add(btn);
            // 设置按钮组选中项
            this.kryptonCheckSet1.CheckButtons.Add(btn);
            btn.CheckedChanged += new System.EventHandler(this.chkTitle_CheckedChanged);

            return btn;
        }

        // 获取模块图片
        private Bitmap GetTitleImage(int index, int type)
        {
            // The image is looked up by the name "titlebutton" plus the index, so each module index
            // needs a matching resource.
            return Properties.Resources.ResourceManager.GetObject("titlebutton" + index.ToString()) as Bitmap;
        }

        // 获取模块标题
        private string GetTitleText(int index, int type)
        {
            // Indices 0 to 9 match the cases of ShowPanelInExamPanel; any other index gets the
            // default caption.
            switch (index)
            {
                case 0:
                    return "返回首页";
                case 1:
                    return "做题中心";
                case 2:
                    return "模拟考试";
                case 3:
                    return "重点考点";
                case 4:
                    return "错题本";
                case 5:
                    return "记忆规律";
                case 6:
                    return "题目收藏";
                case 7:
                    return "速览速记";
                case 8:
                    return "数据迁移";
                case 9:
                    return "字体调整";
                default:
                    return "首页";
            }
        }

        private void chkTitle_CheckedChanged(object sender, EventArgs e)
        {
            // _isCheckAuto is raised whenever code sets Checked itself, so those changes neither
            // reopen a panel nor re-enter this handler.
            if (_isCheckAuto)
            {
                return;
            }
            try
            {
                KryptonCheckButton chkButton = sender as KryptonCheckButton;
                // CheckedChanged also fires on the button that loses its check; only the newly
                // checked button goes on.
                if (chkButton == null || !chkButton.Checked)
                {
                    return;
                }
                // For "kryptonCheckButton8" the 18-character prefix is cut off, leaving "8", so
                // gIndex is 8.
                int gIndex = int.Parse(chkButton.Name.Substring("kryptonCheckButton".Length));
                
                // Home (0) and data exchange (8) do not keep the highlight: the check goes back to
                // chkbtn_old, which only ever records the other indices, although the panel for
                // gIndex is still opened below.
                if (gIndex == 0 || gIndex == 8)
                {
                    if (chkbtn_old != null)
                    {
                        // The flag is raised inside try/finally so re-checking the old button does
                        // not re-enter this handler, and it is cleared again even if Checked or
                        // Focus throws.
                        _isCheckAuto = true;
                        try
                        {
                            chkbtn_old.Checked = true;
                            chkbtn_old.Focus();
                        }
                        finally
                        {
                            _isCheckAuto = false;
                        }
                    }
                } else
                {
                    chkbtn_old = chkButton;
                }
                // Clicks always pass an empty para; only the practice-centre events pass a chapter
                // id.
                ShowPanelInExamPanel(gIndex, string.Empty);
            }
            catch (Exception ex)
            {
                // Errors from parsing the name or loading a panel are shown with the form caption
                // and go no further.
                AppFun.ShowErrorMessage(ex.Message, this.Text);
            }
        }
        #endregion
        #region internal 方法
        internal void OpenModuleInExamPanle(int index)
        {
            // Same as the two-argument overload with an empty para.
            OpenModuleInExamPanle(index, string.Empty);
        }

        internal void OpenModuleInExamPanle(int index, string para)
        {
            // Index 5 opens its view without changing the checked button; for any other index the
            // button at that position in CheckButtons is checked with the handler suppressed, and
            // the panel is opened once below rather than twice.
            if (index != 5)
            {
                _isCheckAuto = true;
                this.kryptonCheckSet1.CheckButtons[index].Checked = true;
                _isCheckAuto = false;
            }
            ShowPanelInExamPanel(index, para);
        }
        #endregion
        #region public 方法
        /// <summary>
        /// 显示首页
        /// </summary>
        public void ShowHomePage()
        {
            // A course id of 0 marks that no course is open; SelectCourse sets it again.
            _curCourseId = 0;
            showMessageCount = 0;
            lblSystemMsg.Text = string.Empty;
            this.Text = _caption;
            // Title drawing is only switched off when _drawCaption is false; otherwise DrawTitle
            // keeps the value ShowCoursePage gave it.
            if (!_drawCaption)
            {
                this.DrawTitle = _drawCaption;
            }
            // ShowCoursePage sets this mode to 1; Invalidate repaints the frame with the restored
            // caption and mode.
            this.ShowTitleBackgroundImageMode = 0;
            this.Invalidate();

            panHome.Visible = true;
            panExam.Visible = false;
            picLogoRight.Visible = false;
            picMedal.Visible = false;
            picLogo.Visible = true;
            panBottom0.Visible = true;
            panBottom1.Visible = false;
            // The advert picture is only shown again when it has a non-zero height.
            if (picAD.Size.Height > 0)
            {
                picAD.Visible = true;
            }
            // Indices 0 to 9 match the buttons BuildTitleButton can create; a missing name gives
            // null and is skipped.
            for (int i = 0; i <= 9; i++)
            {
                Control c = this.Controls["kryptonCheckButton" + i.ToString()];
                if (c != null)
                {
                    c.Visible = false;
                }
            }
            // This caption doubles as state: btnHome_Click compares against this exact text to
            // decide between opening the home link and returning home.
            btnHome.Text = "学习公社";
        }

        // 显示做题模块
        private void ShowCoursePage()
        {
            showMessageCount = 0;
            lblSystemMsg.Text = string.Empty;
            ShowTitleBackgroundImageMode = 1;
            InitTitleImage();
            // Subject types for the course are loaded into the shared Program.lstSubjectType
            // before any panel opens, so the panels shown next work with the current course's
            // types.
            _courseHelper.LoadCourseSubjectTypeList(_curCourseId, ref Program.lstSubjectType);
            this.Text = _courseHelper.GetCourseName(_curCourseId);
            DrawTitle = true;

            // The practice centre is opened before panExam is moved and resized; the child is
            // sized to panExam's current size, and its four-sided Anchor makes it follow the
            // resize on the next lines.
            ShowPanelInExamPanel(1, string.Empty);
            panExam.Location = panHome.Location;
            panExam.Size = panHome.Size;
            // SendToBack puts panExam at the bottom of the form's z-order, so the other form
            // controls, including the title buttons, draw above it.
            panExam.SendToBack();
            panExam.Visible = true;
            picAD.Visible = false;
            panBottom1.Visible = true;
            panBottom0.Visible = false;
            // The right-hand logo is only shown when an image has been assigned.
            if (picLogoRight.Image != null)
            {
                picLogoRight.Visible = true;
            }
            picLogo.Visible = false;

            for (int i = 0; i <= 9; i++)
            {
                Control c = this.Controls["kryptonCheckButton" + i.ToString()];
                if (c != null)
                {
                    c.Visible = true;
                }
            }

            // Changing the caption switches btnHome_Click to its return-home branch.
            btnHome.Text = "返回首页";
            this.Invalidate();
        }

        // 显示面板
        private void ShowPanelInExamPanel(int index, string para)
        {
            // c stays null for cases 0, 5 and 9 and for unknown indices, so the visibility switch
            // at the end is skipped and the current panel stays on screen.
            Control c = null;
            switch (index)
            {
                case 0:
                    // Answering anything but Yes leaves the workspace as it is.
                    if (AppFun.ShowQuestionMessage("是否确定返回首页？", "操作确认", MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        ShowHomePage();
                    }
                    break;
                case 1:
                    // Each panel is created on first use, added to panExam once and reused; later
                    // calls only reload its data.
                    if (panMyCenter == null)
                    {
                        panMyCenter = new MyCenterPanel();
                        panExam.Controls.Add(panMyCenter);
                        panMyCenter.Anchor = ((((AnchorStyles.Top | AnchorStyles.Bottom)
                                    | AnchorStyles.Left)
                                    | AnchorStyles.Right));
                        // Practice-centre events come back through this method: StartTest passes
                        // the selected chapter id as text to case 10, and RememberClick opens case
                        // 11.
                        panMyCenter.StartTest += delegate { ShowPanelInExamPanel(10, panMyCenter.SelectedChapterId.ToString()); };
                        panMyCenter.RememberClick += delegate { ShowPanelInExamPanel(11, string.Empty); };
                    }
                    c = panMyCenter;
                    // 习题中心
                    if (panMyCenter.CourseId != _curCourseId || panMyCenter.CourseType != _curCourseType)
                    {
                        panMyCenter.LoadChapter(_curCourseId, _curCourseType);
                    } else
                    {
                        panMyCenter.LoadMyProcessOfChapter();
                    }
                    break;
                case 2:
                    if (panSimulationList == null)
                    {
                        panSimulationList = new SimulationListPanel();
                        panExam.Controls.Add(panSimulationList);
                        panSimulationList.Anchor = ((((AnchorStyles.Top | AnchorStyles.Bottom)
                                    | AnchorStyles.Left)
                                    | AnchorStyles.Right));
                    }
                    c = panSimulationList;
                    panSimulationList.LoadChapter(_curCourseId, _curCourseType);
                    break;
                case 3:
                    if (panOutline == null)
                    {
                        panOutline = new CourseOutlinePanel();
                        panExam.Controls.Add(panOutline);
                        panOutline.Anchor = ((((AnchorStyles.Top | AnchorStyles.Bottom)
                                    | AnchorStyles.Left)
                                    | AnchorStyles.Right));
                    }
                    c = panOutline;
                    panOutline.LoadOutlineList(_curCourseId, _curCourseType);
                    break;
                case 4:
                    if (panWrongList == null)
                    {
                        // SelectSubjectPanel serves three lists, told apart by the constructor
                        // argument: 0 here, 1 for collected questions and 2 for case 11.
                        panWrongList = new SelectSubjectPanel(0);
                        panExam.Controls.Add(panWrongList);
                        panWrongList.Anchor = ((((AnchorStyles.Top | AnchorStyles.Bottom)
                                    | AnchorStyles.Left)
                                    | AnchorStyles.Right));
                    }
                    c = panWrongList;
                    panWrongList.RefreshData(_curCourseId, _curCourseType);
                    break;
                case 5:
                    // Cases 5 and 9 open their own views through separate methods and leave c
                    // null.
                    ShowEbbinghaus();
                    break;
                case 6: // 收藏
                    if (panCollectList == null)
                    {
                        panCollectList = new SelectSubjectPanel(1);
                        panExam.Controls.Add(panCollectList);
                        panCollectList.Anchor = ((((AnchorStyles.Top | AnchorStyles.Bottom)
                                    | AnchorStyles.Left)
                                    | AnchorStyles.Right));
                    }
                    c = panCollectList;
                    panCollectList.RefreshData(_curCourseId, _curCourseType);
                    break;
                case 7: // 速览速记
                    if (panQuickView == null)
                    {
                        panQuickView = new QuickViewSubjectPanel();
                        panExam.Controls.Add(panQuickView);
                        panQuickView.Anchor = ((((AnchorStyles.Top | AnchorStyles.Bottom)
                                    | AnchorStyles.Left)
                                    | AnchorStyles.Right));
                    }
                    c = panQuickView;
                    panQuickView.LoadChapter(_curCourseId, _curCourseType);
                    break;
                case 8: // 用户数据
                    if (panExchange == null)
                    {
                        panExchange = new ExchangeDataPanel();
                        panExam.Controls.Add(panExchange);
                        panExchange.Anchor = ((((AnchorStyles.Top | AnchorStyles.Bottom)
                                    | AnchorStyles.Left)
                                    | AnchorStyles.Right));
                    }
                    c = panExchange;
                    panExchange.LoadPanel(_curCourseId, _curCourseType);
                    break;
                case 9: // 字体
                    SetSubjectFont();
                    break;
                case 10: // 章节练习, from the practice centre; para = the chapter id, "0" = where the last practice stopped
                    if (panTest == null)
                    {
                        panTest = new TestPanel();
                        panExam.Controls.Add(panTest);
                        panTest.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                        panTest.Size = panExam.Size;
                        // The test panel's back button returns to case 1, which refreshes chapter
                        // progress.
                        panTest.BackButtonClick += delegate { ShowPanelInExamPanel(1, string.Empty); };
                    }
                    c = panTest;
                    panTest.LoadChapter(_curCourseId, _curCourseType, false);
                    // A para that converts to 12 loads chapter 12's history with
                    // LoadTestHistory(12, 0); anything converting to 0 or less uses the
                    // parameterless overload.
                    if (TypeConvert.ToInt(para) > 0)
                        panTest.LoadTestHistory(TypeConvert.ToInt(para), 0);
                    else
                        panTest.LoadTestHistory();
                    break;
                case 11: // 我的记忆, from the practice centre
                    if (panRemember == null)
                    {
                        panRemember = new SelectSubjectPanel(2);
                        panExam.Controls.Add(panRemember);
                        panRemember.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                    }
                    c = panRemember;
                    panRemember.RefreshData(_curCourseId, _curCourseType);
                    break;
            }


            if (c != null)
            {
                // The chosen panel fills panExam, is shown and brought to front, and every other
                // child of panExam is hidden, so only one panel is visible at a time.
                c.Location = new System.Drawing.Point(0, 0);
                c.Size = new System.Drawing.Size(panExam.Width, panExam.Height);
                c.Visible = true;
                c.BringToFront();
                foreach (Control c0 in panExam.Controls)
                {
                    if (c0 != c)
                    {
                        c0.Visible = false;
                    }

                }
            }
        }

        private void btnHome_Click(object sender, EventArgs e)
        {
            // This caption is set by ShowHomePage, so it means the home page is showing; any other
            // caption returns to the home page.
            if (btnHome.Text == "学习公社")
            {

                // An empty link text does nothing; errors from opening the link are swallowed, so
                // a failed open has no visible effect.
                if (lnkHomePage.Text.Length > 0)
                {
                    try
                    {
                        FileHelper.OpenHTML(lnkHomePage.Text);
                    } catch { }
                }
            } else
            {
                ShowHomePage();
            }
        }

        // 选择课程
        internal int SelectCourse(int courseId)
        {
            try
            {
                // The machine id is cached in Program.MachineId from the MAC address; if it is
                // still empty after one attempt, the course cannot be opened.
                if (Program.MachineId.Length == 0)
                {
                    Program.MachineId = AppFun.GetMacAddress();
                    if (Program.MachineId.Length == 0)
                    {
                        AppFun.ShowErrorMessage("本机无法获取绑定码，请联系客服。", "选择课程");
                        return -1;
                    }
                }
                SerialCodeHelper helper = new SerialCodeHelper();
                // SelectCourse returns 1 when the course is opened, -2 when a trial registration
                // is not completed and -1 for every other failure.
                int type = helper.GetCourseGrant(courseId, Program.MachineId); //  0 免费 1 标准 2 高级 -1  未申请 -2 已过期
                if (type < 0)
                {
                    // Only the -2 grant offers a trial through TryRegister; any other negative
                    // grant just shows a message, and every negative grant ends in -1 unless
                    // registration is not completed, which gives -2.
                    if (type == -2)
                    {
                        if (AppFun.ShowQuestionMessage("您尚未购买/已过期，是否申请试用？", "选择课程") == DialogResult.Yes)
                        {
                            if (!TryRegister(courseId))
                            {
                                return -2;
                            }
                            type = 1;
                        }
                    } else
                    {
                        AppFun.ShowErrorMessage("您在本机未注册该课程，请联系客服获取注册码。", "选择课程");
                    }
                    return -1;
                } else
                {
                    // For a paid grant while online, a non-empty result from CheckSerialCode is
                    // shown as the expected end date with an offer of a trial; completing it
                    // lowers type to 1.
                    if (Program.IsOnline && type > 0)
                    {
                        string endDate = helper.CheckSerialCode(courseId, Program.MachineId);
                        if (endDate.Length > 0 && AppFun.ShowQuestionMessage("该课程预计到期时间为：" + endDate + ",是否要申请试用方案？", "选择课程") == DialogResult.Yes)
                        {
                            if (!TryRegister(courseId))
                            {
                                return -2;
                            }
                            type = 1;
                        }
                    }
                }

                // Online with no logged-in member, member registration is required before
                // continuing; offline this step is skipped.
                if (LoginInformation.LoginUserId == 0 && Program.IsOnline)
                {
                    if (!TryRegisterMember(type))
                    {
                        return -1;
                    }
                }
                // The current course and type are set before the download because ShowCoursePage
                // and the panels read them; they are reset to 0 if the download returns -1.
                _curCourseId = courseId;
                _curCourseType = type;

                if (DownloadCourseChapterAndSubject(courseId, type, false, false) != -1)
                {
                    try
                    {
                        ShowCoursePage();
                        RefreshTodayTestCount(true);    //刷新今日测试量
                        RefreshSubjectCorrectRate();
                        LoadEbbinghaus(); //艾宾浩斯
                        panHome.Visible = false;
                    }
                    catch
                    {
                        // The exception goes on to the outer catch, which shows it and returns -1;
                        // the finally block restores the cursor first.
                        throw;
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                    }
                    return 1;
                } else
                {
                    _curCourseId = 0;
                    _curCourseType = 0;
                    return -1;
                }
            }
            catch (Exception ex)
            {
                AppFun.ShowErrorMessage(ex.Message + ";进入课程出错！", "选择课程");
                return -1;
            }
        }
        #endregion
        #region 软件注册

        // 尝试注册课程
        private bool TryRegister(int courseId)
        {
            CourseHelper helper = new CourseHelper();
            string courseName = helper.GetCourseName(courseId);
            frmRegister fm = new frmRegister(courseId, courseName);
            // A form that is already disposed right after construction counts as not registered
            // and is never shown.
            if (fm.IsDisposed) return false;
            // Only an OK result counts as a successful registration.
            if (fm.ShowDialog() == DialogResult.OK)
            {
                return true;
            }
            return false;
        }

        // 清空子控件
        private void ClearControls(Control parentControl)
        {
            if (parentControl.Controls.Count == 0)
            {
                return;
            }

            // Removing from the end keeps the indexes of the controls not yet visited valid;
            // KryptonBorderEdge children are kept.
            for (int i = parentControl.Controls.Count - 1; i >= 0; i--)
            {
                Control ctl = parentControl.Controls[i];
                if (ctl is KryptonBorderEdge)
                {
                    continue;
                }

                parentControl.Controls.Remove(ctl);
                // Removed controls are disposed and cannot be added back.
                ctl.Dispose();
            }
        }
        #endregion        
        #region 更新

        // 定时查询是否可以联网，用于到基础库更新和数据上传
        private void _initThread()
        {
            // Both flags are cleared before the timers start because CheckIsOnline skips its work
            // while either is set.
            uploading = false;
            downloading = false;

            // The connectivity check runs at once and then every 300000 ms; the upload first runs
            // after 20 s, then at the same interval. Both callbacks run on thread-pool threads, so
            // UI work has to go through Invoke.
            t_checknet = new System.Threading.Timer(CheckIsOnline, null, 0, 300000);  //5分钟
            t_upload = new System.Threading.Timer(UploadMyDataToServer, null, 20000, 300000);   //5分钟
        }


        // 初始化数据库连接
        private bool _initDBConnection(bool isfirst)
        {
            try
            {
                // Asking the server for its time serves as the connection test: any exception is
                // logged and gives false; the isfirst argument is not read.
                ServiceBuilder.SetUserPassword("SERVICE_USER", "SERVICE_PASSWORD");
                SerialCodeRHelper rhelper = new SerialCodeRHelper();
                rhelper.GetServerTime();
                return true;
            }
            catch (Exception ex)
            {
                AppFun.WriteErrorLogToFile("更新时出错" + ex.Message);
                return false;
            }
        }

        // 检查客户端是否有新版本
        private void CheckAppVersion(bool auto)
        {
            try
            {
                SerialCodeRHelper shelper = new SerialCodeRHelper();
                // A year of 1900 or earlier is treated as no usable server date, and the check is
                // skipped; so is a missing local version file.
                DateTime lastDate = TypeConvert.ToDate(shelper.GetVersionDate());
                if (lastDate.Year > 1900 && File.Exists(ServiceInfo.VersionFile))
                {
                    XMLHelper helper = new XMLHelper();
                    DataSet ds = helper.ReadXmlFromFile(ServiceInfo.VersionFile);
                    if (ds != null && ds.Tables.Count > 0)
                    {
                        DataTable dt = ds.Tables[0];
                        bool isnew = true;
                        // The client counts as outdated only when the server date is later than
                        // every versiondate row in the local file; one row at or after it ends the
                        // loop.
                        foreach (DataRow dr in dt.Rows)
                        {
                            if (TypeConvert.ToDate(dr["versiondate"]) >= lastDate)
                            {
                                isnew = false;
                                break;
                            }
                        }
                        if (isnew)
                        {
                            AppFun.ShowInformationMessage("检测到刷题助手有新版本发布，正在关闭当前版本，请稍后重新打开本程序进行更新", "发现新版本");
                            // The updater in the service folder is started with CommonConst.MCODE
                            // as its argument, then this form closes with a Retry result.
                            Process.Start(ServiceInfo.ServiceFolder + "\\updateapp.exe", CommonConst.MCODE);
                            this.DialogResult = DialogResult.Retry;
                            this.Close();
                            this.Dispose();
                        } else
                        {
                            // Automatic checks stay silent when the client is up to date; a manual
                            // check confirms it.
                            if (!auto)
                            {
                                AppFun.ShowInformationMessage("您已安装最新的客户端！", "发现新版本");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppFun.ShowErrorMessage(ex.Message, "检测新版本出错");
            }
        }

        // 如果未联网, 则尝试连接
        private void CheckIsOnline(object state)
        {
            // A tick is skipped while a download or upload runs or the form is closing.
            if (downloading || uploading || isformclosing) return;
            // Any exception is ignored; while the timer still exists, the next tick tries again.
            try
            {
                // A connection is only attempted while offline; success marks the program online
                // before the follow-up steps run.
                if (!Program.IsOnline && _initDBConnection(true))
                {
                    Program.IsOnline = true;

                    //自动检查程序是否需要更新
                    this.Invoke((MethodInvoker)delegate { CheckAppVersion(true); });
                    // CheckAppVersion may have closed and disposed the form, in which case nothing
                    // more is done.
                    if (this.IsDisposed)
                    {
                        return;
                    }
                    //自动登录
                    AutoLoginMember();

                    // Base items are downloaded on a separate thread so this timer callback does
                    // not wait for them.
                    System.Threading.Thread thread = new System.Threading.Thread(StartDownLoadBaseItemFromServer);
                    thread.Start();

                    if (Program.MachineId.Length == 0)
                    {
                        Program.MachineId = AppFun.GetMacAddress();
                    }
                }

                if (Program.IsOnline)
                {
                    // Once online, the timer is stopped with Change(-1, -1) and then disposed, so
                    // no further connectivity checks run.
                    t_checknet.Change(-1, -1);
                    t_checknet.Dispose();
                    t_checknet = null;
                }
                // The online indicator is updated on every tick with the current state.
                this.SetOnlineShow(Program.IsOnline);
            }
            catch { }
        }

        #endregion
    }
}
