/*
 * Runs one paper in a maximized, borderless window for a timed exam, practice, viewing, or
 * reviewing a recorded attempt, chosen by the op type given to the constructor. On Load,
 * LoadSimulationExam reads the paper header and its subjects table through CourseHelper and hands
 * the table to subjectShowPanel1. It then builds one check button per subject type and, in the
 * side panel, one numbered grid per type. The subjects DataTable is the shared state: edits to its
 * rows raise RowChanged, which recolours the matching grid cell and refreshes the counters, and
 * the buttons, grids and panel all locate a subject by its row index in that table. In exam and
 * record modes a one-second timer counts down and submits when the time is used up. SumitExam
 * scores every row, sends the results in those modes, and then switches the view to show answers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data;
using TALVITOR.Utility;
using TALVITOR.Entity;
using TALVITOR.ExamClient.Forms;
using TALVITOR.ExamClient.Subject;
using TALVITOR.BLLClient;
using ComponentFactory.Krypton.Toolkit;

namespace TALVITOR.ExamClient.Paper
{
    public partial class frmSimulationExam : Form
    {
        #region 变量声明
        /// <summary>
        /// Created on the first load and reused by the later submit, so SumitExam depends on
        /// LoadSimulationExam having run.
        /// </summary>
        private CourseHelper dalHelper = null;
        /// <summary>
        /// Subject rows of the paper in display order. A row's index here is the subject's item
        /// index in subjectShowPanel1, and that index plus one is the number shown in the side
        /// grids.
        /// </summary>
        private DataTable tblsubjects;
        /// <summary>
        /// Countdown clock stored as today's midnight plus the remaining time, so formatting it as
        /// HH:mm:ss shows the time left. Only its time-of-day part is used.
        /// </summary>
        private DateTime dtBalance = DateTime.MinValue;
        /// <summary>
        /// Created only for op types 0 and 3, so it stays null in the other modes, and every use
        /// checks for that.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        private int _paperId;
        private int _opType;
        /// <summary>
        /// Set after an exam-mode submit; btnExit_Click reads it to decide whether to return
        /// DialogResult.OK.
        /// </summary>
        private bool _submitted;
        /// <summary>
        /// Seconds spent so far. It starts at 0 for an exam and at the stored use_second for a
        /// record view, and it is sent with the submit.
        /// </summary>
        private int _useTotalSecond;
        /// <summary>
        /// Time limit in seconds; timer_Tick submits once _useTotalSecond reaches it.
        /// </summary>
        private int _papertotalSecond;
        /// <summary>
        /// Lets RepairScroll do its work only once after each load.
        /// </summary>
        private bool _isFirstFetchSubjectType = true;
        /// <summary>
        /// 模拟考试时的操作类型（0：考试，1：练习，2：仅用于查看，3：查看指定试卷答题记录）
        /// </summary>
        #endregion

        #region 构造函数
        public frmSimulationExam(int paperId):this(paperId, 0)
        {
        }
        /// <summary>
        /// Only stores the two ids; nothing is loaded until the Load event runs LoadSimulationExam.
        /// </summary>
        public frmSimulationExam(int paperId, int opType)
        {
            InitializeComponent();
            // Turns on user painting, all painting inside WM_PAINT, and a back buffer, together
            // with DoubleBuffered from InitializeComponent, to cut flicker when the many controls
            // repaint.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            _opType = opType;
            _paperId = paperId;
        }
        #endregion 构造函数

        #region 方法定义

        #region public BuildPaperSubjectsLabel(int subjectCount)创建试卷的题目列表框
        /// <summary>
        /// Builds a header and a grid of numbered links in panSubjectList for each button in
        /// kryptonCheckSet1, in the buttons' order. Numbers run on across types: 3 subjects of the
        /// first type and 10 of the second give 1–3 and 4–13. GetGridCell and grid_CellContentClick
        /// rely on this numbering matching the row order of tblsubjects, which holds when its rows
        /// are grouped by type in the same order as the buttons.
        /// </summary>
        public void BuildPaperSubjectsLabel(int subjectCount)
        {
            // Builds only once; a later call with the panel already filled does nothing.
            // LoadSimulationExam calls this both before and after BuildTypeCheck. On the first
            // call the check set has no buttons yet, so nothing is added and the guard still lets
            // the second call build.
            if (panSubjectList.Controls.Count == 0)
            {
                int top = 0;
                int label_index = 0;
                // 添加左边的试题类型,根据checkbutton的个数，来创建分组的个数
                foreach (KryptonCheckButton chk in kryptonCheckSet1.CheckButtons)
                {
                    DataTable table = new DataTable();
                    table.BeginInit();
                    List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
                    // Eight link columns per grid, each bound through DataPropertyName to the int
                    // column of the same name in the backing table.
                    for (int i = 0; i < 8; ++i)
                    {
                        DataGridViewLinkColumn linkColumn = new DataGridViewLinkColumn();
                        linkColumn.DataPropertyName = "Column" + i;
                        linkColumn.HeaderText = "";
                        linkColumn.MinimumWidth = 31;
                        linkColumn.Name = "Column" + i;
                        linkColumn.ReadOnly = true;
                        linkColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
                        columns.Add(linkColumn);
                        table.Columns.Add("Column" + i, typeof(int));
                    }

                    // 添加按试题类型区分的grid
                    int subjectTypeId = TypeConvert.ToInt(chk.Tag);
                    // Number of subjects of this type; the sort argument has no effect on the
                    // count.
                    int subjectcount = tblsubjects.Select("sj_type=" + subjectTypeId.ToString(), "sj_id").Length;
                    // Ceiling of subjectcount / 8: 10 subjects give 1 + 1 = 2 rows, 16 give
                    // exactly 2, and 0 give none.
                    int rowCount = subjectcount / 8 + (subjectcount % 8 == 0 ? 0 : 1);
                    for (int grid_i = 0; grid_i < rowCount; grid_i++)
                    {
                        DataRow row = table.NewRow();
                        for (int grid_j = 0; grid_j < table.Columns.Count; grid_j++)
                        {
                            // Stops filling once the position passes the type's count. With 10
                            // subjects the second row breaks at column 2, so its last six cells
                            // stay null and show blank; grid_CellContentClick ignores those cells.
                            if (grid_i * table.Columns.Count + grid_j + 1 > subjectcount)
                                break;
                            label_index++;
                            row[grid_j] = label_index;
                        }
                        table.Rows.Add(row);
                    }
                    table.EndInit();

                    // 试题类型标签
                    KryptonLabel lbl = new KryptonLabel();
                    lbl.LabelStyle = LabelStyle.NormalPanel;
                    lbl.Location = new System.Drawing.Point(8, 8);
                    lbl.Name = "lblSubjectType_" + subjectTypeId;
                    lbl.Size = new System.Drawing.Size(72, 18);
                    lbl.StateNormal.ShortText.Color1 = System.Drawing.Color.FromArgb(63, 100, 127);
                    lbl.StateNormal.ShortText.Font = new System.Drawing.Font("Microsoft YaHei UI", 9.00F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                    // The header shows the button text cut before "(", so "Name(0/10题)" becomes
                    // "Name". Text without "(" would make Substring throw, and BuildTypeCheck's
                    // text format avoids that.
                    lbl.Values.Text = chk.Text.Substring(0, chk.Text.IndexOf('('));

                    KryptonPanel pan = new KryptonPanel();

                    pan.Name = "panSubject_" + subjectTypeId;
                    pan.PanelBackStyle = PaletteBackStyle.GridHeaderColumnList;
                    pan.Size = new System.Drawing.Size(250, 33);
                    pan.Location = new System.Drawing.Point(0, top);
                    pan.StateCommon.Color1 = System.Drawing.Color.FromArgb(237, 242, 246);
                    pan.StateCommon.Color2 = System.Drawing.Color.FromArgb(237, 242, 246);
                    pan.StateNormal.Draw = InheritBool.True;
                    this.panSubjectList.Controls.Add(pan);
                    pan.Controls.Add(lbl);
                    // top is the running y offset. Each header adds 33 and each grid its fitted
                    // height, which stacks the groups one under another inside the scrolling
                    // panel.
                    top += pan.Height;

                    // 添加grid
                    KryptonDataGridView grid = new KryptonDataGridView();
                    grid.AllowUserToAddRows = false;
                    grid.AllowUserToDeleteRows = false;
                    grid.AllowUserToResizeColumns = false;
                    grid.AllowUserToResizeRows = false;
                    grid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
                    grid.ColumnHeadersHeight = 20;
                    grid.ColumnHeadersVisible = false;
                    grid.GridStyles.Style = DataGridViewStyle.Sheet;
                    grid.GridStyles.StyleBackground = PaletteBackStyle.ControlClient;
                    grid.GridStyles.StyleColumn = GridStyle.Sheet;
                    grid.GridStyles.StyleDataCells = GridStyle.Sheet;
                    grid.GridStyles.StyleRow = GridStyle.Sheet;
                    grid.Location = new System.Drawing.Point(0, top);
                    grid.Margin = new Padding(0);
                    // GetGridCell finds this grid by this name through panSubjectList.Controls.
                    grid.Name = "Grid_" + subjectTypeId;
                    grid.ReadOnly = true;
                    grid.RowHeadersVisible = false;
                    grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
                    DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
                    cellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    cellStyle.ForeColor = Color.FromArgb(64, 64, 64);
                    cellStyle.WrapMode = DataGridViewTriState.True;
                    grid.RowsDefaultCellStyle = cellStyle;
                    grid.RowTemplate.Height = 27;
                    grid.ScrollBars = ScrollBars.Vertical;
                    grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
                    grid.Size = new System.Drawing.Size(250, 138);
                    grid.StateCommon.Background.Color1 = System.Drawing.Color.Transparent;
                    grid.StateCommon.BackStyle = PaletteBackStyle.ControlClient;
                    grid.StateCommon.DataCell.Content.Padding = new Padding(0);
                    grid.StateCommon.DataCell.Content.TextH = PaletteRelativeAlign.Center;
                    grid.StateCommon.DataCell.Content.TextV = PaletteRelativeAlign.Center;
                    grid.StateNormal.DataCell.Content.Color1 = System.Drawing.Color.Black;
                    grid.StateSelected.DataCell.Back.Color1 = System.Drawing.Color.White;
                    grid.StateSelected.DataCell.Back.Color2 = System.Drawing.Color.White;
                    grid.StateSelected.DataCell.Content.Color1 = System.Drawing.Color.Black;
                    // Clicking a number's link text jumps the subject panel to that subject.
                    grid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(grid_CellContentClick);
                    grid.Columns.AddRange(columns.ToArray());
                    // The link styles are set once the columns belong to the grid, which Mono's
                    // DataGridViewLinkColumn needs.
                    foreach (DataGridViewLinkColumn linkColumn in columns)
                    {
                        linkColumn.ActiveLinkColor = System.Drawing.Color.Black;
                        linkColumn.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
                        linkColumn.LinkColor = System.Drawing.Color.Black;
                        linkColumn.TrackVisitedState = false;
                    }
                    grid.DataSource = table;
                    this.panSubjectList.Controls.Add(grid);
                    // Fits the height to the rows with 3 px to spare, so 2 rows of 27 give 57,
                    // replacing the 138 set above.
                    grid.Height = rowCount * grid.RowTemplate.Height + 3;
                    top += grid.Height;
                }
            }
        }
        #endregion public void BuildPaperSubjectsLabel(int subjectCount)创建试卷的题目列表框

        #region private void LoadSimulationExam()加载试卷
        /// <summary>
        /// Reads the paper header, sets captions by op type, loads the subjects, builds the side UI
        /// and starts the timer where needed. The Load handler shows any exception thrown here as a
        /// warning.
        /// </summary>
        private void LoadSimulationExam()
        {
            #region 初始化参数等相关操作
            if (dalHelper == null)
            {
                dalHelper = new CourseHelper();
            }

            DataTable dtPaperInfo = dalHelper.LoadPaperInfo(_paperId);
            // An unknown paper id shows an error and closes the form instead of loading.
            if (dtPaperInfo.Rows.Count == 0)
            {
                AppFun.ShowErrorMessage("试卷不存在！", "错误");
                this.Close();
                return;
            }
            System.Data.DataRow rowPaperInfo = dtPaperInfo.Rows[0];

            lblPaperName.Text = TypeConvert.ToString(rowPaperInfo["name"]);
            lblScore.Text = TypeConvert.ToInt(rowPaperInfo["total_score"]).ToString() + "分";
            //"opType": 操作类型（0：考试，1：练习，2：仅用于查看，3：查看指定试卷答题记录
            if (_opType == 0)
            {
                // balance_second is used as minutes here. A value of 90 shows "90分钟", sets the
                // clock to 01:30:00 and the limit to 5400 seconds.
                int balance = TypeConvert.ToInt(rowPaperInfo["balance_second"]);
                lblTime.Text = balance.ToString()+"分钟";
                dtBalance = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd")).AddMinutes(balance);
                lblTimeBalance.Text = dtBalance.ToString("HH:mm:ss");
                _papertotalSecond = balance*60;
                _useTotalSecond = 0;
            }
            else
            {
                // Non-exam modes show the paper's stored score in the time slot and a fixed label
                // instead of a countdown. Op type 1 gets no clock and no limit.
                lblTimeCaption.Text = "分数";
                lblTime.Text = TypeConvert.ToDecimal(rowPaperInfo["score"]).ToString("0.00")+"分";
                lblTimeBalance.Text = "练习模式";
                if (_opType == 2)
                {
                    // Empties any items already in the list before switching it to view mode with
                    // answers shown; LoadSubjects below fills it again.
                    if (subjectShowPanel1.subjectList.Items.Count > 0)
                    {
                        subjectShowPanel1.subjectList.Clear(true);
                    }
                    subjectShowPanel1.SubjectShowTime = SubjectShowTime.View;
                    subjectShowPanel1.ShowAnswer = true;
                    //赋值自动提示答案
                }
                else if (_opType == 3)
                {
                    //试卷已结束，查看报告
                    _useTotalSecond = TypeConvert.ToInt(rowPaperInfo["use_second"]);
                    int balance = TypeConvert.ToInt(rowPaperInfo["balance_second"]);
                    // Remaining time is the limit minus the time already used, floored at 1
                    // second. With a 60-minute limit and 3000 s used it is 600 s (00:10:00). With
                    // 4000 s used it is -400, raised to 1 (00:00:01); the first tick then finds
                    // 4001 ≥ 3600 and submits.
                    int curBalance = (balance * 60) - _useTotalSecond;
                    if (curBalance <= 0)
                    {
                        curBalance = 1;
                    }
                    dtBalance = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd")).AddSeconds(curBalance);
                    lblTimeBalance.Text = dtBalance.ToString("HH:mm:ss");
                    _papertotalSecond = balance * 60;
                }
            }
            subjectShowPanel1.PageSize = 0;
            // The wait dialog is stopped in finally, so it closes whether loading succeeds or
            // throws; the catch only rethrows.
            AppFun.CreateWaitDialog("请稍候，正在加载试卷");
            try 
            {
                tblsubjects = dalHelper.LoadPaperDetail(_paperId, _opType);
                // Until answered rows are counted, both counters show the full count.
                lblUndoCount.Text = lblTotalCount.Text = tblsubjects.Rows.Count.ToString() + "题";
                lblFinishCount.Text = "0";
                BuildPaperSubjectsLabel(tblsubjects.Rows.Count);
                subjectShowPanel1.LoadSubjects(tblsubjects);
                // Builds the type buttons from the types the panel found in the loaded table, so
                // it must come after LoadSubjects. The grids are built after it because they
                // follow the buttons.
                BuildTypeCheck();
                BuildPaperSubjectsLabel(tblsubjects.Rows.Count);
                // Subscribed only after the build, so only edits made from here on reach
                // tblsubjects_RowChanged and update cells and counters.
                tblsubjects.RowChanged += tblsubjects_RowChanged;
                if (_opType == 0 || _opType == 3)
                {
                    // One-second ticks drive timer_Tick in exam and record modes.
                    this.timer = new System.Windows.Forms.Timer();
                    this.timer.Interval = 1000;
                    this.timer.Tick += timer_Tick;
                    this.timer.Enabled = true;
                    if (_opType == 3)
                    {
                        // A row counts as answered when ds_students_answer is non-empty. ISNULL
                        // turns null into '', so null and empty both count as unanswered.
                        DataRow[] rowsChecked = tblsubjects.Select("ISNULL(ds_students_answer,'')<>''");
                        foreach (DataRow dr in rowsChecked)
                        {
                            // Record mode marks answered cells blue only. View mode below passes
                            // true so that wrong answers show dark red.
                            SetResultGridCellStyle(dr, false);
                        }
                        lblUndoCount.Text = (tblsubjects.Rows.Count - rowsChecked.Length).ToString() + "题";
                        lblFinishCount.Text = rowsChecked.Length.ToString() + "题";
                    }
                }
                else if (_opType == 2)
                {
                    // View mode cannot submit, and a disabled submit button makes btnExit_Click
                    // close without asking.
                    btnSumit.Enabled = false;
                    DataRow[] rowsChecked = tblsubjects.Select("ISNULL(ds_students_answer,'')<>''");
                    foreach (DataRow dr in rowsChecked)
                    {
                        SetResultGridCellStyle(dr, true);
                    }
                    lblUndoCount.Text = (tblsubjects.Rows.Count - rowsChecked.Length).ToString() + "题";
                    lblFinishCount.Text = rowsChecked.Length.ToString() + "题";
                    subjectShowPanel1.subjectList.ClearNeedClearItems();
                }
                // panTools starts hidden and is shown only after a successful load.
                panTools.Visible = true;
                btnSumit.Visible = true;
                btnExit.Visible = true;
                // Re-arms RepairScroll for the freshly loaded list.
                _isFirstFetchSubjectType = true;
                subjectShowPanel1.Focus();
            }
            catch
            {
                throw;
            }
            finally 
            { 
                AppFun.StopWaitDialog(); 
            }
            #endregion 初始化参数等相关操作
        }
        #endregion 加载试卷详情

        #region private void RepairScroll()滚动条滚动到答题视图底部
        /// <summary>
        /// On the first jump after a load, scrolls the subject list to its last item repeatedly and
        /// stops when a pass leaves VerticalScroll.Maximum where the previous pass found it. Later
        /// calls return at once. With an empty list the index below is -1 and throws, and both
        /// callers swallow that exception.
        /// </summary>
        private void RepairScroll()
        {
            if (!_isFirstFetchSubjectType)
                return;
            // 使答题视图滚动到最后一个试题,出现滚动条
            SubjectShowItem item = subjectShowPanel1.subjectList.Items[subjectShowPanel1.subjectList.Items.Count - 1];
            int lastMax = 0;
            while (true)
            {
                if (lastMax == subjectShowPanel1.subjectList.VerticalScroll.Maximum)
                {
                    break;
                }
                else
                    lastMax = subjectShowPanel1.subjectList.VerticalScroll.Maximum;
                subjectShowPanel1.subjectList.VerticalScroll.Value = lastMax;
                subjectShowPanel1.subjectList.ScrollControlIntoView(item);
                subjectShowPanel1.subjectList.Refresh();
            }
            _isFirstFetchSubjectType = false;
        }
        #endregion 滚动条滚动到答题视图底部

        #region private void BuildTypeCheck() 构建题型列表
        private void BuildTypeCheck()
        {
            List<SubjectType> subjectTypes = subjectShowPanel1.SubjectTypeList;
            // Lays out 110 px buttons with 10 px gaps over the subject panel. With Left 9, Width
            // 745 and 3 types, left = 9 + (745 − 360 − 10) / 2 = 196, which places the buttons at
            // 196, 316 and 436.
            int left = subjectShowPanel1.Left + (subjectShowPanel1.Width - 120 * subjectTypes.Count - 10) / 2;
            for (int i = 0; i < subjectTypes.Count; ++i)
            {
                KryptonCheckButton typeCheck = new KryptonCheckButton();
                typeCheck.Anchor = ((AnchorStyles)(AnchorStyles.Top));
                // Only the first type starts checked. Its CheckedChanged handler is attached
                // afterwards, so no jump happens during the build.
                typeCheck.Checked = i == 0 ? true : false;
                typeCheck.Location = new System.Drawing.Point(left, 108);
                typeCheck.Name = "typeCheck_" + i.ToString();
                typeCheck.Size = new System.Drawing.Size(110, 27);
                left += typeCheck.Width + 10;
                ////设置按钮两种状态时的不同边框颜色和背景色
                typeCheck.StateCheckedNormal.Back.Color1 = System.Drawing.Color.Coral;
                typeCheck.StateCheckedNormal.Back.Color2 = System.Drawing.Color.OrangeRed;
                typeCheck.StateCheckedNormal.Content.ShortText.Color1 = System.Drawing.Color.White;
                typeCheck.StateCheckedNormal.Content.ShortText.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, FontStyle.Regular);
                //按压状态
                typeCheck.StateCheckedPressed.Back.Color1 = System.Drawing.Color.Coral;
                typeCheck.StateCheckedPressed.Back.Color2 = System.Drawing.Color.OrangeRed;
                typeCheck.StateCheckedPressed.Content.ShortText.Color1 = System.Drawing.Color.White;
                //跟踪状态
                typeCheck.StateCheckedTracking.Back.Color1 = System.Drawing.Color.Coral;
                typeCheck.StateCheckedTracking.Back.Color2 = System.Drawing.Color.OrangeRed;
                typeCheck.StateCheckedTracking.Content.ShortText.Color1 = System.Drawing.Color.White;
                typeCheck.StateCheckedTracking.Content.ShortText.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, FontStyle.Underline); ;
                typeCheck.StateCommon.Back.Color1 = Color.WhiteSmoke;
                typeCheck.StateCommon.Back.Color2 = Color.LightGray;
                typeCheck.StateCommon.Border.Color1 = Color.LightSteelBlue;
                typeCheck.StateCommon.Border.Color2 = Color.LightSteelBlue;
                typeCheck.StateCommon.Content.ShortText.Color1 = Color.Black;
                typeCheck.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
                typeCheck.TabIndex = 36;
                string text = GetSubjectTypeName(subjectTypes[i]);
                // The text format "name(0/n题)" is what the grid headers cut at "(".
                text = text + "(0/" + tblsubjects.Select("sj_type=" + ((int)subjectTypes[i]).ToString()).Length.ToString() + "题)";
                typeCheck.Values.Text = text;
                // The Tag holds the numeric subject type, and BuildPaperSubjectsLabel,
                // RefreshSubjectTypeCount and chktype_CheckedChanged read it back.
                typeCheck.Tag = (int)subjectTypes[i];
                panBackground.Controls.Add(typeCheck);
                // Inside the check set the buttons act as one group. Its CheckButtons order is the
                // order in which the side grids are built and numbered.
                kryptonCheckSet1.CheckButtons.Add(typeCheck);
                typeCheck.CheckedChanged += new EventHandler(chktype_CheckedChanged);
            }
        }
        #endregion 构建题型列表

        #region private string GetSubjectTypeName(SubjectType subjectType)获取题型显示名称
        private string GetSubjectTypeName(SubjectType subjectType)
        {
            return AppFun.GetSubjectTypeName(subjectType);
        }
        #endregion 获取题型显示名称

        #region private void RefreshSubjectTypeCount(int subjectType)刷新题型数量
        /// <summary>
        /// Rewrites the answered part of the matching button's "name(answered/total题)" text: with 3
        /// answered of 10, "Name(0/10题)" becomes "Name(3/10题)". A type with no button is ignored.
        /// </summary>
        private void RefreshSubjectTypeCount(int subjectType)
        {
            KryptonCheckButton typeCheck = null;
            foreach (KryptonCheckButton chkItem in kryptonCheckSet1.CheckButtons)
            {
                if (TypeConvert.ToInt(chkItem.Tag) == subjectType)
                {
                    typeCheck = chkItem;
                    break;
                }
            }
            if (typeCheck == null)
                return;
            // Keeps everything up to and including "(" and everything from "/" on, replacing only
            // the number between them with a fresh count over the whole table.
            typeCheck.Text = typeCheck.Text.Substring(0, typeCheck.Text.IndexOf('(') + 1) +
                    tblsubjects.Select("sj_type=" + subjectType.ToString() + " and ISNULL(ds_students_answer,'')<>''").Length.ToString() +
                    typeCheck.Text.Substring(typeCheck.Text.IndexOf('/'));
        }
        #endregion 刷新按照题型区分的试题数量统计

        #region private void chktype_CheckedChanged(object sender, EventArgs e)题型改变
        /// <summary>
        /// Jumps the subject panel to the first row of the chosen type. CheckedChanged also fires
        /// for the button being unchecked; that event is skipped, so each switch moves the view
        /// only once. Exceptions are swallowed.
        /// </summary>
        private void chktype_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                KryptonCheckButton btn = sender as KryptonCheckButton;
                if (btn == null)
                    return;
                if (!btn.Checked)
                    return;

                int subSujectByType = TypeConvert.ToInt(btn.Tag);
                // 使答题视图滚动到最后一个试题,出现滚动条
                RepairScroll();
                for (int i = 0; i < tblsubjects.Rows.Count; ++i)
                {
                    if (subSujectByType == TypeConvert.ToInt(tblsubjects.Rows[i]["sj_type"]))
                    {
                        subjectShowPanel1.FindSubjectAndShow(i);
                        break;
                    }
                }
            }
            catch 
            { 
            }
        }
        #endregion 题型改变

        #region private void tblsubjects_RowChanged(object sender, DataRowChangeEventArgs e)答题标题行变化
        /// <summary>
        /// Only DataRowAction.Change is handled, so adds, deletes and commits leave the side panel
        /// alone. A changed row recolours its own cell without the correctness check; then the
        /// finished and remaining counts are recounted over the whole table, and the row's type
        /// button is refreshed. Exceptions are swallowed, so the row edit that raised the event
        /// does not fail because of the side panel.
        /// </summary>
        private void tblsubjects_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            //update status 更新题目的报题状态
            if (e.Action == DataRowAction.Change)
            {
                try
                {
                    SetResultGridCellStyle(e.Row, false);
                    int finishCount = tblsubjects.Select("ISNULL(ds_students_answer,'')<>''").Length;
                    int total = tblsubjects.Rows.Count;
                    lblFinishCount.Text = finishCount.ToString() + "题";
                    lblUndoCount.Text = (total - finishCount).ToString() + "题";
                    RefreshSubjectTypeCount(TypeConvert.ToInt(e.Row["sj_type"]));
                }
                catch
                { 
                }
            }
        }
        #endregion 答题标题行变化

        #region private DataGridViewLinkCell GetGridCell(int type, int index)获取grid当前节点
        /// <summary>
        /// Maps a row index of tblsubjects to its cell in that type's grid, taking the grid's first
        /// number as the type's start. If the first cell shows 11 (start 10), row index 19 gives
        /// offset 9, which is grid row 1, column 1. The indexer takes the column first, so gridY is
        /// the column and gridX the row. Returns null when there is no grid for the type.
        /// </summary>
        private DataGridViewCell GetGridCell(int type, int index)
        {
            KryptonDataGridView grid = panSubjectList.Controls["Grid_" + type.ToString()] as KryptonDataGridView;
            if (grid == null)
                return null;
            int startIndex = TypeConvert.ToInt(grid[0, 0].Value) - 1;
            int gridX = (index - startIndex) / 8;
            int gridY = (index - startIndex) % 8;
            return grid[gridY, gridX];
        }
        #endregion 获取grid当前节点

        #region private void SetResultGridCellStyle(DataRow dr, bool checkCorrect)设置答题面板
        /// <summary>
        /// Colours one row's number cell: unanswered is black on white and answered is white on
        /// deep sky blue. With checkCorrect, an answered row whose ok value is false turns dark
        /// red. Selection colours are set equal to the normal ones so a selected cell looks the
        /// same, and rows without a matching cell are left alone.
        /// </summary>
        private void SetResultGridCellStyle(DataRow dr, bool checkCorrect)
        {
            int index = tblsubjects.Rows.IndexOf(dr);
            string myanswer = TypeConvert.ToString(dr["ds_students_answer"]);

            DataGridViewLinkCell cell = GetGridCell(TypeConvert.ToInt(dr["sj_type"]), index) as DataGridViewLinkCell;
            if (cell != null)
            {
                cell.LinkColor = cell.VisitedLinkColor = myanswer.Length > 0 ? Color.White : Color.Black;
                cell.Style.SelectionBackColor = cell.Style.BackColor = Color.White;
                if (myanswer.Length > 0)
                {
                    cell.Style.SelectionBackColor = cell.Style.BackColor = System.Drawing.Color.DeepSkyBlue;
                    if (checkCorrect && !TypeConvert.ToBool(dr["ok"]))
                        cell.Style.SelectionBackColor = cell.Style.BackColor = System.Drawing.Color.DarkRed;
                }
            }
        }
        #endregion private void SetResultGridCellStyle(DataRow dr, bool checkCorrect)计算答题面板背景色

        #region private void timer_Tick(object sender, EventArgs e)timer等待
        /// <summary>
        /// Each tick takes one second off the clock, repaints the label at once and adds one to the
        /// used time. When the used time reaches the limit, the timer is stopped before submitting,
        /// so a slow or failing submit is not retried on the next tick. A failure only shows a
        /// message, and the timer stays off.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            this.dtBalance = this.dtBalance.AddSeconds(-1);
            this.lblTimeBalance.Text = this.dtBalance.ToString("HH:mm:ss");
            this.lblTimeBalance.Refresh();
            _useTotalSecond += 1;
            if (_useTotalSecond >= _papertotalSecond)
            {
                this.timer.Enabled = false;
                try
                {
                    SumitExam();
                }
                catch
                {
                    AppFun.ShowErrorMessage("试卷提交失败，请检测网络后重试！", "试卷提交");
                }
            }
        }
        #endregion 触发timer等待事件

        #region private void ShowTime(object state)显示时间
        private void ShowTime(object state)
        {
        }
        #endregion 显示时间

        #region private void SumitExam() 试卷提交
        /// <summary>
        /// Scores every row through subjectShowPanel1 into ok and score columns, adding the columns
        /// if the table lacks them. Each of these assignments raises RowChanged with a Change
        /// action, so tblsubjects_RowChanged runs twice per row here.
        /// </summary>
        private void SumitExam()
        {
            if (!tblsubjects.Columns.Contains("ok"))
                tblsubjects.Columns.Add("ok", typeof(bool));
            if (!tblsubjects.Columns.Contains("score"))
                tblsubjects.Columns.Add("score", typeof(decimal));
            foreach (DataRow dr in tblsubjects.Rows)
            {
                decimal score = 0;
                bool ok = subjectShowPanel1.CheckAnswerIsCorrect(dr, ref score);
                dr["ok"] = ok;
                dr["score"] = score;
            }
            // Only answered rows count toward the total.
            decimal sum_score = TypeConvert.ToDecimal(tblsubjects.Compute("sum(score)", "ISNULL(ds_students_answer,'')<>''"));
            //试卷和练习的提交
            if (_opType == 0 || _opType == 3)
            {
                // Exam and record modes send the total, the seconds used and the whole table. A
                // throw here skips everything below and reaches the caller's error message.
                dalHelper.SumitPaper(_paperId, sum_score, _useTotalSecond, tblsubjects);
                if (timer != null) { this.timer.Enabled = false; }
            }
            lblTimeCaption.Text = "分数";
            lblTime.Text = sum_score.ToString()+ "分";

            //_opType 0:考试、1：练习，2：查看试卷，3查看学生答卷
            if (_opType == 0)
            {
                _submitted = true;
                if (timer != null) { this.timer.Enabled = false; }

                // The completion dialog decides what follows: OK switches this form to view mode
                // in place, and any other result closes the form with DialogResult.OK.
                frmCompletePaper frm = new frmCompletePaper(sum_score, _useTotalSecond);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // From here the form behaves as op type 2, with wrong answers coloured from
                    // the ok values just computed.
                    _opType = 2;
                    subjectShowPanel1.subjectList.SetSubjectViewMode();
                    ShowAnswerAfterSumit();
                    DataRow[] rowsChecked = tblsubjects.Select("ISNULL(ds_students_answer,'')<>''");
                    foreach (DataRow dr in rowsChecked)
                    {
                        SetResultGridCellStyle(dr, true);
                    }
                    lblUndoCount.Text = (tblsubjects.Rows.Count - rowsChecked.Length).ToString() + "题";
                    lblFinishCount.Text = rowsChecked.Length.ToString() + "题";
                }
                else
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            else
            {
                // Practice, view and record modes stay open and only show the answers.
                ShowAnswerAfterSumit();
            }
        }
        #endregion 试卷提交

        #region ShowAnswerAfterSumit()提交试卷后显示答案
        /// <summary>
        /// Disables submit, which also makes btnExit_Click close without asking, then turns answers
        /// on and redraws the list. It jumps to the last item before and after the switch and ends
        /// on the first item. The wait dialog is closed in finally even when something throws.
        /// </summary>
        private void ShowAnswerAfterSumit()
        {
            AppFun.CreateWaitDialog("请稍候，正在刷新试题列表");
            try
            {
                btnSumit.Enabled = false;
                subjectShowPanel1.FindSubjectAndShow(subjectShowPanel1.subjectList.Items.Count - 1);
                subjectShowPanel1.ShowAnswer = true;
                subjectShowPanel1.FindSubjectAndShow(subjectShowPanel1.subjectList.Items.Count - 1);
                subjectShowPanel1.subjectList.RedrawItemList(false);
                subjectShowPanel1.FindSubjectAndShow(0);
                subjectShowPanel1.Focus();
            }
            catch
            {
                throw;
            }
            finally
            {
                AppFun.StopWaitDialog();
            }
        }
        #endregion ShowAnswerAfterSumit()提交试卷后显示答案

        #region 按钮控制
        #region private void lnkZoomout_LinkClicked(object sender, EventArgs e)试题缩小
        /// <summary>
        /// Any zoom error is swallowed and the view stays as it was.
        /// </summary>
        private void lnkZoomout_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                subjectShowPanel1.ZoomOut();
            }
            catch 
            { 
            }
        }
        #endregion 试题缩小

        #region private void lnkZoomin_LinkClicked(object sender, EventArgs e)试题放大
        private void lnkZoomin_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                subjectShowPanel1.ZoomIn();
            }
            catch 
            { 
            }
        }
        #endregion 试题放大

        #region private void lnkCalc_LinkClicked(object sender, EventArgs e)计算器
        /// <summary>
        /// Starts the system calculator program through FileHelper.
        /// </summary>
        private void lnkCalc_LinkClicked(object sender, EventArgs e)
        {
            FileHelper.OpenFile("calc.exe");
        }
        #endregion 计算器

        #region private void btnFilterSubject_Click(object sender, EventArgs e)按题型过滤
        private void btnFilterSubject_Click(object sender, EventArgs e)
        {
            List<SubjectType> subjectTypeArray = subjectShowPanel1.SubjectTypeList;

            frmFilterSubject frm = new frmFilterSubject(subjectTypeArray, subjectShowPanel1.SubjectDataTable);
            if (frm.IsDisposed)
                return;
            frm.SelectedSubjectTypeList = subjectShowPanel1.FilterSubjectTypeList;
            frm.SubjectFilterRange = subjectShowPanel1.FilterSubjectRange;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    subjectShowPanel1.FilterSujectByUser(frm.SubjectFilterRange, frm.SelectedSubjectTypeList);
                }
                catch 
                { 
                }
            }
        }
        #endregion 按题型过滤

        #region private void btnSumit_Click(object sender, EventArgs e)试卷提交
        /// <summary>
        /// Asks for confirmation only when at least one subject has no answer; a fully answered
        /// paper is submitted at once. Any exception from scoring or sending is reported as a
        /// network failure.
        /// </summary>
        private void btnSumit_Click(object sender, EventArgs e)
        {
            try
            {
                if (tblsubjects.Select("ISNULL(ds_students_answer,'')=''").Length > 0)
                {
                    if (AppFun.ShowQuestionMessage("已结束答题吗？", "试卷提交") != System.Windows.Forms.DialogResult.Yes)
                        return;
                }
                SumitExam();
            }
            catch
            {
                AppFun.ShowErrorMessage("试卷提交失败，请检测网络后重试！", "试卷提交");
            }
        }
        #endregion 试卷提交

        #region private void btnShowAllAnswer_Click(object sender, EventArgs e)显示答案按钮
        private void btnShowAllAnswer_Click(object sender, EventArgs e)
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
            {
                btnExit.Values.Image = TALVITOR.ExamClient.Properties.Resources.Minus;
                btnExit.Text = "隐藏答案";
            }
            else
            {
                btnExit.Values.Image = TALVITOR.ExamClient.Properties.Resources.Plus;
                btnExit.Text = "显示答案";
            }
        }
        #endregion 显示答案按钮

        #region private void btnReTest_Click(object sender, EventArgs e)重做按钮
        private void btnReTest_Click(object sender, EventArgs e)
        {
            if (AppFun.ShowQuestionMessage("已有的答案将会清空，确定重新做试卷吗？", "重做试卷") == System.Windows.Forms.DialogResult.Yes)
            {
                subjectShowPanel1.ClearMyAnswer();
            }
        }
        #endregion 重做按钮
        #endregion 按钮控制
        #endregion 方法定义

        #region 事件定义
        #region private void frmSimulationExam_Load(object sender, EventArgs e)试卷加载
        /// <summary>
        /// Any exception from loading is shown as a warning with its message.
        /// </summary>
        private void frmSimulationExam_Load(object sender, EventArgs e)
        {
            try
            {
                LoadSimulationExam();
            }
            catch (Exception ex)
            {
                AppFun.ShowErrorMessage(ex.Message, "警告");
            }
        }
        #endregion 加载考试试卷

        #region private void btnExit_Click(object sender, EventArgs e)退出
        /// <summary>
        /// When submit is disabled (after submitting, or in view mode) the form closes without
        /// asking; otherwise the user must confirm. It returns DialogResult.OK only when submit is
        /// disabled and the mode is exam or a submit happened. After an exam submit _submitted is
        /// true, so it returns OK even though _opType is now 2; a paper opened in view mode closes
        /// with no result set.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (!btnSumit.Enabled || AppFun.ShowQuestionMessage("确定退出模拟考试吗？", "退出考试") == System.Windows.Forms.DialogResult.Yes)
            {
                if ((_opType == 0 || _submitted) && !btnSumit.Enabled)
                {
                    this.DialogResult = DialogResult.OK;
                }
                this.Close();
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // A closed window must not submit its paper from a later tick.
            if (timer != null) { this.timer.Enabled = false; }
            base.OnFormClosed(e);
        }
        #endregion 退出

        #region private void grid_CellContentClick(object sender, DataGridViewCellEventArgs e)右边答题面板
        /// <summary>
        /// Numbers are one-based, so the clicked number minus one is the row index passed to
        /// FindSubjectAndShow. Blank cells past a type's last subject are ignored, and errors are
        /// swallowed.
        /// </summary>
        private void grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                KryptonDataGridView grid = sender as KryptonDataGridView;
                if (grid == null)
                    return;
                if (TypeConvert.ToString(grid[e.ColumnIndex, e.RowIndex].Value).Length > 0)
                {
                    // 使答题视图滚动到最后一个试题,出现滚动条
                    RepairScroll();
                    subjectShowPanel1.FindSubjectAndShow(TypeConvert.ToInt(grid[e.ColumnIndex, e.RowIndex].Value) - 1);
                }
            }
            catch 
            { 
            }
        }
        #endregion 右边答题面板

        #region private void frmSimulationExam_KeyUp(object sender, KeyEventArgs e)监听键盘翻页事件
        /// <summary>
        /// KeyPreview is on, so these keys reach the form even when a child control has focus. Page
        /// Down and Page Up move by one full list height; Down and Up move by one subject and are
        /// marked handled.
        /// </summary>
        private void frmSimulationExam_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Next)
                MoveScroll(subjectShowPanel1.subjectList.Height);
            else if (e.KeyCode == Keys.Prior)
                MoveScroll(-subjectShowPanel1.subjectList.Height);
            else if (e.KeyCode == Keys.Down)
            {
                e.Handled = true;
                MoveScroll(1);
            }
            else if (e.KeyCode == Keys.Up)
            {
                e.Handled = true;
                MoveScroll(-1);
            }
        }

        #region private void MoveScroll(int value)滚动答题视图
        /// <summary>
        /// A value of ±1 means one subject: it is multiplied by the current item's height, and that
        /// item takes focus. With no current item it moves one pixel, and any other value is in
        /// pixels. The result is clamped: Value 1200 with a 300 px item gives 1500, cut back to
        /// Maximum if that is larger, and moving up never goes below 0.
        /// </summary>
        private void MoveScroll(int value)
        {
            if (Math.Abs(value) == 1)
            {
                SubjectShowItem itemInCurPos = subjectShowPanel1.GetCurSubjectInPanelView();//获取当前已经显示的试题块
                if (itemInCurPos != null)
                {
                    value *= itemInCurPos.Height;
                    itemInCurPos.Focus();
                }
            }
            int newScrollValue = subjectShowPanel1.subjectList.VerticalScroll.Value + value;
            if (value > 0)
            {
                if (newScrollValue > subjectShowPanel1.subjectList.VerticalScroll.Maximum)
                    newScrollValue = subjectShowPanel1.subjectList.VerticalScroll.Maximum;
            }
            else if (newScrollValue < 0)
                newScrollValue = 0;
            subjectShowPanel1.subjectList.VerticalScroll.Value = newScrollValue;
            subjectShowPanel1.subjectList.VerticalScroll.Value = newScrollValue;
        }
        #endregion 滚动答题视图
        #endregion 监听键盘翻页事件

        #region private void lblPrint_LinkClicked(object sender, EventArgs e)打印当前试卷
        /// <summary>
        /// Prints the subjects with the paper name as the title; errors are swallowed.
        /// </summary>
        private void lblPrint_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                subjectShowPanel1.PrintSubjects(lblPaperName.Text);
            }
            catch 
            { 
            }
        }
        #endregion 打印当前试卷

        #region protected override void Dispose(bool disposing)
        /// <summary>
        /// The timer is created without a container, so disposing components does not cover it, and
        /// it is disposed here separately.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && timer != null)
            {
                timer.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion protected override void Dispose(bool disposing)
        #endregion 事件定义
    }
}
