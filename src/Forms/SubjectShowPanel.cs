/*
 * Loads question rows into a DataTable and shows them through the embedded subjectList. It shows
 * one page at a time, or one question at a time in single mode, with a navigation bar under the
 * list. Every LoadSubjects overload ends in LoadSubjects(DataTable), which adds the answer columns
 * and then calls InitPages. InitPages builds dvList, a filtered view over tblList, counts the
 * pages and loads the first page through MoveToPage and LoadCurPageSubjuctList. Item answer events
 * write answers back into tblList by sj_id. In Test mode they also grade with CheckAnswerIsCorrect
 * and save through dalHelper. A load must come before paging, filtering, grading or searching,
 * because those paths read dalHelper, tblList and dvList.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using TALVITOR.DBUtility;
using TALVITOR.Entity;
using TALVITOR.BLLClient;
using TALVITOR.Utility;
using System.Collections.Generic;
using System.IO;

namespace TALVITOR.ExamClient.Forms
{
    /// <summary>
    /// 此控件提供试题显示功能
    /// </summary>
    public class SubjectShowPanel : UserControl
    {
        #region 播放器相关接口
        /// <summary>
        /// Created on first use by PrintSubjects. It is sized to this control, sent behind the
        /// other controls, and hidden again after each print dialog.
        /// </summary>
        private MyBrowser wb;
        #endregion

        /// <summary>
        /// Created on first use by the LoadSubjects overloads and BuildExamResultTable. InitPages
        /// passes it to subjectList, and LoadCurPageSubjuctList and the answer handlers use it
        /// without a null check.
        /// </summary>
        private CourseHelper dalHelper;			//数据库访问类
        /// <summary>
        /// Holds every loaded row, keyed on sj_id once LoadSubjects(DataTable) has run. The answer
        /// handlers use that key to find rows with Rows.Find.
        /// </summary>
        private DataTable tblList;				//试题列表
        /// <summary>
        /// A view rebuilt by InitPages whenever the load, filter, page size or mode changes. Page
        /// numbers, _curSubjectIndex and the indexes passed to FindSubjectAndShow are positions in
        /// this view, not in tblList.
        /// </summary>
        private DataView dvList;
        /// <summary>
        /// Each distinct sj_type in ascending order, rebuilt on every load. BuildSubjectTypeTitle
        /// numbers a type by its position in this list.
        /// </summary>
        private List<SubjectType> lstType;				//用于存储题型的列表

        #region 脏数据相关
        /// <summary>
        /// Reset to false on each load unless the show time is View.
        /// </summary>
        private bool _showAnswer;				//是否显示答案
        #endregion

        #region 数据显示设置

        /// <summary>
        /// Test adds wiring for the remember and answer-shown events and turns on grading and
        /// database updates in the answer handlers.
        /// </summary>
        private SubjectShowTime _showtime;		//显示类型
        /// <summary>
        /// 试题显示时间设置
        /// </summary>
        public SubjectShowTime SubjectShowTime
        {
            get { return _showtime; }
            set { _showtime = value; }
        }

        /// <summary>
        /// Cleared by each LoadSubjects(DataTable) and set by FilterSujectByUser. When it is null
        /// or empty, InitPages adds no type condition.
        /// </summary>
        private List<SubjectType> _lstSelectedSubjectType;  //组卷时用到
        /// <summary>
        /// LoadSubjects(DataTable) resets it to 0. Any value other than 1 or 2 adds no condition in
        /// InitPages.
        /// </summary>
        private int _subjectFilterRange;                    //组卷时使用，表示题目选取范围，0全部、1错题、2对题
        /// <summary>
        /// Copied from _pageSize at each InitPages. MoveToPage, FetchSubjectByIndex and
        /// FindSubjectAndShow compute row ranges from this copy.
        /// </summary>
        private int _tmpPageSize = 10;			//每页显示的试题数量，注意分页时，以此字段为准，勿用PageSize
        /// <summary>
        /// ChangeShowModle writes 1 or 10 here directly, bypassing the setter, and then calls
        /// InitPages itself.
        /// </summary>
        private int _pageSize = 10;				//每页显示的试题数量，如果设置为0，则所有试题一页显示完
        /// <summary>
        /// 每页显示的试题数量，如果设置为0，则所有试题一页显示完
        /// </summary>
        [DefaultValue(10)]
        public int PageSize
        {
            get { return _pageSize; }
            set
            {
                _pageSize = value;
                // InitPages also returns to the first page and reloads its items, so setting this
                // drops the current position.
                InitPages();//修改每页数量后，要重新计算分页数量
            }
        }
        /// <summary>
        /// Zero-based page number. It is changed only after MoveToPage has loaded the page
        /// successfully.
        /// </summary>
        private int _pageIndex;					//当前页
        /// <summary>
        /// At least 1 after InitPages, even when the view is empty.
        /// </summary>
        private int _pageCount;					//总页数
        /// <summary>
        /// Position in dvList of the first item LoadCurPageSubjuctList loaded. In single mode that
        /// is the question on screen, and MoveNextSubject and MovePreSubject step from it.
        /// </summary>
        private int _curSubjectIndex;			//当前试题位置
        /// <summary>
        /// 试题是否设置显示答案
        /// </summary>
        [DefaultValue(false)]
        public bool ShowAnswer
        {
            get { return _showAnswer; }
            set
            {
                _showAnswer = value;
                // Pushes the flag to the items' container and repaints it, so the change shows
                // without reloading the page.
                subjectList.ShowAnswer = value;
                subjectList.Invalidate();
            }
        }

        #endregion

        #region 控件
        private System.ComponentModel.IContainer components = null;
        public SubjectList subjectList;
        private KryptonPanel panPageNavigate;
        private KryptonButton btnGO;
        private KryptonComboBox cmbPage;
        private KryptonLabel kryptonLabel1;
        private KryptonButton btnMoveLast;
        private KryptonButton btnMoveNext;
        private KryptonButton btnMovePre;
        private KryptonButton btnMoveFirst;
        private KryptonLabel lblPageCount;
        #endregion

        public SubjectShowPanel()
        {
            InitializeComponent();
            // Turns on double-buffered, user-painted drawing for this control.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.UpdateStyles();
        }

        #region 返回试题列表属性---------------------------------
        /// <summary>
        /// 返回试题列表，使用时注意不要删除其中的数据，也不要修改数据库的字段类型，可扩充
        /// </summary>
        [Browsable(false)]
        public DataTable SubjectDataTable
        {
            get
            {
                // Returns the live table that paging and grading read. Edits made through it
                // change what the control shows and scores.
                return tblList;
            }
        }
        /// <summary>
        /// 返回先题类型列表，使用时注意不要删除其中的数据，也不要修改数据库的字段类型，可扩充
        /// </summary>
        [Browsable(false)]
        public List<SubjectType> SubjectTypeList
        {
            get
            {
                return lstType;
            }
        }
        /// <summary>
        /// 返回试题列表，使用时注意不要删除其中的数据，也不要修改数据库的字段类型，可扩充
        /// </summary>
        [Browsable(false)]
        public List<SubjectType> FilterSubjectTypeList
        {
            get
            {
                return _lstSelectedSubjectType;
            }
        }
        /// <summary>
        /// Stores the wrong/right range and selected types for InitPages to turn into the dvList
        /// filter. dvList must already exist from a load, and InitPages sets the navigation
        /// visibility again from the newly filtered view.
        /// </summary>
        public void FilterSujectByUser(int subjectFilterRange
            , List<SubjectType> lstSelectedSubjectType)
        {
            _lstSelectedSubjectType = lstSelectedSubjectType;
            _subjectFilterRange = subjectFilterRange;
            panPageNavigate.Visible = dvList.Count > _pageSize;
            InitPages();

        }

        
        /// <summary>
        /// 返回试题筛选范围
        /// </summary>
        [Browsable(false)]
        public int FilterSubjectRange
        {
            get
            {
                return _subjectFilterRange;
            }
        }

        #endregion

        #region 事件
        /// <summary>
        /// Backing delegate for the explicit event accessors below.
        /// subject_AfterCancelRememberSubject raises it with the item as sender.
        /// </summary>
        EventHandler AfterCancelRememberSubjectHandler;
        /// <summary>
        /// 试题已经被记住可以去掉记住标记后发生
        /// </summary>
        public event EventHandler AfterCancelRememberSubject
        {
            add { AfterCancelRememberSubjectHandler += value; }
            remove { AfterCancelRememberSubjectHandler -= value; }
        }
        /// <summary>
        /// Wired to items only in Test mode. It forwards the item's event unchanged.
        /// </summary>
        void subject_AfterCancelRememberSubject(object sender, EventArgs e)
        {
            if (AfterCancelRememberSubjectHandler != null)
                AfterCancelRememberSubjectHandler(sender, e);
        }
        /// <summary>
        /// Raised by subject_AnswerChange after a row is updated, and by subject_AnswerFinish in
        /// single Test mode.
        /// </summary>
        EventHandler AnswerChangeHandler;
        /// <summary>
        /// 答案改变后发生。可以用于响应用户是否点击了答案。
        /// 但每作出一次改变，都会触发此事件，如单选后，先选A,再选B，每选一次就会触发一次。
        /// </summary>
        public event EventHandler AnswerChange
        {
            add { AnswerChangeHandler += value; }
            remove { AnswerChangeHandler -= value; }
        }


        #endregion

        #region 获取指定多道试题---------------------------------
        /// <summary>
        /// 加载教材、章节的试题列表
        /// </summary>
        /// <param name="chapterId"></param>
        public void LoadSubjects(int chapterId)
        {
            // For chapterId 12 the filter becomes "chapterId=12 and ispublic=1 ", so only public
            // rows of that chapter load.
            string sqlFilter = "chapterId=" + chapterId.ToString() + " and ispublic=1 ";  //公开的试题
            LoadSubjects(sqlFilter);
        }
        /// <summary>
        /// 过滤出ID
        /// </summary>
        /// <param name="filterSql"></param>
        public void LoadSubjects(string filterSql)
        {
            if (dalHelper == null)
            {
                dalHelper = new CourseHelper();
            }
            // The table from the loader replaces tblList and goes through LoadSubjects(DataTable),
            // which adds columns and rebuilds paging.
            tblList = dalHelper.LoadSubjectIdList(filterSql);
            LoadSubjects(tblList);
        }
        public void LoadSubjects(string filterSql,bool showHistoryAnswer, string sort)
        {
            if (dalHelper == null)
            {
                dalHelper = new CourseHelper();
            }
            // With showHistoryAnswer set, the loader also returns the user's saved answers, so
            // ds_students_answer may already be filled. sort is passed to either loader.
            if (!showHistoryAnswer)
            {
                tblList = dalHelper.LoadSubjectIdList(filterSql, sort);
            }
            else
            {
                tblList = dalHelper.LoadSubjectIdListAndMyAnswer(filterSql, sort);
            }
            LoadSubjects(tblList);
        }
        /// <summary>
        /// 指定控件显示的题目
        /// </summary>
        /// <param name="tblsubject"></param>
        public void LoadSubjects(DataTable tblsubject)
        {
            if (dalHelper == null)
            {
                dalHelper = new CourseHelper();
            }
            // The caller's table is used as is and changed in place: columns are added and a
            // primary key is set.
            this.tblList = tblsubject;
            // The answer column must exist before the handlers and the grading code read or write
            // it. Rows that had no such column get DBNull.
            if (!this.tblList.Columns.Contains("ds_students_answer"))
            {
                this.tblList.Columns.Add("ds_students_answer", typeof(string));
            }
            if (!this.tblList.Columns.Contains("ds_istrue"))
            {
                // ds_istrue is filled only by grading in Test mode. Until then it stays DBNull,
                // and the wrong/right filters in InitPages match neither value.
                this.tblList.Columns.Add("ds_istrue", typeof(bool));
            }
            // Rows.Find in the answer handlers needs this key. Duplicate sj_id values make this
            // assignment throw.
            this.tblList.PrimaryKey = new DataColumn[] { this.tblList.Columns["sj_id"] };
            //得到试题类型列表
            if (lstType == null)
            {
                lstType = new List<SubjectType>();
            }
            else
            {
                lstType.Clear();
            }
            if (_lstSelectedSubjectType != null)
            {
                // A new load drops earlier type and range filters, so the first view shows every
                // row.
                _lstSelectedSubjectType = null;
            }
            //下次显示所有题目
            _subjectFilterRange = 0;

            // Outside View mode a fresh load starts with answers hidden.
            if (_showtime != SubjectShowTime.View)
            {
                _showAnswer = false;
            }
            // Sorting by sj_type lets one pass record each type once. For types 3,1,1,3 the sorted
            // order 1,1,3,3 gives lstType [1,3].
            DataRow[] dr = this.tblList.Select("", "sj_type");
            int tmptype = -1;
            foreach (DataRow dr1 in dr)
            {
                if (TypeConvert.ToInt(dr1["sj_type"]) != tmptype)
                {
                    tmptype = TypeConvert.ToInt(dr1["sj_type"]);
                    lstType.Add((SubjectType)tmptype);
                }
            }
            InitPages();
        }

        /// <summary>
        /// 初始化试题分页相关数据
        /// </summary>
        private void InitPages()
        {
            // Every rebuild starts again at the first page.
            _pageIndex = 0;
            if (tblList != null)
            {
                // Builds a DataView row filter. Range 1 with types [0,2] gives "ds_istrue=0 and
                // sj_type in (0,2)". A single type uses "sj_type=" instead of "in".
                StringBuilder sqlFilter = new StringBuilder();
                //根据是筛选出全部题目、只有对的、只有错的
                if (_subjectFilterRange > 0)
                {
                    if (_subjectFilterRange == 1)
                    {
                        sqlFilter.Append("ds_istrue=0");//错题
                    }
                    else if (_subjectFilterRange == 2)
                    {
                        sqlFilter.Append("ds_istrue=1");//对题
                    }
                }
                if (_lstSelectedSubjectType != null && _lstSelectedSubjectType.Count > 0)
                {
                    if (sqlFilter.Length > 0)
                    {
                        sqlFilter.Append(" and ");
                    }
                    if (_lstSelectedSubjectType.Count == 1)
                    {
                        sqlFilter.Append("sj_type=" + ((int)_lstSelectedSubjectType[0]).ToString());
                    }
                    else
                    {
                        StringBuilder selectedSubjectTypeSql = new StringBuilder();
                        foreach (SubjectType selItem in _lstSelectedSubjectType)
                        {
                            if (selectedSubjectTypeSql.Length > 0)
                            {
                                selectedSubjectTypeSql.Append(",");
                            }
                            selectedSubjectTypeSql.Append(((int)selItem).ToString());
                        }
                        sqlFilter.Append("sj_type in (" + selectedSubjectTypeSql.ToString() + ")");
                    }
                }
                //根据用户的筛选条件显示
                this.dvList = new DataView(this.tblList, sqlFilter.ToString(), "", DataViewRowState.CurrentRows);
            }
            else
            {
                this.dvList = null;
            }
            // Paging from here on uses this copy, so a later _pageSize change takes effect only at
            // the next InitPages.
            _tmpPageSize = _pageSize;

            // A missing view, a page size of 0 or less, or no more rows than one page all give one
            // page with the navigation hidden.
            if (this.dvList == null || _tmpPageSize <= 0 || this.dvList.Count <= _tmpPageSize)
            {
                this.panPageNavigate.Visible = false;
                this._pageCount = 1;
            }
            else
            {
                this.panPageNavigate.Visible = true;
                int tmpcount = this.dvList.Count;
                // Rounds up. 23 rows at 10 per page give 2 + 1 = 3 pages, and 20 rows give exactly
                // 2.
                this._pageCount = (tmpcount / _tmpPageSize) + (tmpcount % _tmpPageSize == 0 ? 0 : 1);
            }
            this.cmbPage.Items.Clear();
            for (int i = 1; i <= this._pageCount; i++)
            {
                // The combo holds 1-based page numbers. btnGO_Click subtracts 1 again.
                this.cmbPage.Items.Add(i.ToString());
            }
            // In single mode each page is one question, so the count reads as questions.
            // ChangeShowModle swaps the label by matching these exact closing texts.
            if (this._isSingleModle)
            {
                this.lblPageCount.Text = "共&nbsp;<font color=red>" + this._pageCount.ToString() + "</font> 道试题";
            }
            else
            {
                this.lblPageCount.Text = "共&nbsp;<font color=red>" + this._pageCount.ToString() + "</font> 页";
            }
            // subjectList gets the helper before MoveToPage adds items.
            subjectList.dalCourseHelper = dalHelper;
            // Loads page 0. MoveToPage returns at once when tblList is null, leaving the old items
            // in place.
            MoveToPage(_pageIndex, true);
        }
        #endregion

        #region 显示逻辑
        /// <summary>
        /// Replaces the items in subjectList with dvList rows startindex through endindex, both
        /// included. Drawing stays suspended until the outer finally.
        /// </summary>
        private void LoadCurPageSubjuctList(int startindex, int endindex)
        {
            this.subjectList.BeginInit();
            subjectList.Redraw = false;

            this.Invalidate();
            try
            {
                // Handlers come off the old items before Clear, matching how they were attached:
                // non-None items only, with the remember and answer-shown events only in Test
                // mode.
                foreach (SubjectShowItem item in subjectList.Items)
                {
                    if (item.SubjectType != SubjectType.None)
                    {
                        item.AnswerChange -= new EventHandler(subject_AnswerChange);
                        item.AnswerFinish -= new EventHandler(subject_AnswerFinish);
                        if (_showtime == SubjectShowTime.Test)
                        {
                            item.AfterCancelRememberSubject -= new EventHandler(subject_AfterCancelRememberSubject);
                            item.AnswerShown -= new EventHandler(subject_AnswerShown);
                        }
                    }
                }

                this.subjectList.Clear(dvList.Count > 0);


                subjectList.ShowTime = this._showtime;
                subjectList.ShowAnswer = _showAnswer;
                // The return happens inside the try, so the finally still turns redraw back on.
                // _curSubjectIndex keeps its old value.
                if (this.dvList.Count == 0)
                {
                    return;
                }
                // The connection is closed afterwards only when this Open call returned true.
                bool localOpen = dalHelper.Connect.Open();
                try
                {
                    SubjectType tmptype = (SubjectType)TypeConvert.ToInt(dvList[startindex]["sj_type"]);
                    for (int i = startindex; i <= endindex; i++)
                    {
                        // Each item gets its sj_id, its position in dvList, its saved answer as a
                        // string and the single-mode flag.
                        SubjectShowItem item = this.subjectList.AddSubjectItem(TypeConvert.ToInt(dvList[i]["sj_id"]), i, TypeConvert.ToString(dvList[i]["ds_students_answer"]), this._isSingleModle);
                        item.AnswerChange += new EventHandler(subject_AnswerChange);
                        item.AnswerFinish += new EventHandler(subject_AnswerFinish);
                        if (_showtime == SubjectShowTime.Test)
                        {
                            item.AfterCancelRememberSubject += new EventHandler(subject_AfterCancelRememberSubject);
                            item.AnswerShown += new EventHandler(subject_AnswerShown);
                        }
                        if (i < endindex)
                        {
                            SubjectType newtype = (SubjectType)TypeConvert.ToInt(dvList[i + 1]["sj_type"]);
                            if (newtype != tmptype)
                            {
                                tmptype = newtype;
                            }
                        }
                    }

                    // In single mode FetchSubjectByIndex passes the same start and end, so this
                    // becomes the shown question.
                    this._curSubjectIndex = startindex;
                }
                catch
                {
                    throw;
                }
                finally
                {
                    if (localOpen)
                        dalHelper.Connect.Close();
                }
                // Runs after the connection block has closed its connection.
                subjectList.ClearNeedClearItems();
            }
            finally
            {
                // Lets pending window messages run before redraw is turned back on.
                Application.DoEvents();
                subjectList.Redraw = true;
                this.subjectList.EndInit();
            }
            // Scrolling is enabled only while the control is visible.
            if (this.Visible)
            {
                this.subjectList.AutoScroll = true;
            }
        }

        /// <summary>
        /// 创建显示的题型标题。由于题型序号可能写死了，所以此方法也要写死演示。
        /// </summary>
        /// <param name="subjectType"></param>
        /// <returns></returns>
        private string BuildSubjectTypeTitle(SubjectType subjectType)
        {
            // Builds a header such as "二.多选题(共5题)". The numeral comes from the type's position in
            // lstType, and the count from the whole of tblList.
            int index = lstType.IndexOf(subjectType);
            string shortType = "";
            string rangeText = string.Empty;
            if (_subjectFilterRange > 0)
            {
                if (_subjectFilterRange == 1)
                {
                    rangeText = " and ds_istrue=0";
                }
                else
                {
                    rangeText = " and ds_istrue=1";
                }
            }
            // Counts rows of the type with the same range condition as InitPages. Type 1 with
            // range 1 counts "sj_type=1 and ds_istrue=0", and the type selection is not applied.
            int subjectCount = TypeConvert.ToInt(tblList.Compute("count(sj_id)", "sj_type=" + ((int)subjectType).ToString() + rangeText));
            string subjectName = AppFun.GetSubjectTypeName(subjectType);
            //以下代码演示，为了简化，一部分代码强制写死了。
            switch (subjectType)
            {
                case SubjectType.SingleSelect:
                    if (subjectName == "单选题")
                    {
                        subjectName = "单选题";
                    }
                    break;
                case SubjectType.MultiSelect:
                    if (subjectName == "多选题")
                    {
                        subjectName = "多选题";
                    }
                    break;
                case SubjectType.MultiGuess:
                    if (subjectName == "不定项选择题")
                    {
                        subjectName = "不定项选择题";
                    }
                    break;
                default:
                    break;
            }
            // Positions 0 to 9 map to the ten Chinese numerals, so position 1 gives "二". Other
            // positions, including -1 for a type missing from lstType, give index + 1 as digits.
            if (index < 0 || index >= 10)
            {
                shortType = (index + 1).ToString();
            }
            else
            {
                shortType = "一二三四五六七八九十"[index].ToString();
            }
            return shortType + "." + subjectName + "(共" + subjectCount + "题)";
        }

        private void subject_AnswerChange(object sender, EventArgs e)
        {
            try
            {
                SubjectShowItem item = sender as SubjectShowItem;

                if (this.subjectList == null)
                {
                    return;
                }

                // In single Test mode, item types other than None and Check leave the work to
                // subject_AnswerFinish, so each answer there is saved once.
                if (_showtime != SubjectShowTime.Test || !_isSingleModle || item.SubjectType == SubjectType.None || item.SubjectType == SubjectType.Check)
                {
                    // Needs the sj_id primary key set by LoadSubjects(DataTable). When the id is
                    // not found, nothing is saved and no event is raised.
                    DataRow dr = this.tblList.Rows.Find(item.SubjectId);
                    if (dr != null)
                    {
                        dr.BeginEdit();
                        dr["ds_students_answer"] = item.MyAnswer;
                        // In Test mode every change is graded and saved. The row's ds_istrue is
                        // set only in single mode.
                        if (_showtime == SubjectShowTime.Test)
                        {
                            bool reply = CheckAnswerIsCorrect(dr);
                            if (_isSingleModle)
                            {
                                dr["ds_istrue"] = reply;
                            }
                            dalHelper.UpdateSubjectMyAnswerAndDate(item.SubjectId, item.MyAnswer, reply);
                        }
                        dr.EndEdit();

                        if (AnswerChangeHandler != null)
                        {
                            AnswerChangeHandler(item, e);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and not rethrown, so the item that raised the event
                // carries on.
                AppFun.ShowErrorMessage(ex.Message, "控件数据显示有错误");
            }
        }

        private void subject_AnswerFinish(object sender, EventArgs e)
        {
            try
            {
                SubjectShowItem item = sender as SubjectShowItem;
                if (this.subjectList == null)
                {
                    return;
                }
                // Writes the final answer back to the row. In Test mode it grades the answer,
                // stores ds_istrue and saves it.
                DataRow dr = this.tblList.Rows.Find(item.SubjectId);
                if (dr != null)
                {
                    dr.BeginEdit();
                    dr["ds_students_answer"] = item.MyAnswer;
                    bool reply = false;
                    if (_showtime == SubjectShowTime.Test)
                    {
                        reply = CheckAnswerIsCorrect(dr);
                        dr["ds_istrue"] = reply;
                        dalHelper.UpdateSubjectMyAnswerAndDate(item.SubjectId, item.MyAnswer, reply);
                        // Wrong-question bookkeeping runs only for a non-empty answer: a wrong
                        // answer adds to its count and a right one removes the record.
                        if (item.MyAnswer.Length > 0)
                        {
                            if (!reply)
                            {
                                dalHelper.DoAddWrongSubjectCount(item.SubjectId);
                            }
                            else
                            {
                                dalHelper.DoDeleteWrongSubject(item.SubjectId,false);
                            }
                        }
                    }
                    dr.EndEdit();
                    // In single test mode subject_AnswerChange leaves the answer to this handler,
                    // so the host hears of it here (TestPanel saves the resume point), before the
                    // item moves on to the next question.
                    if (_showtime == SubjectShowTime.Test && this._isSingleModle && AnswerChangeHandler != null)
                    {
                        AnswerChangeHandler(item, e);
                    }
                    // Auto-advance applies in single mode after a non-empty answer.
                    // MoveNextSubjectType 1 always advances, 0 advances only when reply is true
                    // (which needs Test mode, since reply stays false otherwise), and other values
                    // never advance.
                    if (this._isSingleModle && item.MyAnswer.Length > 0)
                    {
                        if ((Program.MoveNextSubjectType == 0 && reply != false) || Program.MoveNextSubjectType == 1)
                        {
                            MoveNextSubject(false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppFun.ShowErrorMessage(ex.Message, "控件数据显示有错误");
            }
        }
        private void subject_AnswerShown(object sender, EventArgs e)
        {
            // The handler is attached only in Test mode, and this guard returns early in any other
            // mode.
            if (_showtime != SubjectShowTime.Test)
            {
                return;
            }
            try
            {
                SubjectShowItem item = sender as SubjectShowItem;
                if (this.subjectList == null || item.MyAnswer.Length == 0)
                {
                    return;
                }
                DataRow dr = this.tblList.Rows.Find(item.SubjectId);
            }
            catch (Exception ex)
            {
                AppFun.ShowErrorMessage(ex.Message, "控件数据显示有错误");
            }
        }

        #endregion

        #region 换版逻辑
        /// <summary>
        /// 转到指定页
        /// </summary>
        /// <param name="pageIndex">待显示页的索引</param>
        private void MoveToPage(int pageIndex, bool reloadSubject)
        {
            // Out-of-range requests are ignored, so the navigation buttons at either end cannot go
            // past the first or last page.
            if (pageIndex < 0 || pageIndex >= _pageCount || this.tblList == null)
            {
                return;
            }

            try
            {
                int startindex = 0;
                int endindex = 0;
                // A page size of 0 loads the whole view. At 10 per page, page 2 covers 20 to 29,
                // clipped to 20 to 22 when the view has 23 rows.
                if (_tmpPageSize == 0)
                {
                    startindex = 0;
                    endindex = dvList.Count - 1;
                }
                else
                {
                    //得到起始索引
                    startindex = pageIndex * _tmpPageSize;
                    //得到结束索引
                    endindex = (pageIndex * _tmpPageSize) + _tmpPageSize - 1;
                    if (endindex >= dvList.Count) endindex = dvList.Count - 1;
                }
                LoadCurPageSubjuctList(startindex, endindex);

                // The page number and combo change only after the load succeeds. On an exception a
                // message is shown and the old page number stays.
                _pageIndex = pageIndex;
                this.cmbPage.Text = (_pageIndex + 1).ToString();
                //重置按钮状态
                this.btnMovePre.Enabled = this.btnMoveFirst.Enabled = pageIndex != 0;
                // With a single page, pageIndex 0 equals _pageCount - 1, so all four buttons are
                // disabled.
                this.btnMoveNext.Enabled = this.btnMoveLast.Enabled = pageIndex != _pageCount - 1;
            }
            catch (Exception ex)
            {
                AppFun.ShowErrorMessage(ex.Message, "试题加载出错！");
            }
        }
        private void btnMoveFirst_Click(object sender, EventArgs e)
        {
            MoveToPage(0, true);
        }

        private void btnMovePre_Click(object sender, EventArgs e)
        {
            MoveToPage(_pageIndex - 1, true);
        }

        private void btnMoveNext_Click(object sender, EventArgs e)
        {
            MoveToPage(_pageIndex + 1, true);
        }

        private void btnMoveLast_Click(object sender, EventArgs e)
        {
            MoveToPage(_pageCount - 1, true);
        }

        private void btnGO_Click(object sender, EventArgs e)
        {
            // The typed 1-based number is checked against the page count. Values outside
            // 1.._pageCount do nothing.
            int gotoIndex = TypeConvert.ToInt(this.cmbPage.Text);
            if (gotoIndex >= 1 && gotoIndex <= _pageCount)
            {
                MoveToPage(gotoIndex - 1, true);
            }
        }
        #endregion

        #region 工具条、快捷键操作
        /// <summary>
        /// 移动到下一个试题
        /// </summary>
        public void MoveNextSubject(bool checkGridFocused)
        {
            // Stops at the last row of the view. Exceptions from moving are swallowed.
            if (dvList == null || _curSubjectIndex >= dvList.Count - 1) return;
            try
            {
                FetchSubjectByIndex(_curSubjectIndex + 1, true);
            }
            catch
            {
                //需要将移动到最后一题时发生的错误屏蔽掉
            }
        }
        /// <summary>
        /// 移动到前一个试题
        /// </summary>
        public void MovePreSubject(bool checkGridFocused)
        {
            // Stops at the first row. Exceptions from moving are swallowed as in MoveNextSubject.
            if (_curSubjectIndex <= 0) return;
            try
            {
                FetchSubjectByIndex(_curSubjectIndex - 1, true);
            }
            catch
            {
            }
        }
        /// <summary>
        /// 移动到下一页
        /// </summary>
        public void MoveNextPage()
        {
            MoveToPage(this._pageIndex + 1, true);
        }
        /// <summary>
        /// 移动到前一页
        /// </summary>
        public void MovePrePage()
        {
            MoveToPage(this._pageIndex - 1, true);
        }
        private void FetchSubjectByIndex(int index, bool reloadSubject)
        {
            // At 10 per page, index 23 is on page 2. A page change loads that full page first.
            int page = index / _tmpPageSize;

            if (page != _pageIndex)
            {
                MoveToPage(page, reloadSubject);
            }
            if (reloadSubject)
            {
                // Then the list is reloaded with just this one row, which also sets
                // _curSubjectIndex to index.
                LoadCurPageSubjuctList(index, index);
            }
        }

        #region UI变化
        /// <summary>
        /// 缩小字
        /// </summary>
        public void ZoomOut()
        {
            this.subjectList.ZoomOut();
        }

        /// <summary>
        /// 放大字
        /// </summary>
        public void ZoomIn()
        {
            this.subjectList.ZoomIn();
        }
        public void RefreshSubjectFont()
        {
            this.subjectList.RefreshSubjectFont();
        }
        #endregion
        #endregion

        #region 结果处理
        /// <summary>
        /// 清除用户输入的答案
        /// </summary>
        public void ClearMyAnswer()
        {
            //清除DataTable中的答案
            foreach (DataRow dr in this.tblList.Rows)
            {
                // Clears only the in-memory answers. ds_istrue and anything already saved through
                // dalHelper stay as they are.
                dr["ds_students_answer"] = DBNull.Value;
            }
            //清除显示项中的答案
            foreach (SubjectShowItem item in this.subjectList.Items)
            {
                // Resets the shown items to unanswered with answers hidden, matching the cleared
                // rows.
                if (item.SubjectType != SubjectType.None)
                {
                    item.MyAnswer = string.Empty;
                    item.Finish = false;
                    item.ShowAnswer = false;
                }
            }
        }

        private void cmbPage_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyHelper.ValidateNumeric receives the event by ref, so it can change how the key is
            // handled.
            KeyHelper.ValidateNumeric(sender, ref e, false, false);
        }


        public void ShowHadDoneLastSubject()
        {
            int findIndex = 0;
            if (dvList == null)
            {
                return;
            }
            // Finds the first unanswered row in view order and shows the row before it. With rows
            // 0 to 4 answered, row 4 is shown, and an unanswered first row shows row 0. When every
            // row is answered, nothing moves.
            foreach (DataRowView dr in dvList)
            {
                string tmpAnswer = TypeConvert.ToString(dr["ds_students_answer"]);
                if (tmpAnswer.Length == 0)
                {
                    FindSubjectAndShow(findIndex == 0 ? 0 : findIndex-1);
                    return;
                }
                findIndex++;
            }
        }

        public void FindSubjectAndShowBySubjectId(int subjectId)
        {
            int findIndex = 0;
            // Searches dvList, so an id that the current filter hides is not found and nothing
            // happens. This needs a prior load, since dvList is not checked for null.
            foreach (DataRowView dr in dvList)
            {
                int tmpid = TypeConvert.ToInt(dr["sj_id"]);
                if (tmpid == subjectId)
                {
                    FindSubjectAndShow(findIndex);
                    return;
                }
                findIndex++;
            }
        }
        /// <summary>
        /// 根据输入的tblSubject中的subjectIndex定位到某题。
        /// </summary>
        /// <param name="subjectIndex"></param>
        public void FindSubjectAndShow(int subjectIndex)
        {
            // subjectIndex is a position in dvList. Indexes past its end are ignored.
            if (dvList == null || dvList.Count <= subjectIndex)
            {
                return;
            }
            try
            {
                // In single mode the question is loaded on its own instead of being scrolled to.
                if (_isSingleModle)
                {
                    FetchSubjectByIndex(subjectIndex, true);
                    return;
                }
                if (_tmpPageSize > 0 && _tmpPageSize < dvList.Count)
                {
                    // At 10 per page, index 23 becomes page 2 with offset 3 inside that page.
                    int ps = subjectIndex / _tmpPageSize;
                    subjectIndex = subjectIndex % _tmpPageSize;


                    //一般会自动翻页，特殊情形，不会自动翻，要修正这个错误
                    if (_pageIndex != ps)
                    {
                        MoveToPage(ps, true);
                    }
                    // MoveToPage catches its own errors, so if the page did not change, stop
                    // rather than scroll the wrong page.
                    if (_pageIndex != ps)
                    {
                        return;
                    }
                }
                //注意此处设计，tblSubject和subjectList是分页后，在某页显示10个项，即10列，用SubjectIndex递增表示所有显示项的索引，而tblSubject是所有试题。
                int tmpindex = -1;
                // Only non-None items count toward the offset, so entries of other kinds do not
                // shift it.
                for (int i = 0; i < subjectList.Items.Count; i++)
                {
                    if (subjectList.Items[i].SubjectType != SubjectType.None)
                    {
                        tmpindex++;
                        if (tmpindex == subjectIndex)
                        {
                            // Top is measured from the visible area, so adding the current scroll
                            // value gives the item's offset in the scrolled content.
                            this.subjectList.VerticalScroll.Value = subjectList.Items[i].Top + this.subjectList.VerticalScroll.Value;
                            this.subjectList.ScrollControlIntoView(subjectList.Items[i]);
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 在答案正确时返回true，否则为false
        /// </summary>
        /// <param name="drSubject"></param>
        /// <returns></returns>
        public bool CheckAnswerIsCorrect(DataRow drSubject)
        {
            // -1 marks a score the caller does not want. The overload resets the score to 0 only
            // when it is not -1.
            decimal devicescore = -1;
            return CheckAnswerIsCorrect(drSubject, ref devicescore);
        }

        /// <summary>
        /// 在答案正确时返回true，否则为false
        /// </summary>
        /// <param name="drSubject">对应的试题DataRow</param>
        /// <param name="myscore">用户答题得分</param>
        /// <returns>正确性</returns>
        public bool CheckAnswerIsCorrect(DataRow drSubject, ref decimal myscore)
        {
            // The right answer is decrypted from sj_good on every call.
            string rightAnswer = VariableHelper.DecryptToString(TypeConvert.ToString(drSubject["sj_good"]));
            string myAnswer = TypeConvert.ToString(drSubject["ds_students_answer"]).Trim();//用户没有作答，则不会保存此用户的，用户的“我的答案项”保存的值为空字符串
            if (myscore != -1)
            {
                myscore = 0;//不计分。因为切换试题后，计分输入框显示此值，如果不为0，就在结果汇总里体现得分的。
            }
            // An empty answer is always wrong and leaves the score at 0, or at -1 for the
            // sentinel.
            if (myAnswer.Length == 0)
            {
                return false;
            }
            bool checkPass = false;
            SubjectType subjectType = (SubjectType)TypeConvert.ToInt(drSubject["sj_type"]);
            // An exact match passes for every type. Only MultiGuess and Memo have a fallback.
            if (myAnswer == rightAnswer)
            {
                checkPass = true;
            }
            else
            {
                if (subjectType == SubjectType.MultiGuess)
                {
                    myscore = 0;
                    //检查多选所拥有的字母是否在正确答案里
                    bool allInRightAnswer = true;
                    foreach (char sj_stuChar in myAnswer)
                    {
                        if (rightAnswer.IndexOf(sj_stuChar) == -1)
                        {
                            allInRightAnswer = false;
                            break;
                        }
                    }
                    if (allInRightAnswer && !checkPass)
                    {
                        // Partial credit for an incomplete answer that uses only right letters.
                        // Each chosen letter earns MultiGuessDeductPoints. For example, with 0.5
                        // points per letter, answer "AB" against "ABC" and a full score of 2: 0.5
                        // × 2 = 1, which stays below 2, so the result is 1. Answers are stored as
                        // "A.B.", so letters are counted without the dots.
                        myscore = Program.MultiGuessDeductPoints * myAnswer.Replace(".", "").Length;
                        // When the per-letter total reaches the full score, the score becomes the
                        // full score minus the per-letter points for each missing letter, floored
                        // at 0. With 0.5 per letter, "A.B." against "A.B.C." and a full score of
                        // 1, 1.0 ≥ 1 gives 1 − 0.5 × 1 = 0.5. checkPass stays false.
                        if (myscore >= TypeConvert.ToDecimal(drSubject["sj_score"]))
                        {
                            myscore = TypeConvert.ToDecimal(drSubject["sj_score"]) - Program.MultiGuessDeductPoints * (rightAnswer.Replace(".", "").Length - myAnswer.Replace(".", "").Length);
                            if (myscore < 0)
                            {
                                myscore = 0;
                            }
                        }
                    }
                }
                else if (subjectType == SubjectType.Memo)
                {
                    checkPass = true;
                    // A Memo answer passes when it contains every comma-separated piece of the
                    // right answer as a substring. For example, "x,y" against "y then x" passes.
                    string[] tmpitem = rightAnswer.Split(',');
                    if (tmpitem.Length > 0)
                    {
                        //检查正确答案是否包含在用户作答答案里，当正确答案出现在用户作答答案里则通过审核
                        foreach (string aItem in tmpitem)
                        {
                            if (myAnswer.IndexOf(aItem) == -1)
                            {
                                checkPass = false;
                                break;
                            }
                        }
                    }
                    else
                    {
                        checkPass = false;
                    }
                }
            }
            //正确答案，则记录得分
            if (checkPass && myscore == 0)
            {
                // A passed answer with no partial score gets the full sj_score. The -1 sentinel is
                // left untouched.
                myscore = TypeConvert.ToDecimal(drSubject["sj_score"]);
            }
            return checkPass;
        }

        /// <summary>
        /// 生成一个包含考试结果统计信息的DataTable
        /// </summary>
        /// <param name="tblSubject">显示控件中关联的DataTable</param>
        /// <returns></returns>
        public DataTable BuildExamResultTable(DataTable tblSubject, bool updateWrongFlagForDB)
        {
            // Gives one row per question type 0 to 6 that occurs in tblSubject. Text shows the
            // total count of that type, while Count holds only the answered rows.
            DataTable dt = new DataTable();
            dt.BeginInit();
            dt.Columns.Add("Text", typeof(string));				//题目类别文本
            dt.Columns.Add("Count", typeof(int));				//此类题目总量
            dt.Columns.Add("SuccessCount", typeof(int));		//答对数量
            dt.Columns.Add("FailCount", typeof(int));			//答错题目数量
            dt.Columns.Add("Percent", typeof(int));				//答对百分比
            if (dalHelper == null)
            {
                dalHelper = new CourseHelper();
            }

            // When the database is updated, all wrong-question updates share one transaction:
            // committed after every type, rolled back and rethrown on any exception.
            if (updateWrongFlagForDB)
                dalHelper.BeginTran();
            try
            {
                for (int typeIndex = 0; typeIndex <= 6; typeIndex++)
                {
                    DataRow[] drs = tblSubject.Select("sj_type=" + typeIndex.ToString());
                    if (drs.Length == 0)
                    {
                        continue;
                    }
                
                    int subCount = drs.Length;
                    // ISNULL turns DBNull into an empty string, so rows never answered are left
                    // out of grading.
                    drs = tblSubject.Select("sj_type=" + typeIndex.ToString() + " and ISNULL(ds_students_answer,'')<>''");
                    int perSubCount = drs.Length;
                    DataRow newRow = dt.NewRow();

                    string subjectTypeText = AppFun.GetSubjectTypeName((SubjectType)typeIndex);
                    newRow["Text"] = subjectTypeText + "(共" + subCount.ToString() + "题)";
                    newRow["Count"] = perSubCount;
                    int successCount = 0;
                    int failCount = 0;
                    int percent = 0;
                    if (perSubCount > 0)
                    {
                        foreach (DataRow dr in drs)
                        {
                            if (CheckAnswerIsCorrect(dr))
                            {
                                if (updateWrongFlagForDB)//正确，则清除错误
                                {
                                    dalHelper.DoDeleteWrongSubject(TypeConvert.ToInt(dr["sj_id"]),false);
                                }
                                successCount++;
                            }
                            else
                            {
                                if (updateWrongFlagForDB)//错误，则记录
                                {
                                    dalHelper.DoAddWrongSubjectCount(TypeConvert.ToInt(dr["sj_id"]));
                                }
                                failCount++;
                            }
                        }
                        // Integer division truncates, so 2 right of 3 answered gives 66.
                        percent = successCount * 100 / perSubCount;
                    }
                    newRow["SuccessCount"] = successCount;
                    newRow["FailCount"] = failCount;
                    newRow["Percent"] = percent;
                    dt.Rows.Add(newRow);
                }
                if (updateWrongFlagForDB)
                    dalHelper.CommitTran();
            }
            catch
            {
                if (updateWrongFlagForDB)
                    dalHelper.RollbackTran();
                throw;
            }
            dt.EndInit();
            return dt;
        }
        #endregion


        #region 获取当前试题页
        /// <summary>
        /// Returns the first non-None item whose top edge is not scrolled above the visible area,
        /// or null when there is none.
        /// </summary>
        public SubjectShowItem GetCurSubjectInPanelView()
        {
            for (int i = 0; i < subjectList.Items.Count; i++)
            {
                if (subjectList.Items[i].SubjectType != SubjectType.None && subjectList.Items[i].Top >= 0)
                {
                    return subjectList.Items[i];
                }
            }
            return null;
        }

        #endregion

        #region 单题模式
        /// <summary>
        /// Backing field for IsSingleModule, read by paging, the answer handlers and printing.
        /// </summary>
        private bool _isSingleModle;
        /// <summary>
        /// 是否设置为单题模式
        /// </summary>
        [DefaultValue(false)]
        public bool IsSingleModule
        {
            get { return _isSingleModle; }
            set
            {
                _isSingleModle = value;
                // Errors from rebuilding the view are swallowed, so setting the property never
                // throws.
                try
                {
                    ChangeShowModle();
                }
                catch
                {
                }
            }
        }
        private void ChangeShowModle()
        {
            if (_isSingleModle)
            {
                SetSingleModeForms();
                // The single-question page size goes straight into the field. InitPages below
                // copies it into _tmpPageSize.
                this._pageSize = 1;
                btnMoveFirst.Text = "第一题";
                btnMovePre.Text = "上一题";
                btnMoveNext.Text = "下一题";
                btnMoveLast.Text = "最后题";
                // Swaps the label wording in place. InitPages then writes the whole label again
                // from _isSingleModle.
                this.lblPageCount.Text = this.lblPageCount.Text.Replace("</font> 页", "</font> 道试题");
            }
            else
            {
                _pageSize = 10;
                btnMoveFirst.Text = "首页";
                btnMovePre.Text = "上一页";
                btnMoveNext.Text = "下一页";
                btnMoveLast.Text = "尾页";
                this.lblPageCount.Text = this.lblPageCount.Text.Replace("</font> 道试题", "</font> 页");
            }
            // Rebuilds the view and reloads page 0 with the new page size.
            InitPages();
        }

        private void SetSingleModeForms()
        {
            if (tblList != null)
            {
                // Single-mode grading writes ds_istrue, so the column is added here as well when
                // the table already exists.
                if (!this.tblList.Columns.Contains("ds_istrue"))
                {
                    this.tblList.Columns.Add("ds_istrue", typeof(bool));
                }
            }
        }

        private void SubjectShowPanel_Load(object sender, EventArgs e)
        {

        }
        #endregion

        #region 打印
        public void PrintSubjects(string titleName)
        {
            // Printing works only in page mode, since single mode holds one question at a time.
            if (_isSingleModle)
            {
                AppFun.ShowErrorMessage("题库功能暂时不支持单页显示模式，所以不支持打印。", "无法打印");
                return;
            }
            StringBuilder sb = new StringBuilder();
            if (titleName.Length > 0)
            {
                sb.AppendLine("<h1 style='font-size:18px;text-align:center;line-height:20px;margin-top:10px;margin-bottom:20px;'>" + titleName + "</h1>");
            }
            bool start = true;
            // Prints only the items now in subjectList, meaning the current page. A page-break
            // rule goes between items but not before the first.
            foreach (SubjectShowItem subint in subjectList.Items)
            {
                if (!start)
                {
                    sb.AppendLine("<HR style='page-break-after: always' NOSHADE width='1' SIZE='0'>");
                }
                else
                {
                    start = false;
                }
                subint.RenderSubjectToPrintHTML(sb);
            }
            // The HTML goes to a file, the hidden browser loads it for the print dialog, and the
            // file is deleted afterwards.
            string filename = FileHelper.GetFullFileName("ds.html");
            FileHelper.WriteStringToFile(filename, sb.ToString(), false, Encoding.UTF8);
            if (wb == null)
            {
                wb = new MyBrowser();
                wb.AllowWebBrowserDrop = false;
                wb.IsWebBrowserContextMenuEnabled = false;
                wb.Location = new System.Drawing.Point(0, 0);
                wb.Name = "webBrowser";
                wb.ScriptErrorsSuppressed = false;
                wb.Size = new System.Drawing.Size(0, 0);
                wb.WebBrowserShortcutsEnabled = false;
                this.Controls.Add(wb);
                wb.Size = this.Size;
                wb.SendToBack();
            }
            else
            {
                wb.Visible = true;
            }
            wb.Navigate(filename);
            int maxnum = 0;
            // Waits for the page by handling messages, for at most 1000 passes. After that the
            // dialog opens even if loading has not finished.
            while (wb.ReadyState != WebBrowserReadyState.Complete)
            {
                Application.DoEvents();
                if (++maxnum > 1000)
                {
                    break;
                }
            }
            wb.ShowPrintDialog(string.Empty);
            // The browser is hidden again, and PrintSubjects shows it again on the next print.
            wb.Visible = false;
            if (File.Exists(filename))
            {
                File.Delete(filename);
            }
        }
        #endregion

        #region 组件设计器生成的代码
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the navigation bar docked to the bottom with its buttons, page combo and count
        /// label, and the question list filling the rest of the control.
        /// </summary>
        private void InitializeComponent()
        {
            this.panPageNavigate = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.btnGO = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.cmbPage = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.btnMoveLast = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnMoveNext = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnMovePre = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnMoveFirst = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.lblPageCount = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.subjectList = new SubjectList();
            ((System.ComponentModel.ISupportInitialize)(this.panPageNavigate)).BeginInit();
            this.panPageNavigate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.subjectList)).BeginInit();
            this.SuspendLayout();
            // 
            // panPageNavigate
            // 
            this.panPageNavigate.Controls.Add(this.btnGO);
            this.panPageNavigate.Controls.Add(this.cmbPage);
            this.panPageNavigate.Controls.Add(this.kryptonLabel1);
            this.panPageNavigate.Controls.Add(this.btnMoveLast);
            this.panPageNavigate.Controls.Add(this.btnMoveNext);
            this.panPageNavigate.Controls.Add(this.btnMovePre);
            this.panPageNavigate.Controls.Add(this.btnMoveFirst);
            this.panPageNavigate.Controls.Add(this.lblPageCount);
            this.panPageNavigate.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panPageNavigate.Location = new System.Drawing.Point(0, 448);
            this.panPageNavigate.Name = "panPageNavigate";
            this.panPageNavigate.Size = new System.Drawing.Size(685, 39);
            this.panPageNavigate.StateCommon.Color1 = System.Drawing.Color.White;
            this.panPageNavigate.StateCommon.Color2 = System.Drawing.Color.White;
            this.panPageNavigate.TabIndex = 2;
            // 
            // btnGO
            // 
            this.btnGO.Location = new System.Drawing.Point(364, 6);
            this.btnGO.Name = "btnGO";
            this.btnGO.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(203, 231, 253);
            this.btnGO.OverrideDefault.Back.Color2 = System.Drawing.Color.FromArgb(201, 231, 255);
            this.btnGO.Size = new System.Drawing.Size(36, 25);
            this.btnGO.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(203, 231, 253);
            this.btnGO.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(201, 231, 255);
            this.btnGO.StateCommon.Back.ColorStyle = (ComponentFactory.Krypton.Toolkit.PaletteColorStyle)27;
            this.btnGO.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(159, 197, 218);
            this.btnGO.StateCommon.Border.Color2 = System.Drawing.Color.FromArgb(184, 218, 235);
            this.btnGO.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right;
            this.btnGO.StateCommon.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnGO.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(59, 105, 139);
            this.btnGO.TabIndex = 7;
            this.btnGO.Values.Text = "";
            this.btnGO.Click += new System.EventHandler(this.btnGO_Click);
            // 
            // cmbPage
            // 
            this.cmbPage.DropDownWidth = 46;
            this.cmbPage.Location = new System.Drawing.Point(261, 8);
            this.cmbPage.Name = "cmbPage";
            this.cmbPage.Size = new System.Drawing.Size(46, 21);
            this.cmbPage.TabIndex = 5;
            this.cmbPage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbPage_KeyPress);
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(217, 9);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(48, 20);
            this.kryptonLabel1.TabIndex = 4;
            this.kryptonLabel1.Values.Text = "";
            // 
            // btnMoveLast
            // 
            this.btnMoveLast.Location = new System.Drawing.Point(162, 6);
            this.btnMoveLast.Name = "btnMoveLast";
            this.btnMoveLast.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(203, 231, 253);
            this.btnMoveLast.OverrideDefault.Back.Color2 = System.Drawing.Color.FromArgb(201, 231, 255);
            this.btnMoveLast.Size = new System.Drawing.Size(52, 25);
            this.btnMoveLast.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(203, 231, 253);
            this.btnMoveLast.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(201, 231, 255);
            this.btnMoveLast.StateCommon.Back.ColorStyle = (ComponentFactory.Krypton.Toolkit.PaletteColorStyle)27;
            this.btnMoveLast.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(159, 197, 218);
            this.btnMoveLast.StateCommon.Border.Color2 = System.Drawing.Color.FromArgb(184, 218, 235);
            this.btnMoveLast.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right;
            this.btnMoveLast.StateCommon.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnMoveLast.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(59, 105, 139);
            this.btnMoveLast.TabIndex = 3;
            this.btnMoveLast.Values.Text = "尾页";
            this.btnMoveLast.Click += new System.EventHandler(this.btnMoveLast_Click);
            // 
            // btnMoveNext
            // 
            this.btnMoveNext.Location = new System.Drawing.Point(109, 6);
            this.btnMoveNext.Name = "btnMoveNext";
            this.btnMoveNext.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(203, 231, 253);
            this.btnMoveNext.OverrideDefault.Back.Color2 = System.Drawing.Color.FromArgb(201, 231, 255);
            this.btnMoveNext.Size = new System.Drawing.Size(52, 25);
            this.btnMoveNext.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(203, 231, 253);
            this.btnMoveNext.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(201, 231, 255);
            this.btnMoveNext.StateCommon.Back.ColorStyle = (ComponentFactory.Krypton.Toolkit.PaletteColorStyle)27;
            this.btnMoveNext.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(159, 197, 218);
            this.btnMoveNext.StateCommon.Border.Color2 = System.Drawing.Color.FromArgb(184, 218, 235);
            this.btnMoveNext.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right;
            this.btnMoveNext.StateCommon.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnMoveNext.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(59, 105, 139);
            this.btnMoveNext.TabIndex = 2;
            this.btnMoveNext.Values.Text = "下一页";
            this.btnMoveNext.Click += new System.EventHandler(this.btnMoveNext_Click);
            // 
            // btnMovePre
            // 
            this.btnMovePre.Location = new System.Drawing.Point(56, 6);
            this.btnMovePre.Name = "btnMovePre";
            this.btnMovePre.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(203, 231, 253);
            this.btnMovePre.OverrideDefault.Back.Color2 = System.Drawing.Color.FromArgb(201, 231, 255);
            this.btnMovePre.Size = new System.Drawing.Size(52, 25);
            this.btnMovePre.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(203, 231, 253);
            this.btnMovePre.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(201, 231, 255);
            this.btnMovePre.StateCommon.Back.ColorStyle = (ComponentFactory.Krypton.Toolkit.PaletteColorStyle)27;
            this.btnMovePre.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(159, 197, 218);
            this.btnMovePre.StateCommon.Border.Color2 = System.Drawing.Color.FromArgb(184, 218, 235);
            this.btnMovePre.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right;
            this.btnMovePre.StateCommon.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnMovePre.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(59, 105, 139);
            this.btnMovePre.TabIndex = 1;
            this.btnMovePre.Values.Text = "上一页";
            this.btnMovePre.Click += new System.EventHandler(this.btnMovePre_Click);
            // 
            // btnMoveFirst
            // 
            this.btnMoveFirst.Location = new System.Drawing.Point(8, 6);
            this.btnMoveFirst.Name = "btnMoveFirst";
            this.btnMoveFirst.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(203, 231, 253);
            this.btnMoveFirst.OverrideDefault.Back.Color2 = System.Drawing.Color.FromArgb(201, 231, 255);
            this.btnMoveFirst.Size = new System.Drawing.Size(47, 25);
            this.btnMoveFirst.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(203, 231, 253);
            this.btnMoveFirst.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(201, 231, 255);
            this.btnMoveFirst.StateCommon.Back.ColorStyle = (ComponentFactory.Krypton.Toolkit.PaletteColorStyle)27;
            this.btnMoveFirst.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(159, 197, 218);
            this.btnMoveFirst.StateCommon.Border.Color2 = System.Drawing.Color.FromArgb(184, 218, 235);
            this.btnMoveFirst.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right;
            this.btnMoveFirst.StateCommon.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnMoveFirst.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(59, 105, 139);
            this.btnMoveFirst.TabIndex = 0;
            this.btnMoveFirst.Values.Text = "首页";
            this.btnMoveFirst.Click += new System.EventHandler(this.btnMoveFirst_Click);
            // 
            // lblPageCount
            // 
            this.lblPageCount.AutoSize = false;
            this.lblPageCount.Location = new System.Drawing.Point(305, 9);
            this.lblPageCount.Name = "lblPageCount";
            this.lblPageCount.Size = new System.Drawing.Size(61, 20);
            this.lblPageCount.TabIndex = 6;
            this.lblPageCount.Values.Text = "";
            // 
            // subjectList
            // 
            this.subjectList.AutoScroll = true;
            this.subjectList.dalCourseHelper = null;
            this.subjectList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.subjectList.Location = new System.Drawing.Point(0, 0);
            this.subjectList.Name = "subjectList";
            this.subjectList.Redraw = true;
            this.subjectList.Size = new System.Drawing.Size(685, 448);
            this.subjectList.StateCommon.Color1 = System.Drawing.Color.White;
            this.subjectList.StateCommon.Color2 = System.Drawing.Color.White;
            this.subjectList.TabIndex = 3;
            // 
            // SubjectShowPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.subjectList);
            this.Controls.Add(this.panPageNavigate);
            this.Name = "SubjectShowPanel";
            this.Size = new System.Drawing.Size(685, 487);
            ((System.ComponentModel.ISupportInitialize)(this.panPageNavigate)).EndInit();
            this.panPageNavigate.ResumeLayout(false);
            this.panPageNavigate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subjectList)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
