/*
 * Loads exam subjects into a DataTable, filters them through a DataView by answered or correct
 * state and by subject type, and pages them in one of two ways. In full mode each page becomes a
 * run of SubjectShowItem controls in subjectList; in single-module mode a grid of numbered cells
 * stands for the page and only the selected subject is loaded. Every LoadSubjects overload ends in
 * the DataTable overload. That overload prepares tblList (extra columns, primary key, type list)
 * and calls InitPages, which rebuilds dvList, the page size and the page count, then calls
 * MoveToPage. Item answer events write back into tblList rows; in Test mode they grade through
 * CheckAnswerIsCorrect and persist through CourseHelper, and in single mode the table's RowChanged
 * event recolours grid cells and refreshes the counts. BuildExamResultTable summarises results per
 * type, and PrintSubjects prints the current items through an embedded browser.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using CL.BLLClient;
using CL.DBUtility;
using TALVITOR.Entity;
using CL.Utility;
using ComponentFactory.Krypton.Toolkit;
using System.Text;
using System.IO;

namespace TALVITOR.ExamClient.Forms
{
    /// <summary>
    /// 考题显示控件
    /// </summary>
    public class SubjectShowPanel_old : UserControl
    {
        #region 变量声明

        /// <summary>
        /// Created on first need by each LoadSubjects overload and by BuildExamResultTable. Its
        /// Connect is opened around item creation, it saves answers and wrong-subject records, and
        /// InitPages passes it on to subjectList.
        /// </summary>
        private CourseHelper dalHelper; //基础类库助手对象

        /// <summary>
        /// 从外面传进来的完整题目数据
        /// </summary>
        private DataTable tblList;

        /// <summary>
        /// tblList 用于显示在界面上的dataview
        /// </summary>
        private DataView dvList;

        /// <summary>
        /// Filled in LoadSubjects from rows sorted by the type alias, so it holds each distinct
        /// type once in ascending order; BuildSubjectTypeTitle uses a type's position here as its
        /// heading ordinal.
        /// </summary>
        private List<SubjectType> lstType; //当前题目列表中包含有哪些类型的题目

        /// <summary>
        /// LoadSubjects resets this to false unless the show time is View.
        /// </summary>
        private bool _showAnswer = false; //是否显示正确答案
        private SubjectShowTime _showtime; //考题的显示方式是用于测试还是浏览、学习

        /// <summary>
        /// Null or empty means no type filter; LoadSubjects sets it back to null on every load.
        /// </summary>
        private List<SubjectType> _lstSelectedSubjectType; //当前选择显示的题目类型

        /// <summary>
        /// InitPages maps 1 to IsCorrect = 1 and 2 to MyAnswer &lt;&gt; ''; BuildSubjectTypeTitle
        /// adds the MyAnswer condition for any positive value other than 1.
        /// </summary>
        private int _subjectFilterRange; //筛选已做题的范围 0-无筛选 1-显示做题正确  2-显示已做题

        #region Page试图功能变量

        /// <summary>
        /// All page arithmetic in MoveToPage and FetchSubjectByIndex uses this value, not
        /// _pageSize. In single mode it is the grid's cell count; otherwise it is a copy of
        /// _pageSize.
        /// </summary>
        private int _tmpPageSize = 10; //当前控件应该显示的题数,在试题过滤后会变化
        private int _pageSize = 10; //每页显示的题数,设计属性,为0则代表不分页
        private int _pageIndex = 0; //当前显示的页是第几页,为0代表第一页
        /// <summary>
        /// After InitPages this is at least 1, even when the view is empty.
        /// </summary>
        private int _pageCount = 0; //当前试题共有多少页
        /// <summary>
        /// Index into dvList of the first subject loaded by the last LoadCurPageSubjuctList call;
        /// in single mode that is the one subject on screen, and the next/previous subject moves
        /// step from it.
        /// </summary>
        private int _curSubjectIndex;

        #endregion

        /// <summary>
        /// Built by BuildGrid through BuildSubjectsIndexLabel the first time single mode needs it,
        /// so it stays null while the control has only run in full mode.
        /// </summary>
        private KryptonDataGridView grid; //单模块下的试题序号网格
        /// <summary>
        /// Its style is reset to unselected when the current grid cell changes.
        /// </summary>
        private DataGridViewCell beforeCell; //上一次选中的序号单元格
        /// <summary>
        /// Each cell holds a 1-based position in dvList; the table is rebuilt whenever the grid's
        /// row or column count changes.
        /// </summary>
        private DataTable tblSubjectIndex; //试题序号网格的数据源
        /// <summary>
        /// Created by the first PrintSubjects call and kept hidden between prints.
        /// </summary>
        private MyBrowser wb; //打印用浏览器

        #endregion

        #region 公共属性

        /// <summary>
        /// 每页显示的题数,如果为0则代表不分页,不分页时滚动滚动条进行上下滚动
        /// </summary>
        [DefaultValue(10)]
        public int PageSize
        {
            get { return _pageSize; }
            set
            {
                _pageSize = value;
                // Re-pages at once and returns to the first page; before any load, dvList becomes
                // null and the page count becomes 1.
                InitPages();
            }
        }


        /// <summary>
        /// 是不是显示答案
        /// </summary>
        [DefaultValue(false)]
        public bool ShowAnswer
        {
            get { return _showAnswer; }
            set
            {
                _showAnswer = value;
                // Pushes the flag to the existing items and repaints; no items are reloaded.
                subjectList.ShowAnswer = value;
                subjectList.Invalidate();
            }
        }

        /// <summary>
        /// 本控件是用于测试模式还是用于学习模式
        /// </summary>
        public SubjectShowTime SubjectShowTime
        {
            get { return _showtime; }
            set { _showtime = value; }
        }

        /// <summary>
        /// Grid的dataSource，包含每页要显示的题的资料
        /// </summary>
        [Browsable(false)]
        public DataTable SubjectDataTable
        {
            get { return tblList; }
        }

        /// <summary>
        /// 本页显示题不同题型的列表
        /// </summary>
        [Browsable(false)]
        public List<SubjectType> SubjectTypeList
        {
            get { return lstType; }
        }

        /// <summary>
        /// 用户过滤过后想要显示的题目的类型
        /// </summary>
        [Browsable(false)]
        public List<SubjectType> FilterSubjectTypeList
        {
            get { return _lstSelectedSubjectType; }
        }

        /// <summary>
        /// 用户筛选的做题范围
        /// </summary>
        [Browsable(false)]
        public int FilterSubjectRange
        {
            get { return this._subjectFilterRange; }
        }

        /// <summary>
        /// 筛选题目
        /// </summary>
        /// <param name="subjectFilterRange">用户筛选的做题范围</param>
        /// <param name="lstSelectedSubjectType">用户过滤过后想要显示的题目的类型</param>
        public void FilterSujectByUser(int subjectFilterRange, List<SubjectType> lstSelectedSubjectType)
        {
            this._lstSelectedSubjectType = lstSelectedSubjectType;
            this._subjectFilterRange = subjectFilterRange;

            // This still reads the view from before the new filter; InitPages below rebuilds
            // dvList and sets the panel visibility again from the filtered count.
            panPageNavigate.Visible = dvList.Count > _pageSize;

            InitPages();
        }

        /// <summary>
        /// 用户选择取消收藏是向 从试图中删除相应的题目
        /// </summary>
        public event EventHandler AfterCancelRememberSubject;

        private void subject_AfterCancelRememberSubject(object sender, EventArgs e)
        {
            // Passes the item's event on to outside subscribers with the item as sender; items get
            // this handler only in Test mode.
            if (AfterCancelRememberSubject != null)
            {
                this.AfterCancelRememberSubject(sender, e);
            }
        }

        /// <summary>
        /// 用户对某题目的做出改变需要向用户新的答案
        /// </summary>
        public event EventHandler AnswerChange;

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public SubjectShowPanel_old()
        {
            InitializeComponent();

            // Double buffering with all painting in WM_PAINT limits flicker while items are
            // rebuilt.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.UpdateStyles();
        }

        #endregion

        #region 加载题库/初始化页面

        /// <summary>
        /// 载入(某章节的)试题列表
        /// </summary>
        public void LoadSubjects(int chapterId)
        {
            // For chapterId 12 this builds "where ck_Id = 12 and Subject_Invalid = 0", which the
            // string overload passes to the loader.
            string filterSql = "where ck_Id = " + chapterId.ToString() + " and Subject_Invalid = 0";
            LoadSubjects(filterSql);
        }

        /// <summary>
        /// 载入试题列表
        /// </summary>
        public void LoadSubjects(string filterSql)
        {
            // The helper is created only once and kept for later calls.
            if (dalHelper == null)
            {
                dalHelper = new CourseHelper();
            }

            //载入时不显示历史记录
            tblList = dalHelper.LoadSubjectIdList(filterSql);

            // The DataTable overload assigns tblList again and does the rest of the set-up.
            LoadSubjects(tblList);
        }

        /// <summary>
        /// 载入试题列表
        /// </summary>
        /// <param name="filterSql">载入试题当刷选条件</param>
        /// <param name="showHistoryAnswer">是否显示历史答案</param>
        /// <param name="sort">排序规则</param>
        public void LoadSubjects(string filterSql, bool showHistoryAnswer, string sort)
        {
            if (dalHelper == null)
            {
                dalHelper = new CourseHelper();
            }


            // The loader that includes the most recent stored answer per subject is used only when
            // history is requested.
            if (!showHistoryAnswer)
            {
                //载入时不显示历史记录
                tblList = dalHelper.LoadSubjectIdList(filterSql, sort);
            }
            else
            {
                //载入题目时显示最近的历史作答记录
                tblList = dalHelper.LoadSubjectIdListAndMyAnswer(filterSql, sort);
            }
            LoadSubjects(tblList);
        }

        /// <summary>
        /// 载入试题列表
        /// </summary>
        /// <param name="tblsubject">要载入试题后并显示的数据集</param>
        public void LoadSubjects(DataTable tblsubject)
        {
            if (dalHelper == null)
            {
                dalHelper = new CourseHelper();
            }

            // The caller's table is used as it is, so the added columns, primary key and event
            // subscription all change that table.
            this.tblList = tblsubject;

            // Makes sure both answer-state columns exist before filtering, grading and cell
            // styling read them.
            if (!tblList.Columns.Contains("myAnswer"))
            {
                tblList.Columns.Add("myAnswer", typeof(string));
            }
            if (!tblList.Columns.Contains("IsCorrect"))
            {
                tblList.Columns.Add("IsCorrect", typeof(bool));
            }
            if (_isSingleModle)
            {
                // In single mode each edit of a row recolours its grid cell through
                // tblsubjects_RowChanged.
                tblList.RowChanged += new DataRowChangeEventHandler(tblsubjects_RowChanged);
            }

            // The key on the Id column lets the answer handlers find a row with
            // Rows.Find(SubjectId); duplicate Ids make this assignment throw.
            tblList.PrimaryKey = new DataColumn[] { tblList.Columns[GlobalDictionary.DB_Field_Id] };

            if (lstType == null)
            {
                lstType = new List<SubjectType>();
            }
            else
            {
                lstType.Clear();
            }

            // A new load drops any earlier type and range filters, so the first page shows every
            // loaded subject.
            if (_lstSelectedSubjectType != null)
            {
                this._lstSelectedSubjectType = null;
            }
            _subjectFilterRange = 0;

            // Outside View mode answers start hidden on each load.
            if (this._showtime != SubjectShowTime.View)
            {
                this._showAnswer = false;
            }

            // An empty filter with a sort on the type alias returns every row ordered by type. A
            // type is added each time the value changes, so rows of types 3, 1, 3, 2 sort to 1, 2,
            // 3, 3 and give lstType [1, 2, 3].
            DataRow[] drFinds = tblList.Select("", GlobalDictionary.DB_Field_Subject_Type_Alias);
            int lastSubjectType = -1;
            foreach (DataRow dr in drFinds)
            {
                if (TypeConvert.ToInt(dr[GlobalDictionary.DB_Field_Subject_Type_Alias]) != lastSubjectType)
                {
                    lastSubjectType = TypeConvert.ToInt(dr[GlobalDictionary.DB_Field_Subject_Type_Alias]);
                    lstType.Add((SubjectType)lastSubjectType);
                }
            }

            InitPages();
        }

        /// <summary>
        /// 初始化主页试题显示
        /// </summary>
        private void InitPages()
        {
            // Every re-page starts again at the first page.
            _pageIndex = 0;


            if (tblList != null)
            {
                // Builds the DataView RowFilter from both filters. For range 2 and types [1, 3] it
                // gives "<MyAnswer> <> '' and <TypeAlias> in (1,3)"; a single type uses "="
                // instead of "in".
                StringBuilder sbfilterSQl = new StringBuilder();
                if (_subjectFilterRange > 0)
                {
                    if (_subjectFilterRange == 1)
                    {
                        sbfilterSQl.Append(GlobalDictionary.DB_Field_IsCorrect + " = 1");
                    }
                    else if (_subjectFilterRange == 2)
                    {
                        sbfilterSQl.Append(GlobalDictionary.DB_Field_MyAnswer + " <> ''");
                    }
                }
                if (_lstSelectedSubjectType != null && _lstSelectedSubjectType.Count > 0)
                {
                    if (sbfilterSQl.Length > 0)
                    {
                        sbfilterSQl.Append(" and ");
                    }
                    if (_lstSelectedSubjectType.Count == 1)
                    {
                        sbfilterSQl.Append(GlobalDictionary.DB_Field_Subject_Type_Alias + " = " + ((int)_lstSelectedSubjectType[0]).ToString());
                    }
                    else
                    {
                        StringBuilder sb = new StringBuilder();
                        foreach (SubjectType item in _lstSelectedSubjectType)
                        {
                            if (sb.Length > 0)
                            {
                                sb.Append(",");
                            }
                            sb.Append(((int)item).ToString());
                        }
                        sbfilterSQl.Append(GlobalDictionary.DB_Field_Subject_Type_Alias + " in (" + sb.ToString() + ")");
                    }
                }
                // Only current rows are shown, with no sort, so view order follows table order.
                dvList = new DataView(tblList, sbfilterSQl.ToString(), string.Empty, DataViewRowState.CurrentRows);
            }
            else
            {
                dvList = null;
            }

            #region 设置每页显示试题数和初始化试题显示控件

            // In single mode a page is as many subjects as the grid has cells; for example, 3 rows
            // by 18 columns gives 54. The finished/undone counters are refreshed for the new
            // filter at the same time.
            if (_isSingleModle)
            {
                if (grid == null)
                {
                    SetSingleModeForms();
                }

                _tmpPageSize = grid.RowCount * grid.ColumnCount;

                CalcSubjectCountInSingleMode();
            }
            else
            {
                _tmpPageSize = _pageSize;
            }

            #endregion

            // Navigation is hidden when there is nothing to page, paging is off (size 0) or
            // everything fits on one page.
            if (dvList == null || _tmpPageSize <= 0 || dvList.Count <= _tmpPageSize)
            {
                panPageNavigate.Visible = false;
                _pageCount = 1;
            }
            else
            {
                panPageNavigate.Visible = true;
                int intTotalCount = dvList.Count;
                // Ceiling division: 25 subjects at 10 per page give 2 + 1 = 3 pages.
                _pageCount = intTotalCount / _tmpPageSize + ((intTotalCount % _tmpPageSize == 0) ? 0 : 1);
            }


            // The page combo holds 1-based page numbers, which btnGO reads back.
            cmbPage.Items.Clear();
            for (int pageIndex = 1; pageIndex <= _pageCount; pageIndex++)
            {
                cmbPage.Items.Add(pageIndex.ToString());
            }
            lblPageCount.Text = "共 " + _pageCount.ToString() + " 页";

            //方便试题列表标签页功能统一选项卡切换功能。
            subjectList.dalCourseHelper = dalHelper;
            // The first page is loaded with the subject reload flag set, so single mode also shows
            // its first subject.
            MoveToPage(_pageIndex, true);
        }

        /// <summary>
        /// 刷新一屏的试题显示
        /// 注意：在单模块时,肯定刷新的是整屏的所有试题,(部分试题则试题会有颜色区分),加载试题则只加载一个试题
        /// </summary>
        /// <param name="startindex">屏起始试题下标</param>
        /// <param name="endindex">屏结束试题下标</param>
        /// <param name="loadSubject">是不是载入试题</param>
        private void LoadCurPageSubjectIndexList(int startindex, int endindex, bool loadSubject)
        {
            // Walks the grid row by row, writing 1-based view positions into the cells. For page 1
            // of 60 subjects at 54 per page, startindex 54 and endindex 59 fill the first six
            // cells with 55 to 60 and blank the rest.
            int index = startindex;
            for (int r = 0; r < grid.RowCount; r++)
            {
                for (int c = 0; c < grid.ColumnCount; c++)
                {
                    if (index <= endindex)
                    {
                        grid[c, r].Value = index + 1;
                        DataRow dr = dvList[index].Row;
                        // Each cell is coloured from the row's answer text and stored IsCorrect
                        // value.
                        SetGridCellStyle(r, c, (TypeConvert.ToString(dr[GlobalDictionary.DB_Field_MyAnswer]).Length > 0), TypeConvert.ToBool(dr[GlobalDictionary.DB_Field_IsCorrect]));
                    }
                    else
                    {
                        grid[c, r].Value = DBNull.Value;
                        // Cells past the end are cleared and given the unanswered white style.
                        SetGridCellStyle(r, c, false, true);
                    }
                    index++;
                }
            }
            // Only with loadSubject set does the first cell become current and its subject load;
            // grid_Resize passes false so the caller can choose the cell itself.
            if (loadSubject)
            {
                // Setting CurrentCell also raises grid_CurrentCellChanged, which loads the subject
                // of any cell that holds a number.
                this.grid.CurrentCell = grid[0, 0];
                SetGridCurrentCellStyle(grid.CurrentCell);
                LoadCurPageSubjuctList(startindex, startindex);
            }
        }
        /// <summary>
        /// 刷新一屏的试题显示
        /// </summary>
        private void LoadCurPageSubjuctList(int startindex, int endindex)
        {
            // Item layout is suspended while the list is rebuilt; the outer finally turns redraw
            // back on even when loading throws.
            subjectList.BeginInit();
            subjectList.Redraw = false;
            this.Invalidate();
            try
            {
                // Removes this panel's handlers from the current items before the list is cleared,
                // matching the subscriptions made below; the Test-only handlers are removed only
                // in Test mode, where they were added.
                foreach (SubjectShowItem item in subjectList.Items)
                {
                    if (item.SubjectType != SubjectType.None)
                    {
                        item.AnswerChange -= subject_AnswerChange;
                        item.AnswerFinish -= subject_AnswerFinish;
                        if (_showtime == SubjectShowTime.Test)
                        {
                            item.AfterCancelRememberSubject -= new EventHandler(subject_AfterCancelRememberSubject);
                            item.AnswerShown -= new EventHandler(subject_AnswerShown);
                        }
                    }
                }

                // The list is cleared in every case, so an empty view leaves no items behind
                // before the return below.
                subjectList.Clear(dvList.Count > 0);
                subjectList.ShowTime = this._showtime;
                subjectList.ShowAnswer = this._showAnswer;

                // With an empty view nothing is loaded and _curSubjectIndex keeps its old value.
                if (dvList.Count == 0)
                {
                    return;
                }

                // One connection open covers the whole batch of item loads; it is closed in
                // finally only if this call opened it.
                bool bln = dalHelper.Connect.Open();
                try
                {
                    SubjectType subjectType = (SubjectType)TypeConvert.ToInt(dvList[startindex][GlobalDictionary.DB_Field_Subject_Type_Alias]);
                    for (int i = startindex; i <= endindex; i++)
                    {
                        // Each item gets the subject Id, its view index, the saved answer and the
                        // single-mode flag, and is then wired to the answer handlers.
                        SubjectShowItem item = subjectList.AddSubjectItem(TypeConvert.ToInt(dvList[i][GlobalDictionary.DB_Field_Id]), i, TypeConvert.ToString(dvList[i][GlobalDictionary.DB_Field_MyAnswer]), _isSingleModle);
                        item.AnswerChange += subject_AnswerChange;
                        item.AnswerFinish += subject_AnswerFinish;

                        if (_showtime == SubjectShowTime.Test)
                        {
                            item.AfterCancelRememberSubject += subject_AfterCancelRememberSubject;
                            item.AnswerShown += subject_AnswerShown;
                        }

                        if (i < endindex)
                        {
                            SubjectType subjectType2 = (SubjectType)TypeConvert.ToInt(dvList[i + 1][GlobalDictionary.DB_Field_Subject_Type_Alias]);
                            if (subjectType2 != subjectType)
                            {
                                subjectType = subjectType2;
                            }
                        }
                    }
                    // Recorded only after every item in the range was added without error.
                    this._curSubjectIndex = startindex;
                }
                catch
                {
                    throw;
                }
                finally
                {
                    if (bln) dalHelper.Connect.Close();
                }

                //始终将上一次被显示过但当前隐藏的题目隐藏
                subjectList.ClearNeedClearItems();
            }
            finally
            {
                // Pending window messages are processed before redraw is switched back on.
                Application.DoEvents();
                subjectList.Redraw = true;
                subjectList.EndInit();
            }

            // Scrolling is switched on again only while the control is visible.
            if (this.Visible) subjectList.AutoScroll = true;
        }

        /// <summary>
        /// 建立一实考题类型的题目显示格式
        /// </summary>
        /// <param name="subjectType">题型</param>
        /// <returns>标题名称</returns>
        private string BuildSubjectTypeTitle(SubjectType subjectType)
        {
            // The heading ordinal comes from the type's position in lstType, and the count from
            // tblList with the range filter, ignoring the type selection. Compute runs a count of
            // Id where the type alias matches, for example "TypeAlias=2 and <IsCorrect> = 1" for
            // range 1.
            int i = lstType.IndexOf(subjectType);
            string type = GlobalDictionary.IncineChineseNumber;
            string filterRange = string.Empty;
            if (_subjectFilterRange > 0)
            {
                if (_subjectFilterRange == 1)
                {
                    filterRange = " and " + GlobalDictionary.DB_Field_IsCorrect + " = 1";
                }
                else
                {
                    filterRange = " and " + GlobalDictionary.DB_Field_MyAnswer + " <> ''";
                }
            }
            int cnt = TypeConvert.ToInt(tblList.Compute(GlobalDictionary.Db_Function_Count + "(" + GlobalDictionary.DB_Field_Id + ")", GlobalDictionary.DB_Field_Subject_Type_Alias + "=" + ((int)subjectType).ToString() + filterRange));
            string name = AppFun.GetSubjectTypeName(subjectType);
            switch (subjectType)
            {
                case SubjectType.SingleSelect:
                    // When the name lookup returns the shared select-question name, the three
                    // select types get their own names instead.
                    if (name == GlobalDictionary.IncineChineseSubjectNameSelect)
                    {
                        name = GlobalDictionary.IncineChineseSubjcetNameSingleSelect;
                    }
                    break;
                case SubjectType.MultiSelect:
                    if (name == GlobalDictionary.IncineChineseSubjectNameSelect)
                    {
                        name = GlobalDictionary.IncineChineseSubjectNameMultiSelect;
                    }
                    break;
                case SubjectType.MultiGuess:
                    if (name == GlobalDictionary.IncineChineseSubjectNameSelect)
                    {
                        name = GlobalDictionary.IncineChineseSubjectNameGuessSelect;
                    }
                    break;
            }
            // Positions 0 to 9 use the character at that index of
            // GlobalDictionary.IncineChineseNumber; other positions use the number i + 1, so
            // position 12 gives "13" and a type not in lstType (-1) gives "0".
            if (i < 0 || i >= 10)
            {
                type = (i + 1).ToString();
            }
            else
            {
                type = type[i].ToString();
            }
            // The heading is the ordinal, the type name and the count joined with the bracket and
            // unit constants.
            return type + "、" + name + GlobalDictionary.IncineChineseKuoHao1 + cnt.ToString() + GlobalDictionary.IncineChineseKaoTi + GlobalDictionary.IncineChineseKuoHao2;
        }

        #endregion

        #region 处理题目事件

        /// <summary>
        /// 处理题目事件
        /// </summary>
        private void subject_AnswerChange(object sender, EventArgs e)
        {
            try
            {
                // The sender is taken to be a SubjectShowItem; these handlers are attached only in
                // LoadCurPageSubjuctList.
                SubjectShowItem subjectShowItem = (sender as SubjectShowItem);
                if (subjectList == null)
                {
                    return;
                }

                // In Test single mode, types other than None and Check are left to
                // subject_AnswerFinish, so a change is recorded only when the item reports it
                // finished.
                if (this._showtime == SubjectShowTime.Test && _isSingleModle && subjectShowItem.SubjectType != SubjectType.None &&
                    subjectShowItem.SubjectType != SubjectType.Check)
                {
                    return;
                }

                // Rows.Find depends on the primary key set in LoadSubjects; an Id not in the table
                // is ignored.
                DataRow drSubject = tblList.Rows.Find(subjectShowItem.SubjectId);
                if (drSubject != null)
                {
                    // Wrapping the edits in BeginEdit/EndEdit raises one RowChanged at EndEdit,
                    // which recolours the grid cell and updates the counters in single mode.
                    drSubject.BeginEdit();
                    drSubject[GlobalDictionary.DB_Field_MyAnswer] = subjectShowItem.MyAnswer;
                    // In Test mode every change is graded and written to the database at once. The
                    // in-memory IsCorrect column is written only in single mode, where the grid
                    // colours read it.
                    if (_showtime == SubjectShowTime.Test)
                    {
                        bool isCorrect = CheckAnswerIsCorrect(drSubject);

                        if (_isSingleModle)
                        {
                            drSubject[GlobalDictionary.DB_Field_IsCorrect] = isCorrect;
                        }
                        dalHelper.UpdateSubjectMyAnswerAndDate(subjectShowItem.SubjectId, subjectShowItem.MyAnswer, isCorrect);

                    }
                    drSubject.EndEdit();

                    // Outside listeners receive the item itself as sender.
                    if (AnswerChange != null)
                    {
                        AnswerChange(subjectShowItem, e);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and not rethrown, so the item control keeps
                // running.
                AppFun.ShowErrorMessage(ex.Message, "更改我的作答时出现错误");
            }

        }

        /// <summary>
        /// 用户提交试题作答
        /// </summary>
        private void subject_AnswerFinish(object sender, EventArgs e)
        {
            try
            {
                SubjectShowItem subjectShowItem = (sender as SubjectShowItem);
                if (subjectList == null)
                {
                    return;
                }

                // Unlike subject_AnswerChange, this runs for every type and always stores
                // IsCorrect in Test mode.
                DataRow drSubject = tblList.Rows.Find(subjectShowItem.SubjectId);
                if (drSubject != null)
                {
                    drSubject.BeginEdit();
                    drSubject[GlobalDictionary.DB_Field_MyAnswer] = subjectShowItem.MyAnswer;
                    bool isCorrect = false;
                    if (_showtime == SubjectShowTime.Test)
                    {
                        isCorrect = CheckAnswerIsCorrect(drSubject);
                        // Grading saves the answer and result; the wrong-subject bookkeeping below
                        // depends on whether an answer was given.
                        drSubject[GlobalDictionary.DB_Field_IsCorrect] = isCorrect;
                        dalHelper.UpdateSubjectMyAnswerAndDate(subjectShowItem.SubjectId, subjectShowItem.MyAnswer, isCorrect);

                        //已作答的题目更新错题记录
                        if (subjectShowItem.MyAnswer.Length > 0)
                        {
                            // A non-empty wrong answer increments the subject's wrong count and a
                            // right one removes its wrong record; an empty answer changes neither.
                            if (!isCorrect)
                            {
                                dalHelper.DoAddWrongSubjectCount(subjectShowItem.SubjectId);
                            }
                            else
                            {
                                dalHelper.DoDeleteWrongSubject(subjectShowItem.SubjectId, false);
                            }
                        }
                    }
                    drSubject.EndEdit();

                    //单模块下根据设置自动跳到下一题
                    if (_isSingleModle && subjectShowItem.MyAnswer.Length > 0)
                    {
                        // Program.MoveNextSubjectType 0 moves on only after a correct answer and 1
                        // always moves on; any other value stays put. Outside Test mode isCorrect
                        // stays false, so value 0 never moves.
                        if ((Program.MoveNextSubjectType == 0 && isCorrect) || Program.MoveNextSubjectType == 1)
                        {
                            MoveNextSubject(false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppFun.ShowErrorMessage(ex.Message, "更改我的作答时出现错误");
            }

        }

        /// <summary>
        /// 用户选择需要查看指定试题的正确答案,主要用于测试时
        /// </summary>
        private void subject_AnswerShown(object sender, EventArgs e)
        {
            // Only Test mode reacts, and only when the item already has an answer.
            if (this._showtime != SubjectShowTime.Test)
            {
                return;
            }
            try
            {
                SubjectShowItem subjectShowItem = (sender as SubjectShowItem);

                if (subjectList == null || subjectShowItem.MyAnswer.Length == 0)
                {
                    return;
                }
                DataRow drSubject = tblList.Rows.Find(subjectShowItem.SubjectId);
            }
            catch (Exception ex)
            {
                AppFun.ShowErrorMessage(ex.Message, "显示答案时出现错误");
            }

        }

        #endregion

        #region 试题分页相关函数

        /// <summary>
        /// 移动到某一页
        /// </summary>
        /// <param name="pageIndex">页索引,第一页为0</param>
        /// <param name="reloadSubject">是不是加载(单模块)题目</param>
        private void MoveToPage(int pageIndex, bool reloadSubject)
        {
            // Out-of-range pages and calls made before any load are ignored, so the
            // first/previous/next/last buttons can pass unchecked indexes.
            if (pageIndex < 0 || pageIndex >= _pageCount || tblList == null)
            {
                return;
            }
            try
            {
                int startindex = 0;
                int endindex = 0;
                // A page size of 0 shows the whole view at once.
                if (_tmpPageSize == 0)
                {
                    startindex = 0; endindex = dvList.Count - 1;
                }
                else
                {
                    // Page 2 at 10 per page gives 20 to 29, clipped to the view; with 25 subjects
                    // that is 20 to 24.
                    startindex = pageIndex * _tmpPageSize;
                    endindex = pageIndex * _tmpPageSize + _tmpPageSize - 1;
                    if (endindex >= dvList.Count)
                    {
                        endindex = dvList.Count - 1;
                    }
                }

                // Single mode redraws the numbered grid; full mode loads every subject in the
                // range as items.
                if (_isSingleModle)
                {
                    LoadCurPageSubjectIndexList(startindex, endindex, reloadSubject);
                }
                else
                {
                    LoadCurPageSubjuctList(startindex, endindex);
                }

                // The page index changes only after the load succeeded, since an exception jumps
                // to the catch.
                _pageIndex = pageIndex;

                cmbPage.Text = (_pageIndex + 1).ToString();
                // First/previous buttons are off on the first page and next/last off on the last;
                // with one page all four are off.
                btnMovePre.Enabled = btnMoveFirst.Enabled = (pageIndex != 0);
                btnMoveNext.Enabled = btnMoveLast.Enabled = (pageIndex != _pageCount - 1);
            }
            catch (Exception ex)
            {
                AppFun.ShowErrorMessage(ex.Message, "移动试题页出现错误");
            }

        }

        /// <summary>
        /// 移动到首页
        /// </summary>
        private void btnMoveFirst_Click(object sender, EventArgs e)
        {
            MoveToPage(0, true);
        }

        /// <summary>
        /// 移动到前一页
        /// </summary>
        private void btnMovePre_Click(object sender, EventArgs e)
        {
            MoveToPage(_pageIndex - 1, true);
        }

        /// <summary>
        /// 移动到后一页
        /// </summary>
        private void btnMoveNext_Click(object sender, EventArgs e)
        {
            MoveToPage(_pageIndex + 1, true);
        }

        /// <summary>
        /// 移动到末页
        /// </summary>
        private void btnMoveLast_Click(object sender, EventArgs e)
        {
            MoveToPage(_pageCount - 1, true);
        }

        /// <summary>
        /// 移动到指定页
        /// </summary>
        private void btnGO_Click(object sender, EventArgs e)
        {
            // Text that is not a number in the range 1 to the page count is ignored.
            int tmp = TypeConvert.ToInt(cmbPage.Text);
            if (tmp >= 1 && tmp <= _pageCount)
            {
                MoveToPage(tmp - 1, true);
            }
        }

        /// <summary>
        /// 移动到下一题(单模块跳转到下一试题使用,使用快捷键(Alt+↑)调用)
        /// </summary>
        /// <param name="checkGridFocused"></param>
        public void MoveNextSubject(bool checkGridFocused)
        {
            try
            {
                // When focus checking is asked for and the grid has focus, nothing moves. Outside
                // single mode grid may be null; the exception is caught and the call does nothing.
                if (checkGridFocused && grid.Focused)
                {
                    return;
                }
                // Stops at the last subject of the filtered view.
                if (grid.CurrentCell == null || _curSubjectIndex >= dvList.Count - 1)
                {
                    return;
                }
                FetchSubjectByIndex(_curSubjectIndex + 1, true);
            }
            catch { }
        }

        /// <summary>
        /// 移动到前一题(单模块跳转到前一试题使用,使用快捷键(Alt+↓)调用)
        /// </summary>
        public void MovePreSubject(bool checkGridFocused)
        {
            try
            {
                if (checkGridFocused && grid.Focused)
                {
                    return;
                }
                // Stops at the first subject.
                if (grid.CurrentCell == null || _curSubjectIndex == 0)
                {
                    return;
                }
                FetchSubjectByIndex(_curSubjectIndex - 1, true);
            }
            catch { }
        }

        /// <summary>
        /// 移动到下一页
        /// </summary>
        public void MoveNextPage()
        {
            MoveToPage(_pageIndex + 1, true);
        }

        /// <summary>
        /// 移动到上一页
        /// </summary>
        public void MovePrePage()
        {
            MoveToPage(_pageIndex - 1, true);
        }

        #endregion

        #region 界面美工/特效相关函数

        /// <summary>
        /// 缩小题目文字
        /// </summary>
        public void ZoomOut()
        {
            this.subjectList.ZoomOut();
        }

        /// <summary>
        /// 恢复题目文字
        /// </summary>
        public void ZoomIn()
        {
            this.subjectList.ZoomIn();
        }

        /// <summary>
        /// 刷新题目文字
        /// </summary>
        public void RefreshSubjectFont()
        {
            this.subjectList.RefreshSubjectFont();
        }

        #endregion

        #region 测试用功能

        /// <summary>
        /// 清除我的作答
        /// </summary>
        public void ClearMyAnswer()
        {
            // Clears answers in the table only; IsCorrect values and database records stay as they
            // are, and in single mode each row change recolours its cell.
            foreach (DataRow dr in tblList.Rows)
            {
                dr[GlobalDictionary.DB_Field_MyAnswer] = DBNull.Value;
            }

            // Resets every real item on screen so it shows no answer, finished state or correct
            // answer.
            foreach (SubjectShowItem item in subjectList.Items)
            {
                if (item.SubjectType != SubjectType.None)
                {
                    item.MyAnswer = string.Empty;
                    item.Finish = false;
                    item.ShowAnswer = false;
                }
            }
        }

        /// <summary>
        /// 响应放到跳至文本框里的字符，只接受数字
        /// </summary>
        private void cmbPage_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeyHelper.ValidateNumeric(sender, ref e, false, false);
        }

        /// <summary>
        /// 虽运行到最后一次作答的试题
        /// </summary>
        public void ShowHadDoneLastSubject()
        {
            // Finds the first row in table order with no answer and shows the one before it; for
            // answered, answered, empty it shows index 1. An empty first row shows index 0, and a
            // fully answered table shows nothing.
            int i = 0;
            if (tblList == null)
            {
                return;
            }
            foreach (DataRow dr in tblList.Rows)
            {
                if (TypeConvert.ToString(dr[GlobalDictionary.DB_Field_MyAnswer]).Length == 0)
                {
                    FindSubjectAndShow(i == 0 ? 0 : i - 1);
                    return;
                }
                i++;
            }
        }

        /// <summary>
        /// 查找指定题目并显示出来
        /// </summary>
        /// <param name="subjectId">指定题目的id</param>
        public void FindSubjectAndShowBySubjectId(int subjectId)
        {
            // The Id is turned into its position in tblList.Rows, which FindSubjectAndShow takes
            // as the subject index.
            int i = 0;
            foreach (DataRow dr in tblList.Rows)
            {
                if (TypeConvert.ToInt(dr[GlobalDictionary.DB_Field_Id]) == subjectId)
                {
                    FindSubjectAndShow(i);
                    return;
                }
                i++;
            }
        }

        /// <summary>
        /// 查找指定题目并显示出来
        /// </summary>
        /// <param name="subjectIndex">指定题序号(注意是从0开始的)</param>
        public void FindSubjectAndShow(int subjectIndex)
        {
            // Indexes past the end of the table are ignored.
            if (tblList.Rows.Count <= subjectIndex)
            {
                return;
            }

            try
            {
                if (_isSingleModle)
                {
                    FetchSubjectByIndex(subjectIndex, true);
                    return;
                }
                int p;
                // With paging, index 23 at 10 per page means page 2 at offset 3; the page is
                // loaded first if it is not current.
                if (_pageSize > 0 && _pageSize < tblList.Rows.Count)
                {
                    p = subjectIndex / _pageSize;
                    subjectIndex = subjectIndex % _pageSize;
                    if (_pageIndex != p)
                    {
                        MoveToPage(p, true);
                    }
                    // If the page could not be loaded, stop rather than scroll to the wrong item.
                    if (_pageIndex != p)
                    {
                        return;
                    }
                }
                // Counts only real items, skipping None ones, until the offset is reached, then
                // scrolls that item into view.
                int i = -1;
                for (int j = 0; j <= subjectList.Items.Count; j++)
                {
                    if (subjectList.Items[j].SubjectType != SubjectType.None)
                    {
                        i++;
                        if (i == subjectIndex)
                        {
                            // Top is relative to the visible area, so adding the current scroll
                            // value gives the item's position in the whole list.
                            subjectList.VerticalScroll.Value = subjectList.Items[j].Top + subjectList.VerticalScroll.Value;
                            subjectList.ScrollControlIntoView(subjectList.Items[j]);
                            return;
                        }
                    }
                }
            }
            catch { }
        }

        #endregion

        #region 试题批改功能

        /// <summary>
        /// 检查试题作答是正确
        /// </summary>
        /// <param name="drSubject">提供试题标准和我的作答的试题dataRow</param>
        /// <returns>作答是不是正确</returns>
        public bool CheckAnswerIsCorrect(DataRow drSubject)
        {
            // -1 tells the overload that no score is wanted.
            decimal mock = -1;
            return CheckAnswerIsCorrect(drSubject, ref mock);
        }

        /// <summary>
        /// 检查试题作答是正确并返回该题应得分数
        /// </summary>
        /// <param name="drSubject">提供试题标准和我的作答的试题dataRow</param>
        /// <param name="myscore">ref 试题应得分数,注意如果不需要明确得分则传入-1</param>
        /// <returns>作答是不是正确</returns>
        public bool CheckAnswerIsCorrect(DataRow drSubject, ref decimal myscore)
        {
            // The stored answer is decrypted before comparing; the user's answer is trimmed but
            // the stored one is not.
            string answer = VariableHelper.DecryptToString(TypeConvert.ToString(drSubject[GlobalDictionary.DB_Field_Answer]));
            string myAnswer = TypeConvert.ToString(drSubject[GlobalDictionary.DB_Field_MyAnswer]).Trim();

            // The score starts at 0 unless the caller passed -1; an empty answer returns false
            // with that value.
            if (myscore != -1) myscore = 0;

            //如果没作答肯定木有得分!
            if (myAnswer.Length == 0)
            {
                return false;
            }

            bool ret = false;

            SubjectType subjectType = (SubjectType)TypeConvert.ToInt(drSubject[GlobalDictionary.DB_Field_Subject_Type_Alias]);

            //如果两者正好相同
            if (myAnswer == answer)
            {
                // An exact match is right for every type; other types only get the special checks
                // below.
                ret = true;
            }
            else
            {
                bool checkIsCorrect;
                // Multi-guess answers earn partial credit but are never marked correct unless they
                // match exactly.
                if (subjectType == SubjectType.MultiGuess)
                {
                    myscore = 0;
                    checkIsCorrect = true;
                    //检查是不是选系列全部选项是正确的
                    foreach (char ch in myAnswer)
                    {
                        // Any chosen option not in the standard answer gives no partial credit.
                        if (answer.IndexOf(ch) == -1)
                        {
                            checkIsCorrect = false;
                            break;
                        }
                    }
                    //如果并有全选
                    if (checkIsCorrect && !ret)
                    {
                        // Partial credit is MultiGuessDeductPoints per chosen option, capped by
                        // the full score. With 0.5 points, standard "ABCD", answer "AB" and score
                        // 2, this gives 1.0.
                        myscore = Program.MultiGuessDeductPoints * myAnswer.Length;
                        if (myscore >= TypeConvert.ToDecimal(drSubject[GlobalDictionary.DB_Field_Score]))
                        {
                            // When the per-option credit reaches the full score, the score minus
                            // the points for the options left out is used instead, and it never
                            // goes below 0.
                            myscore = TypeConvert.ToDecimal(drSubject[GlobalDictionary.DB_Field_Score]) - Program.MultiGuessDeductPoints * (answer.Length - myAnswer.Length);
                            if (myscore < 0) myscore = 0;
                        }
                    }
                }
                else if (subjectType == SubjectType.Memo)
                {
                    // A memo answer is right when every comma-separated fragment of the standard
                    // answer appears in it; for standard "x,y" both x and y must be present.
                    ret = true;
                    string[] SubjectTip = answer.Split(',');
                    if (SubjectTip.Length > 0)
                    {
                        //检查做题者做的题干是否包含标准答案中的提示
                        foreach (string item in SubjectTip)
                        {
                            if (myAnswer.IndexOf(item) == -1)
                            {
                                ret = false;
                                break;
                            }
                        }
                    }
                    else
                    {
                        ret = false;
                    }
                }
            }

            //检查是不是完全答对了
            if (ret && myscore == 0)
            {
                // A correct answer with no partial score set gets the row's full Score; a caller
                // that passed -1 keeps -1, since -1 is not 0.
                myscore = TypeConvert.ToDecimal(drSubject[GlobalDictionary.DB_Field_Score]);
            }
            return ret;
        }

        /// <summary>
        /// 创建一个保存本次考试结果的DataTable
        /// </summary>
        /// <param name="tblSubject">用户本次作答的数据集</param>
        /// <param name="updateWrongFlagForDB">是不是根据一部批改来更新测试存储到服务器端的错题标志</param>
        /// <returns>本次考试结果的DataTable</returns>
        public DataTable BuildExamResultTable(DataTable tblSubject, bool updateWrongFlagForDB)
        {
            //新建结果表
            DataTable tblResult = new DataTable();
            // Columns: type heading with the total, answered count, right count, wrong count and
            // integer right rate.
            tblResult.BeginInit();
            tblResult.Columns.Add(GlobalDictionary.DB_Field_SubjectType, typeof(string));
            tblResult.Columns.Add(GlobalDictionary.DB_Field_Count, typeof(int));
            tblResult.Columns.Add(GlobalDictionary.DB_Field_RightCount, typeof(int));
            tblResult.Columns.Add(GlobalDictionary.DB_Field_WorngCount, typeof(int));
            tblResult.Columns.Add(GlobalDictionary.DB_Field_RightRate, typeof(int));

            if (dalHelper == null)
            {
                dalHelper = new CourseHelper();
            }

            // The database is written only when asked, and then inside one transaction so all
            // wrong-subject updates commit or roll back together.
            if (updateWrongFlagForDB)
            {
                dalHelper.BeginTran();
            }

            try
            {
                // Type values 0 to 6 are checked in turn; types with no rows get no result row.
                for (int j = 0; j <= 6; j++)
                {
                    DataRow[] drFinds = tblSubject.Select(GlobalDictionary.DB_Field_Subject_Type_Alias + "=" + j.ToString());
                    if (drFinds.Length < 1)
                    {
                        continue;
                    }

                    // The heading carries the total for the type, while the Count column gets only
                    // the answered subjects, which are the ones graded below.
                    int allCount = drFinds.Length;
                    drFinds = tblSubject.Select(GlobalDictionary.DB_Field_Subject_Type_Alias + "=" + j.ToString() + " and " + GlobalDictionary.DB_Field_MyAnswer + "<> ''");
                    int hadDone = drFinds.Length;
                    DataRow drNew = tblResult.NewRow();
                    string typeName = AppFun.GetSubjectTypeName((SubjectType)j);
                    drNew[GlobalDictionary.DB_Field_SubjectType] = typeName + GlobalDictionary.IncineChineseKuoHao1 + allCount.ToString() + GlobalDictionary.IncineChineseKaoTi + GlobalDictionary.IncineChineseKuoHao2;
                    drNew[GlobalDictionary.DB_Field_Count] = hadDone;

                    int rightCount = 0;
                    int worngCount = 0;
                    int rightRate = 0;
                    if (hadDone > 0)
                    {
                        foreach (DataRow dr in drFinds)
                        {
                            // Each answered row is graded; in update mode a right answer removes
                            // the wrong record and a wrong answer increments the wrong count.
                            if (CheckAnswerIsCorrect(dr))
                            {
                                if (updateWrongFlagForDB)
                                {
                                    dalHelper.DoDeleteWrongSubject(TypeConvert.ToInt(dr[GlobalDictionary.DB_Field_Id]), false);
                                }
                                rightCount++;
                            }
                            else
                            {
                                if (updateWrongFlagForDB)
                                {
                                    dalHelper.DoAddWrongSubjectCount(TypeConvert.ToInt(dr[GlobalDictionary.DB_Field_Id]));
                                }
                                worngCount++;
                            }
                        }
                        // An integer percentage rounded down: 7 right of 9 answered gives 700 / 9
                        // = 77; with none answered it stays 0.
                        rightRate = rightCount * 100 / hadDone;
                    }
                    drNew[GlobalDictionary.DB_Field_RightCount] = rightCount;
                    drNew[GlobalDictionary.DB_Field_WorngCount] = worngCount;
                    drNew[GlobalDictionary.DB_Field_RightRate] = rightRate;
                    tblResult.Rows.Add(drNew);
                }
                // The commit follows only after every type was processed without error.
                if (updateWrongFlagForDB)
                {
                    dalHelper.CommitTran();
                }
            }
            catch
            {
                // Any failure rolls back the database updates and rethrows, so no result table is
                // returned.
                if (updateWrongFlagForDB)
                {
                    dalHelper.RollbackTran();
                }
                throw;
            }
            tblResult.EndInit();

            return tblResult;
        }



        /// <summary>
        /// 获取当前面板中可见的第一道题目
        /// </summary>
        /// <returns></returns>
        public SubjectShowItem GetCurSubjectInPanelView()
        {
            // Returns the first real item whose Top is at or below the top of the visible area, or
            // null.
            for (int i = 0; i < subjectList.Items.Count - 1; i++)
            {
                if (subjectList.Items[i].SubjectType != SubjectType.None && subjectList.Items[i].Top >= 0)
                {
                    return subjectList.Items[i];
                }
            }
            return null;
        }

        #endregion

        #region 单模块一维显示相关函数

        /// <summary>
        /// Switching mode through IsSingleModule shows or hides the grid panel and re-pages.
        /// </summary>
        private bool _isSingleModle = false;

        /// <summary>
        /// 是不是单模块显示
        /// </summary>
        [DefaultValue(false)]
        public bool IsSingleModule
        {
            get { return _isSingleModle; }
            set
            {
                // The flag is stored before switching, so it stays set even if switching throws.
                _isSingleModle = value;
                try
                {
                    // Exceptions from switching, for example when no table is loaded yet, are
                    // swallowed.
                    ChangeShowModle();
                }
                catch { }
            }
        }

        /// <summary>
        /// 切换单模块面板和完成试卷面板
        /// </summary>
        private void ChangeShowModle()
        {
            // Single mode builds the grid and hooks row changes; full mode hides the grid panel
            // and unhooks one RowChanged subscription.
            if (_isSingleModle)
            {
                SetSingleModeForms();
            }
            else
            {
                panSubjectIndex.Visible = false;
                tblList.RowChanged -= new DataRowChangeEventHandler(tblsubjects_RowChanged);
            }
            InitPages();
        }

        /// <summary>
        /// 设置单模块的界面
        /// </summary>
        private void SetSingleModeForms()
        {
            // The grid panel is 165 px tall when the control is taller than 700 px, otherwise 135.
            if (this.Height > 700)
            {
                panSubjectIndex.Height = 165;
            }
            else
            {
                panSubjectIndex.Height = 135;
            }
            // With a table loaded, the IsCorrect column is ensured, the numbered grid built and
            // row changes hooked; without one only the panel is shown.
            if (this.tblList != null)
            {
                if (!tblList.Columns.Contains("IsCorrect"))
                {
                    tblList.Columns.Add("IsCorrect", typeof(bool));
                }
                BuildSubjectsIndexLabel();

                tblList.RowChanged += new DataRowChangeEventHandler(tblsubjects_RowChanged);
            }
            panSubjectIndex.Visible = true;
        }

        /// <summary>
        /// 建立面板这种的视图显示控件
        /// </summary>
        private void BuildGrid()
        {
            // The grid is read-only, with no headers, row adding or resizing, so its only job is
            // showing and selecting subject numbers.
            this.grid = new KryptonDataGridView();

            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeColumns = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.grid.ColumnHeadersHeight = 20;
            this.grid.ColumnHeadersVisible = false;
            this.grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grid.Location = new System.Drawing.Point(20, 10);
            this.grid.Margin = new System.Windows.Forms.Padding(0);
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersVisible = false;
            this.grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cellStyle.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            cellStyle.WrapMode = DataGridViewTriState.True;
            this.grid.RowsDefaultCellStyle = cellStyle;
            this.grid.RowTemplate.Height = 30;
            this.grid.SelectionMode = DataGridViewSelectionMode.CellSelect;

            // This overrides the first location: the grid sits 35 px down and fills the panel
            // width less 10 px on each side.
            this.grid.Location = new System.Drawing.Point(10, 35);
            this.grid.Size = new System.Drawing.Size(panSubjectIndex.Width - 2 * this.grid.Left, panSubjectIndex.Height - this.grid.Top);

            this.grid.StateCommon.Background.Color1 = System.Drawing.Color.Transparent;
            this.grid.StateCommon.BackStyle = PaletteBackStyle.ButtonStandalone;
            this.grid.StateCommon.DataCell.Content.Padding = new System.Windows.Forms.Padding(0);
            this.grid.StateCommon.DataCell.Content.TextH = PaletteRelativeAlign.Center;
            this.grid.StateCommon.DataCell.Content.TextV = PaletteRelativeAlign.Center;
            this.grid.StateNormal.DataCell.Content.Color1 = Color.Black;
            this.grid.StateSelected.DataCell.Back.Color1 = Color.White;
            this.grid.StateSelected.DataCell.Back.Color2 = Color.White;
            this.grid.StateSelected.DataCell.Content.Color1 = Color.Black;
            // Resize rebuilds the grid for the new size and CurrentCellChanged loads the chosen
            // subject.
            this.grid.Resize += new System.EventHandler(this.grid_Resize);
            this.grid.CurrentCellChanged += new System.EventHandler(this.grid_CurrentCellChanged);
            this.grid.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellLeave);
            this.panSubjectIndex.Controls.Add(this.grid);
        }

        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                // The previous cell goes back to its unselected look first; only unanswered cells
                // are affected.
                if (beforeCell != null)
                {
                    SetGridEmptyCellStyle(beforeCell.RowIndex, beforeCell.ColumnIndex, false);
                }
                DataGridViewCell cell = grid.CurrentCell;

                // Blank cells past the end of the view are ignored and keep the old selection.
                if (cell != null && TypeConvert.ToString(cell.Value).Length > 0)
                {
                    SetGridEmptyCellStyle(cell.RowIndex, cell.ColumnIndex, true);
                    // Cells hold 1-based positions, so a cell showing 37 loads view index 36.
                    int index = TypeConvert.ToInt(cell.Value) - 1;
                    this.LoadCurPageSubjuctList(index, index);
                    beforeCell = cell;
                }
            }
            catch { }
        }

        private void grid_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
        }

        #region 改变面板的大小重现定义面板的尺寸及网格并调整(单模块)试题显示
        private void grid_Resize(object sender, EventArgs e)
        {
            try
            {
                // Acts only in single mode, once the grid has columns and is taller than 60 px.
                if (_isSingleModle && grid.Height > 60 && grid.Columns.Count > 0)
                {
                    // Sizes match BuildSubjectsIndexLabel: a 660 px wide grid gives (660 - 5) / 35
                    // = 18 columns and a 100 px high one gives (100 - 5) / 30 = 3 rows.
                    int colMinWidth = 35;
                    int columnCount = (grid.Width - 5) / colMinWidth;
                    int rowCount = (grid.Height - 5) / grid.RowTemplate.Height;
                    // If the size fits the same rows and columns, nothing is rebuilt.
                    if (columnCount < 1 || rowCount < 1 || (grid.Rows.Count == rowCount && grid.Columns.Count == columnCount))
                    {
                        return;
                    }
                    // InitPages resets to page 0, so the current subject is saved first.
                    int curSubjectIndexInModule = this._curSubjectIndex;
                    this.BuildSubjectsIndexLabel();
                    this.InitPages();

                    // Goes back to the saved subject; setting its cell also loads it through
                    // grid_CurrentCellChanged.
                    this.FetchSubjectByIndex(curSubjectIndexInModule, false);
                }
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// 建立试题序列的显示
        /// </summary>
        private void BuildSubjectsIndexLabel()
        {
            // Creates the grid on first use and shows its panel.
            if (this.grid == null)
            {
                this.BuildGrid();
                panSubjectIndex.Visible = true;
            }
            // Each column is at least 35 px wide and each row 30 px high, with 5 px spare.
            int colMinWidth = 35;
            int columnCount = (grid.Width - 5) / colMinWidth;
            int rowCount = (grid.Height - 5) / grid.RowTemplate.Height;

            if (columnCount < 1 || rowCount < 1 || (grid.Rows.Count == rowCount && grid.Columns.Count == columnCount))
            {
                return;
            }
            int allCellCount = rowCount * columnCount;
            int startIndex = 1;//第一个显示的单元格序号
            // Numbering continues from the first cell of the old table, which is then disposed.
            if (tblSubjectIndex != null)
            {
                if (tblSubjectIndex.Rows.Count > 0)
                    startIndex = TypeConvert.ToInt(tblSubjectIndex.Rows[0][0]);
                tblSubjectIndex.Dispose();
            }
            // Old columns go first because the bound columns are replaced below.
            grid.Columns.Clear();

            tblSubjectIndex = new DataTable();
            tblSubjectIndex.BeginInit();

            List<DataGridViewColumn> lstCol = new List<DataGridViewColumn>();
            for (int c = 0; c < columnCount; c++)
            {
                DataGridViewLinkColumn dataGridViewLinkColumn = new DataGridViewLinkColumn();
                dataGridViewLinkColumn.ActiveLinkColor = System.Drawing.Color.Black;
                dataGridViewLinkColumn.DataPropertyName = GlobalDictionary.DB_Field_MyCol + c.ToString();
                dataGridViewLinkColumn.HeaderText = "";
                dataGridViewLinkColumn.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
                dataGridViewLinkColumn.LinkColor = System.Drawing.Color.Black;
                dataGridViewLinkColumn.MinimumWidth = colMinWidth;
                dataGridViewLinkColumn.Name = GlobalDictionary.DB_Field_MyCol + c.ToString();
                dataGridViewLinkColumn.ReadOnly = true;
                dataGridViewLinkColumn.Resizable = DataGridViewTriState.True;
                dataGridViewLinkColumn.TrackVisitedState = false;
                lstCol.Add(dataGridViewLinkColumn);

                tblSubjectIndex.Columns.Add(GlobalDictionary.DB_Field_MyCol + c.ToString(), typeof(int));
            }

            // A ceiling division of the cell count by the columns, which equals rowCount since the
            // cell count is rowCount times columnCount; 54 cells with 18 columns gives 3 rows.
            int rowCountNeed = allCellCount / columnCount + (allCellCount % columnCount == 0 ? 0 : 1);

            for (int r = 0; r < rowCountNeed; r++)
            {
                DataRow dr = tblSubjectIndex.NewRow();
                for (int c = 0; c < tblSubjectIndex.Columns.Count; c++)
                {
                    // Cell numbers run row by row: with startIndex 1 and 18 columns, row 1 column
                    // 2 gets 21. Numbers past the view size stay DBNull and show blank.
                    int j = r * tblSubjectIndex.Columns.Count + c + startIndex;
                    if (j <= dvList.Count)
                    {
                        dr[c] = j;
                    }
                }
                tblSubjectIndex.Rows.Add(dr);
            }
            tblSubjectIndex.EndInit();
            // Each link column binds by DataPropertyName to the matching MyCol column of the index
            // table.
            grid.Columns.AddRange(lstCol.ToArray());
            grid.DataSource = tblSubjectIndex;
        }

        /// <summary>
        /// 监听题目每一行数据变化
        /// </summary>
        private void tblsubjects_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Only edits to existing rows are handled; adds and deletes do not recolour. Errors
            // here are swallowed.
            if (e.Action == DataRowAction.Change)//只监听数据改变事件
            {
                try
                {
                    SetGridResultCellStyle(e.Row, true);
                    CalcSubjectCountInSingleMode();
                }
                catch { }
            }
        }

		/// <summary>
        /// 在单模块下计算显示题目完成情况
        /// </summary>
        private void CalcSubjectCountInSingleMode()
        {
            // Answered subjects are counted in tblList with dvList's own RowFilter added, so the
            // counts match the filtered view. With 40 shown and 15 answered the labels read 40, 15
            // and 25.
            int hadDone = tblList.Select(GlobalDictionary.DB_Field_MyAnswer + "<>''" + (dvList.RowFilter.Length > 0 ? " and " + dvList.RowFilter : "")).Length;
            int allCount = dvList.Count;
            lblTotalCount.Text = allCount.ToString() + " 题";
            lblFinishCount.Text = hadDone.ToString() + " 题";
            lblUndoCount.Text = (allCount - hadDone).ToString() + " 题";
        }

        /// <summary>
        /// 恢复当前单元格的样式
        /// </summary>
        /// <param name="cell">单元格对象</param>
        private void SetGridCurrentCellStyle(DataGridViewCell cell)
        {
            // Gives the cell the selected look if its subject is unanswered.
            SetGridEmptyCellStyle(cell.RowIndex, cell.ColumnIndex, true);
        }

        /// <summary>
        /// 设置网格中空编码单元格
        /// </summary>
        private void SetGridEmptyCellStyle(int r, int c, bool selected)
        {
            try
            {
                // Blank cells have no subject and are skipped.
                if (TypeConvert.ToString(grid[c, r].Value).Length == 0)
                {
                    return;
                }

                int index = TypeConvert.ToInt(grid[c, r].Value) - 1;
                // Only unanswered subjects get the highlight or white background; answered cells
                // keep the colour from SetGridCellStyle.
                if (TypeConvert.ToString(dvList[index][GlobalDictionary.DB_Field_MyAnswer]).Length == 0)
                {
                    DataGridViewLinkCell cell = grid[c, r] as DataGridViewLinkCell;
                    cell.Style.SelectionBackColor = cell.Style.BackColor = (selected ? Color.FromArgb(255, 174, 64) : Color.White);
                }
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// 设置网格中结果单元格在作答后的样式
        /// </summary>
        /// <param name="dr"></param>
        private void SetGridResultCellStyle(DataRow dr, bool checkCorrect)
        {
            // Rows not on the current grid page are left alone.
            int drIndex = GetDataRowIndexOfDataView(dr);
            if (drIndex == -1)
            {
                return;
            }

            string myAnswer = TypeConvert.ToString(dr[GlobalDictionary.DB_Field_MyAnswer]);

            // Turns a view index into a page offset using the number in the first cell. With 55 in
            // the first cell, view index 58 gives 58 - 55 + 1 = 4, which is row 0, column 4 with
            // 18 columns.
            int first = TypeConvert.ToInt(grid[0, 0].Value);
            drIndex = drIndex - first + 1;

            int row = drIndex / grid.ColumnCount;
            int col = drIndex % grid.ColumnCount;

            // With checkCorrect false the cell is coloured as answered without the wrong colour.
            SetGridCellStyle(row, col, myAnswer.Length > 0, !checkCorrect || TypeConvert.ToBool(dr[GlobalDictionary.DB_Field_IsCorrect]));
        }

        /// <summary>
        /// 设置有内容的网格单元格的样式
        /// </summary>
        private void SetGridCellStyle(int r, int c, bool hadAnswer, bool correct)
        {
            // Text is white on answered cells and black otherwise; the background is white when
            // unanswered, the answered colour when answered, and the wrong-answer colour when
            // answered and not correct.
            DataGridViewLinkCell cell = grid[c, r] as DataGridViewLinkCell;
            if (cell != null)
            {
                cell.LinkColor = cell.VisitedLinkColor = hadAnswer ? Color.White : Color.Black;
                Color d = Color.White;
                //做了
                if (hadAnswer)
                {
                    d = Color.FromArgb(61, 174, 242);
                    if (!correct)
                    {
                        //错了
                        d = Color.FromArgb(243, 35, 35);
                    }
                }
                cell.Style.SelectionBackColor = cell.Style.BackColor = d;
            }
        }

        /// <summary>
        /// 获取批定题目在网格中显示的位置
        /// </summary>
        /// <param name="dr">指点题目</param>
        /// <returns>批定题目在网格中显示的位置,如果未找到则返回-1</returns>
        private int GetDataRowIndexOfDataView(DataRow dr)
        {
            // Scans only the view indexes shown on the current page, starting from the first
            // cell's number, and matches rows by Id.
            int first = TypeConvert.ToInt(grid[0, 0].Value) - 1;
            int cellCount = grid.RowCount * grid.ColumnCount;
            int id = TypeConvert.ToInt(dr[GlobalDictionary.DB_Field_Id]);
            // Returns the view index, not the cell offset; -1 means the row is not on this page or
            // not in the view.
            for (int i = 0; i < cellCount; i++)
            {
                int index = i + first;
                if (index < dvList.Count)
                {
                    if (TypeConvert.ToInt(dvList[index].Row[GlobalDictionary.DB_Field_Id]) == id)
                    {
                        return index;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// 根据指定试题在试题库中的序列显示改试题
        /// </summary>
        /// <param name="index">指定试题库的序列</param>
        /// <param name="reloadSubject">是不是重新加载题目,主要用于在也点击改变背景是不想重新加载题目</param>
        private void FetchSubjectByIndex(int index, bool reloadSubject)
        {
            //页面按钮、选项卡滚动效果
            int page = index / _tmpPageSize;
            // Index 60 at 54 per page is on page 1, so that page is drawn first.
            if (page != _pageIndex) MoveToPage(page, reloadSubject);
            // The offset within the page gives the cell: offset 6 with 18 columns is row 0, column
            // 6.
            int pageStartIndex = page * _tmpPageSize;
            int pageIndex = index - pageStartIndex;

            int curRow = pageIndex / grid.ColumnCount;
            int curCol = pageIndex % grid.ColumnCount;

            // Setting the current cell fires grid_CurrentCellChanged, which highlights the cell
            // and loads the subject behind it.
            this.grid.CurrentCell = grid[curCol, curRow];

            // With reloadSubject set the subject is loaded directly as well.
            if (reloadSubject)
            {
                this.LoadCurPageSubjuctList(index, index);
            }
        }

        #region 按钮事件

        /// <summary>
        /// 上一试题事件
        /// </summary>
        private void btnMovePreSubject_Click(object sender, EventArgs e)
        {
            try
            {
                // Same as MovePreSubject but with no focus check; errors such as a missing grid
                // are swallowed.
                if (grid.CurrentCell == null || _curSubjectIndex == 0)
                {
                    return;
                }
                FetchSubjectByIndex(_curSubjectIndex - 1, true);
            }
            catch { }
        }

        /// <summary>
        /// 下一试题事件
        /// </summary>
        private void btnMoveNextSubject_Click(object sender, EventArgs e)
        {
            try
            {
                // Stops at the last subject of the filtered view.
                if (grid.CurrentCell == null || _curSubjectIndex >= dvList.Count - 1)
                {
                    return;
                }
                FetchSubjectByIndex(_curSubjectIndex + 1, true);
            }
            catch { }
        }

        #endregion

        private void SubjectShowPanel_old_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 打印本页对应的试题（单模块不具备）
        /// </summary>
        public void PrintSubjects(string titleName)
        {
            // Printing works on the items of the current page, so single mode, which shows only
            // one item, is refused.
            if (_isSingleModle)
            {
                AppFun.ShowErrorMessage("本功能在单模块界面不具备.", "提示");
                return;
            }
            StringBuilder sb = new StringBuilder();

            if (titleName.Length > 0)
            {
                sb.AppendLine("<h2 align=\"center\">" + titleName + "</h2>");
            }

            bool isFirst = true;
            // A page-break div goes between items so each subject starts a new printed page; each
            // item writes its own HTML into the builder.
            foreach (SubjectShowItem item in subjectList.Items)
            {
                if (!isFirst)
                {
                    sb.AppendLine("<div style=\"page-break-after: always\"></div>");
                }
                else
                {
                    isFirst = false;
                }
                item.RenderSubjectToPrintHTML(sb);
            }

            // The HTML is written as UTF-8 to a temp file and deleted after printing.
            string tmpPrintFile = FileHelper.GetFullFileName("temp\\PrintSubject.html");
            FileHelper.WriteStringToFile(tmpPrintFile, sb.ToString(), false, Encoding.UTF8);

            // The browser is created once, at control size and behind the other controls, and made
            // visible again on later prints.
            if (wb == null)
            {
                wb = new MyBrowser();
                this.wb.AllowWebBrowserDrop = false;
                this.wb.IsWebBrowserContextMenuEnabled = false;

                this.wb.Location = new System.Drawing.Point(0, 0);
                this.wb.Name = "wb";
                this.wb.ScriptErrorsSuppressed = false;
                this.wb.Size = new System.Drawing.Size(0, 0);
                this.wb.WebBrowserShortcutsEnabled = false;
                this.Controls.Add(this.wb);
                this.wb.Size = this.Size;

                this.wb.SendToBack();
            }
            else
            {
                wb.Visible = true;
            }

            // Waits for the page to finish loading by pumping messages, giving up after 1000
            // passes, then opens the print dialog in any case.
            this.wb.Navigate(tmpPrintFile);
            int cnt = 0;
            while (this.wb.ReadyState != WebBrowserReadyState.Complete)
            {
                Application.DoEvents();
                if (++cnt > 1000)
                {
                    break;
                }
            }
            this.wb.ShowPrintDialog(string.Empty);
            wb.Visible = false;
            // The temp file is removed once the dialog has closed.
            if (File.Exists(tmpPrintFile))
            {
                File.Delete(tmpPrintFile);
            }
        }

        #region IDisposable Support

        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only components is disposed here; child controls are released by the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Public, so callers can reach the item list directly; it fills the area above the bottom
        /// panels.
        /// </summary>
        public SubjectList subjectList;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panPageNavigate;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnGO;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox cmbPage;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnMoveLast;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnMoveNext;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnMovePre;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnMoveFirst;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblPageCount;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panSubjectIndex;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblUndoCount;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel12;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblFinishCount;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel10;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblTotalCount;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel2;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnMoveNextSubject;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnMovePreSubject;
        private System.Windows.Forms.Label label1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private System.Windows.Forms.Label label3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private System.Windows.Forms.Label label2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;

        /// <summary>
        /// Builds the layout: subjectList fills the control, with the grid panel (hidden until
        /// single mode) and the page navigation docked to the bottom. It also wires the buttons and
        /// page combo to the navigation handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubjectShowPanel_old));
            this.panPageNavigate = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.btnGO = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.cmbPage = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.btnMoveLast = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnMoveNext = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnMovePre = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnMoveFirst = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.lblPageCount = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.panSubjectIndex = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.btnMoveNextSubject = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnMovePreSubject = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonPanel2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.lblUndoCount = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel12 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblFinishCount = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel10 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblTotalCount = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.subjectList = new SubjectList();
            ((System.ComponentModel.ISupportInitialize)(this.panPageNavigate)).BeginInit();
            this.panPageNavigate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panSubjectIndex)).BeginInit();
            this.panSubjectIndex.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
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
            this.btnGO.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(231)))), ((int)(((byte)(253)))));
            this.btnGO.OverrideDefault.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));
            this.btnGO.Size = new System.Drawing.Size(36, 25);
            this.btnGO.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(231)))), ((int)(((byte)(253)))));
            this.btnGO.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));
            this.btnGO.StateCommon.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.GlassPressedStump;
            this.btnGO.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(197)))), ((int)(((byte)(218)))));
            this.btnGO.StateCommon.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(218)))), ((int)(((byte)(235)))));
            this.btnGO.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnGO.StateCommon.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnGO.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(105)))), ((int)(((byte)(139)))));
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
            this.btnMoveLast.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(231)))), ((int)(((byte)(253)))));
            this.btnMoveLast.OverrideDefault.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));
            this.btnMoveLast.Size = new System.Drawing.Size(52, 25);
            this.btnMoveLast.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(231)))), ((int)(((byte)(253)))));
            this.btnMoveLast.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));
            this.btnMoveLast.StateCommon.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.GlassPressedStump;
            this.btnMoveLast.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(197)))), ((int)(((byte)(218)))));
            this.btnMoveLast.StateCommon.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(218)))), ((int)(((byte)(235)))));
            this.btnMoveLast.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnMoveLast.StateCommon.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnMoveLast.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(105)))), ((int)(((byte)(139)))));
            this.btnMoveLast.TabIndex = 3;
            this.btnMoveLast.Values.Text = "";
            this.btnMoveLast.Click += new System.EventHandler(this.btnMoveLast_Click);
            // 
            // btnMoveNext
            // 
            this.btnMoveNext.Location = new System.Drawing.Point(109, 6);
            this.btnMoveNext.Name = "btnMoveNext";
            this.btnMoveNext.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(231)))), ((int)(((byte)(253)))));
            this.btnMoveNext.OverrideDefault.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));
            this.btnMoveNext.Size = new System.Drawing.Size(52, 25);
            this.btnMoveNext.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(231)))), ((int)(((byte)(253)))));
            this.btnMoveNext.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));
            this.btnMoveNext.StateCommon.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.GlassPressedStump;
            this.btnMoveNext.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(197)))), ((int)(((byte)(218)))));
            this.btnMoveNext.StateCommon.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(218)))), ((int)(((byte)(235)))));
            this.btnMoveNext.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnMoveNext.StateCommon.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnMoveNext.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(105)))), ((int)(((byte)(139)))));
            this.btnMoveNext.TabIndex = 2;
            this.btnMoveNext.Values.Text = "";
            this.btnMoveNext.Click += new System.EventHandler(this.btnMoveNext_Click);
            // 
            // btnMovePre
            // 
            this.btnMovePre.Location = new System.Drawing.Point(56, 6);
            this.btnMovePre.Name = "btnMovePre";
            this.btnMovePre.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(231)))), ((int)(((byte)(253)))));
            this.btnMovePre.OverrideDefault.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));
            this.btnMovePre.Size = new System.Drawing.Size(52, 25);
            this.btnMovePre.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(231)))), ((int)(((byte)(253)))));
            this.btnMovePre.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));
            this.btnMovePre.StateCommon.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.GlassPressedStump;
            this.btnMovePre.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(197)))), ((int)(((byte)(218)))));
            this.btnMovePre.StateCommon.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(218)))), ((int)(((byte)(235)))));
            this.btnMovePre.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnMovePre.StateCommon.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnMovePre.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(105)))), ((int)(((byte)(139)))));
            this.btnMovePre.TabIndex = 1;
            this.btnMovePre.Values.Text = "";
            this.btnMovePre.Click += new System.EventHandler(this.btnMovePre_Click);
            // 
            // btnMoveFirst
            // 
            this.btnMoveFirst.Location = new System.Drawing.Point(8, 6);
            this.btnMoveFirst.Name = "btnMoveFirst";
            this.btnMoveFirst.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(231)))), ((int)(((byte)(253)))));
            this.btnMoveFirst.OverrideDefault.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));
            this.btnMoveFirst.Size = new System.Drawing.Size(47, 25);
            this.btnMoveFirst.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(231)))), ((int)(((byte)(253)))));
            this.btnMoveFirst.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));
            this.btnMoveFirst.StateCommon.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.GlassPressedStump;
            this.btnMoveFirst.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(197)))), ((int)(((byte)(218)))));
            this.btnMoveFirst.StateCommon.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(218)))), ((int)(((byte)(235)))));
            this.btnMoveFirst.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnMoveFirst.StateCommon.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnMoveFirst.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(105)))), ((int)(((byte)(139)))));
            this.btnMoveFirst.TabIndex = 0;
            this.btnMoveFirst.Values.Text = "";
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
            // panSubjectIndex
            // 
            this.panSubjectIndex.Controls.Add(this.label3);
            this.panSubjectIndex.Controls.Add(this.kryptonLabel5);
            this.panSubjectIndex.Controls.Add(this.label2);
            this.panSubjectIndex.Controls.Add(this.kryptonLabel4);
            this.panSubjectIndex.Controls.Add(this.label1);
            this.panSubjectIndex.Controls.Add(this.kryptonLabel3);
            this.panSubjectIndex.Controls.Add(this.btnMoveNextSubject);
            this.panSubjectIndex.Controls.Add(this.btnMovePreSubject);
            this.panSubjectIndex.Controls.Add(this.kryptonPanel2);
            this.panSubjectIndex.Controls.Add(this.lblUndoCount);
            this.panSubjectIndex.Controls.Add(this.kryptonLabel12);
            this.panSubjectIndex.Controls.Add(this.lblFinishCount);
            this.panSubjectIndex.Controls.Add(this.kryptonLabel10);
            this.panSubjectIndex.Controls.Add(this.lblTotalCount);
            this.panSubjectIndex.Controls.Add(this.kryptonLabel2);
            this.panSubjectIndex.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panSubjectIndex.Location = new System.Drawing.Point(0, 313);
            this.panSubjectIndex.Name = "panSubjectIndex";
            this.panSubjectIndex.Size = new System.Drawing.Size(685, 135);
            this.panSubjectIndex.StateCommon.Color1 = System.Drawing.Color.White;
            this.panSubjectIndex.StateCommon.Color2 = System.Drawing.Color.White;
            this.panSubjectIndex.TabIndex = 5;
            this.panSubjectIndex.Visible = false;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Image = ((System.Drawing.Image)(resources.GetObject("label3.Image")));
            this.label3.Location = new System.Drawing.Point(622, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 16);
            this.label3.TabIndex = 44;
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new System.Drawing.Point(636, 12);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(35, 18);
            this.kryptonLabel5.StateCommon.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonLabel5.StateCommon.ShortText.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F);
            this.kryptonLabel5.TabIndex = 43;
            this.kryptonLabel5.Values.Text = "";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
            this.label2.Location = new System.Drawing.Point(571, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 16);
            this.label2.TabIndex = 42;
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(586, 12);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(35, 18);
            this.kryptonLabel4.StateCommon.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonLabel4.StateCommon.ShortText.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F);
            this.kryptonLabel4.TabIndex = 41;
            this.kryptonLabel4.Values.Text = "";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
            this.label1.Location = new System.Drawing.Point(518, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 15);
            this.label1.TabIndex = 40;
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(533, 12);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(35, 18);
            this.kryptonLabel3.StateCommon.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonLabel3.StateCommon.ShortText.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F);
            this.kryptonLabel3.TabIndex = 39;
            this.kryptonLabel3.Values.Text = "";
            // 
            // btnMoveNextSubject
            // 
            this.btnMoveNextSubject.Location = new System.Drawing.Point(78, 7);
            this.btnMoveNextSubject.Name = "btnMoveNextSubject";
            this.btnMoveNextSubject.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(231)))), ((int)(((byte)(253)))));
            this.btnMoveNextSubject.OverrideDefault.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));
            this.btnMoveNextSubject.Size = new System.Drawing.Size(67, 25);
            this.btnMoveNextSubject.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(231)))), ((int)(((byte)(253)))));
            this.btnMoveNextSubject.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));
            this.btnMoveNextSubject.StateCommon.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.GlassPressedStump;
            this.btnMoveNextSubject.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(197)))), ((int)(((byte)(218)))));
            this.btnMoveNextSubject.StateCommon.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(218)))), ((int)(((byte)(235)))));
            this.btnMoveNextSubject.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnMoveNextSubject.StateCommon.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnMoveNextSubject.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(105)))), ((int)(((byte)(139)))));
            this.btnMoveNextSubject.TabIndex = 38;
            this.btnMoveNextSubject.Values.Text = "";
            this.btnMoveNextSubject.Click += new System.EventHandler(this.btnMoveNextSubject_Click);
            // 
            // btnMovePreSubject
            // 
            this.btnMovePreSubject.Location = new System.Drawing.Point(8, 7);
            this.btnMovePreSubject.Name = "btnMovePreSubject";
            this.btnMovePreSubject.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(231)))), ((int)(((byte)(253)))));
            this.btnMovePreSubject.OverrideDefault.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));
            this.btnMovePreSubject.Size = new System.Drawing.Size(68, 25);
            this.btnMovePreSubject.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(231)))), ((int)(((byte)(253)))));
            this.btnMovePreSubject.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));
            this.btnMovePreSubject.StateCommon.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.GlassPressedStump;
            this.btnMovePreSubject.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(197)))), ((int)(((byte)(218)))));
            this.btnMovePreSubject.StateCommon.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(218)))), ((int)(((byte)(235)))));
            this.btnMovePreSubject.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnMovePreSubject.StateCommon.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnMovePreSubject.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(105)))), ((int)(((byte)(139)))));
            this.btnMovePreSubject.TabIndex = 37;
            this.btnMovePreSubject.Values.Text = "";
            this.btnMovePreSubject.Click += new System.EventHandler(this.btnMovePreSubject_Click);
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonPanel2.Location = new System.Drawing.Point(0, 1);
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.Size = new System.Drawing.Size(684, 2);
            this.kryptonPanel2.TabIndex = 36;
            // 
            // lblUndoCount
            // 
            this.lblUndoCount.Location = new System.Drawing.Point(445, 8);
            this.lblUndoCount.Name = "lblUndoCount";
            this.lblUndoCount.Size = new System.Drawing.Size(39, 24);
            this.lblUndoCount.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(14)))), ((int)(((byte)(17)))));
            this.lblUndoCount.StateCommon.ShortText.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 13F, System.Drawing.FontStyle.Bold);
            this.lblUndoCount.TabIndex = 35;
            this.lblUndoCount.Values.Text = "";
            // 
            // kryptonLabel12
            // 
            this.kryptonLabel12.Location = new System.Drawing.Point(390, 10);
            this.kryptonLabel12.Name = "kryptonLabel12";
            this.kryptonLabel12.Size = new System.Drawing.Size(69, 20);
            this.kryptonLabel12.StateCommon.ShortText.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.kryptonLabel12.TabIndex = 34;
            this.kryptonLabel12.Values.Text = "";
            // 
            // lblFinishCount
            // 
            this.lblFinishCount.Location = new System.Drawing.Point(320, 8);
            this.lblFinishCount.Name = "lblFinishCount";
            this.lblFinishCount.Size = new System.Drawing.Size(39, 24);
            this.lblFinishCount.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(14)))), ((int)(((byte)(17)))));
            this.lblFinishCount.StateCommon.ShortText.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 13F, System.Drawing.FontStyle.Bold);
            this.lblFinishCount.TabIndex = 33;
            this.lblFinishCount.Values.Text = "";
            // 
            // kryptonLabel10
            // 
            this.kryptonLabel10.Location = new System.Drawing.Point(265, 10);
            this.kryptonLabel10.Name = "kryptonLabel10";
            this.kryptonLabel10.Size = new System.Drawing.Size(69, 20);
            this.kryptonLabel10.StateCommon.ShortText.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.kryptonLabel10.TabIndex = 32;
            this.kryptonLabel10.Values.Text = "";
            // 
            // lblTotalCount
            // 
            this.lblTotalCount.Location = new System.Drawing.Point(199, 8);
            this.lblTotalCount.Name = "lblTotalCount";
            this.lblTotalCount.Size = new System.Drawing.Size(39, 24);
            this.lblTotalCount.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(14)))), ((int)(((byte)(17)))));
            this.lblTotalCount.StateCommon.ShortText.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 13F, System.Drawing.FontStyle.Bold);
            this.lblTotalCount.TabIndex = 31;
            this.lblTotalCount.Values.Text = "";
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(144, 10);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(69, 20);
            this.kryptonLabel2.StateCommon.ShortText.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.kryptonLabel2.TabIndex = 30;
            this.kryptonLabel2.Values.Text = "";
            // 
            // subjectList
            // 
            this.subjectList.AutoScroll = true;
            this.subjectList.dalCourseHelper = null;
            this.subjectList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.subjectList.Location = new System.Drawing.Point(0, 0);
            this.subjectList.Name = "subjectList";
            this.subjectList.Redraw = true;
            this.subjectList.Size = new System.Drawing.Size(685, 313);
            this.subjectList.StateCommon.Color1 = System.Drawing.Color.White;
            this.subjectList.StateCommon.Color2 = System.Drawing.Color.White;
            this.subjectList.TabIndex = 3;
            // 
            // SubjectShowPanel_old
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.subjectList);
            this.Controls.Add(this.panSubjectIndex);
            this.Controls.Add(this.panPageNavigate);
            this.Name = "SubjectShowPanel_old";
            this.Size = new System.Drawing.Size(685, 487);
            ((System.ComponentModel.ISupportInitialize)(this.panPageNavigate)).EndInit();
            this.panPageNavigate.ResumeLayout(false);
            this.panPageNavigate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panSubjectIndex)).EndInit();
            this.panSubjectIndex.ResumeLayout(false);
            this.panSubjectIndex.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subjectList)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
