/*
 * Builds the main window's two-level course navigator and applies display settings read from a
 * settings store. At construction it stacks one toggle button per top-level course class under a
 * fixed "my courses" button, then copies font, colour, title, logo and link settings into static
 * Program fields and the form's controls. Checking a top button unchecks its siblings and rebuilds
 * the sub-class strip, or shows the purchased-course list for the "my courses" button. Checking a
 * sub-class button unchecks its siblings, moves an arrow under it and loads that class's courses,
 * using the parent id that the top-level selection stored in _curParentClassId.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using TALVITOR.BLLClient;
using TALVITOR.Entity;
using TALVITOR.Utility;
using TALVITOR.ExamClient.Forms;
using TALVITOR.ExamClient.Properties;
using Newtonsoft.Json;
using Krypton = ComponentFactory.Krypton;

namespace TALVITOR.ExamClient
{
    public partial class frmMain : BaseMainForm
    {
        public frmMain()
        {
            // Must run first, because every step below reads designer controls such as
            // panLeftHome, picLogo and panSubClass.
            InitializeComponent();
            try
            {
                // The helper has to exist before CreateCourseClass, because both that method and
                // the check handlers it wires up query it.
                _courseHelper = new CourseHelper();
                // Building the buttons checks the first one, the "my courses" button with id 0,
                // which fires its handler and loads the purchased list before any setting is read.
                this.CreateCourseClass();
                this.InitPara(); //初始化系统配置参数
            }
            catch
            {
                // Exceptions from either step end up here and show this message, so the form still
                // opens with whatever was built before the failure.
                AppFun.ShowErrorMessage("软件启动失败,可能是数据库未安装或服务器配置不正确。", "操作失败");
            }

        }

        /// <summary>
        /// 初始化系统配置参数
        /// </summary>
        private void InitPara()
        {
            // The connection is opened explicitly and closed in the finally block; the
            // CourseHelper created for the logos reuses this same open connection.
            CusSettingHelper _helper = new CusSettingHelper();
            _helper.Connect.Open();
            try
            {
                string strFontSubject = _helper.GetValue("SubjectFontName");
                // Font, background and foreground colour are all nested under this test, so when
                // no font name is stored none of the three is applied.
                if (strFontSubject.Length>0)
                {
                    int fontSize=TypeConvert.ToInt(_helper.GetValue("SubjectFontSize"));
                    // A size of 6 or less, including a missing value that converts to 0, falls
                    // back to 11.
                    if(fontSize<=6)
                        fontSize=11;
                        
                    Program.SubjectFont =new Font(strFontSubject, fontSize);

                    int iSubjectBackColor = TypeConvert.ToInt(_helper.GetValue("SubjectBackColor"));
                    // A stored 0 counts as "not set" and leaves Program's default colour in place;
                    // any other value is read as a packed ARGB integer.
                    if (iSubjectBackColor != 0)                    
                        Program.SubjectBackColor = Color.FromArgb(iSubjectBackColor);

                    int iSubjectForeColor = TypeConvert.ToInt(_helper.GetValue("SubjectForeColor"));
                    if (iSubjectForeColor != 0)
                        Program.SubjectForeColor = Color.FromArgb(iSubjectForeColor);
                       
                }

                // Only the exact string "1" enables this; any other value, including an empty one,
                // disables it.
                Program.SubjectCloseInvoice = (_helper.GetValue("SubjectCloseInvoice") == "1");
                Program.MoveNextSubjectType = TypeConvert.ToInt(_helper.GetValue("MoveNextSubjectType"));
                Program.MultiGuessDeductPoints = TypeConvert.ToDecimal(_helper.GetValue("MultiGuessDeductPoints"), 0.5M);

                //窗体标题
                _caption = _helper.GetValue("MainFormTitle");
                // An empty setting keeps the designer's title, which is copied back into _caption
                // so that it always holds the text actually shown.
                if (_caption.Length > 0)
                    this.Text = _caption;
                else
                    _caption = this.Text;

                // A value of "1" turns the form's own title drawing off and gives the logo more
                // room (top 15, height 83) than the drawn-title layout (top 21, height 79).
                if (_helper.GetValue("IsDisplayTitle") == "1") //是否绘制标题
                {
                    _drawCaption = this.DrawTitle = false;
                    this.picLogo.Top = 15;
                    this.picLogo.Height = 83;
                }
                else
                {
                    _drawCaption = this.DrawTitle = true;
                    this.picLogo.Top = 21;
                    this.picLogo.Height = 79;
                }

                string imgLogo = _helper.GetValue("LogoSetting");
                // Neither logo image is loaded unless this setting is exactly "1".
                if (imgLogo == "1")
                {
                    // This helper shares the settings connection, so both image lookups must
                    // finish before the finally block closes it.
                    CourseHelper courseHelper = new CourseHelper(_helper.Connect);
                    byte[] fb = courseHelper.GetTableImage("ui_setting_image", "LogoSetting");
                    if (fb != null)
                    {
                        // Width is the setting minus 5, capped at 300: with the 247 default passed
                        // here it becomes 242, and a stored 400 becomes 395 and is then cut to
                        // 300.
                        int picw = TypeConvert.ToInt(_helper.GetValue("LogoSizeWidth"),247) - 5;
                        if (picw > 300)
                            picw = 300;

                        Image imgLogoLeft=TypeConvert.BytetoImage(fb);

                        // Only images wider than the limit are shrunk; the full-size image is
                        // disposed once the thumbnail exists, so the picture box holds only the
                        // smaller copy.
                        if(imgLogoLeft!=null && imgLogoLeft.Width>picw)
                            {                                
                                Image dorpImg = ImageHelper.BuildThumbnailImage(imgLogoLeft, picw, Color.Transparent);
                                imgLogoLeft.Dispose();
                                imgLogoLeft = dorpImg;
                            }

                        this.picLogo.Image = imgLogoLeft;
                    }

                    // The right-hand logo is looked up by this descriptive key and shown at its
                    // stored size, with no resizing.
                    fb = courseHelper.GetTableImage("ui_setting_image", "主窗体界面右侧LOGO图,建议大小,宽245像素,高45像素");
                    if (fb != null)
                    {
                        Image imgLogoRight = TypeConvert.BytetoImage(fb);
                        this.picLogoRight.Image = imgLogoRight;
                    }
                }

                string txtHomePage = _helper.GetValue("HomePageUrl");
                // With no stored URL, the designer's link text and the label's Tag are left as
                // they were.
                if (txtHomePage.Length > 0)
                {
                    lnkHomePage.Text = txtHomePage;
                    lblHomePage.Tag = txtHomePage;
                }

                string txtReportUrl = _helper.GetValue("ReportTechUrl");
                // The report URL is kept in the button's Tag; when none is stored, the button is
                // hidden instead.
                if (txtReportUrl.Length > 0)
                {
                    this.btnServiceQQ.Tag = txtReportUrl;
                }
                else
                {
                    this.btnServiceQQ.Visible = false;
                }

            }
            catch
            {

            }
            finally
            {
                // Runs whether or not a setting failed; an exception part-way through silently
                // skips every later setting, because the catch block above is empty.
                _helper.Connect.Close();
            }

            // These tooltips sit outside the try block, so they are set even when reading the
            // settings failed.
            this.toolTip1.SetToolTip(this.picShowMessage, "模拟成绩单");
            this.toolTip1.SetToolTip(this.picShowTestCount, "继续练习");
        }

        /// <summary>
        /// 创建顶部的课程分类(如:执业药师)
        /// </summary>
        private void CreateCourseClass()
        {
            //先清空控件
            if (_lstCourseClass != null)
            {
                // Walks backwards because each pass removes the button from the list it is
                // iterating; each old button also leaves the panel and is disposed before new ones
                // are created.
                for (int i = _lstCourseClass.Count - 1; i >= 0; i--)
                {
                    Krypton.Toolkit.KryptonCheckButton btnClass = _lstCourseClass[i];
                    this.panLeftHome.Controls.Remove(btnClass);
                    _lstCourseClass.Remove(btnClass);
                    btnClass.Dispose();
                }
                _lstCourseClass.Clear();
            }

            //显示“我的课程“顶部按钮
            CreateCourseClassButton("我的课程", 0, Resources.menu_1, 0);

            //显示可用的课程分类
            DataTable dt = _courseHelper.LoadClassList();
            // Keying the image table on apptypeid lets Rows.Find look up each class's icon by its
            // ClassId; a missing row or a null FileContent falls back to the built-in icon.
            DataTable dtall = _courseHelper.LoadTableImageList("app_type");
            dtall.PrimaryKey = new DataColumn[] { dtall.Columns["apptypeid"] };

            // Starts at 1 because slot 0 holds the "my courses" button; at 58 px per slot the
            // third class lands at y = 3 * 58 = 174.
            int row = 1;
            foreach (DataRow dr in dt.Rows)
            {
                int classId=TypeConvert.ToInt(dr["ClassId"]);
                DataRow drsel = dtall.Rows.Find(classId);
                Image img = null;
                if (drsel == null || drsel["FileContent"] == DBNull.Value)
                {
                    img = Properties.Resources.app_type_100;
                }
                else
                {
                    img = TypeConvert.BytetoImage((byte[])drsel["FileContent"]);
                }

                CreateCourseClassButton(TypeConvert.ToString(dr["ClassName"]), classId, img, row++);
            }

            //默认选中第一个课程分类
            if (_lstCourseClass.Count > 0)
                _lstCourseClass[0].Checked = true;
        }

        /// <summary>
        /// 创建顶部课程分类栏按钮
        /// </summary>
        /// <param name="courseClassName"></param>
        /// <param name="classId"></param>
        private void CreateCourseClassButton(string courseClassName, int classId,Image img,int index)
        {
            Krypton.Toolkit.KryptonCheckButton btnClass = new Krypton.Toolkit.KryptonCheckButton();
            // With uncheck disallowed, clicking the already-checked button leaves it checked, so
            // one top-level class always stays selected.
            btnClass.AllowUncheck = false;
            btnClass.Cursor = System.Windows.Forms.Cursors.Hand;
            // Buttons stack in a single column, each taking one 58 px slot given by its index.
            btnClass.Location = new System.Drawing.Point(0, index * 58);
            btnClass.Name = "btnc";
            btnClass.Size = new System.Drawing.Size(160, 58);
            btnClass.StateCheckedNormal.Back.Image = Resources.menu_a;
            btnClass.StateCheckedNormal.Content.ShortText.Color1 = System.Drawing.Color.White;
            btnClass.StateCheckedPressed.Back.Image = Resources.menu_a;
            btnClass.StateCheckedPressed.Border.Draw = Krypton.Toolkit.InheritBool.False;
            btnClass.StateCheckedTracking.Back.Image = Resources.menu_a;
            btnClass.StateCheckedTracking.Content.ShortText.Color1 = System.Drawing.Color.White;
            btnClass.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            btnClass.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            btnClass.StateCommon.Back.Image = Resources.menu_a1;
            btnClass.StateCommon.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            btnClass.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.False;
            btnClass.StateCommon.Border.Rounding = 0;
            btnClass.StateCommon.Content.Image.ImageH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            btnClass.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.DimGray;
            btnClass.StateCommon.Content.ShortText.Font = new System.Drawing.Font("微软雅黑", 11F);
            btnClass.StateCommon.Content.Image.ImageH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            btnClass.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            btnClass.StateNormal.Back.Color1 = System.Drawing.Color.Transparent;
            btnClass.StateNormal.Back.Color2 = System.Drawing.Color.Transparent;
            btnClass.StateNormal.Border.Color1 = System.Drawing.Color.Transparent;
            btnClass.StateNormal.Border.Color2 = System.Drawing.Color.Transparent;
            btnClass.TabIndex = 0;
            btnClass.TabStop = false;
            btnClass.Values.Image = img;
            btnClass.Values.Text = courseClassName;
            // The handler reads the class id back from Tag; 0 marks the "my courses" button.
            btnClass.Tag = classId;
            btnClass.CheckedChanged += chkbutton_CheckedChanged;

            // The list is created lazily on the first button, since CreateCourseClass only clears
            // it when it already exists.
            if (_lstCourseClass == null)
                _lstCourseClass = new List<Krypton.Toolkit.KryptonCheckButton>();
            _lstCourseClass.Add(btnClass);
            this.panLeftHome.Controls.Add(btnClass);
        }

        /// <summary>
        /// 顶部分类按钮选中事件
        /// 保证所有按钮只有一个按钮被选中
        /// </summary>
        void chkbutton_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking the siblings re-enters this handler for each of them, but those calls
            // return at the unchecked test, so only the newly checked button rebuilds the
            // sub-classes; any exception is swallowed by the empty catch.
            try
            {
                Krypton.Toolkit.KryptonCheckButton chkbtn = sender as Krypton.Toolkit.KryptonCheckButton;
                if (!chkbtn.Checked) //如果是取消选中则不作任何处理
                    return;

                foreach (Krypton.Toolkit.KryptonCheckButton btn in _lstCourseClass)
                {
                    if (btn != chkbtn && btn.Checked)
                    {
                        btn.Checked = false;
                    }
                }

                // Converts the id stored in Tag by CreateCourseClassButton back to an int.
                int parentClassId = TypeConvert.ToInt(chkbtn.Tag);
                this.CreateCourseSubClass(parentClassId);
            }
            catch
            {

            }
        }

        /// <summary>
        /// 创建下一级的课程分类(如:药一)
        /// </summary>
        /// <param name="parentClassId"></param>
        void CreateCourseSubClass(int parentClassId)
        {
            _lstCourseSubClass?.Clear();
            // The strip is cleared before the new sub-class buttons are built; border edges and
            // picture boxes are kept, so they survive every rebuild.
            ClearCourseSubClassControls(this.panSubClass);
            // Stored so that subclassbutton_CheckedChanged can pass this parent together with the
            // chosen sub-class.
            this._curParentClassId = parentClassId;
            // Id 0 shows the purchased courses with the search tools and a hidden sub-class strip,
            // so no sub-class button is created or checked.
            if (parentClassId == 0)
            {
                DataTable dt = _courseHelper.LoadMyFullCourseList();

                this.buyCoursePanel.LoadCourseList(dt, true);
                this.buyCoursePanel.Visible = true;
                this.panSearchTools.Visible = true;
                this.panSubClassBig.Visible = true;
                this.panSubClass.Visible = false;
                this.panSubClassBig.Height = 50;

                this.SetSearchTextEmpty(); //设置搜索框为空文本
                return;
            }

            if (this.panSubClass.Width > this.Width)
            {
                this.panSubClassBig.Visible = true;
            }
            DataTable dtSubClass = _courseHelper.LoadSubClassList(parentClassId);
            // Layout starts at x = 10 on row 0; the overload called below advances both values
            // through its ref parameters as it wraps buttons.
            int xPos = 10;
            int index = 0;
            int row = 0;
            foreach (DataRow dr in dtSubClass.Rows)
            {
                CreateCourseClassButton(dr["SubClassName"].ToString(), TypeConvert.ToInt(dr["SubClassId"]), index++,ref xPos,ref row);
            }
            // The panel grows 26 px for each wrapped row: two wraps give 50 + 2 * 26 = 102.
            panSubClassBig.Height = 50 + row * 26;
            this.panSubClass.Visible = true;
            this.panSubClassBig.Visible = true;
            this.panSearchTools.Visible = false;
            // Checks the first check button in panel order, which fires
            // subclassbutton_CheckedChanged and loads that sub-class's courses straight away.
            if (this.panSubClass.Controls.Count > 0)
            {
                for (int i = 0; i < this.panSubClass.Controls.Count; i++)
                {
                    if (this.panSubClass.Controls[i] is Krypton.Toolkit.KryptonCheckButton)
                    {
                        (this.panSubClass.Controls[i] as Krypton.Toolkit.KryptonCheckButton).Checked = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 创建下下级的课程分类
        /// </summary>
        void CreateCourseClassButton(string subclassName, int subclassId, int index,ref int xPos,ref int row)
        {
            // Sub-class buttons flow left to right with a 16 px gap, wrap onto rows 26 px apart,
            // and have a thin vertical line between neighbours on the same row.
            Color colorNormal = Color.Transparent;
            Color colorHover = Color.FromArgb(50, 158, 222);
            Krypton.Toolkit.KryptonCheckButton subBtn = new Krypton.Toolkit.KryptonCheckButton();
            subBtn.AllowUncheck = false;
            subBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            subBtn.AutoSize = true;
            subBtn.Name = "btnSubClass" + index.ToString();
            subBtn.StateCommon.Back.ColorStyle = Krypton.Toolkit.PaletteColorStyle.Switch25;
            subBtn.StateCheckedNormal.Back.Draw = Krypton.Toolkit.InheritBool.Inherit;
            subBtn.StateCheckedNormal.Border.Draw = Krypton.Toolkit.InheritBool.False;
            subBtn.StateCheckedNormal.Content.ShortText.Color1 = System.Drawing.Color.White;
            subBtn.StateCheckedPressed.Content.ShortText.Color1 = System.Drawing.Color.White;
            subBtn.StateCheckedTracking.Content.ShortText.Color1 = System.Drawing.Color.White;
            subBtn.StateCheckedNormal.Back.Color1 = colorHover;
            subBtn.StateCheckedPressed.Back.Color1 = colorHover;
            subBtn.StateCheckedTracking.Back.Color1 = colorHover;
            subBtn.StateCommon.Back.Color1 = colorNormal;
            subBtn.StateNormal.Back.Color1 = colorNormal;
            subBtn.StateTracking.Content.ShortText.Color1 = Color.FromArgb(188, 188, 188);
            subBtn.StateCommon.Back.Draw = Krypton.Toolkit.InheritBool.Inherit;
            subBtn.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.False;
            subBtn.StateCommon.Border.Rounding = 0;
            subBtn.StateCommon.Content.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F);
            subBtn.StateCommon.Content.ShortText.Color1 = Color.FromArgb(126, 126, 126);
            subBtn.TabStop = false;
            subBtn.Values.Text = subclassName;
            subBtn.Tag = subclassId;
            // Wrapping is tested only when the button is not first in its row, so a button wider
            // than the panel still sits at the row start instead of being pushed down again; with
            // a 500 px panel, xPos 460 and width 80, 540 > 500 starts a new row.
            if (xPos > 10)
            {
                if (xPos + subBtn.Width > panSubClass.Width)
                {
                    xPos = 10;
                    row++;
                }
            }
            // Rows are 26 px apart below a 5 px top margin.
            subBtn.Location = new System.Drawing.Point(xPos, 5 + row * 26);
            // After a wrap, xPos is back to 10, so no separator is drawn before the first button
            // of a row.
            if (xPos > 10)
            {
                TALVITOR.ExamClient.Forms.CLLine line = new CLLine();
                line.BackColor = line.ForeColor = Color.FromArgb(126, 126, 126);
                line.Location = new System.Drawing.Point(xPos - 8, subBtn.Top + 4);
                line.Name = "vline" + index.ToString();
                line.Size = new System.Drawing.Size(1, subBtn.Height - 8);
                panSubClass.Controls.Add(line);
            }
            subBtn.CheckedChanged += subclassbutton_CheckedChanged;
            if (_lstCourseSubClass == null)
                _lstCourseSubClass = new List<Krypton.Toolkit.KryptonCheckButton>();
            _lstCourseSubClass.Add(subBtn);
            this.panSubClass.Controls.Add(subBtn);
            // Moves the cursor past this button plus the 16 px gap for the next call.
            xPos += subBtn.Width + 16;
        }

        /// <summary>
        /// 顶部二级课程分类按钮选中事件
        /// 保证所有按钮只有一个按钮被选中
        /// </summary>
        void subclassbutton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Krypton.Toolkit.KryptonCheckButton checkbtnsub = sender as Krypton.Toolkit.KryptonCheckButton;
                if (!checkbtnsub.Checked) //如果是取消选中则不作任何处理
                    return;

                // Same single-selection pattern as the top-level handler; unchecking the siblings
                // re-enters here and returns at the unchecked test.
                foreach (Krypton.Toolkit.KryptonCheckButton btn in _lstCourseSubClass)
                {
                    if (btn != checkbtnsub && btn.Checked)
                    {
                        btn.Checked = false;
                    }
                }

                // The arrow sits just under the button and is centred on it: a button at left 100
                // and width 80 with a 20 px arrow gives left 100 + (80 - 20) / 2 = 130.
                this.picArrow.Top = checkbtnsub.Top + checkbtnsub.Height;
                this.picArrow.Left = checkbtnsub.Left + (checkbtnsub.Width - picArrow.Width) / 2;
                this.picArrow.BringToFront();

                _curSubClsssId = TypeConvert.ToInt(checkbtnsub.Tag);
                // Uses the parent id saved by CreateCourseSubClass, so this handler relies on that
                // method having run for the current top-level class.
                DataTable dt = _courseHelper.LoadFullCourseList(_curParentClassId,_curSubClsssId);
                this.buyCoursePanel.LoadCourseList(dt,false);
            }
            catch
            {

            }
        }

        /// <summary>
        /// 清理课程分类
        /// </summary>
        /// <param name="parentControl"></param>
        private void ClearCourseSubClassControls(Control parentControl)
        {
            if (parentControl.Controls.Count == 0)
                return;
            // Iterates backwards because every removal shrinks the Controls collection; removed
            // controls are disposed, while border edges and picture boxes are skipped and stay in
            // place.
            for (int i = parentControl.Controls.Count - 1; i >= 0; i--)
            {
                Control ct = parentControl.Controls[i];
                if (ct is Krypton.Toolkit.KryptonBorderEdge || ct is PictureBox)
                    continue;
                parentControl.Controls.Remove(ct);
                ct.Dispose();
            }
        }

        protected override void OnPaintBackground(PaintEventArgs pea)
        {
            base.OnPaintBackground(pea);
        }

        private void InitTitleImage()
        {
            // Returns early once the check set has buttons, so the title buttons are built only
            // once.
            if (kryptonCheckSet1.CheckButtons.Count > 0) //已初始化
                return;

            // Ten title buttons are built, all starting from an x offset 10 px to the right of the
            // logo.
            int chck_left = picLogo.Left+10; 
            for (int i = 0; i < 10; i++)
            {
                this.BuildTitleButton(i, chck_left);
            }
            // The second title button (index 1) starts out checked.
            this.kryptonCheckSet1.CheckButtons[1].Checked = true;
        }

    }
}
