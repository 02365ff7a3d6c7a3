/*
 * Shows a course's questions from one of three lists, chosen by the constructor argument, grouped
 * by chapter in tlChapterList, and lets the user practise them in subjectShowPanel1. RefreshData
 * or LoadChapter loads the chapter table through a lazily created CourseHelper and then calls
 * LoadSubject. LoadSubject builds a row-filter string from the chapter, course type, list type and
 * filter radios. The field showpanel decides whether that filter is bound to the grid (0) or
 * handed to the practice panel (1 to 3), and ShowPanel changes it before each reload. LoadChapter
 * must run first, because it creates dalHelper and sets the course fields every other step reads.
 * Deletions run in a transaction, then the counts and the list are reloaded.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ComponentFactory.Krypton.Toolkit;
using TALVITOR.Utility;
using TALVITOR.BLLClient;
using TALVITOR.DBUtility;
using System.Drawing;
using System.Text;
using TALVITOR.ExamClient.Properties;
using TALVITOR.Entity;
using System.Linq;

namespace TALVITOR.ExamClient.Forms
{
    public partial class SelectSubjectPanel : UserControl
    {
        /// <summary>
        /// 0 shows the list in pan1; 1, 2 and 3 show pan2 and practise all listed questions, only
        /// the checked ones, or only the current row's question. LoadSubject reads it to choose
        /// both the extra filter and where the result goes.
        /// </summary>
        private int showpanel = 0;
        /// <summary>
        /// 1 and 2 select the collected and kept lists. The value picks the filter column in
        /// LoadSubject and the delete calls in DeleteItem, and LoadChapter passes it as _selectType
        /// + 1.
        /// </summary>
        private int _selectType = 0; //0-> 未做对

        /// <summary>
        /// Set only by LoadChapter; RefreshData compares a new course id with it to decide between
        /// a full reload and a count refresh.
        /// </summary>
        private int _courseid = 0;
        /// <summary>
        /// A value of 0 adds an extra course term to the filter in LoadSubject; a value of 2 makes
        /// LoadChapter pass 0 instead of -1 to LoadCourseChapter.
        /// </summary>
        private int _coursetype = 0;

        /// <summary>
        /// Null until the first LoadChapter call, so LoadSubject, DeleteItem and printing throw if
        /// they run before it.
        /// </summary>
        CourseHelper dalHelper = null;
        /// <summary>
        /// Chapter rows keyed by gcchapterid; LoadSubject finds the selected chapter here to read
        /// its pintid and ichapterid.
        /// </summary>
        DataTable tblChapter = null;
        public int CourseId
        {
            get { return _courseid; }
        }
        /// <summary>
        /// Used in dialog texts and titles; any value other than 0 or 1 gives the memory name.
        /// </summary>
        private string SelectTypeName
        {
            get
            {
                if (_selectType == 0) return "错题";
                if (_selectType == 1) return "收藏";
                return "记忆";
            }
        }
        public SubjectList SubjectList
        {
            get { return subjectShowPanel1.subjectList; }
        }

        /// <summary>
        /// Only 0, 1 and 2 change the designer layout; other values keep the designer defaults with
        /// no title change.
        /// </summary>
        public SelectSubjectPanel(int selectType)
        {
            InitializeComponent();
            _selectType = selectType;
            switch (selectType)
            {
                case 0:  //全部错题
                    lblLeftTitle.Text = "我的错题";
                    panError.Visible = true;
                    rbErrStatus0.Visible = rbErrStatus1.Visible = true;
                    grid.Columns["iwrong"].Visible = true;
                    break;
                case 1:  //收藏列表
                    lblLeftTitle.Text = "我的收藏";
                    btnShowEbbinghaus.Visible = true;
                    // The Ebbinghaus link sits in the same toolbar row, so the count labels move
                    // to its right. With the designer sizes the link spans 337+105, so
                    // kryptonLabel2 moves to 447 and lblTotalCount to 447+121-5 = 563.
                    kryptonLabel2.Left = btnShowEbbinghaus.Left + btnShowEbbinghaus.Width + 5;
                    lblTotalCount.Left = kryptonLabel2.Left + kryptonLabel2.Width-5;
                    break;
                case 2:  //记忆列表
                    lblLeftTitle.Text = "我的记忆";
                    btnShowEbbinghaus.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Sets showpanel before calling LoadSubject, so the filter that is built matches the view
        /// now visible.
        /// </summary>
        private void ShowPanel(int panelIndex)
        {
            if (panelIndex == 0)
            {
                pan1.Visible = true;
                pan2.Visible = false;
                // This runs while showpanel still holds the old view. With justRefreshCount true
                // it returns before its own LoadSubject call, so the reload below is the only one.
                LoadChapter(_courseid, _coursetype, true);
            }
            else
            {
                pan2.Visible = true;
                pan1.Visible = false;
            }
            showpanel = panelIndex;
            LoadSubject(tlChapterList.SelectedChapterId);
            
        }

        /// <summary>
        /// Does a full reload when the course changed or the saved district differs from the one
        /// shown; otherwise it refreshes chapter counts and reloads the questions. For example, if
        /// the Tag holds the default and the setting now names another district, the chapter list
        /// is rebuilt.
        /// </summary>
        public void RefreshData(int courseId, int courseType)
        {
            string savedDistrict = CusSettingHelper.GetSettingValue("district");
            // An empty setting maps to the same default that LoadChapter stores in the Tag, so an
            // unset setting compares equal to it.
            if (savedDistrict.Length == 0) savedDistrict = "所有";
            // The Tag is null when the course has no districts, so the district comparison is
            // skipped for such courses.
            if(_courseid!=courseId||
                (lblDistrict.Tag!=null&&lblDistrict.Tag.ToString()!=savedDistrict))
                LoadChapter(courseId, courseType,false);
            else
            {
                LoadChapter(courseId, courseType, true);
                LoadSubject();
            }
        }

        //加载章节列表
        public void LoadChapter(int courseId, int courseType)
        {
            // Full reload: rebuilds the chapter list, returns to the list view and selects the
            // first chapter.
            LoadChapter(courseId, courseType, false);
        }

        //加载章节列表
        public void LoadChapter(int courseId, int courseType,bool justRefreshCount)
        {
            // The page size is read from settings only on this first call, so later changes to the
            // setting do not reach this instance.
            if (dalHelper == null)
            {
                dalHelper = new CourseHelper();
                subjectShowPanel1.PageSize = TypeConvert.ToInt(CusSettingHelper.GetSettingValue("subjectpagesize"), 10);
            }
            // Stored first, because LoadSubject and the count-only path below build their filters
            // from these fields.
            _courseid = courseId;
            _coursetype = courseType;
            tlChapterList.CourseType = courseType;
            DataRow[] rows = null;
            string selectRow = string.Empty; 
            // Single quotes in the district are doubled so the value stays one literal in the
            // filter, e.g. a'b becomes 'a''b'.
            if (dalHelper.ExistDistrictInCourse(courseId))
            {
                string district = CusSettingHelper.GetSettingValue("district");
                if (district.Length == 0) district = "所有";
                if (district != "所有")
                    selectRow =  "(cdistrict='" + district.Replace("'", "''") + "')";
                panDistrict.Visible = true;
                // Shortens the chapter list to end above the district bar; without districts it
                // extends to the bottom of panLeft.
                tlChapterList.Height = panDistrict.Top - tlChapterList.Top;
                lblDistrict.Text = "当前区域：" + district;
                lblDistrict.Tag = district;
            }
            else
            {
                tlChapterList.Height = panLeft.Height-tlChapterList.Top;
                panDistrict.Visible = false;
                lblDistrict.Tag = null;
            }

            // The result is "(cdistrict='X') and ibasesubject=0" with a district, or just
            // "ibasesubject=0".
            if (selectRow.Length > 0) selectRow += " and ";
            selectRow += "ibasesubject=0";

            // Passes 0 for course type 2 and -1 otherwise, the list number as 1, 2 or 3, and the
            // filter built above.
            tblChapter = dalHelper.LoadCourseChapter(courseId, courseType == 2 ? 0 : -1, _selectType + 1, selectRow);
            // The key is required by tblChapter.Rows.Find in LoadSubject; without it Find throws.
            tblChapter.PrimaryKey = new DataColumn[] { tblChapter.Columns["gcchapterid"] };
            rows = tblChapter.Select();
            foreach(DataRow row in rows)
            {
                // Appends the question count to each name, e.g. "Ch1" with count 5 becomes
                // "Ch1【5题】".
                row["gcchaptername"] = TypeConvert.ToString(row["gcchaptername"]) + "【" + TypeConvert.ToInt(row["count"]).ToString() + "题】";
            }
            // The count-only path updates names of chapters already in the list by id. It adds no
            // chapters, keeps the selection and does not reload the questions.
            if (justRefreshCount)
            {
                 rows = tblChapter.Select(selectRow, string.Empty);
                foreach (DataRow row in rows)
                {
                    this.tlChapterList.UpdateChapterName(TypeConvert.ToInt(row["gcchapterid"]), row["gcchaptername"].ToString());
                }
                return; 
            }
            // Computed columns mirroring the id and name are added only on the full path, before
            // the table goes to FillChapterList.
            tblChapter.Columns.Add("ChapterID", typeof(int), "gcchapterid");
            tblChapter.Columns.Add("ChapterName", typeof(string), "gcchaptername");
            tlChapterList.FillChapterList(tblChapter);
            // A full reload always returns to the list view, even when the practice panel was
            // showing.
            if(showpanel >= 1)
            {
                pan1.Visible = true;
                pan2.Visible = false;
                showpanel = 0;
            }
            // With no chapters the selection stays as is and LoadSubject filters on whatever
            // SelectedChapterId returns.
            if(tlChapterList.Count>0)
            {
                tlChapterList.SelectedIndex = 0;
            }
            LoadSubject();
        }

        //加载习题
        public void LoadSubject()
        {
            // Reloads using the chapter selected in the list.
            LoadSubject(tlChapterList.SelectedChapterId);
        }

        //加载习题
        public void LoadSubject(int chapterId)
        {
            // On the list view the query is limited to tplayed.ctype='0'; the practice views omit
            // that term.
            string keyRow = string.Empty;
            if (showpanel == 0)
            {
                keyRow = "tplayed.ctype='0'";
            }
            // keyRow is only non-empty on the list view, where it starts the filter.
            string rowFilter = keyRow + (keyRow.Length > 0 ? " and " : "") + "gcchapterid.igcurseid=" + _courseid.ToString();

            // A positive id replaces the course term with a chapter list. A chapter not found in
            // tblChapter ends the call with nothing reloaded.
            if (chapterId > 0)
            {
                DataRow row = tblChapter.Rows.Find(chapterId);
                if (row == null) return;
                // Collects the given chapter and every chapter whose chain contains its
                // ichapterid, so a parent chapter lists the questions of its sub-chapters. For
                // example, ids 12, 15 and 16 give "gcchapterid.gcchapterid in (12,15,16)".
                DataTable dtc = dalHelper.LoadCourseChapter(_courseid, TypeConvert.ToInt(row["pintid"]), false,
                    "(chchains like '%," + row["ichapterid"].ToString() + ",%')");
                // Without matching sub-chapters the filter falls back to the selected chapter id
                // alone.
                if(dtc.Rows.Count>0)
                {
                    var s = new StringBuilder();
                    foreach(DataRow r in dtc.Rows)
                    {
                        if (s.Length > 0) s.Append(",");
                        s.Append(r["ChapterID"].ToString());
                    }
                    rowFilter = keyRow + (keyRow.Length > 0 ? " and " : "") + "(gcchapterid.gcchapterid in (" + s.ToString() + "))";
                }
                else
                    rowFilter = keyRow + (keyRow.Length > 0 ? " and " : "") + "(gcchapterid.gcchapterid in (" + chapterId.ToString() + "))";
            }

            // Course type 0 adds the course term and the SQL true value, even when a chapter term
            // was used.
            if (_coursetype == 0)
            {
                rowFilter += " and gcchapterid.igcurseid=" + _courseid.ToString() + " and " +
                    dalHelper.GetBooleanValueInSql(true);
            }
            // For example: list view, no chapter, course 7, collected list gives
            // "tplayed.ctype='0' and gcchapterid.igcurseid=7 and iscollection=" plus the true
            // value.
            rowFilter += " and ";
            if (_selectType == 0)
            {
                // With the unresolved radio checked, the count radios match exact wrong counts:
                // all above 0, exactly 1, exactly 2, or more than 2.
                if (rbErrStatus0.Checked)
               {
                    if (rbErrCount0.Checked)
                        rowFilter = rowFilter + "iwrong>0";
                    else if (rbErrCount1.Checked)
                        rowFilter = rowFilter + "iwrong=1";
                    else if (rbErrCount2.Checked)
                        rowFilter = rowFilter + "iwrong=2";
                    else if (rbErrCount3.Checked)
                        rowFilter = rowFilter + "iwrong>2";
                }
                else
               {
                    // In the other branch counts are relative to itotalcount. With itotalcount 5,
                    // rbErrCount2 matches iwrong 3 or 4 and rbErrCount3 matches iwrong 1 or 2.
                    if (rbErrCount0.Checked)
                        rowFilter = rowFilter + "iwrong>0";
                    else if (rbErrCount1.Checked)
                        rowFilter = rowFilter + "(iwrong is null or iwrong=0)";
                    else if (rbErrCount2.Checked)
                        rowFilter = rowFilter + "(iwrong>=(itotalcount-2) and iwrong<itotalcount)";
                    else if (rbErrCount3.Checked)
                        rowFilter = rowFilter + "(iwrong<(itotalcount-2) and iwrong<itotalcount and iwrong is not null and iwrong>0)";
                }
            }
            else if(_selectType == 1)
            {
                rowFilter = rowFilter + "iscollection=" + dalHelper.GetBooleanValueInSql(true);
            }
            else if (_selectType == 2)
            {
                rowFilter = rowFilter + "iskeep=" + dalHelper.GetBooleanValueInSql(true);
            }
            // Lets pending UI messages run before the query, which means other handlers of this
            // control can run at this point.
            Application.DoEvents();

            if (showpanel == 0)
            {
                var dt = dalHelper.LoadSubjectNameAndDateAndChapterList(rowFilter);
                // Skips rebinding when the new rows have the same subject ids in the same order,
                // so check boxes and the preview survive. For example, 3,8,9 against 3,8,9
                // returns; 3,9,8 rebinds.
                if (grid.DataSource != null)
                {
                    var dts = grid.DataSource as DataTable;
                    if (dts.Rows.Count == dt.Rows.Count)
                    {
                        bool diff = false;
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            if (TypeConvert.ToInt(dt.Rows[i]["isubjectid"]) != TypeConvert.ToInt(dts.Rows[i]["isubjectid"]))
                            {
                                diff = true;
                                break;
                            }
                        }
                        if (!diff) return;
                    }
                }

                // Titles are stored encrypted and decrypted in place before binding; this happens
                // after the id comparison, which only reads ids.
                foreach (DataRow r in dt.Rows)
                {
                    r["ctitle"] = VariableHelper.DecryptToString(r["ctitle"]);
                }
                // Clearing the Tag stops LoadSubjectContext from skipping a row whose id matches
                // the last preview.
                htmSubjectContext.Text = string.Empty;
                htmSubjectContext.Tag = null;
                grid.DataSource = dt;
                lblTotalCount.Text = dt.Rows.Count.ToString() + "题";
            }
            else
            {
                // The grid is not rebound in practice views, so it still holds the list rows and
                // their check boxes. If no row is checked, no id term is added. With ids 4 and 9
                // checked, " and tsubject.isubjectid in (4,9)" is appended.
                if (showpanel == 2)
                {
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < grid.Rows.Count; i++)
                    {
                        if (TypeConvert.ToBool(grid["bselected", i].Value))
                        {
                            if(sb.Length>0)sb.Append(",");
                            sb.Append(grid["isubjectid", i].Value.ToString());
                        }
                    }
                    if(sb.Length>0)
                        rowFilter = rowFilter + " and tsubject.isubjectid in (" + sb.ToString()+ ")";
                }
                else if(showpanel==3)
                {
                    if (grid.CurrentRow != null && grid.CurrentRow.Index >= 0)
                        rowFilter += " and tsubject.isubjectid=" + grid["isubjectid", grid.CurrentRow.Index].Value.ToString();
                }
                // Orders by question type with null treated as 0, then by iorder, then by answer
                // date.
                subjectShowPanel1.LoadSubjects(rowFilter + " order by ifnull(gsubject.ctype,0),gsubject.iorder,tplayed.danswerdate");
                SetShowAnswerButtonStatus();
            }

        }

        //加载题干
        private void LoadSubjectContext(int rowIndex)
        {
            // Returns early for id 0 or for the subject already shown, whose id is cached in the
            // label's Tag, so repeated RowEnter events do not reload.
            int subjectid = TypeConvert.ToInt(grid["isubjectid", rowIndex].Value);
            if (subjectid == 0 || subjectid == TypeConvert.ToInt(htmSubjectContext.Tag)) return;
            DataTable dt = dalHelper.LoadSubjuectInfo(subjectid);
            if (dt.Rows.Count == 0) return;
            DataRow row = dt.Rows[0];
            // Line breaks become <br> because the label renders HTML; title and description are
            // joined by one more <br>.
            htmSubjectContext.Text = VariableHelper.DecryptToString(row["Title"]).Replace("\r\n", "<br>")
                + "<br>" + VariableHelper.DecryptToString(row["Description"]).Replace("\r\n", "<br>");
            htmSubjectContext.Tag = subjectid;
        }

        private void lnkZoomout_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                // Any exception from the zoom call is ignored.
                this.subjectShowPanel1.ZoomOut();
            }
            catch { }
        }

        private void lnkZoomin_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                this.subjectShowPanel1.ZoomIn();
            }
            catch { }
        }

        private void lnkCalc_LinkClicked(object sender, EventArgs e)
        {
            FileHelper.OpenFile("calc.exe");
        }

        /// <summary>
        /// Builds the result table from the current answers and shows the completion dialog. OK
        /// turns answers on; any other result returns to the list view.
        /// </summary>
        private void btnCompleteTest_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = subjectShowPanel1.BuildExamResultTable(subjectShowPanel1.SubjectDataTable, false);
                TALVITOR.ExamClient.Subject.frmCompleteSubject f = new TALVITOR.ExamClient.Subject.frmCompleteSubject(dt, true);
                // Returns without showing anything if the dialog disposed itself during
                // construction.
                if(f.IsDisposed)
                {
                    return;
                }

                if (f.ShowDialog() == DialogResult.OK)
                {
                    subjectShowPanel1.ShowAnswer = true;
                }
                else
                {
                    ShowPanel(0);
                }

            }
            catch { }
        }

        /// <summary>
        /// Toggles the answer display and keeps the link text in step with it.
        /// </summary>
        private void lnkShowAllAnswer_Click(object sender, EventArgs e)
        {
            if (subjectShowPanel1.ShowAnswer)
                subjectShowPanel1.ShowAnswer = false;
            else
                subjectShowPanel1.ShowAnswer = true;
            SetShowAnswerButtonStatus();
        }

        private void SetShowAnswerButtonStatus()
        {
            if (subjectShowPanel1.ShowAnswer)
                lnkShowAllAnswer.Text = "取消显示";
            else
                lnkShowAllAnswer.Text = "显示答案";
        }

        private void btnReTest_Click(object sender, EventArgs e)
        {
            if (AppFun.ShowQuestionMessage("您确定要重新开始练习吗?", "提示") == DialogResult.Yes)
            {
                subjectShowPanel1.ClearMyAnswer();
            }
        }

        /// <summary>
        /// Non-null while in full screen; holds the parent to return to, with location_bak and
        /// size_bak for the original bounds.
        /// </summary>
        Control ctlParent = null;
        Point location_bak;
        Size size_bak;
        /// <summary>
        /// Each click toggles. Adding the control to the form's Controls moves it out of its old
        /// parent, and adding it back restores it. The Tag is switched so SetButtonImage finds the
        /// hover and pressed images for the new state.
        /// </summary>
        private void lnkScreen_LinkClicked(object sender, EventArgs e)
        {
            if (ctlParent != null)
            {
                panLeft.Visible = true;
                ctlParent.Controls.Add(this);
                this.Location = location_bak;
                this.Size = size_bak;
                ctlParent = null;
                this.BringToFront();
                lnkScreen.Text = "全屏";
                lnkScreen.Tag = "btnscreen";
                lnkScreen.Values.Image = Resources.screen;
                return;
            }

            location_bak = this.Location;
            size_bak = this.Size;
            ctlParent = this.Parent;
            var mainForm = this.ParentForm;
            panLeft.Visible = false;
            mainForm.Controls.Add(this);
            this.Location = new Point(0, 0);
            this.Size = mainForm.Size;
            this.BringToFront();
            lnkScreen.Text = "退出";
            lnkScreen.Tag = "btncancelscreen";
            lnkScreen.Values.Image = Resources.cancelscreen;
        }

        private void grid_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Negative row indexes are ignored; errors while loading the preview are swallowed.
            if (e.RowIndex < 0) return;
            try
            {
                LoadSubjectContext((int)e.RowIndex);
            }
            catch { }
        }

        private void btnStartTest_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty grid shows a message instead of opening an empty practice view.
                if (grid.Rows.Count == 0)
                {
                    AppFun.ShowInformationMessage("请选择题目再继续！", 1);
                    return;
                }
                ShowPanel(1);
            }
            catch { }
        }

        private void lnkStartTestSelected_Click(object sender, EventArgs e)
        {
            try
            {
                if (grid.Rows.Count == 0)
                {
                    AppFun.ShowInformationMessage("请选择题目再继续！", 1);
                    return;
                }
                else
                {
                    bool flag = false;
                    // At least one checked row is needed before practising the selection.
                    for (int i = 0; i < grid.Rows.Count; i++)
                        if (TypeConvert.ToBool(grid["bselected",i].Value))
                    {
                        flag = true; break;
                    }
                    if(!flag)
                    { 
                        AppFun.ShowInformationMessage("请勾选题干前的复选框再继续！", 1);
                        return;
                    }
                }
                ShowPanel(2);
            }
            catch { }
        }

        private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Applies the header check box to every grid row.
                for (int i = 0; i < grid.Rows.Count; i++)
                {
                    grid["bselected", i].Value = chkSelectAll.Checked;
                }
            }
            catch { }
        }

        private void DeleteItem(bool justSelected)
        {
            // An empty grid returns before a transaction is started.
            if (grid.Rows.Count == 0) return;

            dalHelper.BeginTran();
            try
            {
                for (int i = 0; i < grid.Rows.Count; i++)
                {
                    // With justSelected false every row in the grid is processed, meaning every
                    // question that passed the current filter, not every one in the list.
                    if (justSelected)
                    {
                        if (!TypeConvert.ToBool(grid["bselected", i].Value))
                            continue;
                    }

                    int subjectId = TypeConvert.ToInt(grid["isubjectid", i].Value);
                    if (_selectType == 0)
                        dalHelper.DoDeleteWrongSubject(subjectId);
                    else if (_selectType == 1)
                    {
                        // Removing from the collection also cancels the remember flag for the same
                        // subject.
                        dalHelper.DoDeleteCollectSubject(subjectId);
                        dalHelper.DoCancelRememberSubject(subjectId);
                    }
                    else if (_selectType == 2)
                        dalHelper.DoCancelRememberSubject(subjectId);
                }

                dalHelper.CommitTran();
            }
            catch
            {
                // Rolls back all deletions of this call and rethrows; the click handlers catch it
                // without a message.
                dalHelper.RollbackTran();
                throw;
            }
        }

       private void btnRemoveItem_Click(object sender, EventArgs e)
        {
            bool flag = false;
            for (int i = 0; i < grid.Rows.Count; i++)
                    if (TypeConvert.ToBool(grid["bselected",i].Value))
                {
                    flag = true; break;
                }
            // Requires a checked row and a confirmation, then deletes and reloads counts,
            // questions and the main form's Ebbinghaus data.
            if(!flag)
            { 
                AppFun.ShowErrorMessage("请勾选题干前的复选框再继续！", "删除" + SelectTypeName);
                return;
            }

            if(AppFun.ShowQuestionMessage("你确定要删除勾选的所有题目吗？该操作会将所选题目从\"" + SelectTypeName + "\"列表上删除。", 
                "删除" + SelectTypeName)!=DialogResult.Yes) return;
            try
            {
                DeleteItem(true);
                LoadChapter(_courseid, _coursetype, true);
                LoadSubject(tlChapterList.SelectedChapterId);
                Program.frmm.LoadEbbinghaus();
            }
            catch { }
        }

       private void btnClearAll_Click(object sender, EventArgs e)
       {
           // Clears only the rows now in the grid, after a confirmation.
           if (grid.Rows.Count == 0) return;
           if (AppFun.ShowQuestionMessage("你确定要清空列表上的所有" + SelectTypeName + "吗？该操作会将所选题目从\"" + SelectTypeName + "\"列表上删除。",
               "清空" + SelectTypeName) != DialogResult.Yes) return;
           try
           {
               DeleteItem(false);
               LoadChapter(_courseid, _coursetype, true);
               LoadSubject(tlChapterList.SelectedChapterId);
               Program.frmm.LoadEbbinghaus();
           }
           catch { }
       }
        
        private void grid_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Opens the practice view for the current row only (showpanel 3).
                if (grid.CurrentRow == null || grid.CurrentRow.Index < 0) return;
                ShowPanel(3);
            }
            catch { }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                ShowPanel(0);
            }
            catch { }
        }

        private void btnShowEbbinghaus_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                ShowEbbinghaus();
            }
            catch { }
        }

        private void ShowEbbinghaus()
        {
            // Shows the Ebbinghaus dialog for the current course, unless the dialog disposed
            // itself during construction.
            TALVITOR.ExamClient.Subject.frmShowEbbinghaus f = new TALVITOR.ExamClient.Subject.frmShowEbbinghaus(_courseid, _coursetype);
            if (f.IsDisposed)
            {
                return;
            }


            f.ShowDialog();
        }

        private void lnkChangeDistrict_LinkClicked(object sender, EventArgs e)
        {
            // The district can only change while online and not downloading; a confirmation
            // follows before the district dialog opens.
            if (!Program.IsOnline || Program.frmm.downloadingSubject)
            {
                AppFun.ShowErrorMessage("当前模式非在线模式或正在下载题目，无法切换区域！", "提示");
                return;
            }

            if (AppFun.ShowQuestionMessage("更改区域后将重新下载各个区域题库，请确保在更换期间保持网络畅通。", "提示") != DialogResult.Yes)
                return;

            try
            {
                TALVITOR.ExamClient.Subject.frmSelectDistrict f = new TALVITOR.ExamClient.Subject.frmSelectDistrict(false);
                if (f.IsDisposed)
                {
                    return;
                }

                if (f.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // Chapters are fully reloaded only when the download call returns 1; its
                        // exceptions are shown in a message.
                        if (Program.frmm.DownloadCourseChapterAndSubject(_courseid, _coursetype, true, false) == 1)
                            LoadChapter(_courseid, _coursetype, false);
                    }
                    catch (Exception E)
                    {
                        AppFun.ShowErrorMessage(E.Message, "提示");
                    }
                }
            }
            catch { }
        }

        private void grid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Draws a 1-based row number right-aligned in the row header, 4 px narrower than the
            // header; row index 0 shows "1".
            Rectangle rowCountRec = e.RowBounds;
            rowCountRec.Location = (Point)e.RowBounds.Location;
            rowCountRec.Width = (int)(grid.RowHeadersWidth - 4);
            rowCountRec.Height = (int)e.RowBounds.Height ;
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), grid.RowHeadersDefaultCellStyle.Font, rowCountRec, grid.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
        }

        private void lnkPrint_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                // The print title is the course name followed by the list label.
                string coursename = dalHelper.GetCourseName(_courseid);
                if (_selectType == 0)
                    coursename += "我的错题";
                else if (_selectType == 1)
                    coursename += "我的收藏";
                else
                    coursename += "我的记忆";
                subjectShowPanel1.PrintSubjects(coursename);
            }
            catch { }
        }

        private void rbErrCount0_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Shared by all four count radios. CheckedChanged also fires on the radio being
                // unchecked, so only the newly checked one reloads and a switch loads once.
                if((sender as RadioButton).Checked)
                    LoadSubject();
            }
            catch {}
        }

        private void rbErrStatus0_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Only rbErrStatus0 is wired, but switching between the two status radios always
                // changes its state, so every switch reaches here.
                RefreshData(_courseid, _coursetype);
            }
            catch { }
        }

        /// <summary>
        /// The four mouse handlers are shared by the toolbar links: enter and up show hover (1),
        /// leave normal (0), down pressed (2).
        /// </summary>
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
            SetButtonImage(sender, 1);
        }

        /// <summary>
        /// Status 0 is normal, 1 hover and 2 pressed. The image is looked up by the button's Tag
        /// plus "", "_hover" or "_active", for example "btnprint_active". A missing Tag or resource
        /// leaves the image unchanged.
        /// </summary>
        private void SetButtonImage(object sender,int status)
        {
            try
            {
                KryptonLinkLabel lnk = sender as KryptonLinkLabel;
                if (lnk == null) return;
                string imgname = TypeConvert.ToString(lnk.Tag);
                if (imgname.Length == 0) return;
                if (status != 0)
                {
                    if (status == 1)
                        imgname += "_hover";
                    else if (status == 2)
                        imgname += "_active";
                }
                var img = Resources.ResourceManager.GetObject(imgname) as Image;
                if (img == null) return;
                lnk.Values.Image = img;
            }
            catch { }
        }

        private void tlChapterList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Reloads the questions for the newly selected chapter; unlike most handlers here,
                // errors are shown in a message.
                LoadSubject(tlChapterList.SelectedChapterId);
            }
            catch (Exception E)
            {
                AppFun.ShowErrorMessage(E.Message, "提示");
            }
        }
    }
}
