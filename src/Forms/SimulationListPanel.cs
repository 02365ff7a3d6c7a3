/*
 * A user control that lists practice exam papers for one course: a chapter list on the left picks
 * which papers show, and two overlapping grids show either papers not yet taken (grid) or papers
 * already taken (gridExamed), switched by the chkDo/chkUndo check set. LoadChapter sets the course
 * id and type and creates dalHelper, which every loader and click handler then uses, so it runs
 * before the rest. A chapter id of -1, from the row LoadChapter inserts at the top, means the
 * course-level paper list rather than one chapter's papers. Grid buttons open the exam, analysis,
 * answer or delete flows, and the lists are reloaded when those dialogs return.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TALVITOR.BLLClient;
using TALVITOR.Utility;
using ComponentFactory.Krypton.Toolkit;

namespace TALVITOR.ExamClient.Forms
{
    public partial class SimulationListPanel : UserControl
    {
        #region ctor and finalizer            
        public SimulationListPanel()
        {
            // Set before InitializeComponent so that, until LoadChapter supplies a real type,
            // btnCreatePaper_Click sees a value of 0 or less and shows the warning panel instead
            // of creating a paper.
            _courseType = -1;
            InitializeComponent();
        }
        #endregion

        #region Member
        /// <summary>
        /// Created on the first LoadChapter call and reused for later calls and all handlers.
        /// </summary>
        private CourseHelper dalHelper;
        /// <summary>
        /// Chapter rows of the current course, plus one extra row at index 0 whose ChapterId is -1.
        /// </summary>
        private DataTable tblChapter;
        private int _courseId;

        /// <summary>
        /// 当前加载的课程Id
        /// </summary>
        public int CourseId
        {
            get { return _courseId; }
        }
        /// <summary>
        /// Read in several places: 2 changes the second argument of LoadCourseChapter, 0 or less
        /// makes paper creation show the warning panel, and 0 turns on the allow-test check in
        /// StartSystemExam.
        /// </summary>
        private int _courseType;
        #endregion

        /// <summary>
        /// Builds a row filter, loads the chapters, adds test counts to their names, inserts the
        /// course-level row, fills the chapter list, selects its first entry and reloads whichever
        /// grid tab is checked.
        /// </summary>
        public void LoadChapter(int courseId, int courseType)
        {
            if (dalHelper == null)
                dalHelper = new CourseHelper();
            _courseId = courseId;
            _courseType = courseType;
            tlChapterList.CourseType = courseType;
            DataRow[] rowsSelect = null;
            string filter = string.Empty;

            //2012-11-22加载地区限制
            if (dalHelper.ExistDistrictInCourse(courseId))
            {
                // An empty setting counts as "全国", and "全国" adds no district condition, so all
                // chapters pass.
                string district = CusSettingHelper.GetSettingValue("district");
                if (district.Length == 0)
                    district = "全国";
                if (district != "全国")
                {
                    // Keeps rows whose Targets is -1 or whose city code equals the district;
                    // single quotes are doubled for the DataTable expression, so O'X becomes
                    // 'O''X'.
                    filter = "([Targets]=-1 OR [IntegratedCityCode]='" + district.Replace("'", "''") + "')";
                }

                panDistrict.Visible = true;
                // Shortens the chapter list so it ends where the district panel begins; the else
                // branch stretches it to the bottom of panLeft instead.
                tlChapterList.Height = panDistrict.Top - tlChapterList.Top;

                lblDistrict.Text = "所在地区：" + district;
                lblDistrict.Tag = district;
            }
            else
            {
                tlChapterList.Height = panLeft.Height - tlChapterList.Top;
                panDistrict.Visible = false;
                lblDistrict.Tag = null;
            }
            if (filter.Length > 0)
            {
                filter += " AND ";
            }
            // The "{0}" is not formatted in this method; the string is passed as it stands to
            // LoadCourseChapter.
            filter += "( {0}=0 )";//不允许参与考试的章节不显示,参数化是为了考试的章节加查询
            // Course type 2 passes 0 as the second argument, every other type passes -1.
            tblChapter = dalHelper.LoadCourseChapter(courseId, ((courseType == 2) ? 0 : -1), true, filter);
            // A primary key requires unique ChapterId values, so the row inserted below with -1
            // must not share an id with a loaded chapter.
            tblChapter.PrimaryKey = new DataColumn[] { tblChapter.Columns["ChapterId"] };
            rowsSelect = tblChapter.Select();
            foreach (DataRow item in rowsSelect)
            {
                // For example, "Chapter 1" with TestNumber 3 becomes "Chapter 1 (3套) ".
                item["ChapterName"] = TypeConvert.ToString(item["ChapterName"]) + " (" + TypeConvert.ToInt(item["TestNumber"]).ToString() + "套) ";
            }
            // This row stands for the course-level list; the loaders read its id of -1 as "all
            // papers of the course".
            DataRow dr = tblChapter.NewRow();
            dr["ChapterName"] = "";
            dr["ChapterId"] = -1;
            tblChapter.Rows.InsertAt(dr, 0);
            tlChapterList.FillChapterList(tblChapter);
            if (tlChapterList.Count > 0)
            {
                tlChapterList.SelectedIndex = 0;
            }
            // The list of the checked tab is loaded again here after selecting index 0.
            if (chkDo.Checked) LoadPaperListNoExam(); else LoadPaperListExamed();
        }

        /// <summary>
        /// Course level passes false to LoadPaperList and shows the score, date and delete columns;
        /// a chapter passes false to LoadPaperListOfChapter and hides those three columns.
        /// </summary>
        private void LoadPaperListNoExam()
        {
            DataTable dt = null;
            int chapterId = tlChapterList.SelectedChapterId;
            if (chapterId == -1)
            {
                dt = dalHelper.LoadPaperList(_courseId, false);
                grid.Columns["itotalscore"].Visible = true;
                grid.Columns["dcreatedate"].Visible = true;
                grid.Columns["gcDrop"].Visible = true;
            }
            else
            {
                dt = dalHelper.LoadPaperListOfChapter(_courseId, chapterId, false);
                grid.Columns["itotalscore"].Visible = false;
                grid.Columns["dcreatedate"].Visible = false;
                grid.Columns["gcDrop"].Visible = false;
            }
            grid.DataSource = dt;
            // An empty course-level list hides the grid, which uncovers picDirectForCreate lying
            // behind it; a chapter's grid stays visible even when empty.
            if (chapterId == -1)
                grid.Visible = dt.Rows.Count > 0;
            else
                grid.Visible = true;
            // Both grids share the same bounds, so the other one is hidden to leave only this
            // tab's list on screen.
            gridExamed.Visible = false;
        }

        /// <summary>
        /// Same split as LoadPaperListNoExam, passing true, without changing column visibility.
        /// </summary>
        private void LoadPaperListExamed()
        {
            DataTable dt = null;
            int chapterId = tlChapterList.SelectedChapterId;
            if (chapterId == -1)
            {
                dt = dalHelper.LoadPaperList(_courseId, true);
            }
            else
            {
                dt = dalHelper.LoadPaperListOfChapter(_courseId, chapterId, true);
            }
            gridExamed.DataSource = dt;
            gridExamed.Visible = true;
            // Raised above the other controls sharing its area, and grid is hidden below.
            gridExamed.BringToFront();
            grid.Visible = false;
        }

        /// <summary>
        /// 开始模拟考试
        /// </summary>
        /// <param name="paperId">试卷Id</param>
        /// <param name="opType">操作类型。0：开始考试  1：继续练习  2：查看结果</param>
        private void BeginSimulationExam(int paperId, int opType)
        {
            TALVITOR.ExamClient.Paper.frmSimulationExam frmExam = new TALVITOR.ExamClient.Paper.frmSimulationExam(paperId, opType);
            // On OK, checking chkUndo makes the check set uncheck chkDo, whose CheckedChanged
            // handler loads the taken list; if chkUndo is already checked that event does not
            // come, so the list is reloaded here directly.
            if (frmExam.ShowDialog() == DialogResult.OK)
            {
                if (!chkUndo.Checked)
                {
                    chkUndo.Checked = true;
                    chkUndo.Focus();
                }
                else
                {
                    LoadPaperListExamed();                    
                }
            }
            else
            {
                // On any other result, only the not-taken tab is refreshed, and only if it is the
                // one showing.
                if (!chkUndo.Checked)
                {
                    LoadPaperListNoExam();
                }
            }
        }
        /// <summary>
        /// 开始系统考试
        /// </summary>
        private void StartSystemExam()
        {
            // Only real chapters (id above 0) go through this path; the course-level row is
            // handled by BeginSimulationExam directly.
            if (tlChapterList.SelectedChapterId <= 0)
                return;
            try
            {
                // The hidden ipaperid cell of the current row is read and used as the chapter id
                // for both the allow-test check and the paper dialog.
                int chapterId = TypeConvert.ToInt(grid["ipaperid", grid.CurrentRow.Index].Value);
                // Only course type 0 checks the chapter's allow-test flag.
                if (_courseType == 0 && !dalHelper.GetChapterAllowTestFlag(chapterId))
                {
                    AppFun.ShowErrorMessage("本章节暂不提供参加考试的服务。您只能先通过试卷编辑器创建试卷，然后才能参加考试。", "参加考试失败");
                    return;
                }
                string paperName = TypeConvert.ToString(grid["cpapername", grid.CurrentRow.Index].Value);
                TALVITOR.ExamClient.Paper.frmCreateChapterPaper frm = new TALVITOR.ExamClient.Paper.frmCreateChapterPaper(_courseId, chapterId, paperName);
                if (frm.IsDisposed)
                    return;
                DialogResult result = frm.ShowDialog();
                // OK opens the exam with operation type 0, Retry with type 3; any other result
                // opens nothing.
                if (result == DialogResult.OK || result == DialogResult.Retry)
                {
                    TALVITOR.ExamClient.Paper.frmSimulationExam frmExam = new TALVITOR.ExamClient.Paper.frmSimulationExam(frm.PaperId, result == DialogResult.Retry? 3 : 0);
                    if (frmExam.IsDisposed)
                        return;
                    frmExam.ShowDialog();
                }
            }
            catch { }
        }
        private void btnCreatePaper_Click(object sender, EventArgs e)
        {
            // Covers -1 before any load as well as type 0; the warning panel offers register and
            // continue buttons instead.
            if (_courseType <= 0)
            {
                picWarning.Visible = true;
                picWarning.BringToFront();
                return;
            }
            CreatePaper();
        }

        private void CreatePaper()
        {
            try
            {
                TALVITOR.ExamClient.Paper.frmCreatePaper frm = new TALVITOR.ExamClient.Paper.frmCreatePaper(_courseId);
                if (frm.IsDisposed)
                    return;
                // After OK the not-taken list is reloaded so the new paper shows, then OK on the
                // success dialog starts an exam on it with operation type 0.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    LoadPaperListNoExam();
                    TALVITOR.ExamClient.Paper.frmCreatePaperSuccess frmSuccess = new TALVITOR.ExamClient.Paper.frmCreatePaperSuccess(frm.PaperName);
                    if (frmSuccess.ShowDialog() == DialogResult.OK)
                    {
                        BeginSimulationExam(frm.PaperId, 0);
                    }
                }
            }
            catch
            {
            }
        }
        private void grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header row or row-header clicks give a negative index and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            try
            {
                // The branch is chosen by the clicked column's header text from the designer, so a
                // change to those headers changes which action runs.
                if (grid.Columns[e.ColumnIndex].HeaderText == "开始考试")
                {
                    // At course level the row's paper id opens the exam directly; inside a chapter
                    // StartSystemExam works from the current row instead.
                    if (tlChapterList.SelectedChapterId <= 0)
                    {
                        BeginSimulationExam(TypeConvert.ToInt(grid["ipaperid", e.RowIndex].Value), 0);
                    }
                    else
                    {
                        StartSystemExam();
                    }
                }
                else if (grid.Columns[e.ColumnIndex].HeaderText == "删除")
                {
                    if (AppFun.ShowQuestionMessage("确定要删除试卷：“" + TypeConvert.ToString(grid["cpapername", e.RowIndex].Value) + "”吗？", "删除") != DialogResult.Yes)
                        return;
                    dalHelper.DeletePaper(TypeConvert.ToInt(grid["ipaperid", e.RowIndex].Value));
                    grid.Rows.RemoveAt(e.RowIndex);
                    // When the last row is removed the grid is hidden, matching
                    // LoadPaperListNoExam for an empty course-level list.
                    if (grid.Rows.Count == 0)
                        grid.Visible = false;
                }
            }
            catch { AppFun.ShowErrorMessage("试卷删除失败", "请稍后再试"); }
        }

        private void gridExamed_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            string tag = string.Empty;
            try
            {
                // Button cells take their column's Text as the value, so the switch matches the
                // designer texts; any other value does nothing.
                tag = TypeConvert.ToString(gridExamed[e.ColumnIndex, e.RowIndex].Value);
                switch (tag)
                {
                    case "重新考试":
                        // Operation types: 0 retake, 1 error analysis, 2 view answers.
                        BeginSimulationExam(TypeConvert.ToInt(gridExamed["ipaperid1", e.RowIndex].Value), 0);
                        break;
                    case "错题分析":
                        BeginSimulationExam(TypeConvert.ToInt(gridExamed["ipaperid1", e.RowIndex].Value), 1);
                        break;
                    case "单击查看答案":
                        BeginSimulationExam(TypeConvert.ToInt(gridExamed["ipaperid1", e.RowIndex].Value), 2);
                        break;
                    case "删除":
                        {
                            if (AppFun.ShowQuestionMessage("确定要删除试卷：“" + TypeConvert.ToString(gridExamed["cpapername1", e.RowIndex].Value) + "”吗？", "删除") != DialogResult.Yes)
                                return;
                            dalHelper.DeletePaper(TypeConvert.ToInt(gridExamed["ipaperid1", e.RowIndex].Value));
                            // Unlike grid, gridExamed stays visible after its last row is removed.
                            gridExamed.Rows.RemoveAt(e.RowIndex);
                        }
                        break;
                }
            }
            catch { AppFun.ShowErrorMessage("试卷删除失败", tag); }
        }

        /// <summary>
        /// Fires on both checking and unchecking; the check set keeps exactly one of the two
        /// buttons checked, so an unchecked chkDo means the taken tab.
        /// </summary>
        private void chkDo_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkDo.Checked)
                {
                    LoadPaperListNoExam();
                }
                else
                {
                    LoadPaperListExamed();
                }
            }
            catch
            {
            }
        }


        private void lnkChangeDistrict_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                TALVITOR.ExamClient.Subject.frmSelectDistrict frmSelect = new TALVITOR.ExamClient.Subject.frmSelectDistrict(false);
                if (frmSelect.IsDisposed)
                    return;
                if (frmSelect.ShowDialog() == DialogResult.OK)
                {
                    // Reloads everything so the district setting is read again and the chapter
                    // filter rebuilt.
                    LoadChapter(_courseId, _courseType);
                }
            }
            catch
            {
            }
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            CreatePaper();
            // The warning panel is hidden only after the create-paper flow has finished.
            picWarning.Visible = false;
        }

        private void btnRegist_Click(object sender, EventArgs e)
        {
            try
            {
                TALVITOR.ExamClient.SerialCode.frmRegister frm = new TALVITOR.ExamClient.SerialCode.frmRegister(_courseId, dalHelper.GetCourseName(_courseId));
                if (frm.IsDisposed)
                    return;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // When SelectCourse returns anything other than 1, the main form shows its
                    // home page.
                    if (Program.frmm.SelectCourse(_courseId) != 1)
                        Program.frmm.ShowHomePage();
                }
            }
            catch (Exception ex)
            {
                AppFun.ShowErrorMessage(ex.Message, "课程注册");
            }
        }

        private void lnkBack_MouseEnter(object sender, EventArgs e)
        {
            SetButtonImage(sender, 1);
        }

        private void lnkBack_MouseLeave(object sender, EventArgs e)
        {
            SetButtonImage(sender, 0);
        }

        private void lnkBack_MouseDown(object sender, MouseEventArgs e)
        {
            SetButtonImage(sender, 2);
        }

        private void lnkBack_MouseUp(object sender, MouseEventArgs e)
        {
            // On release the pointer is still over the link, so it returns to the hover image, not
            // the default one.
            SetButtonImage(sender, 1);
        }
        /// <summary>
        /// 根据Tag更新按钮图像
        /// </summary>
        /// <param name="sender">发出事件对象</param>
        /// <param name="status">0 = 默认；1 = 鼠标悬停；2=按下</param>
        private void SetButtonImage(object sender, int status)
        {
            // Senders other than KryptonLinkLabel are ignored, and a missing resource leaves the
            // current image unchanged.
            KryptonLinkLabel lnk = sender as KryptonLinkLabel;
            if (lnk == null)
                return;
            try
            {
                string tag = TypeConvert.ToString(lnk.Tag);
                // A control with no Tag keeps its designer image. Otherwise the resource name is
                // the Tag, or the Tag plus "_hover" for hover or "_active" for pressed.
                if (tag.Length == 0)
                    return;
                // For example, a Tag of "btnredo" with status 1 looks up "btnredo_hover"; status
                // values other than 1 or 2 use the Tag unchanged.
                switch (status)
                {
                    case 0:
                        break;
                    case 1:
                        tag += "_hover";
                        break;
                    case 2:
                        tag += "_active";
                        break;
                }
                Image img = Properties.Resources.ResourceManager.GetObject(tag) as Image;
                if (img == null)
                    return;
                lnk.Values.Image = img;
            }
            catch
            {
            }
        }

        private void tlChapterList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The course-level row shows the create-paper link and the "未考试" caption; a
                // chapter hides the link and shows "未练习", then the checked tab's list is reloaded.
                if (tlChapterList.SelectedChapterId <= 0)
                {
                    chkDo.Text = "未考试";
                    btnCreatePaper.Visible = true;
                }
                else
                {
                    chkDo.Text = "未练习";
                    btnCreatePaper.Visible = false;
                }
                if (chkDo.Checked)
                {
                    LoadPaperListNoExam();
                }
                else
                {
                    LoadPaperListExamed();
                }
            }
            catch (Exception ex)
            {
                AppFun.ShowErrorMessage(ex.Message, "加载试卷列表");
            }
        }
    }
}
