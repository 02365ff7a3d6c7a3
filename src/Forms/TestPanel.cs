/*
 * Runs the practice view for one course: a left pane with a chapter tree and an answer card, a
 * toolbar, and a SubjectShowPanel that shows the questions. LoadChapter must run first, because it
 * creates the CourseHelper that almost every other method uses and fills the chapter tree.
 * Selecting a chapter goes through tlChapter_AfterSelect to LoadTestHistory and then LoadSubject,
 * which loads that chapter's questions, rebuilds the answer card as one numbered link grid per
 * question type, and colours each cell from the row's answer. The _loadingHistory flag stops a
 * selection made in code from starting a second reload, and the saved parent, location and size
 * let full screen be undone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Threading;

using ComponentFactory.Krypton.Toolkit;
using TALVITOR.BLLClient;
using TALVITOR.Entity;
using TALVITOR.Utility;
using TALVITOR.ExamClient.Common;
namespace TALVITOR.ExamClient.Forms
{
    /// <summary>
    /// Hosts the chapter tree, answer card, toolbar and question panel, and keeps the current
    /// course, course type and chapter in private fields that the handlers share.
    /// </summary>
    public class TestPanel : System.Windows.Forms.UserControl
    {
        #region 定义变量
        /// <summary>
        /// 数据库访问帮助类
        /// </summary>
        private CourseHelper dalHelper;
        /// <summary>
        /// 试卷章节
        /// </summary>
        private DataTable tblChapter;
        /// <summary>
        /// 试卷题目
        /// </summary>
        private DataTable tblsubjects;
        /// <summary>
        /// 当前绑定的题目对应的科目Id
        /// </summary>
        private int _courseid;
        /// <summary>
        /// 当前绑定的题目对应的科目Type
        /// </summary>
        private int _courseType = -1;
        /// <summary>
        /// 当前绑定的章节id
        /// </summary>
        private int _chapterId;
        /// <summary>
        /// 是否显示历史答案
        /// </summary>
        private bool _showHistoryAnswer = false;

        /// <summary>
        /// 正在加载历史记录
        /// </summary>
        private bool _loadingHistory = false;

        /// <summary>
        /// 点击章节节点后，自动加载题目缺省为true，如果是直接加载题目，则采用false
        /// </summary>
        private bool _autoShowSubjectAfterSelectedTreeNode = true;

        /// <summary>
        /// 统计正确率和错误数
        /// </summary>
        int totalcount;
        /// <summary>
        /// 正在统计正确率中
        /// </summary>
        bool loading_count = false;

        /// <summary>
        /// 全屏前的父控件
        /// </summary>
        private Control ctlParent;
        /// <summary>
        /// 全屏前的位置
        /// </summary>
        private Point location_bak = Point.Empty;
        /// <summary>
        /// 全屏前的大小
        /// </summary>
        private Size size_bak = Size.Empty;
        /// <summary>
        /// 最近答题的章节
        /// </summary>
        private int preTestChapterId;

        #endregion

        #region 属性
        /// <summary>
        /// Stays 0 until LoadChapter stores the course id; the handlers use the stored id for every
        /// CourseHelper call.
        /// </summary>
        public int CourseId
        {
            get
            {
                return this._courseid;
            }
        }

        /// <summary>
        /// Starts at -1 from the field initializer and changes only in LoadChapter. LoadSubject
        /// uses it to choose both the question filter and whether an empty list shows the warning
        /// panel.
        /// </summary>
        public int CourseType
        {
            get
            {
                return this._courseType;
            }
        }

        /// <summary>
        /// Gives callers direct access to the list inside the embedded question panel. The list is
        /// not copied.
        /// </summary>
        public SubjectList SubjectList
        {
            get
            {
                return this.subjectShowPanel1.subjectList;
            }
        }

        /// <summary>
        /// Browsable(false) keeps this child-control reference out of the designer's property grid.
        /// </summary>
        [Browsable(false)]
        public SubjectShowPanel SubjectShowPanel
        {
            get
            {
                return this.subjectShowPanel1;
            }
        }
        #endregion

        public TestPanel()
        {
            InitializeComponent();
            // Hooked in code rather than in InitializeComponent, so the handler stays attached
            // even if the designer section is regenerated.
            this.VisibleChanged += new EventHandler(TestPanel_VisibleChanged);
        }

        private void TestPanel_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                bool visible = this.Visible;
            }
            catch
            {
            }
        }

        #region 加载章节和题目
        /// <summary>
        /// 加载课程信息
        /// </summary>
        public void LoadChapter(int courseId, int courseType, bool loadSubjectAfterLoad)
        {
            // The helper is created lazily on the first LoadChapter. Any handler that reaches
            // dalHelper before that call would find it null.
            if (this.dalHelper == null)
            {
                this.dalHelper = new CourseHelper();
                // Page size is read from a setting only once, when the helper is first built, and
                // 10 is passed to TypeConvert.ToInt as the second argument.
                this.subjectShowPanel1.PageSize = TypeConvert.ToInt(CusSettingHelper.GetSettingValue(""), 10);
            }
            this._courseid = courseId;
            this._courseType = courseType;
            this.tlChapter.CourseType = courseType;
            // A course type of 2 passes 0 as the second argument and every other type passes -1.
            // The result replaces any earlier chapter table.
            this.tblChapter = dalHelper.LoadCourseChapter(courseId, courseType == 2 ? 0 : -1, true, string.Empty);
            // Adds an expression column "Id" that mirrors ChapterID. LoadTestHistory and
            // tlChapter_AfterSelect filter on it with Select("Id=...") to check that a node is a
            // real chapter row.
            this.tblChapter.Columns.Add("Id", typeof(int), "ChapterID");
            // Builds the tree from the ParentID, ChapterName and ChapterID columns. FindNode and
            // ClearSubjectMyAnswer later read each node's Tag back as a chapter id.
            this.tlChapter.FillTreeNode(null, this.tblChapter, string.Empty, "ParentID", "ChapterName", "ChapterID", true, true);
            // The chapter pane starts hidden in the designer and appears only after chapters have
            // loaded.
            this.panChapter.Visible = true;
        }

        /// <summary>
        /// Reuses the stored history flag. Only LoadTestHistory sets that flag, to true, and
        /// nothing here resets it, so after any history load this overload also shows past answers.
        /// </summary>
        public void LoadSubject(int chapterId)
        {
            LoadSubject(chapterId, this._showHistoryAnswer);
        }

        /// <summary>
        /// 加载章节下的题目
        /// </summary>
        public void LoadSubject(int chapterId, bool showHistoryAnswer)
        {
            // The chapter id is remembered so that RepairErrorSubjectListInThread can reload it
            // and the AnswerChange handler can save it.
            this._chapterId = chapterId;
            string where = "" + chapterId.ToString();
            // Only course type 0 appends the course id and the helper's SQL boolean literal to the
            // filter; other types filter by chapter alone.
            if (this._courseType == 0)
            {
                where = where + "" + this._courseid.ToString() + "" + dalHelper.GetBooleanValueInSql(true) + "";
            }
            // The panel is made visible before LoadSubjects runs, and the checks below decide
            // whether it stays visible.
            if (!this.subjectShowPanel1.Visible)
            {
                this.subjectShowPanel1.Visible = true;
            }
            this.subjectShowPanel1.LoadSubjects(where + "", showHistoryAnswer, "");
            SetShowAnswerButtonStatus();
            // For course types 0 and -1 an empty question list swaps the panel for picWarning,
            // which carries the register and continue buttons. Course types above zero always show
            // the panel, even when it is empty.
            if (this._courseType <= 0)
            {
                if (this.subjectShowPanel1.subjectList.Items.Count == 0)
                {
                    this.picWarning.Visible = true;
                    this.subjectShowPanel1.Visible = false;
                }
                else
                {
                    this.subjectShowPanel1.Visible = true;
                    this.picWarning.Visible = false;
                }
            }
            else
            {
                this.subjectShowPanel1.Visible = true;
                this.picWarning.Visible = false;
            }
            // The table is taken from the panel after loading, so tblsubjects and the panel share
            // the same rows. The grid index mapping in GetGridCell depends on that row order.
            this.tblsubjects = this.subjectShowPanel1.SubjectDataTable;
            BuildPaperSubjectsLabel(this.tblsubjects.Rows.Count);
            // Each cell on the new card gets its colour from the answer already stored in its row,
            // so answers loaded from history show up at once.
            DataRow[] drs = this.tblsubjects.Select("");
            foreach (DataRow dr in drs)
            {
                SetResultGridCellStyle(dr, true);
            }
            // Once this is attached, any later edit to a row's answer recolours that row's cell on
            // the answer card.
            this.tblsubjects.RowChanged += new DataRowChangeEventHandler(tblsubjects_RowChanged);
        }

        /// <summary>
        /// Reacts only to DataRowAction.Change. Adds and deletes are ignored.
        /// </summary>
        private void tblsubjects_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (e.Action == DataRowAction.Change)
            {
                // Errors while styling are swallowed, so an edit is never interrupted when no
                // matching grid cell is found.
                try
                {
                    SetResultGridCellStyle(e.Row, true);
                }
                catch
                {
                }
            }
        }
        #endregion

        #region 私有函数

        #region 重绘题目卡界面

        /// <summary>
        /// 生成试卷答题题号按钮
        /// </summary>
        public void BuildPaperSubjectsLabel(int subjectCount)
        {
            // Removes and disposes the previous card's header panels and grids before new ones are
            // built.
            if (this.panSubjectList.Controls.Count > 0)
            {
                foreach (Control l in this.panSubjectList.Controls)
                {
                    this.panSubjectList.Controls.Remove(l);
                    l.Dispose();
                }
                this.panSubjectList.Controls.Clear();
            }

            // rectop is the running y offset. Each type's 33-pixel header and its grid are stacked
            // under the one before.
            int rectop = 0;
            //1=>单选,2=>多选,3=>判断,4=>改错,5=>材料,6=>不定项
            int columncount = 7;
            int totalwidth = panSubjectList.Width;

            DataTable tbl;
            // autoindex numbers questions from 1 across all types in turn, so a type's numbers
            // continue from the last number of the type before. GetGridCell relies on this to map
            // a row index back to a cell.
            int autoindex = 0;
            // One header and one grid are built for every type in SubjectTypeList. A type with no
            // questions still gets a header and an empty grid 3 pixels high.
            foreach (SubjectType st in SubjectShowPanel.SubjectTypeList)
            {
                tbl = new DataTable();
                tbl.BeginInit();
                List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
                for (int i = 0; i < columncount; i++)
                {
                    // Each row of the card has seven link columns. The data table gets a matching
                    // int column for each, and unused cells stay DBNull.
                    DataGridViewLinkColumn column = new DataGridViewLinkColumn();
                    column.DataPropertyName = "col" + i.ToString();
                    column.HeaderText = "";
                    column.MinimumWidth = 31;
                    column.Name = "col" + i.ToString();
                    column.ReadOnly = true;
                    column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
                    columns.Add(column);

                    tbl.Columns.Add("col" + i.ToString(), typeof(int));
                }

                int subject = (int)st;
                // Counts the current rows of this type, ordered by sj_id. The count sets how many
                // card rows are needed.
                int count1 = this.SubjectShowPanel.SubjectDataTable.Select("sj_type" + "=" + subject.ToString(), "sj_id", DataViewRowState.CurrentRows).Length;
                // Rounds up. With 16 questions, 16/7 = 2 and 16%7 = 2, so 2 + 1 = 3 rows.
                int rowcount = count1 / columncount + (count1 % columncount == 0 ? 0 : 1);
                for (int i = 0; i < rowcount; i++)
                {
                    DataRow dr = tbl.NewRow();
                    for (int j = 0; j < tbl.Columns.Count; j++)
                    {
                        // Stops filling once the position passes the count. With 16 questions, row
                        // i=2 fills j=0 and j=1 (positions 15 and 16) and breaks at j=2, because
                        // 2*7+2+1 = 17 > 16.
                        if (i * tbl.Columns.Count + j + 1 > count1)
                        {
                            break;
                        }
                        autoindex++;
                        dr[j] = autoindex;
                    }

                    tbl.Rows.Add(dr);
                }
                tbl.EndInit();

                // The header label shows the name the helper returns for this course and question
                // type.
                KryptonLabel lbl = new KryptonLabel();
                lbl.LabelStyle = LabelStyle.NormalPanel;
                lbl.Location = new System.Drawing.Point(8, 8);
                lbl.Name = "kryptonLabel_" + subject.ToString();
                lbl.Size = new System.Drawing.Size(72, 18);
                lbl.StateNormal.ShortText.Color1 = System.Drawing.Color.FromArgb(63, 100, 127);
                lbl.StateNormal.ShortText.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                lbl.Values.Text = dalHelper.GetSubjectTypeNameInCourse(this._courseid, subject);

                // Named "panel_" plus the type value. It spans the card width and is 33 pixels
                // high.
                KryptonPanel ctl = new KryptonPanel();
                ctl.Name = "panel_" + subject.ToString();
                ctl.PanelBackStyle = PaletteBackStyle.ControlClient;
                ctl.Size = new System.Drawing.Size(this.panSubjectList.Width, 33);
                ctl.Location = new Point(0, rectop);
                ctl.StateCommon.Color1 = System.Drawing.Color.FromArgb(237, 242, 246);
                ctl.StateCommon.Color2 = System.Drawing.Color.FromArgb(237, 242, 246);
                ctl.StateNormal.Draw = InheritBool.True;

                panSubjectList.Controls.Add(ctl);

                ctl.Controls.Add(lbl);

                rectop += ctl.Height;

                // Named "grid_" plus the type value, which is the name GetGridCell looks up. It is
                // read-only, has no headers, and uses 27-pixel rows.
                KryptonDataGridView grid = new KryptonDataGridView();
                grid.AllowUserToAddRows = false;
                grid.AllowUserToDeleteRows = false;
                grid.AllowUserToResizeColumns = false;
                grid.AllowUserToResizeRows = false;
                grid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
                grid.ColumnHeadersHeight = 20;
                grid.ColumnHeadersVisible = false;
                grid.GridStyles.Style = DataGridViewStyle.Sheet;
                grid.GridStyles.StyleBackground = PaletteBackStyle.PanelClient;
                grid.GridStyles.StyleColumn = GridStyle.Sheet;
                grid.GridStyles.StyleDataCells = GridStyle.Sheet;
                grid.GridStyles.StyleRow = GridStyle.Sheet;
                grid.Location = new Point(0, rectop);
                grid.Margin = new System.Windows.Forms.Padding(0);

                grid.Name = "grid_" + subject.ToString();
                grid.ReadOnly = true;
                grid.RowHeadersVisible = false;
                grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
                dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
                dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
                grid.RowsDefaultCellStyle = dataGridViewCellStyle3;
                grid.RowTemplate.Height = 27;
                grid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
                grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
                // This 138-pixel height is only a placeholder. Once the data is bound, the height
                // is reset to fit the rows.
                grid.Size = new System.Drawing.Size(panSubjectList.Width - 2, 138);
                grid.StateCommon.Background.Color1 = Color.Transparent;
                grid.StateCommon.BackStyle = PaletteBackStyle.PanelClient;
                grid.StateCommon.DataCell.Content.Padding = new Padding(0);
                grid.StateCommon.DataCell.Content.TextH = PaletteRelativeAlign.Center;
                grid.StateCommon.DataCell.Content.TextV = PaletteRelativeAlign.Center;
                grid.StateNormal.DataCell.Content.Color1 = System.Drawing.Color.Black;


                grid.StateSelected.DataCell.Back.Color1 = System.Drawing.Color.White;
                grid.StateSelected.DataCell.Back.Color2 = System.Drawing.Color.White;
                grid.StateSelected.DataCell.Content.Color1 = System.Drawing.Color.Black;
                // A click on a numbered link opens that question; see grid_CellContentClick.
                grid.CellContentClick += new DataGridViewCellEventHandler(grid_CellContentClick);
                grid.Columns.AddRange(columns.ToArray());
                // The link styles are set once the columns belong to the grid, which Mono's
                // DataGridViewLinkColumn needs.
                foreach (DataGridViewLinkColumn column in columns)
                {
                    column.ActiveLinkColor = System.Drawing.Color.Black;
                    column.LinkBehavior = LinkBehavior.HoverUnderline;
                    column.LinkColor = System.Drawing.Color.Black;
                    column.TrackVisitedState = false;
                }
                // Binding by DataPropertyName puts each col0 to col6 value into the link column of
                // the same name.
                grid.DataSource = tbl;
                panSubjectList.Controls.Add(grid);
                // The grid is sized to show every row without scrolling. For example, 3 rows give
                // 3*27+3 = 84 pixels, and rectop moves down by that much.
                grid.Height = rowcount * (grid.RowTemplate.Height) + 3;

                rectop += grid.Height;
            }
        }
        /// <summary>
        /// Maps a 0-based row index in tblsubjects to the card cell for a given type, or returns
        /// null when no grid of that type exists.
        /// </summary>
        DataGridViewCell GetGridCell(int type, int index)
        {
            KryptonDataGridView grid = this.panSubjectList.Controls["grid_" + type.ToString()] as KryptonDataGridView;
            if (grid == null)
            {
                return null;
            }
            // The first cell holds the type's first number, so startvalue is the count of
            // questions numbered before this type.
            int startvalue = TypeConvert.ToInt(grid[0, 0].Value) - 1;
            int colcount = grid.Columns.Count;
            // For example, if startvalue is 10 and index is 18, then 8/7 gives row 1 and 8%7 gives
            // column 1. That cell shows 19, which is index+1.
            int row = (index - startvalue) / colcount;
            int col = (index - startvalue) % colcount;

            return grid[col, row];
        }

        /// <summary>
        /// Sets one answer-card cell's colours from its row. The cell is found by the row's
        /// position in tblsubjects and its sj_type.
        /// </summary>
        void SetResultGridCellStyle(DataRow dr, bool checkCorrect)
        {
            int index = this.tblsubjects.Rows.IndexOf(dr);
            string result = TypeConvert.ToString(dr["ds_students_answer"]);
            DataGridViewLinkCell cell = GetGridCell(TypeConvert.ToInt(dr["sj_type"]), index) as DataGridViewLinkCell;
            if (cell != null)
            {
                // Answered questions get white link text and unanswered ones black, so the text
                // stays readable on the coloured background set below.
                cell.LinkColor = cell.VisitedLinkColor = result.Length > 0 ? System.Drawing.Color.White : System.Drawing.Color.Black;
                // No answer gives a white background. An answer gives red (223,0,36) when
                // checkCorrect is on and ds_istrue is false, and DeepSkyBlue otherwise. The
                // selection colour is set to the same value so a selected cell keeps its colour.
                cell.Style.SelectionBackColor = cell.Style.BackColor = result.Length > 0 ? checkCorrect == true && TypeConvert.ToBool(dr["ds_istrue"]) == false ? System.Drawing.Color.FromArgb(223, 0, 36) : System.Drawing.Color.DeepSkyBlue : System.Drawing.Color.White;
            }
        }

        /// <summary>
        /// Opens the question whose number was clicked on the answer card.
        /// </summary>
        void grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                KryptonDataGridView grid = sender as KryptonDataGridView;
                if (grid == null)
                {
                    return;
                }
                // Empty cells hold DBNull and convert to an empty string, so clicks on blank cells
                // at the end of a row are ignored.
                if (TypeConvert.ToString(grid[e.ColumnIndex, e.RowIndex].Value).Length > 0)
                {
                    // Card numbers start at 1 and FindSubjectAndShow takes a 0-based index, so 1
                    // is subtracted; clicking 19 shows index 18.
                    this.subjectShowPanel1.FindSubjectAndShow(TypeConvert.ToInt(grid[e.ColumnIndex, e.RowIndex].Value) - 1);
                }
            }
            catch
            {
            }
        }

        #endregion

        /// <summary>
        /// 当索引题目区域修复错题数改变时，该方法定义的委托方法被调用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void RepairErrorSubjectListInThread(object sender, EventArgs e)
        {
            // Reloads the last loaded chapter using the current history-answer flag, which
            // rebuilds the answer card.
            LoadSubject(this._chapterId);
        }

        /// <summary>
        /// Runs on the worker thread started by the AnswerChange handler. loading_count stays true
        /// for the whole run, so no second thread starts while one is active.
        /// </summary>
        void RefreshTotalProcess(object state)
        {
            loading_count = true;
            try
            {

            }
            finally
            {
                // Set in finally, so the flag is cleared even when the body throws.
                loading_count = false;
            }
        }

        #endregion

        #region 导航区域

        /// <summary>
        /// 放大字体
        /// </summary>
        private void lnkZoomout_LinkClicked(object sender, EventArgs e)
        {
            // Errors from the question panel are swallowed, so a failed zoom leaves the view
            // unchanged.
            try
            {
                this.subjectShowPanel1.ZoomOut();
            }
            catch
            {
            }
        }
        /// <summary>
        /// 缩小字体
        /// </summary>
        private void lnkZoomin_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                this.subjectShowPanel1.ZoomIn();
            }
            catch
            {
            }
        }

        private void lnkCalc_LinkClicked(object sender, EventArgs e)
        {
            // Hands the system calculator's executable name to FileHelper.OpenFile.
            FileHelper.OpenFile("Calc.exe");
        }

        #region 筛选题目类型
        /// <summary>
        /// 筛选题目类型
        /// </summary>
        private void btnFilterSubject_Click(object sender, EventArgs e)
        {
            // Does nothing when no questions are loaded, so the filter dialog never opens on an
            // empty list.
            if (subjectShowPanel1.subjectList.Items.Count == 0)
            {
                return;
            }
            List<SubjectType> tmpSubjectTypeList = SubjectShowPanel.SubjectTypeList;
            TALVITOR.ExamClient.Subject.frmFilterSubject frmfilterSubject = new TALVITOR.ExamClient.Subject.frmFilterSubject(tmpSubjectTypeList, this.SubjectShowPanel.SubjectDataTable);
            // Each dialog here is checked for IsDisposed right after construction, so a form that
            // closed itself in its constructor is never shown.
            if (frmfilterSubject.IsDisposed)
            {
                return;
            }
            // The dialog is pre-filled with the panel's current filter types and range, so
            // reopening it shows the active filter.
            frmfilterSubject.SelectedSubjectTypeList = SubjectShowPanel.FilterSubjectTypeList;
            frmfilterSubject.SubjectFilterRange = SubjectShowPanel.FilterSubjectRange;
            if (frmfilterSubject.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Applies the filter only when the dialog returns OK. Errors during filtering
                    // are swallowed.
                    SubjectShowPanel.FilterSujectByUser(frmfilterSubject.SubjectFilterRange, frmfilterSubject.SelectedSubjectTypeList);
                }
                catch
                {
                }
            }
        }
        #endregion


        #region 完成做题
        /// <summary>
        /// 完成做题
        /// </summary>
        private void btnCompleteTest_Click(object sender, EventArgs e)
        {
            if (subjectShowPanel1.subjectList.Items.Count == 0)
            {
                return;
            }

            try
            {
                // Builds the result table from the current question table with false as the second
                // argument and passes it to the completion dialog.
                DataTable tbl = subjectShowPanel1.BuildExamResultTable(this.SubjectShowPanel.SubjectDataTable, false);
                TALVITOR.ExamClient.Subject.frmCompleteSubject frm = new TALVITOR.ExamClient.Subject.frmCompleteSubject(tbl, false);
                if (frm.IsDisposed)
                {
                    return;
                }
                frm.ShowDialog();
            }
            catch
            {
            }
        }
        #endregion

        #region 切换答案显示
        /// <summary>
        /// 切换答案显示
        /// </summary>
        private void lnkShowAllAnswer_Click(object sender, EventArgs e)
        {
            if (this.subjectShowPanel1.subjectList.Items.Count == 0)
            {
                return;
            }
            // Flips the panel's ShowAnswer flag on each click.
            if (subjectShowPanel1.ShowAnswer)
            {
                subjectShowPanel1.ShowAnswer = false;
            }
            else
            {
                subjectShowPanel1.ShowAnswer = true;
            }
            // The list is refreshed here only in single-question mode.
            if (subjectShowPanel1.IsSingleModule)
            {
                this.subjectShowPanel1.subjectList.Refresh();
            }
            SetShowAnswerButtonStatus();
        }

        /// <summary>
        /// Makes the link text match the answer mode: "哪错哪对" while answers are shown, "全部显示"
        /// otherwise. An empty list leaves the text unchanged.
        /// </summary>
        void SetShowAnswerButtonStatus()
        {
            if (this.subjectShowPanel1.subjectList.Items.Count == 0)
            {
                return;
            }
            if (subjectShowPanel1.ShowAnswer)
            {
                this.lnkShowAllAnswer.Text = "哪错哪对";
            }
            else
            {
                this.lnkShowAllAnswer.Text = "全部显示";
            }
        }
        #endregion

        #region 重新练习本章所有题
        /// <summary>
        /// 重新练习本章所有题
        /// </summary>
        private void btnReTest_Click(object sender, EventArgs e)
        {
            if (this.subjectShowPanel1.subjectList.Items.Count == 0)
            {
                return;
            }
            try
            {
                // With no chapter selected, the whole course's answer records are cleared. With a
                // chapter selected, only that chapter's leaf chapters are cleared.
                if (this.tlChapter.SelectedNode == null)
                {
                    if (AppFun.ShowQuestionMessage("确定清除本课程所有题目的答题记录吗？", "") == DialogResult.Yes)
                    {
                        // Answers in the panel are cleared before the stored records, and then the
                        // view jumps back to the first question.
                        this.subjectShowPanel1.ClearMyAnswer();

                        dalHelper.ClearSubjectMyAnswer(this._courseid);
                        this.subjectShowPanel1.FindSubjectAndShow(0);
                    }
                    return;
                }
                else if (AppFun.ShowQuestionMessage("确定清除章节“" + this.tlChapter.SelectedNode.Text + "”下所有题目的答题记录吗？", "") == DialogResult.Yes)
                {
                    this.subjectShowPanel1.ClearMyAnswer();
                    ClearSubjectMyAnswer(this.tlChapter.SelectedNode);

                    this.subjectShowPanel1.FindSubjectAndShow(0);
                }
            }
            catch (Exception ex)
            {
                // Unlike most handlers here, a failure is shown to the user rather than swallowed.
                AppFun.ShowErrorMessage(ex.Message, "");
            }
        }

        /// <summary>
        /// Walks the tree depth first and clears stored answers only for leaf nodes, using each
        /// leaf's Tag as the chapter id. A chapter with two leaf sections makes two database calls
        /// and none for the parent.
        /// </summary>
        private void ClearSubjectMyAnswer(System.Windows.Forms.TreeNode node)
        {
            if (node.Nodes.Count == 0)
            {
                dalHelper.ClearSubjectMyAnswer(this._courseid, TypeConvert.ToInt(node.Tag));
            }
            else
            {
                foreach (System.Windows.Forms.TreeNode n in node.Nodes)
                {
                    ClearSubjectMyAnswer(n);
                }
            }
        }
        #endregion

        #region 全屏
        /// <summary>
        /// 全屏
        /// </summary>
        private void lnkScreen_LinkClicked(object sender, EventArgs e)
        {
            // ctlParent doubles as the full-screen state: null means normal layout, and non-null
            // holds the parent to return to.
            if (this.ctlParent == null)
            {
                // ParentForm is cast to BaseMainForm, so this control must sit on a BaseMainForm.
                // The window is maximized before the control is resized to fill it.
                if ((this.ParentForm as BaseMainForm).WindowState != FormWindowState.Maximized)
                {
                    (this.ParentForm as BaseMainForm).WindowState = FormWindowState.Maximized;
                }
                // Location, size and parent are saved before moving, so the else branch can put
                // the control back exactly.
                this.location_bak = this.Location;
                this.size_bak = this.Size;
                this.ctlParent = this.Parent;
                Form frm = this.ParentForm;
                // The left pane is hidden, so the question panel is widened and shifted left by
                // its width to cover the gap. The else branch undoes both steps.
                this.subjectShowPanel1.Width = this.subjectShowPanel1.Width + this.panLeft.Width;
                this.subjectShowPanel1.Left = this.subjectShowPanel1.Left - this.panLeft.Width;
                this.panLeft.Visible = false;
                // Adding the control to the form's collection takes it out of its previous parent,
                // and BringToFront puts it above the form's other controls.
                frm.Controls.Add(this);
                this.Location = new System.Drawing.Point(0, 0);
                this.Size = frm.Size;
                this.BringToFront();
                this.lnkScreen.Text = "返回";
                // Changing the Tag also changes the hover and press images, because SetButtonImage
                // builds resource names from it.
                this.lnkScreen.Tag = "btncancelscreen";
                this.lnkScreen.Values.Image = TALVITOR.ExamClient.Properties.Resources.cancelscreen;
            }
            else
            {
                this.panLeft.Visible = true;
                this.subjectShowPanel1.Left = this.subjectShowPanel1.Left + this.panLeft.Width;
                this.subjectShowPanel1.Width = this.subjectShowPanel1.Width - this.panLeft.Width;
                // Reattaches the control to the saved parent, then clears ctlParent so the next
                // click enters full screen again.
                this.ctlParent.Controls.Add(this);
                this.Location = this.location_bak;
                this.Size = this.size_bak;
                this.ctlParent = null;
                this.BringToFront();
                this.lnkScreen.Text = "全屏";
                this.lnkScreen.Tag = "btnscreen";
                this.lnkScreen.Values.Image = TALVITOR.ExamClient.Properties.Resources.screen;
            }
            // Autoscroll is turned back on after either resize so the list can scroll at its new
            // size.
            this.subjectShowPanel1.subjectList.AutoScroll = true;
        }
        #endregion

        #region 下载题库
        /// <summary>
        /// 下载当前章节的题目
        /// </summary>
        private void lnkReDownload_LinkClicked(object sender, EventArgs e)
        {
            // Returns silently when offline or while a download is already running.
            if (!Program.IsOnline || Program.frmm.downloadingSubject)
            {
                return;
            }
            if (AppFun.ShowQuestionMessage("确定要重新下载题库吗？", "") != DialogResult.Yes)
            {
                return;
            }
            try
            {
                // Chapters are reloaded only when the download call returns 1.
                if (Program.frmm.DownloadCourseChapterAndSubject(this._courseid, this._courseType, true, false) == 1)
                {
                    this.LoadChapter(this._courseid, this._courseType, true);
                }
            }
            catch (Exception ex)
            {
                AppFun.ShowErrorMessage(ex.Message, "错误");
            }
        }

        #endregion

        internal void ReloadSuject(int subjectId)
        {
            try
            {
                // Asks the question list to reload one question by id. Errors are swallowed.
                subjectShowPanel1.subjectList.ReloadSuject(subjectId);
            }
            catch
            {
            }
        }

        private void lblContinue_Click(object sender, EventArgs e)
        {
            try
            {
                // Dismisses the warning and shows the question panel even when it is empty.
                this.subjectShowPanel1.Visible = true;
                this.picWarning.Visible = false;
            }
            catch
            {
            }
        }

        private void lblRegist_Click(object sender, EventArgs e)
        {
            try
            {
                TALVITOR.ExamClient.SerialCode.frmRegister frm = new TALVITOR.ExamClient.SerialCode.frmRegister(this._courseid, this.dalHelper.GetCourseName(this._courseid));
                if (frm.IsDisposed)
                {
                    return;
                }
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // After a successful registration the course is selected again, and the main
                    // form goes back to the home page if that does not return 1.
                    if (Program.frmm.SelectCourse(this._courseid) != 1)
                    {
                        Program.frmm.ShowHomePage();
                    }
                }
            }
            catch (Exception ex)
            {
                AppFun.ShowErrorMessage(ex.Message, "出错");
            }
        }

        private void lnkSubjectMode_Click(object sender, EventArgs e)
        {
            try
            {
                // Refresh repaints the new link text at once instead of waiting for the next paint
                // message.
                if (subjectShowPanel1.IsSingleModule)
                {
                    lnkSubjectMode.Text = "单题";
                    lnkSubjectMode.Refresh();
                    subjectShowPanel1.IsSingleModule = false;
                }
                else
                {
                    lnkSubjectMode.Text = "切换模式";
                    lnkSubjectMode.Refresh();
                    subjectShowPanel1.IsSingleModule = true;
                }
                // Saves the new mode for the course as 1 or 0. LoadTestHistory reads it back
                // through GetCourseTestMode.
                dalHelper.UpdateCourseTestMode(this._courseid, subjectShowPanel1.IsSingleModule ? 1 : 0);
            }
            catch
            {
            }
        }

        private void cmExam_Click(object sender, EventArgs e)
        {
        }

        private void subjectShowPanel1_AfterCancelRememberSubject(object sender, EventArgs e)
        {
            try
            {
                // Asks the main form to reload its Ebbinghaus list after a question has been
                // removed from the remembered list.
                Program.frmm.LoadEbbinghaus();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 选择练习模式
        /// </summary>
        private void picTestMode_Click(object sender, EventArgs e)
        {
            // The questions are already loaded under the overlay, so practice mode only needs to
            // hide it.
            this.panSelectMode.Visible = false;
        }

        /// <summary>
        /// 选择考试模式，生成章节试卷
        /// </summary>
        private void picExamMode_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode node = this.tlChapter.SelectedNode;
                // Only a selected leaf chapter can create a chapter paper.
                if (node == null || node.Nodes.Count > 0)
                {
                    return;
                }
                TALVITOR.ExamClient.Paper.frmCreateChapterPaper frm = new TALVITOR.ExamClient.Paper.frmCreateChapterPaper(this._courseid, TypeConvert.ToInt(node.Tag), node.Text);
                if (frm.IsDisposed)
                {
                    return;
                }
                DialogResult ret = frm.ShowDialog();
                // OK and Retry both open the exam. Retry passes 3 as the second argument and OK
                // passes 0.
                if (ret == DialogResult.OK || ret == DialogResult.Retry)
                {
                    TALVITOR.ExamClient.Paper.frmSimulationExam frmExam = new TALVITOR.ExamClient.Paper.frmSimulationExam(frm.PaperId, ret == DialogResult.Retry ? 3 : 0);
                    if (frmExam.IsDisposed)
                    {
                        return;
                    }
                    frmExam.ShowDialog();
                }
            }
            catch
            {
            }
        }

        private void lnkChangeHost_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                TALVITOR.ExamClient.Common.frmSelectHost frm = new TALVITOR.ExamClient.Common.frmSelectHost();
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The wait dialog is closed in finally. Errors from InitDownloadHost are
                    // swallowed inside.
                    AppFun.CreateWaitDialog("");
                    try
                    {
                        try
                        {
                            Program.frmm.InitDownloadHost();
                        }
                        catch
                        {
                        }
                    }
                    finally
                    {
                        AppFun.StopWaitDialog();
                    }
                }
            }
            catch
            {
            }
        }

        private void lnkFont_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                TALVITOR.ExamClient.Subject.frmSetSubjectFont frm = new TALVITOR.ExamClient.Subject.frmSetSubjectFont();
                if (frm.IsDisposed)
                {
                    return;
                }
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The panel re-applies fonts only when the font dialog returns OK.
                    this.subjectShowPanel1.RefreshSubjectFont();
                }
            }
            catch
            {
            }
        }

        private void lnkChangeDistrict_LinkClicked(object sender, EventArgs e)
        {
            // Unlike the re-download link, this link shows an error message when offline or while
            // a download is running, instead of returning silently.
            if (!Program.IsOnline || Program.frmm.downloadingSubject)
            {
                AppFun.ShowErrorMessage("", "");
                return;
            }
            if (AppFun.ShowQuestionMessage("", "") != DialogResult.Yes)
            {
                return;
            }
            try
            {
                TALVITOR.ExamClient.Subject.frmSelectDistrict frm = new TALVITOR.ExamClient.Subject.frmSelectDistrict(false);
                if (frm.IsDisposed)
                {
                    return;
                }
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // After a new district is chosen, the course is downloaded again and the
                        // chapters are reloaded if the call returns 1.
                        if (Program.frmm.DownloadCourseChapterAndSubject(this._courseid, this._courseType, true, false) == 1)
                        {
                            this.LoadChapter(this._courseid, this._courseType, true);
                        }
                    }
                    catch (Exception ex)
                    {
                        AppFun.ShowErrorMessage(ex.Message, "错误");
                    }
                }
            }
            catch
            {
            }
        }

        #region 加载做题记录
        public void LoadTestHistory()
        {
            // Starts from the chapter the helper has stored for this course, with no particular
            // question, so the last answered question is shown.
            int chapterid = dalHelper.GetCourseTestSelectChapter(this._courseid);
            LoadTestHistory(chapterid, 0);
        }

        public void LoadTestHistory(int chapterid, int subjectid)
        {
            LoadTestHistory(chapterid, subjectid, false);
        }

        /// <summary>
        /// Loads a chapter with past answers shown, selects its tree node, and restores the saved
        /// single-question or list mode.
        /// </summary>
        public void LoadTestHistory(int chapterid, int subjectid, bool checkForExamMode)
        {
            this._showHistoryAnswer = true;
            // Setting SelectedNode below raises AfterSelect. While this flag is true, that handler
            // neither reloads nor shows the mode overlay; finally clears it.
            this._loadingHistory = true;
            try
            {
                // Passes 1 as the second argument to GetCourseTestMode. The link text and panel
                // mode are changed only when the saved mode differs from the current one, and
                // nothing is written back.
                bool isSingle = dalHelper.GetCourseTestMode(this._courseid, 1) == 1;
                if (isSingle != subjectShowPanel1.IsSingleModule)
                {
                    if (subjectShowPanel1.IsSingleModule)
                    {
                        lnkSubjectMode.Text = "单题";
                        lnkSubjectMode.Refresh();
                        subjectShowPanel1.IsSingleModule = false;
                    }
                    else
                    {
                        lnkSubjectMode.Text = "切换模式";
                        lnkSubjectMode.Refresh();
                        subjectShowPanel1.IsSingleModule = true;
                    }
                }
                // When FindNode returns null the tree ends up with no selection, but the chapter's
                // questions are still loaded.
                this.tlChapter.SelectedNode = FindNode(null, chapterid);
                LoadSubject(chapterid, true);
                // A positive question id jumps to that question. Otherwise the panel shows the
                // last question that was answered.
                if (subjectid > 0)
                {
                    this.subjectShowPanel1.FindSubjectAndShowBySubjectId(subjectid);
                }
                else
                {
                    this.subjectShowPanel1.ShowHadDoneLastSubject();
                }
                // The mode-choice overlay appears only on request, and only for a leaf node that
                // matches a row in the chapter table.
                if (checkForExamMode && this.tblChapter != null && this.tlChapter.SelectedNode != null && this.tlChapter.SelectedNode.Nodes.Count == 0 && tblChapter.Select("Id=" + this.tlChapter.SelectedNode.Tag.ToString()).Length > 0)
                {
                    this.lblCourseTitleForSelect.Text = "当前章节：" + this.tlChapter.SelectedNode.Text;
                    // The overlay starts at the toolbar and extends to the bottom of the question
                    // panel, at the panel's width.
                    this.panSelectMode.Location = this.panSubClass.Location;
                    this.panSelectMode.Size = new Size(subjectShowPanel1.Width, this.subjectShowPanel1.Bottom - this.panSubClass.Top);
                    this.panSelectMode.Visible = true;
                    this.panSelectMode.BringToFront();
                }
            }
            finally
            {
                this._loadingHistory = false;
            }
        }

        /// <summary>
        /// Searches the tree depth first, checking each node before its children, and returns the
        /// first node whose Tag converts to chapterId, or null if none does. A null parentNode
        /// starts at the root nodes.
        /// </summary>
        private TreeNode FindNode(TreeNode parentNode, int chapterId)
        {
            TreeNodeCollection nodes = null;
            if (parentNode == null)
            {
                nodes = this.tlChapter.Nodes;
            }
            else
            {
                nodes = parentNode.Nodes;
            }
            foreach (TreeNode node in nodes)
            {
                if (TypeConvert.ToInt(node.Tag) == chapterId)
                {
                    return node;
                }
                if (node.Nodes.Count > 0)
                {
                    TreeNode found = FindNode(node, chapterId);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return null;
        }
        #endregion

        private void TestPanel_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Raised when the back link is clicked; the host decides what going back means.
        /// </summary>
        public event EventHandler BackButtonClick;

        private void lnkBack_LinkClicked(object sender, EventArgs e)
        {
            if (BackButtonClick != null)
            {
                BackButtonClick(this, new EventArgs());
            }
        }

        private void lnkSearchSubject_LinkClicked(object sender, EventArgs e)
        {
            // Set so that changing SelectedNode below does not make AfterSelect reload the chapter
            // or show the overlay. The finally block also clears it on the early returns.
            this._loadingHistory = true;
            try
            {
                TALVITOR.ExamClient.Subject.frmSearchSubject frm = new TALVITOR.ExamClient.Subject.frmSearchSubject(this._courseid, this._courseType);
                if (frm.IsDisposed)
                {
                    return;
                }
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    int sid = frm.SelectSubjectId;
                    // A non-positive id means no question was chosen, so nothing changes.
                    if (sid <= 0)
                    {
                        return;
                    }
                    int cid = frm.SelectChapterId;
                    this.tlChapter.SelectedNode = FindNode(null, cid);
                    // The search result is shown without past answers; only LoadTestHistory shows
                    // history.
                    LoadSubject(cid, false);
                    this.subjectShowPanel1.FindSubjectAndShowBySubjectId(sid);
                }

            }
            catch { }
            finally
            {
                this._loadingHistory = false;
            }
        }

        /// <summary>
        /// The four lnkBack mouse handlers are shared by every toolbar link. Status 0 is the normal
        /// image, 1 the hover image and 2 the pressed image.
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
        /// Builds a resource name from the link's Tag plus a suffix: Tag "btnprint" gives
        /// "btnprint_hover" on hover and "btnprint_active" when pressed. A link with no Tag, or a
        /// name with no matching resource, keeps its current image.
        /// </summary>
        void SetButtonImage(object sender, int status)
        {
            try
            {
                KryptonLinkLabel lnk = sender as KryptonLinkLabel;
                if (lnk == null)
                {
                    return;
                }
                string btnName = TypeConvert.ToString(lnk.Tag);
                if (btnName.Length == 0)
                {
                    return;
                }
                if (status == 0)
                {
                }
                else if (status == 1)
                {
                    btnName += "_hover";
                }
                else if (status == 2)
                {
                    btnName += "_active";
                }
                Image img = TALVITOR.ExamClient.Properties.Resources.ResourceManager.GetObject(btnName) as Image;
                if (img == null)
                {
                    return;
                }
                lnk.Values.Image = img;

            }
            catch
            {
            }
        }
        private void tlChapter_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // A user selection loads the chapter with its history. LoadTestHistory resets the
                // flag in finally, so the check below also sees false and can show the overlay.
                if (!this._loadingHistory)
                {
                    this.LoadTestHistory(TypeConvert.ToInt(e.Node.Tag), 0);
                }
                // A selection made in code while the flag is set skips both branches above, and
                // any open overlay is hidden instead.
                if (!this._loadingHistory && e.Node.Nodes.Count == 0 && tblChapter != null && tblChapter.Select("Id=" + e.Node.Tag.ToString()).Length > 0)
                {
                    this.lblCourseTitleForSelect.Text = "当前章节："+e.Node.Text;
                    this.panSelectMode.Location = this.panSubClass.Location;
                    this.panSelectMode.Size = new Size(subjectShowPanel1.Width, this.subjectShowPanel1.Bottom - this.panSubClass.Top);
                    this.panSelectMode.Visible = true;
                    this.panSelectMode.BringToFront();
                }
                else if (this.panSelectMode.Visible)
                {
                    this.panSelectMode.Visible = false;
                }

                // Sends a Tab keystroke so focus moves off the tree to the next control.
                SendKeys.Send("{TAB}");
            }
            catch (Exception ex)
            {
                // A missing Tag or a load failure is shown to the user.
                AppFun.ShowErrorMessage(ex.Message, "");
            }
        }
        private void subjectShowPanel1_AnswerChange(object sender, EventArgs e)
        {
            try
            {
                SubjectShowItem showItem =sender as SubjectShowItem;
                // Only changes raised by a SubjectShowItem are recorded.
                if (showItem == null)
                {
                    return;
                }
                
                preTestChapterId = this._chapterId;
                // Saves the course, current chapter, mode (1 or 0) and the answered question's id
                // through the helper each time an answer changes.
                dalHelper.UpdateCourseTestState(_courseid, preTestChapterId, subjectShowPanel1.IsSingleModule?1:0, showItem.SubjectId);
                // A new counting thread is started only when no earlier one is still running, as
                // tracked by loading_count.
                if (!loading_count)
                {
                    Thread thread = new Thread(new ParameterizedThreadStart(RefreshTotalProcess));
                    thread.Start();
                }
            }
            catch
            {
            }
        }

        private void lnkPrint_LinkClicked(object sender, EventArgs e)
        {
            // Prints the loaded questions with the course name as the title.
            subjectShowPanel1.PrintSubjects(dalHelper.GetCourseName(_courseid));
        }

        #endregion

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer's component container along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the left pane holds the answer card above the chapter pane, and the
        /// toolbar holds the links. Every toolbar link uses the shared lnkBack mouse handlers for
        /// image swapping. picWarning, panSelectMode and panChapter start hidden, and picWarning
        /// and panSelectMode are added before the question panel so they sit above it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestPanel));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("");
            this.panLeft = new KryptonPanel();
            this.panSubjectList = new KryptonPanel();
            this.panChapter = new KryptonPanel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.kryptonBorderEdge8 = new KryptonBorderEdge();
            this.panDistrict = new KryptonPanel();
            this.kryptonLabel1 = new KryptonLabel();
            this.lblDistrict = new KryptonLabel();
            this.lnkChangeDistrict = new KryptonLinkLabel();
            this.kryptonBorderEdge9 = new KryptonBorderEdge();
            this.kryptonPanel3 = new KryptonPanel();
            this.kryptonBorderEdge10 = new KryptonBorderEdge();
            this.kryptonBorderEdge11 = new KryptonBorderEdge();
            this.lnkReDownload = new KryptonLinkLabel();
            this.lnkSearchSubject = new KryptonLinkLabel();
            this.kryptonBorderEdge12 = new KryptonBorderEdge();
            this.kryptonBorderEdge6 = new KryptonBorderEdge();
            this.panLeftTitle = new KryptonPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.kryptonLabel5 = new KryptonLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.kryptonLabel4 = new KryptonLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.kryptonLabel2 = new KryptonLabel();
            this.kryptonBorderEdge5 = new KryptonBorderEdge();
            this.kryptonBorderEdge4 = new KryptonBorderEdge();
            this.kryptonBorderEdge1 = new KryptonBorderEdge();
            this.panSubClass = new KryptonPanel();
            this.kryptonBorderEdge3 = new KryptonBorderEdge();
            this.kryptonBorderEdge2 = new KryptonBorderEdge();
            this.lnkScreen = new KryptonLinkLabel();
            this.lnkZoomin = new KryptonLinkLabel();
            this.lnkZoomout = new KryptonLinkLabel();
            this.lnkPrint = new KryptonLinkLabel();
            this.lnkSubjectMode = new KryptonLinkLabel();
            this.lnkReTest = new KryptonLinkLabel();
            this.lnkShowAllAnswer = new KryptonLinkLabel();
            this.lnkBack = new KryptonLinkLabel();
            this.lnkFilterSubject = new KryptonLinkLabel();
            this.lnkCompleteTest = new KryptonLinkLabel();
            this.picWarning = new KryptonPanel();
            this.btnRegist = new KryptonButton();
            this.btnContinue = new KryptonButton();
            this.cm = new KryptonContextMenu();
            this.kryptonContextMenuItems1 = new KryptonContextMenuItems();
            this.cmTest = new KryptonContextMenuItem();
            this.cmExam = new KryptonContextMenuItem();
            this.panSelectMode = new KryptonPanel();
            this.btnExamMode = new KryptonButton();
            this.btnTestMode = new KryptonButton();
            this.lblCourseTitleForSelect = new KryptonLabel();
            this.subjectShowPanel1 = new SubjectShowPanel();
            this.tlChapter = new CLTreeView();
            ((System.ComponentModel.ISupportInitialize)(this.panLeft)).BeginInit();
            this.panLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panSubjectList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panChapter)).BeginInit();
            this.panChapter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panDistrict)).BeginInit();
            this.panDistrict.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel3)).BeginInit();
            this.kryptonPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panLeftTitle)).BeginInit();
            this.panLeftTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panSubClass)).BeginInit();
            this.panSubClass.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picWarning)).BeginInit();
            this.picWarning.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panSelectMode)).BeginInit();
            this.panSelectMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // panLeft
            // 
            this.panLeft.Controls.Add(this.panSubjectList);
            this.panLeft.Controls.Add(this.panChapter);
            this.panLeft.Controls.Add(this.kryptonBorderEdge6);
            this.panLeft.Controls.Add(this.panLeftTitle);
            this.panLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panLeft.Location = new System.Drawing.Point(0, 0);
            this.panLeft.Name = "panLeft";
            this.panLeft.Size = new System.Drawing.Size(241, 536);
            this.panLeft.StateCommon.Color1 = System.Drawing.Color.White;
            this.panLeft.StateCommon.Color2 = System.Drawing.Color.White;
            this.panLeft.TabIndex = 5;
            // 
            // panSubjectList
            // 
            this.panSubjectList.AutoScroll = true;
            this.panSubjectList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panSubjectList.Location = new System.Drawing.Point(0, 41);
            this.panSubjectList.Name = "panSubjectList";
            this.panSubjectList.Size = new System.Drawing.Size(240, 253);
            this.panSubjectList.StateCommon.Color1 = System.Drawing.Color.White;
            this.panSubjectList.StateCommon.Color2 = System.Drawing.Color.White;
            this.panSubjectList.TabIndex = 53;
            // 
            // panChapter
            // 
            this.panChapter.Controls.Add(this.tlChapter);
            this.panChapter.Controls.Add(this.kryptonBorderEdge8);
            this.panChapter.Controls.Add(this.panDistrict);
            this.panChapter.Controls.Add(this.kryptonPanel3);
            this.panChapter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panChapter.Location = new System.Drawing.Point(0, 294);
            this.panChapter.Name = "panChapter";
            this.panChapter.Size = new System.Drawing.Size(240, 242);
            this.panChapter.StateCommon.Color1 = System.Drawing.Color.White;
            this.panChapter.StateCommon.Color2 = System.Drawing.Color.White;
            this.panChapter.TabIndex = 28;
            this.panChapter.Visible = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            // 
            // kryptonBorderEdge8
            // 
            this.kryptonBorderEdge8.Dock = System.Windows.Forms.DockStyle.Right;
            this.kryptonBorderEdge8.Location = new System.Drawing.Point(239, 41);
            this.kryptonBorderEdge8.Name = "kryptonBorderEdge8";
            this.kryptonBorderEdge8.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.kryptonBorderEdge8.Size = new System.Drawing.Size(1, 168);
            this.kryptonBorderEdge8.StateCommon.Color1 = System.Drawing.Color.FromArgb(230, 230, 230);
            // 
            // panDistrict
            // 
            this.panDistrict.Controls.Add(this.kryptonLabel1);
            this.panDistrict.Controls.Add(this.lblDistrict);
            this.panDistrict.Controls.Add(this.lnkChangeDistrict);
            this.panDistrict.Controls.Add(this.kryptonBorderEdge9);
            this.panDistrict.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panDistrict.Location = new System.Drawing.Point(0, 209);
            this.panDistrict.Name = "panDistrict";
            this.panDistrict.PanelBackStyle = PaletteBackStyle.ControlClient;
            this.panDistrict.Size = new System.Drawing.Size(240, 33);
            this.panDistrict.StateCommon.Color1 = System.Drawing.Color.FromArgb(249, 249, 249);
            this.panDistrict.StateCommon.Color2 = System.Drawing.Color.FromArgb(249, 249, 249);
            this.panDistrict.StateNormal.Draw = InheritBool.True;
            this.panDistrict.TabIndex = 27;
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(20, 5);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(22, 22);
            this.kryptonLabel1.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(62, 175, 243);
            this.kryptonLabel1.StateCommon.ShortText.Font = new System.Drawing.Font("", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.kryptonLabel1.TabIndex = 13;
            this.kryptonLabel1.Values.Image = TALVITOR.ExamClient.Properties.Resources.location;
            this.kryptonLabel1.Values.Text = "";
            // 
            // lblDistrict
            // 
            this.lblDistrict.Location = new System.Drawing.Point(43, 5);
            this.lblDistrict.Name = "lblDistrict";
            this.lblDistrict.Size = new System.Drawing.Size(54, 23);
            this.lblDistrict.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(111, 122, 144);
            this.lblDistrict.StateCommon.ShortText.Font = new System.Drawing.Font("", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDistrict.TabIndex = 14;
            this.lblDistrict.Values.Text = "";
            // 
            // lnkChangeDistrict
            // 
            this.lnkChangeDistrict.Location = new System.Drawing.Point(151, 5);
            this.lnkChangeDistrict.Name = "lnkChangeDistrict";
            this.lnkChangeDistrict.OverrideNotVisited.ShortText.Color1 = System.Drawing.Color.FromArgb(111, 122, 144);
            this.lnkChangeDistrict.Size = new System.Drawing.Size(69, 23);
            this.lnkChangeDistrict.StateCommon.ShortText.Font = new System.Drawing.Font("", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lnkChangeDistrict.TabIndex = 15;
            this.lnkChangeDistrict.Values.Text = "";
            this.lnkChangeDistrict.LinkClicked += new System.EventHandler(this.lnkChangeDistrict_LinkClicked);
            // 
            // kryptonBorderEdge9
            // 
            this.kryptonBorderEdge9.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonBorderEdge9.Location = new System.Drawing.Point(0, 0);
            this.kryptonBorderEdge9.Name = "kryptonBorderEdge9";
            this.kryptonBorderEdge9.Size = new System.Drawing.Size(240, 1);
            this.kryptonBorderEdge9.StateCommon.Color1 = System.Drawing.Color.FromArgb(230, 230, 230);
            // 
            // kryptonPanel3
            // 
            this.kryptonPanel3.Controls.Add(this.kryptonBorderEdge10);
            this.kryptonPanel3.Controls.Add(this.kryptonBorderEdge11);
            this.kryptonPanel3.Controls.Add(this.lnkReDownload);
            this.kryptonPanel3.Controls.Add(this.lnkSearchSubject);
            this.kryptonPanel3.Controls.Add(this.kryptonBorderEdge12);
            this.kryptonPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonPanel3.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel3.Name = "kryptonPanel3";
            this.kryptonPanel3.PanelBackStyle = PaletteBackStyle.ControlClient;
            this.kryptonPanel3.Size = new System.Drawing.Size(240, 41);
            this.kryptonPanel3.StateCommon.Color1 = System.Drawing.Color.FromArgb(249, 249, 249);
            this.kryptonPanel3.StateCommon.Color2 = System.Drawing.Color.FromArgb(249, 249, 249);
            this.kryptonPanel3.TabIndex = 9;
            // 
            // kryptonBorderEdge10
            // 
            this.kryptonBorderEdge10.Dock = System.Windows.Forms.DockStyle.Right;
            this.kryptonBorderEdge10.Location = new System.Drawing.Point(239, 1);
            this.kryptonBorderEdge10.Name = "kryptonBorderEdge10";
            this.kryptonBorderEdge10.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.kryptonBorderEdge10.Size = new System.Drawing.Size(1, 39);
            this.kryptonBorderEdge10.StateCommon.Color1 = System.Drawing.Color.FromArgb(230, 230, 230);
            // 
            // kryptonBorderEdge11
            // 
            this.kryptonBorderEdge11.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonBorderEdge11.Location = new System.Drawing.Point(0, 40);
            this.kryptonBorderEdge11.Name = "kryptonBorderEdge11";
            this.kryptonBorderEdge11.Size = new System.Drawing.Size(240, 1);
            this.kryptonBorderEdge11.StateCommon.Color1 = System.Drawing.Color.FromArgb(230, 230, 230);
            // 
            // lnkReDownload
            // 
            this.lnkReDownload.LabelStyle = LabelStyle.ToolTip;
            this.lnkReDownload.LinkBehavior = KryptonLinkBehavior.HoverUnderline;
            this.lnkReDownload.LinkVisited = true;
            this.lnkReDownload.Location = new System.Drawing.Point(8, 10);
            this.lnkReDownload.Name = "lnkReDownload";
            this.lnkReDownload.OverrideFocus.DrawFocus = InheritBool.False;
            this.lnkReDownload.Size = new System.Drawing.Size(85, 24);
            this.lnkReDownload.StateCommon.ShortText.Color1 = System.Drawing.Color.Gray;
            this.lnkReDownload.StateCommon.ShortText.Font = new System.Drawing.Font("", 10F);
            this.lnkReDownload.TabIndex = 31;
            this.lnkReDownload.Tag = "btndownload";
            this.lnkReDownload.Values.Image = TALVITOR.ExamClient.Properties.Resources.btndownload;
            this.lnkReDownload.Values.Text = "";
            this.lnkReDownload.MouseLeave += new System.EventHandler(this.lnkBack_MouseLeave);
            this.lnkReDownload.LinkClicked += new System.EventHandler(this.lnkReDownload_LinkClicked);
            this.lnkReDownload.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseDown);
            this.lnkReDownload.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseUp);
            this.lnkReDownload.MouseEnter += new System.EventHandler(this.lnkBack_MouseEnter);
            // 
            // lnkSearchSubject
            // 
            this.lnkSearchSubject.LabelStyle = LabelStyle.ToolTip;
            this.lnkSearchSubject.LinkBehavior = KryptonLinkBehavior.HoverUnderline;
            this.lnkSearchSubject.LinkVisited = true;
            this.lnkSearchSubject.Location = new System.Drawing.Point(105, 10);
            this.lnkSearchSubject.Name = "lnkSearchSubject";
            this.lnkSearchSubject.OverrideFocus.DrawFocus = InheritBool.False;
            this.lnkSearchSubject.Size = new System.Drawing.Size(85, 24);
            this.lnkSearchSubject.StateCommon.ShortText.Color1 = System.Drawing.Color.Gray;
            this.lnkSearchSubject.StateCommon.ShortText.Font = new System.Drawing.Font("", 10F);
            this.lnkSearchSubject.TabIndex = 30;
            this.lnkSearchSubject.Tag = "btnsearch";
            this.lnkSearchSubject.Values.Image = TALVITOR.ExamClient.Properties.Resources.btnsearch;
            this.lnkSearchSubject.Values.Text = "";
            this.lnkSearchSubject.MouseLeave += new System.EventHandler(this.lnkBack_MouseLeave);
            this.lnkSearchSubject.LinkClicked += new System.EventHandler(this.lnkSearchSubject_LinkClicked);
            this.lnkSearchSubject.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseDown);
            this.lnkSearchSubject.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseUp);
            this.lnkSearchSubject.MouseEnter += new System.EventHandler(this.lnkBack_MouseEnter);
            // 
            // kryptonBorderEdge12
            // 
            this.kryptonBorderEdge12.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonBorderEdge12.Location = new System.Drawing.Point(0, 0);
            this.kryptonBorderEdge12.Name = "kryptonBorderEdge12";
            this.kryptonBorderEdge12.Size = new System.Drawing.Size(240, 1);
            this.kryptonBorderEdge12.StateCommon.Color1 = System.Drawing.Color.FromArgb(180, 214, 241);
            // 
            // kryptonBorderEdge6
            // 
            this.kryptonBorderEdge6.Dock = System.Windows.Forms.DockStyle.Right;
            this.kryptonBorderEdge6.Location = new System.Drawing.Point(240, 41);
            this.kryptonBorderEdge6.Name = "kryptonBorderEdge6";
            this.kryptonBorderEdge6.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.kryptonBorderEdge6.Size = new System.Drawing.Size(1, 495);
            this.kryptonBorderEdge6.StateCommon.Color1 = System.Drawing.Color.FromArgb(230, 230, 230);
            // 
            // panLeftTitle
            // 
            this.panLeftTitle.Controls.Add(this.label3);
            this.panLeftTitle.Controls.Add(this.kryptonLabel5);
            this.panLeftTitle.Controls.Add(this.label2);
            this.panLeftTitle.Controls.Add(this.kryptonLabel4);
            this.panLeftTitle.Controls.Add(this.label1);
            this.panLeftTitle.Controls.Add(this.kryptonLabel2);
            this.panLeftTitle.Controls.Add(this.kryptonBorderEdge5);
            this.panLeftTitle.Controls.Add(this.kryptonBorderEdge4);
            this.panLeftTitle.Controls.Add(this.kryptonBorderEdge1);
            this.panLeftTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panLeftTitle.Location = new System.Drawing.Point(0, 0);
            this.panLeftTitle.Name = "panLeftTitle";
            this.panLeftTitle.PanelBackStyle = PaletteBackStyle.ControlClient;
            this.panLeftTitle.Size = new System.Drawing.Size(241, 41);
            this.panLeftTitle.StateCommon.Color1 = System.Drawing.Color.FromArgb(249, 249, 249);
            this.panLeftTitle.StateCommon.Color2 = System.Drawing.Color.FromArgb(249, 249, 249);
            this.panLeftTitle.TabIndex = 9;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Image = ((System.Drawing.Image)(resources.GetObject("label3.Image")));
            this.label3.Location = new System.Drawing.Point(114, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 16);
            this.label3.TabIndex = 50;
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new System.Drawing.Point(128, 14);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(35, 18);
            this.kryptonLabel5.StateCommon.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonLabel5.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.kryptonLabel5.TabIndex = 49;
            this.kryptonLabel5.Values.Text = "";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
            this.label2.Location = new System.Drawing.Point(63, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 16);
            this.label2.TabIndex = 48;
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(78, 14);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(35, 18);
            this.kryptonLabel4.StateCommon.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonLabel4.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.kryptonLabel4.TabIndex = 47;
            this.kryptonLabel4.Values.Text = "";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Location = new System.Drawing.Point(10, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 15);
            this.label1.TabIndex = 46;
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(25, 14);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(35, 18);
            this.kryptonLabel2.StateCommon.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonLabel2.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.kryptonLabel2.TabIndex = 45;
            this.kryptonLabel2.Values.Text = "";
            // 
            // kryptonBorderEdge5
            // 
            this.kryptonBorderEdge5.Dock = System.Windows.Forms.DockStyle.Right;
            this.kryptonBorderEdge5.Location = new System.Drawing.Point(240, 1);
            this.kryptonBorderEdge5.Name = "kryptonBorderEdge5";
            this.kryptonBorderEdge5.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.kryptonBorderEdge5.Size = new System.Drawing.Size(1, 39);
            this.kryptonBorderEdge5.StateCommon.Color1 = System.Drawing.Color.FromArgb(230, 230, 230);
            // 
            // kryptonBorderEdge4
            // 
            this.kryptonBorderEdge4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonBorderEdge4.Location = new System.Drawing.Point(0, 40);
            this.kryptonBorderEdge4.Name = "kryptonBorderEdge4";
            this.kryptonBorderEdge4.Size = new System.Drawing.Size(241, 1);
            this.kryptonBorderEdge4.StateCommon.Color1 = System.Drawing.Color.FromArgb(230, 230, 230);
            // 
            // kryptonBorderEdge1
            // 
            this.kryptonBorderEdge1.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonBorderEdge1.Location = new System.Drawing.Point(0, 0);
            this.kryptonBorderEdge1.Name = "kryptonBorderEdge1";
            this.kryptonBorderEdge1.Size = new System.Drawing.Size(241, 1);
            this.kryptonBorderEdge1.StateCommon.Color1 = System.Drawing.Color.FromArgb(180, 214, 241);
            // 
            // panSubClass
            // 
            this.panSubClass.Controls.Add(this.kryptonBorderEdge3);
            this.panSubClass.Controls.Add(this.kryptonBorderEdge2);
            this.panSubClass.Controls.Add(this.lnkScreen);
            this.panSubClass.Controls.Add(this.lnkZoomin);
            this.panSubClass.Controls.Add(this.lnkZoomout);
            this.panSubClass.Controls.Add(this.lnkPrint);
            this.panSubClass.Controls.Add(this.lnkSubjectMode);
            this.panSubClass.Controls.Add(this.lnkReTest);
            this.panSubClass.Controls.Add(this.lnkShowAllAnswer);
            this.panSubClass.Controls.Add(this.lnkBack);
            this.panSubClass.Controls.Add(this.lnkFilterSubject);
            this.panSubClass.Controls.Add(this.lnkCompleteTest);
            this.panSubClass.Dock = System.Windows.Forms.DockStyle.Top;
            this.panSubClass.Location = new System.Drawing.Point(241, 0);
            this.panSubClass.Name = "panSubClass";
            this.panSubClass.Size = new System.Drawing.Size(770, 41);
            this.panSubClass.StateCommon.Color1 = System.Drawing.Color.FromArgb(237, 242, 246);
            this.panSubClass.StateCommon.Color2 = System.Drawing.Color.FromArgb(237, 242, 246);
            this.panSubClass.TabIndex = 6;
            // 
            // kryptonBorderEdge3
            // 
            this.kryptonBorderEdge3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonBorderEdge3.Location = new System.Drawing.Point(0, 40);
            this.kryptonBorderEdge3.Name = "kryptonBorderEdge3";
            this.kryptonBorderEdge3.Size = new System.Drawing.Size(770, 1);
            this.kryptonBorderEdge3.StateCommon.Color1 = System.Drawing.Color.FromArgb(180, 214, 241);
            // 
            // kryptonBorderEdge2
            // 
            this.kryptonBorderEdge2.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonBorderEdge2.Location = new System.Drawing.Point(0, 0);
            this.kryptonBorderEdge2.Name = "kryptonBorderEdge2";
            this.kryptonBorderEdge2.Size = new System.Drawing.Size(770, 1);
            this.kryptonBorderEdge2.StateCommon.Color1 = System.Drawing.Color.FromArgb(180, 214, 241);
            // 
            // lnkScreen
            // 
            this.lnkScreen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkScreen.LabelStyle = LabelStyle.ToolTip;
            this.lnkScreen.LinkBehavior = KryptonLinkBehavior.HoverUnderline;
            this.lnkScreen.LinkVisited = true;
            this.lnkScreen.Location = new System.Drawing.Point(704, 6);
            this.lnkScreen.Name = "lnkScreen";
            this.lnkScreen.OverrideFocus.DrawFocus = InheritBool.False;
            this.lnkScreen.Size = new System.Drawing.Size(63, 30);
            this.lnkScreen.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(63, 100, 127);
            this.lnkScreen.StateCommon.ShortText.Font = new System.Drawing.Font("", 10F);
            this.lnkScreen.TabIndex = 26;
            this.lnkScreen.Tag = "btnscreen";
            this.lnkScreen.Values.Image = TALVITOR.ExamClient.Properties.Resources.btnscreen;
            this.lnkScreen.Values.Text = "全屏";
            this.lnkScreen.MouseLeave += new System.EventHandler(this.lnkBack_MouseLeave);
            this.lnkScreen.LinkClicked += new System.EventHandler(this.lnkScreen_LinkClicked);
            this.lnkScreen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseDown);
            this.lnkScreen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseUp);
            this.lnkScreen.MouseEnter += new System.EventHandler(this.lnkBack_MouseEnter);
            // 
            // lnkZoomin
            // 
            this.lnkZoomin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkZoomin.LabelStyle = LabelStyle.ToolTip;
            this.lnkZoomin.LinkBehavior = KryptonLinkBehavior.HoverUnderline;
            this.lnkZoomin.LinkVisited = true;
            this.lnkZoomin.Location = new System.Drawing.Point(641, 6);
            this.lnkZoomin.Name = "lnkZoomin";
            this.lnkZoomin.OverrideFocus.DrawFocus = InheritBool.False;
            this.lnkZoomin.Size = new System.Drawing.Size(63, 30);
            this.lnkZoomin.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(63, 100, 127);
            this.lnkZoomin.StateCommon.ShortText.Font = new System.Drawing.Font("", 10F);
            this.lnkZoomin.TabIndex = 25;
            this.lnkZoomin.Tag = "btnzoomout";
            this.lnkZoomin.Values.Image = TALVITOR.ExamClient.Properties.Resources.btnzoomout;
            this.lnkZoomin.Values.Text = "";
            this.lnkZoomin.MouseLeave += new System.EventHandler(this.lnkBack_MouseLeave);
            this.lnkZoomin.LinkClicked += new System.EventHandler(this.lnkZoomin_LinkClicked);
            this.lnkZoomin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseDown);
            this.lnkZoomin.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseUp);
            this.lnkZoomin.MouseEnter += new System.EventHandler(this.lnkBack_MouseEnter);
            // 
            // lnkZoomout
            // 
            this.lnkZoomout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkZoomout.LabelStyle = LabelStyle.ToolTip;
            this.lnkZoomout.LinkBehavior = KryptonLinkBehavior.HoverUnderline;
            this.lnkZoomout.LinkVisited = true;
            this.lnkZoomout.Location = new System.Drawing.Point(578, 6);
            this.lnkZoomout.Name = "lnkZoomout";
            this.lnkZoomout.OverrideFocus.DrawFocus = InheritBool.False;
            this.lnkZoomout.Size = new System.Drawing.Size(63, 30);
            this.lnkZoomout.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(63, 100, 127);
            this.lnkZoomout.StateCommon.ShortText.Font = new System.Drawing.Font("", 10F);
            this.lnkZoomout.TabIndex = 24;
            this.lnkZoomout.Tag = "btnzoomin";
            this.lnkZoomout.Values.Image = TALVITOR.ExamClient.Properties.Resources.btnzoomin;
            this.lnkZoomout.Values.Text = "";
            this.lnkZoomout.MouseLeave += new System.EventHandler(this.lnkBack_MouseLeave);
            this.lnkZoomout.LinkClicked += new System.EventHandler(this.lnkZoomout_LinkClicked);
            this.lnkZoomout.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseDown);
            this.lnkZoomout.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseUp);
            this.lnkZoomout.MouseEnter += new System.EventHandler(this.lnkBack_MouseEnter);
            // 
            // lnkPrint
            // 
            this.lnkPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkPrint.LabelStyle = LabelStyle.ToolTip;
            this.lnkPrint.LinkBehavior = KryptonLinkBehavior.HoverUnderline;
            this.lnkPrint.LinkVisited = true;
            this.lnkPrint.Location = new System.Drawing.Point(515, 6);
            this.lnkPrint.Name = "lnkPrint";
            this.lnkPrint.OverrideFocus.DrawFocus = InheritBool.False;
            this.lnkPrint.Size = new System.Drawing.Size(63, 30);
            this.lnkPrint.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(63, 100, 127);
            this.lnkPrint.StateCommon.ShortText.Font = new System.Drawing.Font("", 10F);
            this.lnkPrint.TabIndex = 23;
            this.lnkPrint.Tag = "btnprint";
            this.lnkPrint.Values.Image = TALVITOR.ExamClient.Properties.Resources.btnprint;
            this.lnkPrint.Values.Text = "";
            this.lnkPrint.MouseLeave += new System.EventHandler(this.lnkBack_MouseLeave);
            this.lnkPrint.LinkClicked += new System.EventHandler(this.lnkPrint_LinkClicked);
            this.lnkPrint.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseDown);
            this.lnkPrint.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseUp);
            this.lnkPrint.MouseEnter += new System.EventHandler(this.lnkBack_MouseEnter);
            // 
            // lnkSubjectMode
            // 
            this.lnkSubjectMode.LabelStyle = LabelStyle.ToolTip;
            this.lnkSubjectMode.LinkBehavior = KryptonLinkBehavior.HoverUnderline;
            this.lnkSubjectMode.LinkVisited = true;
            this.lnkSubjectMode.Location = new System.Drawing.Point(378, 6);
            this.lnkSubjectMode.Name = "lnkSubjectMode";
            this.lnkSubjectMode.OverrideFocus.DrawFocus = InheritBool.False;
            this.lnkSubjectMode.Size = new System.Drawing.Size(91, 30);
            this.lnkSubjectMode.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(63, 100, 127);
            this.lnkSubjectMode.StateCommon.ShortText.Font = new System.Drawing.Font("", 10F);
            this.lnkSubjectMode.TabIndex = 33;
            this.lnkSubjectMode.Tag = "btnsubjectmode";
            this.lnkSubjectMode.Values.Image = TALVITOR.ExamClient.Properties.Resources.btnsubjectmode;
            this.lnkSubjectMode.Values.Text = "单题";
            this.lnkSubjectMode.MouseLeave += new System.EventHandler(this.lnkBack_MouseLeave);
            this.lnkSubjectMode.Click += new System.EventHandler(this.lnkSubjectMode_Click);
            this.lnkSubjectMode.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseDown);
            this.lnkSubjectMode.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseUp);
            this.lnkSubjectMode.MouseEnter += new System.EventHandler(this.lnkBack_MouseEnter);
            // 
            // lnkReTest
            // 
            this.lnkReTest.LabelStyle = LabelStyle.ToolTip;
            this.lnkReTest.LinkBehavior = KryptonLinkBehavior.HoverUnderline;
            this.lnkReTest.LinkVisited = true;
            this.lnkReTest.Location = new System.Drawing.Point(312, 6);
            this.lnkReTest.Name = "lnkReTest";
            this.lnkReTest.OverrideFocus.DrawFocus = InheritBool.False;
            this.lnkReTest.Size = new System.Drawing.Size(63, 30);
            this.lnkReTest.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(63, 100, 127);
            this.lnkReTest.StateCommon.ShortText.Font = new System.Drawing.Font("", 10F);
            this.lnkReTest.TabIndex = 32;
            this.lnkReTest.Tag = "btnredo";
            this.lnkReTest.Values.Image = TALVITOR.ExamClient.Properties.Resources.btnredo;
            this.lnkReTest.Values.Text = "";
            this.lnkReTest.MouseLeave += new System.EventHandler(this.lnkBack_MouseLeave);
            this.lnkReTest.Click += new System.EventHandler(this.btnReTest_Click);
            this.lnkReTest.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseDown);
            this.lnkReTest.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseUp);
            this.lnkReTest.MouseEnter += new System.EventHandler(this.lnkBack_MouseEnter);
            // 
            // lnkShowAllAnswer
            // 
            this.lnkShowAllAnswer.LabelStyle = LabelStyle.ToolTip;
            this.lnkShowAllAnswer.LinkBehavior = KryptonLinkBehavior.HoverUnderline;
            this.lnkShowAllAnswer.LinkVisited = true;
            this.lnkShowAllAnswer.Location = new System.Drawing.Point(218, 6);
            this.lnkShowAllAnswer.Name = "lnkShowAllAnswer";
            this.lnkShowAllAnswer.OverrideFocus.DrawFocus = InheritBool.False;
            this.lnkShowAllAnswer.Size = new System.Drawing.Size(91, 30);
            this.lnkShowAllAnswer.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(63, 100, 127);
            this.lnkShowAllAnswer.StateCommon.ShortText.Font = new System.Drawing.Font("", 10F);
            this.lnkShowAllAnswer.TabIndex = 31;
            this.lnkShowAllAnswer.Tag = "btnshowanswer";
            this.lnkShowAllAnswer.Values.Image = TALVITOR.ExamClient.Properties.Resources.btnshowanswer;
            this.lnkShowAllAnswer.Values.Text = "全部显示";
            this.lnkShowAllAnswer.MouseLeave += new System.EventHandler(this.lnkBack_MouseLeave);
            this.lnkShowAllAnswer.Click += new System.EventHandler(this.lnkShowAllAnswer_Click);
            this.lnkShowAllAnswer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseDown);
            this.lnkShowAllAnswer.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseUp);
            this.lnkShowAllAnswer.MouseEnter += new System.EventHandler(this.lnkBack_MouseEnter);
            // 
            // lnkBack
            // 
            this.lnkBack.LabelStyle = LabelStyle.ToolTip;
            this.lnkBack.LinkBehavior = KryptonLinkBehavior.HoverUnderline;
            this.lnkBack.LinkVisited = true;
            this.lnkBack.Location = new System.Drawing.Point(3, 6);
            this.lnkBack.Name = "lnkBack";
            this.lnkBack.OverrideFocus.DrawFocus = InheritBool.False;
            this.lnkBack.Size = new System.Drawing.Size(52, 30);
            this.lnkBack.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(63, 100, 127);
            this.lnkBack.StateCommon.ShortText.Font = new System.Drawing.Font("", 9F);
            this.lnkBack.TabIndex = 39;
            this.lnkBack.Tag = "btnback";
            this.lnkBack.Values.Image = TALVITOR.ExamClient.Properties.Resources.btnback;
            this.lnkBack.Values.Text = "返回";
            this.lnkBack.MouseLeave += new System.EventHandler(this.lnkBack_MouseLeave);
            this.lnkBack.LinkClicked += new System.EventHandler(this.lnkBack_LinkClicked);
            this.lnkBack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseDown);
            this.lnkBack.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseUp);
            this.lnkBack.MouseEnter += new System.EventHandler(this.lnkBack_MouseEnter);
            // 
            // lnkFilterSubject
            // 
            this.lnkFilterSubject.LabelStyle = LabelStyle.ToolTip;
            this.lnkFilterSubject.LinkBehavior = KryptonLinkBehavior.HoverUnderline;
            this.lnkFilterSubject.LinkVisited = true;
            this.lnkFilterSubject.Location = new System.Drawing.Point(58, 6);
            this.lnkFilterSubject.Name = "lnkFilterSubject";
            this.lnkFilterSubject.OverrideFocus.DrawFocus = InheritBool.False;
            this.lnkFilterSubject.Size = new System.Drawing.Size(63, 30);
            this.lnkFilterSubject.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(63, 100, 127);
            this.lnkFilterSubject.StateCommon.ShortText.Font = new System.Drawing.Font("", 10F);
            this.lnkFilterSubject.TabIndex = 29;
            this.lnkFilterSubject.Tag = "btnfilter";
            this.lnkFilterSubject.Values.Image = TALVITOR.ExamClient.Properties.Resources.btnfilter;
            this.lnkFilterSubject.Values.Text = "";
            this.lnkFilterSubject.MouseLeave += new System.EventHandler(this.lnkBack_MouseLeave);
            this.lnkFilterSubject.Click += new System.EventHandler(this.btnFilterSubject_Click);
            this.lnkFilterSubject.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseDown);
            this.lnkFilterSubject.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseUp);
            this.lnkFilterSubject.MouseEnter += new System.EventHandler(this.lnkBack_MouseEnter);
            // 
            // lnkCompleteTest
            // 
            this.lnkCompleteTest.LabelStyle = LabelStyle.ToolTip;
            this.lnkCompleteTest.LinkBehavior = KryptonLinkBehavior.HoverUnderline;
            this.lnkCompleteTest.LinkVisited = true;
            this.lnkCompleteTest.Location = new System.Drawing.Point(124, 6);
            this.lnkCompleteTest.Name = "lnkCompleteTest";
            this.lnkCompleteTest.OverrideFocus.DrawFocus = InheritBool.False;
            this.lnkCompleteTest.Size = new System.Drawing.Size(91, 30);
            this.lnkCompleteTest.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(63, 100, 127);
            this.lnkCompleteTest.StateCommon.ShortText.Font = new System.Drawing.Font("", 10F);
            this.lnkCompleteTest.TabIndex = 30;
            this.lnkCompleteTest.Tag = "btnfinish";
            this.lnkCompleteTest.Values.Image = TALVITOR.ExamClient.Properties.Resources.btnfinish;
            this.lnkCompleteTest.Values.Text = "";
            this.lnkCompleteTest.MouseLeave += new System.EventHandler(this.lnkBack_MouseLeave);
            this.lnkCompleteTest.Click += new System.EventHandler(this.btnCompleteTest_Click);
            this.lnkCompleteTest.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseDown);
            this.lnkCompleteTest.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseUp);
            this.lnkCompleteTest.MouseEnter += new System.EventHandler(this.lnkBack_MouseEnter);
            // 
            // picWarning
            // 
            this.picWarning.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picWarning.Controls.Add(this.btnRegist);
            this.picWarning.Controls.Add(this.btnContinue);
            this.picWarning.Location = new System.Drawing.Point(342, 75);
            this.picWarning.Name = "picWarning";
            this.picWarning.Size = new System.Drawing.Size(620, 387);
            this.picWarning.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.picWarning.StateCommon.Image = ((System.Drawing.Image)(resources.GetObject("picWarning.StateCommon.Image")));
            this.picWarning.StateCommon.ImageStyle = PaletteImageStyle.TileFlipXY;
            this.picWarning.TabIndex = 32;
            this.picWarning.Visible = false;
            // 
            // btnRegist
            // 
            this.btnRegist.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnRegist.Location = new System.Drawing.Point(131, 157);
            this.btnRegist.Name = "btnRegist";
            this.btnRegist.OverrideDefault.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnRegist.OverrideDefault.Border.Color1 = System.Drawing.Color.White;
            this.btnRegist.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.TopBottomLeftRight;
            this.btnRegist.Size = new System.Drawing.Size(117, 34);
            this.btnRegist.StateCommon.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnRegist.StateCommon.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
            this.btnRegist.StateCommon.Border.Color1 = System.Drawing.Color.Orange;
            this.btnRegist.StateCommon.Border.DrawBorders = PaletteDrawBorders.TopBottomLeftRight;
            this.btnRegist.StateCommon.Border.Rounding = 3;
            this.btnRegist.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.btnRegist.StateCommon.Content.ShortText.Font = new System.Drawing.Font("", 12F);
            this.btnRegist.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.btnRegist.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            this.btnRegist.StatePressed.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_02_active;
            this.btnRegist.StatePressed.Border.Color1 = System.Drawing.Color.White;
            this.btnRegist.StatePressed.Border.DrawBorders = PaletteDrawBorders.TopBottomLeftRight;
            this.btnRegist.StateTracking.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_02_hover;
            this.btnRegist.StateTracking.Border.Color1 = System.Drawing.Color.White;
            this.btnRegist.StateTracking.Border.DrawBorders = PaletteDrawBorders.TopBottomLeftRight;
            this.btnRegist.TabIndex = 67;
            this.btnRegist.Values.Text = "";
            this.btnRegist.Click += new System.EventHandler(this.lblRegist_Click);
            // 
            // btnContinue
            // 
            this.btnContinue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnContinue.Location = new System.Drawing.Point(131, 197);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.OverrideDefault.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnContinue.OverrideDefault.Border.Color1 = System.Drawing.Color.White;
            this.btnContinue.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.TopBottomLeftRight;
            this.btnContinue.Size = new System.Drawing.Size(117, 34);
            this.btnContinue.StateCommon.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnContinue.StateCommon.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
            this.btnContinue.StateCommon.Border.Color1 = System.Drawing.Color.Orange;
            this.btnContinue.StateCommon.Border.DrawBorders = PaletteDrawBorders.TopBottomLeftRight;
            this.btnContinue.StateCommon.Border.Rounding = 3;
            this.btnContinue.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.btnContinue.StateCommon.Content.ShortText.Font = new System.Drawing.Font("", 12F);
            this.btnContinue.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.btnContinue.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            this.btnContinue.StatePressed.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_02_active;
            this.btnContinue.StatePressed.Border.Color1 = System.Drawing.Color.White;
            this.btnContinue.StatePressed.Border.DrawBorders = PaletteDrawBorders.TopBottomLeftRight;
            this.btnContinue.StateTracking.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_02_hover;
            this.btnContinue.StateTracking.Border.Color1 = System.Drawing.Color.White;
            this.btnContinue.StateTracking.Border.DrawBorders = PaletteDrawBorders.TopBottomLeftRight;
            this.btnContinue.TabIndex = 66;
            this.btnContinue.Values.Text = "";
            this.btnContinue.Click += new System.EventHandler(this.lblContinue_Click);
            // 
            // cm
            // 
            this.cm.Items.AddRange(new KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems1});
            // 
            // kryptonContextMenuItems1
            // 
            this.kryptonContextMenuItems1.Items.AddRange(new KryptonContextMenuItemBase[] {
            this.cmTest,
            this.cmExam});
            // 
            // cmTest
            // 
            this.cmTest.Text = "";
            // 
            // cmExam
            // 
            this.cmExam.Text = "";
            this.cmExam.Click += new System.EventHandler(this.cmExam_Click);
            // 
            // panSelectMode
            // 
            this.panSelectMode.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panSelectMode.Controls.Add(this.btnExamMode);
            this.panSelectMode.Controls.Add(this.btnTestMode);
            this.panSelectMode.Controls.Add(this.lblCourseTitleForSelect);
            this.panSelectMode.Location = new System.Drawing.Point(406, 216);
            this.panSelectMode.Name = "panSelectMode";
            this.panSelectMode.Size = new System.Drawing.Size(437, 127);
            this.panSelectMode.StateCommon.Color1 = System.Drawing.Color.White;
            this.panSelectMode.StateCommon.Color2 = System.Drawing.Color.White;
            this.panSelectMode.StateCommon.Image = ((System.Drawing.Image)(resources.GetObject("panSelectMode.StateCommon.Image")));
            this.panSelectMode.StateCommon.ImageStyle = PaletteImageStyle.TileFlipXY;
            this.panSelectMode.TabIndex = 33;
            this.panSelectMode.Visible = false;
            // 
            // btnExamMode
            // 
            this.btnExamMode.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnExamMode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExamMode.Location = new System.Drawing.Point(237, 78);
            this.btnExamMode.Name = "btnExamMode";
            this.btnExamMode.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(255, 238, 160);
            this.btnExamMode.OverrideDefault.Back.Color2 = System.Drawing.Color.FromArgb(240, 139, 73);
            this.btnExamMode.OverrideDefault.Back.ColorStyle = PaletteColorStyle.GlassCheckedStump;
            this.btnExamMode.PaletteMode = PaletteMode.Office2007Silver;
            this.btnExamMode.Size = new System.Drawing.Size(97, 29);
            this.btnExamMode.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(255, 238, 160);
            this.btnExamMode.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(240, 139, 73);
            this.btnExamMode.StateCommon.Back.ColorStyle = PaletteColorStyle.GlassCheckedStump;
            this.btnExamMode.StateCommon.Border.DrawBorders = PaletteDrawBorders.TopBottomLeftRight;
            this.btnExamMode.StateCommon.Border.Rounding = 5;
            this.btnExamMode.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.Black;
            this.btnExamMode.TabIndex = 33;
            this.btnExamMode.Values.Text = "";
            this.btnExamMode.Click += new System.EventHandler(this.picExamMode_Click);
            // 
            // btnTestMode
            // 
            this.btnTestMode.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnTestMode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTestMode.Location = new System.Drawing.Point(100, 78);
            this.btnTestMode.Name = "btnTestMode";
            this.btnTestMode.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(255, 238, 160);
            this.btnTestMode.OverrideDefault.Back.Color2 = System.Drawing.Color.FromArgb(240, 139, 73);
            this.btnTestMode.OverrideDefault.Back.ColorStyle = PaletteColorStyle.GlassCheckedStump;
            this.btnTestMode.PaletteMode = PaletteMode.Office2007Silver;
            this.btnTestMode.Size = new System.Drawing.Size(97, 29);
            this.btnTestMode.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(255, 238, 160);
            this.btnTestMode.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(240, 139, 73);
            this.btnTestMode.StateCommon.Back.ColorStyle = PaletteColorStyle.GlassCheckedStump;
            this.btnTestMode.StateCommon.Border.DrawBorders = PaletteDrawBorders.TopBottomLeftRight;
            this.btnTestMode.StateCommon.Border.Rounding = 5;
            this.btnTestMode.StateCommon.Content.DrawFocus = InheritBool.False;
            this.btnTestMode.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.Black;
            this.btnTestMode.TabIndex = 32;
            this.btnTestMode.Values.Text = "";
            this.btnTestMode.Click += new System.EventHandler(this.picTestMode_Click);
            // 
            // lblCourseTitleForSelect
            // 
            this.lblCourseTitleForSelect.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblCourseTitleForSelect.AutoSize = false;
            this.lblCourseTitleForSelect.Location = new System.Drawing.Point(70, 30);
            this.lblCourseTitleForSelect.Name = "lblCourseTitleForSelect";
            this.lblCourseTitleForSelect.Size = new System.Drawing.Size(349, 42);
            this.lblCourseTitleForSelect.StateCommon.ShortText.Color1 = System.Drawing.Color.Black;
            this.lblCourseTitleForSelect.StateCommon.ShortText.Color2 = System.Drawing.Color.Black;
            this.lblCourseTitleForSelect.StateCommon.ShortText.MultiLine = InheritBool.True;
            this.lblCourseTitleForSelect.StateCommon.ShortText.TextV = PaletteRelativeAlign.Near;
            this.lblCourseTitleForSelect.TabIndex = 30;
            this.lblCourseTitleForSelect.Values.Text = "";
            // 
            // subjectShowPanel1
            // 
            this.subjectShowPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.subjectShowPanel1.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.subjectShowPanel1.Location = new System.Drawing.Point(241, 47);
            this.subjectShowPanel1.Name = "subjectShowPanel1";
            this.subjectShowPanel1.Size = new System.Drawing.Size(768, 489);
            this.subjectShowPanel1.SubjectShowTime = TALVITOR.Entity.SubjectShowTime.Test;
            this.subjectShowPanel1.TabIndex = 7;
            this.subjectShowPanel1.AnswerChange += new System.EventHandler(this.subjectShowPanel1_AnswerChange);
            this.subjectShowPanel1.AfterCancelRememberSubject += new System.EventHandler(this.subjectShowPanel1_AfterCancelRememberSubject);
            // 
            // tlChapter
            // 
            this.tlChapter.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlChapter.CourseType = -1;
            this.tlChapter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlChapter.FullRowSelect = true;
            this.tlChapter.HideSelection = false;
            this.tlChapter.ImageIndex = 0;
            this.tlChapter.ImageList = this.imageList1;
            this.tlChapter.ItemHeight = 23;
            this.tlChapter.Location = new System.Drawing.Point(0, 41);
            this.tlChapter.Name = "tlChapter";
            treeNode1.Name = "";
            treeNode1.Text = "";
            treeNode2.Name = "";
            treeNode2.Text = "";
            this.tlChapter.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2});
            this.tlChapter.SelectedImageIndex = 0;
            this.tlChapter.Size = new System.Drawing.Size(239, 168);
            this.tlChapter.StateImageList = this.imageList1;
            this.tlChapter.TabIndex = 3;
            this.tlChapter.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tlChapter_AfterSelect);
            // 
            // TestPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.picWarning);
            this.Controls.Add(this.panSelectMode);
            this.Controls.Add(this.subjectShowPanel1);
            this.Controls.Add(this.panSubClass);
            this.Controls.Add(this.panLeft);
            this.Name = "TestPanel";
            this.Size = new System.Drawing.Size(1011, 536);
            this.Load += new System.EventHandler(this.TestPanel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panLeft)).EndInit();
            this.panLeft.ResumeLayout(false);
            this.panLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panSubjectList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panChapter)).EndInit();
            this.panChapter.ResumeLayout(false);
            this.panChapter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panDistrict)).EndInit();
            this.panDistrict.ResumeLayout(false);
            this.panDistrict.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel3)).EndInit();
            this.kryptonPanel3.ResumeLayout(false);
            this.kryptonPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panLeftTitle)).EndInit();
            this.panLeftTitle.ResumeLayout(false);
            this.panLeftTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panSubClass)).EndInit();
            this.panSubClass.ResumeLayout(false);
            this.panSubClass.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picWarning)).EndInit();
            this.picWarning.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panSelectMode)).EndInit();
            this.panSelectMode.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private KryptonPanel panLeft;
        private KryptonPanel panSubClass;
        /// <summary>
        /// Shows the questions and owns the question table that the answer card reads.
        /// </summary>
        private SubjectShowPanel subjectShowPanel1;
        private KryptonLinkLabel lnkPrint;
        private KryptonLinkLabel lnkZoomin;
        private KryptonLinkLabel lnkZoomout;
        private KryptonLinkLabel lnkScreen;
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// The warning panel shown in place of an empty question list, with the register and
        /// continue buttons.
        /// </summary>
        private KryptonPanel picWarning;
        private KryptonContextMenu cm;
        private KryptonContextMenuItems kryptonContextMenuItems1;
        private KryptonContextMenuItem cmTest;
        private KryptonContextMenuItem cmExam;
        /// <summary>
        /// The overlay for choosing practice or chapter-exam mode after a leaf chapter is selected.
        /// </summary>
        private KryptonPanel panSelectMode;
        private KryptonLabel lblCourseTitleForSelect;
        private KryptonButton btnTestMode;
        private KryptonButton btnExamMode;
        private KryptonLinkLabel lnkFilterSubject;
        private KryptonLinkLabel lnkShowAllAnswer;
        private KryptonLinkLabel lnkCompleteTest;
        private KryptonLinkLabel lnkSubjectMode;
        private KryptonLinkLabel lnkReTest;
        private KryptonLinkLabel lnkBack;
        private KryptonBorderEdge kryptonBorderEdge3;
        private KryptonBorderEdge kryptonBorderEdge2;
        private KryptonBorderEdge kryptonBorderEdge6;
        private KryptonButton btnRegist;
        private KryptonButton btnContinue;
        private KryptonPanel panChapter;
        private KryptonBorderEdge kryptonBorderEdge8;
        private KryptonPanel panDistrict;
        private KryptonLabel kryptonLabel1;
        private KryptonLabel lblDistrict;
        private KryptonLinkLabel lnkChangeDistrict;
        private KryptonBorderEdge kryptonBorderEdge9;
        private KryptonPanel kryptonPanel3;
        private KryptonBorderEdge kryptonBorderEdge10;
        private KryptonBorderEdge kryptonBorderEdge11;
        private KryptonBorderEdge kryptonBorderEdge12;
        /// <summary>
        /// The chapter tree; each node's Tag is read as a chapter id.
        /// </summary>
        private CLTreeView tlChapter;
        private KryptonPanel panLeftTitle;
        private KryptonBorderEdge kryptonBorderEdge5;
        private KryptonBorderEdge kryptonBorderEdge4;
        private KryptonBorderEdge kryptonBorderEdge1;
        private KryptonLinkLabel lnkReDownload;
        private KryptonLinkLabel lnkSearchSubject;
        /// <summary>
        /// Holds the generated answer-card headers and grids, and is cleared on every rebuild.
        /// </summary>
        private KryptonPanel panSubjectList;
        private System.Windows.Forms.Label label3;
        private KryptonLabel kryptonLabel5;
        private System.Windows.Forms.Label label2;
        private KryptonLabel kryptonLabel4;
        private System.Windows.Forms.Label label1;
        private KryptonLabel kryptonLabel2;

        #endregion
    }
}
