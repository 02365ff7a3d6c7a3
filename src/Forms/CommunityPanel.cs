/*
 * Shows the questions a user has collected, or answered wrongly, for one course, and lets the user
 * review and practise them. The left side is a chapter tree with a count after each chapter name.
 * The right side is a grid of the matching questions. LoadChapter must run first, through
 * RefreshData or directly, because it creates dalHelper and builds tblChapter; LoadSubject then
 * reads the selected node, the date radios and the showpanel mode. That call either fills the grid
 * (mode 0) or passes a filter of grid subject ids to subjectShowPanel1 (modes 1–3). ShowPanel
 * switches between the list view pan0 and the practice view pan2, while remove, clear and district
 * actions write through dalHelper and then reload counts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using TALVITOR.BLLClient;
using TALVITOR.Utility;
using TALVITOR.DBUtility;
using TALVITOR.Entity;

namespace TALVITOR.ExamClient.Forms
{
    /// <summary>
    /// User control that holds both views in the same bounds, with only one of pan0 or pan2 visible
    /// at a time.
    /// </summary>
    public class CommunityPanel : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Stays null until the first LoadChapter call, so anything that touches the database
        /// before that call fails.
        /// </summary>
        CourseHelper dalHelper;
        /// <summary>
        /// Chapter rows for the current course, with the question count appended to each
        /// cChapterName; the old table is disposed each time LoadChapter replaces it.
        /// </summary>
        private DataTable tblChapter;

        /// <summary>
        /// Mode read by LoadSubject: 0 fills the grid, 1 practises every grid row, 2 practises only
        /// checked rows, 3 shows the current row; it must be set before LoadSubject runs.
        /// </summary>
        private int showpanel;

        private int _selectType = 0;
        //要显示的科目类型，0－我的收藏，1－错题出处，科目类型在CL.Entity.CommunityType中定义
        private int _courseid = 0;
        private int _coursetype = 0;

        /// <summary>
        /// Non-null only while in full-screen mode; it holds the container to return to, and the
        /// two fields below hold the bounds to restore.
        /// </summary>
        private Control ctlParent = null;
        private Point location_bak = Point.Empty;
        private Size size_bak = Size.Empty;

        private System.ComponentModel.IContainer components = null;
        private KryptonPanel panLeft;
        private CLTreeView tlChapter;
        private KryptonPanel panLeftTitle;
        private KryptonPanel panTools;
        private SubjectShowPanel subjectShowPanel1;
        private System.Windows.Forms.ImageList imageList1;
        private KryptonPanel pan1;
        private KryptonPanel kryptonPanel1;
        private KryptonPanel pan2;
        private KryptonLabel lblTotalCount;
        private KryptonLabel kryptonLabel2;
        private KryptonRichTextBox txtSubjectContext;
        private KryptonDataGridView grid;
        private KryptonCheckBox chkSelectAll;
        private KryptonPanel panDistrict;
        private KryptonLabel lblDistrict;
        private KryptonLinkLabel lnkChangeDistrict;
        private KryptonButton kryptonButton1;
        private KryptonLabel lblLeftTitle;
        private KryptonPanel panSplit;
        private KryptonButton btnShowAllAnswer;
        private KryptonButton kryptonButton3;
        private KryptonButton btnCompleteTest;
        private KryptonButton btnScreen;
        private KryptonButton btnZoomin;
        private KryptonButton btnZoomout;
        private KryptonButton btnBack;
        private KryptonButton btnPrint;
        private KryptonButton btnClearAll;
        private KryptonButton btnStartTest;
        private KryptonButton btnStartTestSelected;
        private KryptonButton btnRemoveItem;
        private KryptonPanel pan0;
        private System.Windows.Forms.RadioButton rbShowType1;
        private System.Windows.Forms.RadioButton rbShowType0;
        private KryptonPanel panCollectDate;
        private System.Windows.Forms.RadioButton rgCollectDate4;
        private System.Windows.Forms.RadioButton rgCollectDate3;
        private System.Windows.Forms.RadioButton rgCollectDate2;
        private System.Windows.Forms.RadioButton rgCollectDate1;
        private KryptonLabel kryptonLabel4;
        private System.Windows.Forms.RadioButton rgCollectDate0;
        private System.Windows.Forms.DataGridViewCheckBoxColumn bselected;
        private System.Windows.Forms.DataGridViewTextBoxColumn ctext;
        private System.Windows.Forms.DataGridViewTextBoxColumn ctitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn gcchaptername;
        private System.Windows.Forms.DataGridViewTextBoxColumn csubjectname;
        private System.Windows.Forms.DataGridViewTextBoxColumn dchangedate;
        private System.Windows.Forms.DataGridViewTextBoxColumn cstatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn isubjectid;
        private System.Windows.Forms.DataGridViewTextBoxColumn gcchapterid;

        public int CourseId
        {
            get { return _courseid; }
        }

        /// <summary>
        /// The title text comes from the type; any type other than Collect or Wrong keeps the
        /// designer title.
        /// </summary>
        public CommunityPanel(int selectType)
        {
            InitializeComponent();
            _selectType = selectType;
            switch (selectType)
            {
                case (int)CommunityType.Collect:
                    lblLeftTitle.Text = "我的收藏";
                    break;
                case (int)CommunityType.Wrong:
                    lblLeftTitle.Text = "错误题目";
                    break;
            }
        }


        /// <summary>
        /// Runs once per control, when dalHelper is first created: if the nValue column is missing,
        /// it is added and filled by cType group inside one transaction, and any failure is rolled
        /// back and swallowed.
        /// </summary>
        private void RepairDB()
        {
            if (!dalHelper.ExistCol("datCommuntityForUser", "nValue"))
            {
                dalHelper.BeginTran();
                try
                {
                    dalHelper.ExecuteNonQuery("alter table datCommuntityForUser add nValue double");
                    dalHelper.ExecuteNonQuery("update datCommuntityForUser set nValue=1 where cType in ('CA', 'CB', 'CC', 'CD', 'CE', 'CF', 'CG', 'CH', 'CI', 'CJ', 'CK', 'CL', 'CM', 'ZA', 'ZB', 'ZC')");
                    dalHelper.ExecuteNonQuery("update datCommuntityForUser set nValue=2 where cType in ('CT', 'CX', 'CY')");
                    dalHelper.ExecuteNonQuery("update datCommuntityForUser set nValue=4 where cType in ('ZM')");
                    dalHelper.ExecuteNonQuery("update datCommuntityForUser set nValue=0.5 where cType='CU'");
                    dalHelper.CommitTran();
                }
                catch
                {
                    dalHelper.RollbackTran();
                }
            }
        }

        /// <summary>
        /// 显示指定面板（0－显示答题模式面板，1－显示试题练习面板，2－显示试题考核面板，3-查看试题面板）
        /// </summary>
        /// <param name="panelIndex"></param>
        private void ShowPanel(int panelIndex)
        {
            // Returning to the list re-runs LoadChapter in count-only mode, so the counts reflect
            // answers given in the practice view without collapsing the tree.
            if (panelIndex == 0)
            {
                pan0.Visible = true;
                pan2.Visible = false;
                this.LoadChapter(_courseid, _coursetype, true);
            }
            else
            {
                pan2.Visible = true;
                pan0.Visible = false;
            }
            // Stored before LoadSubject below, because LoadSubject branches on showpanel.
            showpanel = panelIndex;

            // For 0 this reloads the grid; count-only LoadChapter does not do that itself. For 1–3
            // it builds the practice filter from the grid rows.
            this.LoadSubject(tlChapter.SelectedNode);
        }

        /// <summary>
        /// A rebuild happens when the course differs or the saved district setting no longer
        /// matches lblDistrict.Tag. Example: course 5 then 7 rebuilds; course 5 again with the same
        /// district only refreshes counts and the list. When the course has no districts, Tag is
        /// null and a district change is not checked.
        /// </summary>
        public void RefreshData(int courseId, int courseType)
        {
            if (_courseid != courseId || (lblDistrict.Tag != null && lblDistrict.Tag.ToString() != CusSettingHelper.GetSettingValue("district")))
            {
                this.LoadChapter(courseId, courseType, false);
            }
            else
            {
                this.LoadChapter(courseId, courseType, true);
                this.LoadSubject();
            }
        }

        /// <summary>
        /// 初始化左边树型章节列表
        /// </summary>
        /// <param name="courseId"></param>
        public void LoadChapter(int courseId, int courseType)
        {
            // Always rebuilds the tree, never the count-only path.
            LoadChapter(courseId, courseType, false);
        }

        /// <summary>
        /// 装载章节
        /// </summary>
        /// <param name="courseId"></param>
        /// <param name="courseType"></param>
        /// <param name="justRefreshCount">只是刷新统计数字</param>
        public void LoadChapter(int courseId, int courseType, bool justRefreshCount)
        {
            // First call only: page size falls back to 10 when the setting is missing or not a
            // number, then the table upgrade runs.
            if (dalHelper == null)
            {
                dalHelper = new CourseHelper();
                subjectShowPanel1.PageSize = TypeConvert.ToInt(CusSettingHelper.GetSettingValue("testpagesize"), 10);
                RepairDB();
            }
            _courseid = courseId;
            _coursetype = courseType;
            tlChapter.CourseType = courseType;
            DataRow[] drs = null;

            string filter = string.Empty;
            // An empty district setting falls back to the default code. For the default district
            // the filter stays empty, so all rows load. For any other district, rows of both the
            // default and the chosen code load, with single quotes doubled for the filter literal.
            if (dalHelper.ExistDistrictInCourse(courseId))
            {
                string districtCode = CusSettingHelper.GetSettingValue("district");
                if (districtCode.Length == 0)
                    districtCode = CourseHelper.DefaultDistrictCode;
                if (districtCode != CourseHelper.DefaultDistrictCode)
                {
                    filter = "cDistrictCode in('" + CourseHelper.DefaultDistrictCode + "', '" + districtCode.Replace("'", "''") + "')";
                }
                this.panDistrict.Visible = true;
                // The tree is shortened so the district bar at the bottom of panLeft stays
                // visible.
                tlChapter.Height = panDistrict.Top - tlChapter.Top;
                lblDistrict.Text = "当前地区：" + districtCode;
                // The raw code is kept in Tag so RefreshData can detect a later district change.
                lblDistrict.Tag = districtCode;
            }
            else
            {
                tlChapter.Height = panLeft.Height - tlChapter.Top;
                panDistrict.Visible = false;
                lblDistrict.Tag = null;
            }

            // The previous table is kept so the count-only path can compare names, and it is
            // disposed at the end.
            DataTable dtOld = tblChapter;
            // The show-type radio chooses between the two values passed to LoadCourseChapter;
            // report courses pass 0 as the second argument and all others pass -1.
            int iShowType = rbShowType0.Checked ? 11 : 12;
            tblChapter = dalHelper.LoadCourseChapter(courseId, courseType == (int)CourseType.Report ? 0 : -1, iShowType, filter);
            drs = tblChapter.Select();

            foreach (DataRow dr in drs)
            {
                // The count becomes part of the name, for example "Chapter 2" with cnt 3 becomes
                // "Chapter 2 (3)". A changed count therefore shows up as a changed name below.
                dr["cChapterName"] = TypeConvert.ToString(dr["cChapterName"]) + " (" + TypeConvert.ToInt(dr["cnt"]).ToString() + ")";
            }
            // In the count-only path, existing node texts are updated in place so expansion and
            // selection survive. Chapters missing from the old table are skipped, so new chapters
            // need a full rebuild.
            if (justRefreshCount && dtOld != null)
            {
                // Rows.Find needs a primary key, so iChapterId is set as the key on the old table
                // when it has none.
                if (dtOld.PrimaryKey.Length == 0)
                    dtOld.PrimaryKey = new DataColumn[] { dtOld.Columns["iChapterId"] };

                DataRow[] drs2 = tblChapter.Select(filter, string.Empty);
                foreach (DataRow dr in drs2)
                {
                    DataRow dr2 = dtOld.Rows.Find(dr["iChapterId"]);
                    if (dr2 == null)
                        continue;
                    if (TypeConvert.ToString(dr["cChapterName"]) != TypeConvert.ToString(dr2["cChapterName"]))
                    {
                        //只是名称变了
                        TreeNode ndFind = FindNode(tlChapter.TopNode, TypeConvert.ToInt(dr["iChapterId"]));
                        if (ndFind != null)
                        {
                            ndFind.Text = dr["cChapterName"].ToString();
                        }
                    }
                }
            }
            else
            {
                // Full rebuild: the tree is cleared and refilled under one root whose Name and Tag
                // are empty strings.
                if (tlChapter.Nodes.Count > 0)
                    tlChapter.Nodes.Clear();

                TreeNode nd = tlChapter.Nodes.Add(string.Empty, "考试科目");
                nd.Tag = string.Empty;
                nd.ImageIndex = 0;
                nd.SelectedImageIndex = 0;

                tlChapter.FillTreeNode(nd, tblChapter, "cChapterCode", "cChapterName",
                    "cChapterName", "iChapterId", false, true);

                tlChapter.FillTreeNode(nd, tblChapter, "iFatherId", "cChapterName",
                    "cChapterName", "iChapterId", false, true);
                

                // A rebuild always returns to the list view, because grid rows from the old tree
                // may no longer apply.
                if (showpanel >= 1)
                {
                    pan0.Visible = true;
                    pan2.Visible = false;
                    showpanel = 0;
                }
                // Selecting the root may raise AfterSelect, which already loads the list; the
                // extra LoadSubject then returns early in mode 0 when the subject ids are
                // unchanged.
                if (tlChapter.Nodes.Count > 0)
                    tlChapter.SelectedNode = tlChapter.Nodes[0];
                this.LoadSubject();
            }

            if (dtOld != null)
                dtOld.Dispose();
        }

        /// <summary>
        /// 递归查找该节点
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="ichapterId"></param>
        /// <returns></returns>
        private TreeNode FindNode(System.Windows.Forms.TreeNode parentNode, int ichapterId)
        {
            // Depth-first search that compares each node's Tag, read as an int, with the chapter
            // id; it returns the first match or null.
            foreach (TreeNode node in parentNode.Nodes)
            {
                if (TypeConvert.ToInt(node.Tag) == ichapterId)
                    return node;
                else if (node.Nodes.Count > 0)
                {
                    TreeNode ndFind = FindNode(node, ichapterId);
                    if (ndFind != null)
                        return ndFind;
                }
            }
            return null;
        }

        public void LoadSubject()
        {
            LoadSubject(tlChapter.SelectedNode);
        }

        /// <summary>
        /// Gives callers access to the list held by the inner subject panel.
        /// </summary>
        public SubjectList SubjectList
        {
            get { return subjectShowPanel1.subjectList; }
        }
        /// <summary>
        /// 初始化试题简要信息列表
        /// </summary>
        /// <param name="node"></param>
        public void LoadSubject(TreeNode node)
        {
            string filter = " iCourseId=" + _courseid.ToString();
            if (node != null && node.Level > 0)
            {
                if (node.Nodes.Count > 0)
                {
                    DataRow dr = tblChapter.Rows.Find(node.Tag);
                    if (dr == null)
                        return;
                    DataRow[] drs = tblChapter.Select("cChapterCode like '" + node.Name + "%' and len(cChapterCode)=" + dr["nChapterLevel"].ToString());
                    if (drs.Length > 1)
                    {
                        StringBuilder sb = new StringBuilder();
                        foreach (DataRow drChapter in drs)
                        {
                            if (sb.Length > 0)
                                sb.Append(",");
                            sb.Append(drChapter["iChapterId"].ToString());
                        }
                        filter = " iChapterId in (" + sb.ToString() + ")";
                    }
                    else if (drs.Length == 1)
                        filter = " iChapterId=" + drs[0]["iChapterId"].ToString();
                    else
                        return;
                }
                else
                {
                    //这是一个最末节点
                    filter = " iChapterId=" + node.Tag.ToString();
                }
            }
            // Skill courses also keep only rows whose statistic flag is null or true, using the
            // database's own boolean literal.
            if (_coursetype == (int)CourseType.Skill)
            {
                filter = filter + " and iCourseId=" + _courseid.ToString() + " and (bStatisticType is null or bStatisticType=" + dalHelper.GetBooleanValueInSql(true) + ")";
            }
            // Date radios: today means changed since today's date, the next two mean within the
            // last 3 or 7 days, and the last means changed before 7 days ago. "All" adds nothing.
            if (!rgCollectDate0.Checked)
            {
                filter += " and ";
                if (rgCollectDate1.Checked)
                    filter = filter + "dchangedate>=" + dalHelper.GetDateFilterInSql(System.DateTime.Now.ToString("yyyy-MM-dd"));
                else if (rgCollectDate2.Checked)
                    filter = filter + "dchangedate>=" + dalHelper.GetDateFilterInSql(System.DateTime.Now.AddDays(-3).ToString("yyyy-MM-dd"));
                else if (rgCollectDate3.Checked)
                    filter = filter + "dchangedate>=" + dalHelper.GetDateFilterInSql(System.DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd"));
                else if (rgCollectDate4.Checked)
                    filter = filter + "dchangedate<" + dalHelper.GetDateFilterInSql(System.DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd"));
            }

            // The second argument of LoadCommunitySubjectList is 0 when rbShowType0 is checked and
            // 1 otherwise.
            if (showpanel == 0) //答题模式
            {
                DataTable dt = dalHelper.LoadCommunitySubjectList(rbShowType0.Checked ? 0 : 1
                    , filter);

                #region 加载试题numbers
                // When the new result has the same subject ids in the same order as the bound
                // table, the grid is left alone, so the user's checkboxes and current row survive.
                if (grid.DataSource != null)
                {
                    DataTable dtNumbers = grid.DataSource as DataTable;
                    if (dtNumbers.Rows.Count == dt.Rows.Count)
                    {
                        bool hasChange = false;
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            if (TypeConvert.ToInt(dt.Rows[i]["iSubjectId"]) != TypeConvert.ToInt(dtNumbers.Rows[i]["iSubjectId"]))
                            {
                                hasChange = true;
                                break;
                            }
                        }
                        if (!hasChange)
                            return;
                    }
                }
                #endregion

                //解密
                foreach (DataRow dr in dt.Rows)
                {
                    dr["ccontext"] = VariableHelper.DecryptToString(dr["ccontext"]);
                }

                // The preview is cleared along with its Tag, so LoadSubjectContext reloads even
                // when the same id comes up again.
                txtSubjectContext.Text = string.Empty;
                txtSubjectContext.Tag = null;
                grid.DataSource = dt;
                
                lblTotalCount.Text = dt.Rows.Count.ToString() + " 题";
                return;
            }

            // The chapter and date filter is replaced by the grid ids, for example rows 4 and 9
            // checked give "iSubjectId in (4,9)". With no ids the filter becomes "1=2", which
            // matches nothing.
            if (showpanel == 1 || showpanel == 2)
            {
                //试题练习或试题考核（选中的试题）
                filter = string.Empty;
                StringBuilder sbSubjectId = new StringBuilder();
                for (int i = 0; i < grid.Rows.Count; i++)
                {
                    if (showpanel == 1 || TypeConvert.ToBool(grid["bselected", i].Value))
                    {
                        if (sbSubjectId.Length > 0)
                            sbSubjectId.Append(",");
                        sbSubjectId.Append(grid["iSubjectId", i].Value.ToString());
                    }
                }
                if (sbSubjectId.Length > 0)
                    filter = filter + "iSubjectId in (" + sbSubjectId.ToString() + ")";
                else
                    filter = " 1=2 ";
            }
            else if (showpanel == 3 && grid.CurrentRow != null && grid.CurrentRow.Index >= 0)
            {
                filter = filter + " and iSubjectId = " + grid["iSubjectId", grid.CurrentRow.Index].Value.ToString();
            }
            // Subjects are shown in id order, and the answer button is then synced with the
            // panel's ShowAnswer state.
            subjectShowPanel1.LoadSubjects(filter + " order by iSubjectId");
            SetShowAnswerButtonStatus();
        }

        /// <summary>
        /// Skips id 0 and the id already shown, which is stored in Tag; otherwise it decrypts the
        /// title and answer into the preview box.
        /// </summary>
        private void LoadSubjectContext(int rowIndex)
        {
            int iSubjectId = TypeConvert.ToInt(grid["iSubjectId", rowIndex].Value);
            if (iSubjectId == 0 || iSubjectId == TypeConvert.ToInt(txtSubjectContext.Tag))
                return;

            DataTable dt = dalHelper.LoadSubjuectInfo(iSubjectId);
            if (dt.Rows.Count == 0)
                return;
            DataRow dr = dt.Rows[0];
            txtSubjectContext.Text = VariableHelper.DecryptToString(dr["Title"]) + ("\n答案：" + VariableHelper.DecryptToString(dr["Answer"]));
            txtSubjectContext.Tag = iSubjectId;
        }

        /// <summary>
        /// Load errors are reported with the exception message instead of being thrown from the
        /// event.
        /// </summary>
        private void tlChapter_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            try
            {
                this.LoadSubject(e.Node);
            }
            catch (Exception ex)
            {
                AppFun.ShowErrorMessage(ex.Message, "加载试题");
            }
        }

        /// <summary>
        /// Zoom failures are swallowed silently.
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

        private void lnkCalc_LinkClicked(object sender, EventArgs e)
        {
            FileHelper.OpenFile("calc.exe");
        }

        /// <summary>
        /// The result table is built from the subjects the inner panel is showing. OK turns answers
        /// on; any other result returns to the list and refreshes counts. If the dialog is already
        /// disposed after construction, nothing happens.
        /// </summary>
        private void btnCompleteTest_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = subjectShowPanel1.BuildExamResultTable(subjectShowPanel1.SubjectDataTable, true);
                Subject.frmCompleteSubject frm = new Subject.frmCompleteSubject(dt, true);
                if (frm.IsDisposed)
                    return;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    this.subjectShowPanel1.ShowAnswer = true;
                }
                else
                    ShowPanel(0);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Flips ShowAnswer and then updates the button to match.
        /// </summary>
        private void lnkShowAllAnswer_Click(object sender, EventArgs e)
        {
            if (this.subjectShowPanel1.ShowAnswer)
                this.subjectShowPanel1.ShowAnswer = false;
            else
                this.subjectShowPanel1.ShowAnswer = true;
            SetShowAnswerButtonStatus();
        }

        /// <summary>
        /// The image and text always show the action the next click will take.
        /// </summary>
        private void SetShowAnswerButtonStatus()
        {
            if (subjectShowPanel1.ShowAnswer)
            {
                btnShowAllAnswer.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.hidenanswer;
                btnShowAllAnswer.Text = "隐藏答案";
            }
            else
            {
                btnShowAllAnswer.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.showanswer;
                btnShowAllAnswer.Text = "显示答案";
            }
        }

        private void btnReTest_Click(object sender, EventArgs e)
        {
            if (AppFun.ShowQuestionMessage("要清除所有试题的答案？", "清除全部") == System.Windows.Forms.DialogResult.Yes)
                this.subjectShowPanel1.ClearMyAnswer();
        }

        /// <summary>
        /// The first click moves this control onto its form at (0,0), sized to the form, with the
        /// chapter panel hidden. The second click puts it back in the saved container with the
        /// saved bounds. ctlParent is the only flag for which state the control is in.
        /// </summary>
        private void lnkScreen_LinkClicked(object sender, EventArgs e)
        {
            if (ctlParent == null)
            {
                location_bak = this.Location;
                size_bak = this.Size;

                ctlParent = this.Parent;
                Form frm = this.ParentForm;
                panLeft.Visible = false;
                frm.Controls.Add(this);
                this.Location = new System.Drawing.Point(0, 0);
                this.Size = frm.Size;
                this.BringToFront();
                btnScreen.Text = "取消全屏";
                btnScreen.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.cancelscreen;
            }
            else
            {
                panLeft.Visible = true;
                ctlParent.Controls.Add(this);
                this.Location = location_bak;
                this.Size = size_bak;
                ctlParent = null;
                this.BringToFront();
                btnScreen.Text = "全屏阅读";
                btnScreen.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.screen;
            }
        }

        /// <summary>
        /// RowEnter is also raised for index -1, which is ignored; preview failures are swallowed.
        /// </summary>
        private void grid_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            try
            {
                LoadSubjectContext(e.RowIndex);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 开始答题（顺序所有试题）
        /// </summary>
        private void btnStartTest_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty grid would give the "1=2" filter, so the user is told instead.
                if (grid.Rows.Count == 0)
                {
                    AppFun.ShowInformationMessage("没有试题！不能开始答题", 1);
                    return;
                }
                this.ShowPanel(1);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 开始答题（顺序所有选中试题）
        /// </summary>
        private void lnkStartTestSelected_Click(object sender, EventArgs e)
        {
            try
            {
                if (grid.Rows.Count == 0)
                {
                    AppFun.ShowInformationMessage("没有试题！不能开始答题", 1);
                    return;
                }
                // At least one checked row is needed, or mode 2 would also produce the "1=2"
                // filter.
                bool hasSelect = false;
                for (int i = 0; i < grid.Rows.Count; i++)
                {
                    if (TypeConvert.ToBool(grid["bselected", i].Value))
                    {
                        hasSelect = true;
                        break;
                    }
                }
                if (!hasSelect)
                {
                    AppFun.ShowInformationMessage("没有选中任何试题！", 1);
                    return;
                }
                this.ShowPanel(2);
            }
            catch
            { }
        }

        /// <summary>
        /// Copies the header checkbox into every row's bselected cell.
        /// </summary>
        private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < grid.Rows.Count; i++)
                {
                    grid["bselected", i].Value = chkSelectAll.Checked;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// All deletions run in one transaction and stop at the first error, which is rolled back
        /// and rethrown. An empty grid returns before a transaction starts. A type other than the
        /// three listed deletes nothing but still commits.
        /// </summary>
        private void DeleteItem(bool justSelected)
        {
            if (grid.Rows.Count == 0)
                return;
            dalHelper.BeginTran();
            try
            {
                for (int i = 0; i < grid.Rows.Count; i++)
                {
                    if (justSelected && !TypeConvert.ToBool(grid["bselected", i].Value))
                        continue;
                    int iSubjectId = TypeConvert.ToInt(grid["iSubjectId", i].Value);
                    if (_selectType == (int)CommunityType.Collect)
                    {
                        dalHelper.DoDeleteCollectSubject(iSubjectId);
                    }
                    else if (_selectType == (int)CommunityType.Wrong)
                    {
                        dalHelper.DoDeleteWrongSubject(iSubjectId);
                    }
                    else if (_selectType == (int)CommunityType.Remember)
                    {
                        dalHelper.DoCancelRememberSubject(iSubjectId);
                    }
                }
                dalHelper.CommitTran();
            }
            catch
            {
                dalHelper.RollbackTran();
                throw;
            }
        }

        /// <summary>
        /// 移除选中项
        /// </summary>
        private void btnRemoveItem_Click(object sender, EventArgs e)
        {
            bool hasSelect = false;
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                if (TypeConvert.ToBool(grid["bselected", i].Value))
                {
                    hasSelect = true;
                    break;
                }
            }
            if (!hasSelect)
            {
                AppFun.ShowErrorMessage("请选中要移除的试题！", "移除" + SelectTypeName);
                return;
            }
            if (AppFun.ShowQuestionMessage("确认要从" + SelectTypeName + "中移除选中的试题？", "移除" + SelectTypeName) != System.Windows.Forms.DialogResult.Yes)
                return;
            try
            {
                DeleteItem(true);
                LoadChapter(_courseid, _coursetype, true);
                this.LoadSubject(tlChapter.SelectedNode);
                //刷新记忆数据
                Program.frmm.LoadEbbinghaus();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only type 0 gets the collection name; every other value gets the wrong-question name.
        /// </summary>
        private string SelectTypeName
        {
            get { return _selectType == 0 ? "我的收藏" : "错题出处"; }
        }

        /// <summary>
        /// Deletes every row currently in the grid, which means only the rows matching the selected
        /// chapter and date filter, not the whole course.
        /// </summary>
        private void btnClearAll_Click(object sender, EventArgs e)
        {
            if (grid.Rows.Count == 0)
                return;
            if (AppFun.ShowQuestionMessage("确认要清空" + SelectTypeName + "的试题？", "清空" + SelectTypeName) != System.Windows.Forms.DialogResult.Yes)
                return;
            try
            {
                DeleteItem(false);
                LoadChapter(_courseid, _coursetype, true);
                this.LoadSubject(tlChapter.SelectedNode);
                //刷新记忆数据
                Program.frmm.LoadEbbinghaus();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens view mode for the current row; double-clicks with no current row are ignored.
        /// </summary>
        private void grid_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (grid.CurrentRow == null || grid.CurrentRow.Index < 0)
                    return;
                ShowPanel(3);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Goes back to the list with a count refresh; errors are swallowed.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                ShowPanel(0);
            }
            catch
            { }
        }

        private void btnShowEbbinghaus_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                ShowEbbinghaus();
            }
            catch
            { 
            }
        }

        private void ShowEbbinghaus()
        {
            Subject.frmShowEbbinghaus frm = new Subject.frmShowEbbinghaus(_courseid, _coursetype);
            if (frm.IsDisposed)
                return;
            frm.ShowDialog();
        }

        /// <summary>
        /// Refused when offline or while a download is running. After confirmation and an OK from
        /// the picker, the course is downloaded again. The tree is rebuilt only when the download
        /// returns 1, and download errors are shown.
        /// </summary>
        private void lnkChangeDistrict_LinkClicked(object sender, EventArgs e)
        {
            if (Program.IsOnline == false || Program.frmm.downloadingSubject)
            {
                AppFun.ShowErrorMessage("当前不能切换地区！", "切换地区");
                return;
            }
            if (AppFun.ShowQuestionMessage("切换地区可能会重新下载试题，\n会用去一点时间和本机空间，\n要进行地区切换吗？", "切换地区") != System.Windows.Forms.DialogResult.Yes)
                return;
            try
            {
                Subject.frmSelectDistrict frm = new Subject.frmSelectDistrict(false);
                if (frm.IsDisposed)
                    return;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        if (Program.frmm.DownloadCourseChapterAndSubject(_courseid, _coursetype, true, false) == 1)
                        {
                            LoadChapter(_courseid, _coursetype, false);
                        }
                    }
                    catch (Exception eex)
                    {
                        AppFun.ShowErrorMessage(eex.Message, "下载地区试题");
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 重新设置行号
        /// </summary>
        private void grid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Draws the 1-based row number right-aligned in the row header, keeping 4 pixels clear
            // of its right edge; row index 0 shows "1".
            Rectangle rectangle = e.RowBounds;
            Point _Offset = rectangle.Location;
            Rectangle rectangleRowTitle = new Rectangle(_Offset.X, e.RowBounds.Location.Y, grid.RowHeadersWidth - 4, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), grid.RowHeadersDefaultCellStyle.Font, rectangleRowTitle, grid.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
        }

        /// <summary>
        /// Wired to the print button; the print title is the course name followed by the list
        /// type's name.
        /// </summary>
        private void btnFont_Click(object sender, EventArgs e)
        {
            try
            {
                string tilte = dalHelper.GetCourseName(_courseid);
                if (_selectType == (int)CommunityType.Collect)
                    tilte += "我的收藏";
                else if (_selectType == (int)CommunityType.Wrong)
                    tilte += "错误题目";
                subjectShowPanel1.PrintSubjects(tilte);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shared by all five date radios. CheckedChanged fires for both the radio being cleared
        /// and the one being set, so loading only on Checked avoids loading twice.
        /// </summary>
        private void rbErrCount0_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if ((sender as RadioButton).Checked)
                    LoadSubject();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only rbShowType0 is wired, and it fires whichever radio of the pair is picked. Emptying
        /// the bound table makes the unchanged-ids shortcut in LoadSubject fail, so the list
        /// reloads with the new type.
        /// </summary>
        private void rbErrStatus0_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (grid.DataSource != null)
                {
                    (grid.DataSource as DataTable).Clear();
                }
                RefreshData(_courseid, _coursetype);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Disposes the designer components container before the base control.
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
        /// Builds pan0 (chapter tree, grid and list toolbar) and pan2 (practice toolbar and subject
        /// panel) with the same bounds. The code looks up grid cells by the column Names
        /// "bselected" and "iSubjectId" set here, so renaming those columns breaks LoadSubject,
        /// DeleteItem and the selection checks.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommunityPanel));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panLeft = new KryptonPanel();
            this.panDistrict = new KryptonPanel();
            this.lblDistrict = new KryptonLabel();
            this.lnkChangeDistrict = new KryptonLinkLabel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panLeftTitle = new KryptonPanel();
            this.rbShowType1 = new System.Windows.Forms.RadioButton();
            this.rbShowType0 = new System.Windows.Forms.RadioButton();
            this.kryptonButton1 = new KryptonButton();
            this.lblLeftTitle = new KryptonLabel();
            this.panTools = new KryptonPanel();
            this.btnBack = new KryptonButton();
            this.btnPrint = new KryptonButton();
            this.btnScreen = new KryptonButton();
            this.btnZoomin = new KryptonButton();
            this.btnZoomout = new KryptonButton();
            this.btnShowAllAnswer = new KryptonButton();
            this.kryptonButton3 = new KryptonButton();
            this.btnCompleteTest = new KryptonButton();
            this.pan1 = new KryptonPanel();
            this.chkSelectAll = new KryptonCheckBox();
            this.grid = new KryptonDataGridView();
            this.kryptonPanel1 = new KryptonPanel();
            this.panCollectDate = new KryptonPanel();
            this.rgCollectDate0 = new System.Windows.Forms.RadioButton();
            this.rgCollectDate4 = new System.Windows.Forms.RadioButton();
            this.rgCollectDate3 = new System.Windows.Forms.RadioButton();
            this.rgCollectDate2 = new System.Windows.Forms.RadioButton();
            this.rgCollectDate1 = new System.Windows.Forms.RadioButton();
            this.kryptonLabel4 = new KryptonLabel();
            this.btnClearAll = new KryptonButton();
            this.btnStartTest = new KryptonButton();
            this.btnStartTestSelected = new KryptonButton();
            this.btnRemoveItem = new KryptonButton();
            this.lblTotalCount = new KryptonLabel();
            this.kryptonLabel2 = new KryptonLabel();
            this.txtSubjectContext = new KryptonRichTextBox();
            this.pan2 = new KryptonPanel();
            this.panSplit = new KryptonPanel();
            this.pan0 = new KryptonPanel();
            this.bselected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ctext = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ctitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gcchaptername = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.csubjectname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dchangedate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cstatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isubjectid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gcchapterid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tlChapter = new CLTreeView();
            this.subjectShowPanel1 = new SubjectShowPanel();
            ((System.ComponentModel.ISupportInitialize)(this.panLeft)).BeginInit();
            this.panLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panDistrict)).BeginInit();
            this.panDistrict.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panLeftTitle)).BeginInit();
            this.panLeftTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panTools)).BeginInit();
            this.panTools.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pan1)).BeginInit();
            this.pan1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panCollectDate)).BeginInit();
            this.panCollectDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pan2)).BeginInit();
            this.pan2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panSplit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pan0)).BeginInit();
            this.pan0.SuspendLayout();
            this.SuspendLayout();
            // 
            // panLeft
            // 
            this.panLeft.Controls.Add(this.panDistrict);
            this.panLeft.Controls.Add(this.tlChapter);
            this.panLeft.Controls.Add(this.panLeftTitle);
            this.panLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panLeft.Location = new System.Drawing.Point(0, 0);
            this.panLeft.Name = "panLeft";
            this.panLeft.Size = new System.Drawing.Size(230, 536);
            this.panLeft.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.panLeft.StateCommon.Color2 = System.Drawing.Color.White;
            this.panLeft.TabIndex = 5;
            // 
            // panDistrict
            // 
            this.panDistrict.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panDistrict.Controls.Add(this.lblDistrict);
            this.panDistrict.Controls.Add(this.lnkChangeDistrict);
            this.panDistrict.Location = new System.Drawing.Point(0, 502);
            this.panDistrict.Name = "panDistrict";
            this.panDistrict.Size = new System.Drawing.Size(230, 33);
            this.panDistrict.StateCommon.Color1 = System.Drawing.Color.WhiteSmoke;
            this.panDistrict.StateCommon.Color2 = System.Drawing.Color.Gainsboro;
            this.panDistrict.StateCommon.ColorStyle = (PaletteColorStyle)13;
            this.panDistrict.TabIndex = 28;
            this.panDistrict.Visible = false;
            // 
            // lblDistrict
            // 
            this.lblDistrict.Location = new System.Drawing.Point(74, 6);
            this.lblDistrict.Name = "lblDistrict";
            this.lblDistrict.Size = new System.Drawing.Size(98, 20);
            this.lblDistrict.StateCommon.ShortText.Color1 = System.Drawing.Color.Black;
            this.lblDistrict.TabIndex = 28;
            this.lblDistrict.Values.Text = "当前地区";
            // 
            // lnkChangeDistrict
            // 
            this.lnkChangeDistrict.Location = new System.Drawing.Point(8, 6);
            this.lnkChangeDistrict.Name = "lnkChangeDistrict";
            this.lnkChangeDistrict.Size = new System.Drawing.Size(60, 20);
            this.lnkChangeDistrict.TabIndex = 27;
            this.lnkChangeDistrict.Values.Text = "更换地区";
            this.lnkChangeDistrict.LinkClicked += new System.EventHandler(this.lnkChangeDistrict_LinkClicked);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "folder_close.png");
            this.imageList1.Images.SetKeyName(1, "folder_open.png");
            this.imageList1.Images.SetKeyName(2, "item.png");
            this.imageList1.Images.SetKeyName(3, "item_selected.png");
            // 
            // panLeftTitle
            // 
            this.panLeftTitle.Controls.Add(this.rbShowType1);
            this.panLeftTitle.Controls.Add(this.rbShowType0);
            this.panLeftTitle.Controls.Add(this.kryptonButton1);
            this.panLeftTitle.Controls.Add(this.lblLeftTitle);
            this.panLeftTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panLeftTitle.Location = new System.Drawing.Point(0, 0);
            this.panLeftTitle.Name = "panLeftTitle";
            this.panLeftTitle.PanelBackStyle = (PaletteBackStyle)0;
            this.panLeftTitle.Size = new System.Drawing.Size(230, 38);
            this.panLeftTitle.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.panLeftTitle.StateCommon.Image = global::TALVITOR.ExamClient.Properties.Resources.testpanel_left;
            this.panLeftTitle.StateCommon.ImageStyle = (PaletteImageStyle)10;
            this.panLeftTitle.TabIndex = 9;
            // 
            // rbShowType1
            // 
            this.rbShowType1.AutoSize = true;
            this.rbShowType1.BackColor = System.Drawing.Color.Transparent;
            this.rbShowType1.Location = new System.Drawing.Point(154, 20);
            this.rbShowType1.Name = "rbShowType1";
            this.rbShowType1.Size = new System.Drawing.Size(47, 16);
            this.rbShowType1.TabIndex = 42;
            this.rbShowType1.Text = "错题出处";
            this.rbShowType1.UseVisualStyleBackColor = false;
            // 
            // rbShowType0
            // 
            this.rbShowType0.AutoSize = true;
            this.rbShowType0.BackColor = System.Drawing.Color.Transparent;
            this.rbShowType0.Checked = true;
            this.rbShowType0.Location = new System.Drawing.Point(154, 4);
            this.rbShowType0.Name = "rbShowType0";
            this.rbShowType0.Size = new System.Drawing.Size(47, 16);
            this.rbShowType0.TabIndex = 41;
            this.rbShowType0.TabStop = true;
            this.rbShowType0.Text = "我的收藏";
            this.rbShowType0.UseVisualStyleBackColor = false;
            this.rbShowType0.CheckedChanged += new System.EventHandler(this.rbErrStatus0_CheckedChanged);
            // 
            // kryptonButton1
            // 
            this.kryptonButton1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.kryptonButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kryptonButton1.Location = new System.Drawing.Point(81, 4);
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(226, 240, 245);
            this.kryptonButton1.OverrideDefault.Back.Color2 = System.Drawing.Color.FromArgb(195, 228, 252);
            this.kryptonButton1.OverrideDefault.Back.ColorStyle = (PaletteColorStyle)27;
            this.kryptonButton1.OverrideDefault.Border.Color1 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.kryptonButton1.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kryptonButton1.Size = new System.Drawing.Size(68, 29);
            this.kryptonButton1.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(226, 240, 245);
            this.kryptonButton1.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(195, 228, 252);
            this.kryptonButton1.StateCommon.Back.ColorStyle = (PaletteColorStyle)27;
            this.kryptonButton1.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.kryptonButton1.StateCommon.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kryptonButton1.StateCommon.Border.Rounding = 1;
            this.kryptonButton1.StateCommon.Content.DrawFocus = InheritBool.False;
            this.kryptonButton1.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonButton1.StatePressed.Back.Color1 = System.Drawing.Color.FromArgb(226, 240, 245);
            this.kryptonButton1.StatePressed.Back.Color2 = System.Drawing.Color.FromArgb(195, 228, 252);
            this.kryptonButton1.StatePressed.Back.ColorStyle = (PaletteColorStyle)27;
            this.kryptonButton1.StatePressed.Border.Color1 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.kryptonButton1.StatePressed.Border.Color2 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.kryptonButton1.StatePressed.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kryptonButton1.StateTracking.Back.Color1 = System.Drawing.Color.FromArgb(226, 240, 245);
            this.kryptonButton1.StateTracking.Back.Color2 = System.Drawing.Color.FromArgb(195, 228, 252);
            this.kryptonButton1.StateTracking.Back.ColorStyle = (PaletteColorStyle)27;
            this.kryptonButton1.StateTracking.Border.Color1 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.kryptonButton1.StateTracking.Border.Color2 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.kryptonButton1.StateTracking.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kryptonButton1.TabIndex = 40;
            this.kryptonButton1.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.subjecttype;
            this.kryptonButton1.Values.Text = "题型";
            // 
            // lblLeftTitle
            // 
            this.lblLeftTitle.AutoSize = false;
            this.lblLeftTitle.Location = new System.Drawing.Point(9, 11);
            this.lblLeftTitle.Name = "lblLeftTitle";
            this.lblLeftTitle.Size = new System.Drawing.Size(66, 18);
            this.lblLeftTitle.StateNormal.ShortText.Color1 = System.Drawing.Color.FromArgb(33, 33, 33);
            this.lblLeftTitle.StateNormal.ShortText.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLeftTitle.TabIndex = 39;
            this.lblLeftTitle.Values.Text = "试题";
            // 
            // panTools
            // 
            this.panTools.Controls.Add(this.btnBack);
            this.panTools.Controls.Add(this.btnPrint);
            this.panTools.Controls.Add(this.btnScreen);
            this.panTools.Controls.Add(this.btnZoomin);
            this.panTools.Controls.Add(this.btnZoomout);
            this.panTools.Controls.Add(this.btnShowAllAnswer);
            this.panTools.Controls.Add(this.kryptonButton3);
            this.panTools.Controls.Add(this.btnCompleteTest);
            this.panTools.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTools.Location = new System.Drawing.Point(0, 0);
            this.panTools.Name = "panTools";
            this.panTools.Size = new System.Drawing.Size(918, 40);
            this.panTools.StateCommon.Color1 = System.Drawing.Color.WhiteSmoke;
            this.panTools.StateCommon.Color2 = System.Drawing.Color.White;
            this.panTools.StateCommon.Image = global::TALVITOR.ExamClient.Properties.Resources.testpanle_right;
            this.panTools.StateCommon.ImageStyle = (PaletteImageStyle)10;
            this.panTools.TabIndex = 6;
            // 
            // btnBack
            // 
            this.btnBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBack.Location = new System.Drawing.Point(6, 6);
            this.btnBack.Name = "btnBack";
            this.btnBack.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(254, 253, 253);
            this.btnBack.OverrideDefault.Back.Color2 = System.Drawing.Color.FromArgb(233, 233, 233);
            this.btnBack.OverrideDefault.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnBack.OverrideDefault.Border.Color1 = System.Drawing.Color.Silver;
            this.btnBack.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnBack.Size = new System.Drawing.Size(61, 29);
            this.btnBack.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(254, 253, 253);
            this.btnBack.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(233, 233, 233);
            this.btnBack.StateCommon.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnBack.StateCommon.Border.Color1 = System.Drawing.Color.Silver;
            this.btnBack.StateCommon.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnBack.StateCommon.Border.Rounding = 1;
            this.btnBack.StateCommon.Content.DrawFocus = InheritBool.False;
            this.btnBack.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.Black;
            this.btnBack.StatePressed.Back.Color1 = System.Drawing.Color.FromArgb(226, 240, 245);
            this.btnBack.StatePressed.Back.Color2 = System.Drawing.Color.FromArgb(195, 228, 252);
            this.btnBack.StatePressed.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnBack.StatePressed.Border.Color1 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.btnBack.StatePressed.Border.Color2 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.btnBack.StatePressed.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnBack.StateTracking.Back.Color1 = System.Drawing.Color.FromArgb(253, 253, 253);
            this.btnBack.StateTracking.Back.Color2 = System.Drawing.Color.FromArgb(226, 240, 245);
            this.btnBack.StateTracking.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnBack.StateTracking.Border.Color1 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.btnBack.StateTracking.Border.Color2 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.btnBack.StateTracking.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnBack.TabIndex = 53;
            this.btnBack.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.back;
            this.btnBack.Values.Text = "取消全屏";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrint.Location = new System.Drawing.Point(683, 6);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(254, 253, 253);
            this.btnPrint.OverrideDefault.Back.Color2 = System.Drawing.Color.FromArgb(233, 233, 233);
            this.btnPrint.OverrideDefault.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnPrint.OverrideDefault.Border.Color1 = System.Drawing.Color.Silver;
            this.btnPrint.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnPrint.Size = new System.Drawing.Size(56, 29);
            this.btnPrint.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(254, 253, 253);
            this.btnPrint.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(233, 233, 233);
            this.btnPrint.StateCommon.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnPrint.StateCommon.Border.Color1 = System.Drawing.Color.Silver;
            this.btnPrint.StateCommon.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnPrint.StateCommon.Border.Rounding = 1;
            this.btnPrint.StateCommon.Content.DrawFocus = InheritBool.False;
            this.btnPrint.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.Black;
            this.btnPrint.StatePressed.Back.Color1 = System.Drawing.Color.FromArgb(226, 240, 245);
            this.btnPrint.StatePressed.Back.Color2 = System.Drawing.Color.FromArgb(195, 228, 252);
            this.btnPrint.StatePressed.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnPrint.StatePressed.Border.Color1 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.btnPrint.StatePressed.Border.Color2 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.btnPrint.StatePressed.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnPrint.StateTracking.Back.Color1 = System.Drawing.Color.FromArgb(253, 253, 253);
            this.btnPrint.StateTracking.Back.Color2 = System.Drawing.Color.FromArgb(226, 240, 245);
            this.btnPrint.StateTracking.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnPrint.StateTracking.Border.Color1 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.btnPrint.StateTracking.Border.Color2 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.btnPrint.StateTracking.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnPrint.TabIndex = 52;
            this.btnPrint.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.print1;
            this.btnPrint.Values.Text = "打印";
            this.btnPrint.Click += new System.EventHandler(this.btnFont_Click);
            // 
            // btnScreen
            // 
            this.btnScreen.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnScreen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnScreen.Location = new System.Drawing.Point(857, 6);
            this.btnScreen.Name = "btnScreen";
            this.btnScreen.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(254, 253, 253);
            this.btnScreen.OverrideDefault.Back.Color2 = System.Drawing.Color.FromArgb(233, 233, 233);
            this.btnScreen.OverrideDefault.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnScreen.OverrideDefault.Border.Color1 = System.Drawing.Color.Silver;
            this.btnScreen.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnScreen.Size = new System.Drawing.Size(56, 29);
            this.btnScreen.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(254, 253, 253);
            this.btnScreen.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(233, 233, 233);
            this.btnScreen.StateCommon.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnScreen.StateCommon.Border.Color1 = System.Drawing.Color.Silver;
            this.btnScreen.StateCommon.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnScreen.StateCommon.Border.Rounding = 1;
            this.btnScreen.StateCommon.Content.DrawFocus = InheritBool.False;
            this.btnScreen.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.Black;
            this.btnScreen.StatePressed.Back.Color1 = System.Drawing.Color.FromArgb(226, 240, 245);
            this.btnScreen.StatePressed.Back.Color2 = System.Drawing.Color.FromArgb(195, 228, 252);
            this.btnScreen.StatePressed.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnScreen.StatePressed.Border.Color1 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.btnScreen.StatePressed.Border.Color2 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.btnScreen.StatePressed.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnScreen.StateTracking.Back.Color1 = System.Drawing.Color.FromArgb(253, 253, 253);
            this.btnScreen.StateTracking.Back.Color2 = System.Drawing.Color.FromArgb(226, 240, 245);
            this.btnScreen.StateTracking.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnScreen.StateTracking.Border.Color1 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.btnScreen.StateTracking.Border.Color2 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.btnScreen.StateTracking.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnScreen.TabIndex = 51;
            this.btnScreen.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.screen;
            this.btnScreen.Values.Text = "全屏阅读";
            this.btnScreen.Click += new System.EventHandler(this.lnkScreen_LinkClicked);
            // 
            // btnZoomin
            // 
            this.btnZoomin.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnZoomin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnZoomin.Location = new System.Drawing.Point(799, 6);
            this.btnZoomin.Name = "btnZoomin";
            this.btnZoomin.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(254, 253, 253);
            this.btnZoomin.OverrideDefault.Back.Color2 = System.Drawing.Color.FromArgb(233, 233, 233);
            this.btnZoomin.OverrideDefault.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnZoomin.OverrideDefault.Border.Color1 = System.Drawing.Color.Silver;
            this.btnZoomin.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnZoomin.Size = new System.Drawing.Size(56, 29);
            this.btnZoomin.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(254, 253, 253);
            this.btnZoomin.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(233, 233, 233);
            this.btnZoomin.StateCommon.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnZoomin.StateCommon.Border.Color1 = System.Drawing.Color.Silver;
            this.btnZoomin.StateCommon.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnZoomin.StateCommon.Border.Rounding = 1;
            this.btnZoomin.StateCommon.Content.DrawFocus = InheritBool.False;
            this.btnZoomin.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.Black;
            this.btnZoomin.StatePressed.Back.Color1 = System.Drawing.Color.FromArgb(226, 240, 245);
            this.btnZoomin.StatePressed.Back.Color2 = System.Drawing.Color.FromArgb(195, 228, 252);
            this.btnZoomin.StatePressed.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnZoomin.StatePressed.Border.Color1 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.btnZoomin.StatePressed.Border.Color2 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.btnZoomin.StatePressed.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnZoomin.StateTracking.Back.Color1 = System.Drawing.Color.FromArgb(253, 253, 253);
            this.btnZoomin.StateTracking.Back.Color2 = System.Drawing.Color.FromArgb(226, 240, 245);
            this.btnZoomin.StateTracking.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnZoomin.StateTracking.Border.Color1 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.btnZoomin.StateTracking.Border.Color2 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.btnZoomin.StateTracking.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnZoomin.TabIndex = 50;
            this.btnZoomin.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomin.Values.Image")));
            this.btnZoomin.Values.Text = "放大";
            this.btnZoomin.Click += new System.EventHandler(this.lnkZoomin_LinkClicked);
            // 
            // btnZoomout
            // 
            this.btnZoomout.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnZoomout.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnZoomout.Location = new System.Drawing.Point(741, 6);
            this.btnZoomout.Name = "btnZoomout";
            this.btnZoomout.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(254, 253, 253);
            this.btnZoomout.OverrideDefault.Back.Color2 = System.Drawing.Color.FromArgb(233, 233, 233);
            this.btnZoomout.OverrideDefault.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnZoomout.OverrideDefault.Border.Color1 = System.Drawing.Color.Silver;
            this.btnZoomout.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnZoomout.Size = new System.Drawing.Size(56, 29);
            this.btnZoomout.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(254, 253, 253);
            this.btnZoomout.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(233, 233, 233);
            this.btnZoomout.StateCommon.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnZoomout.StateCommon.Border.Color1 = System.Drawing.Color.Silver;
            this.btnZoomout.StateCommon.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnZoomout.StateCommon.Border.Rounding = 1;
            this.btnZoomout.StateCommon.Content.DrawFocus = InheritBool.False;
            this.btnZoomout.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.Black;
            this.btnZoomout.StatePressed.Back.Color1 = System.Drawing.Color.FromArgb(226, 240, 245);
            this.btnZoomout.StatePressed.Back.Color2 = System.Drawing.Color.FromArgb(195, 228, 252);
            this.btnZoomout.StatePressed.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnZoomout.StatePressed.Border.Color1 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.btnZoomout.StatePressed.Border.Color2 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.btnZoomout.StatePressed.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnZoomout.StateTracking.Back.Color1 = System.Drawing.Color.FromArgb(253, 253, 253);
            this.btnZoomout.StateTracking.Back.Color2 = System.Drawing.Color.FromArgb(226, 240, 245);
            this.btnZoomout.StateTracking.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnZoomout.StateTracking.Border.Color1 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.btnZoomout.StateTracking.Border.Color2 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.btnZoomout.StateTracking.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnZoomout.TabIndex = 49;
            this.btnZoomout.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomout.Values.Image")));
            this.btnZoomout.Values.Text = "缩小";
            this.btnZoomout.Click += new System.EventHandler(this.lnkZoomout_LinkClicked);
            // 
            // btnShowAllAnswer
            // 
            this.btnShowAllAnswer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnShowAllAnswer.Location = new System.Drawing.Point(70, 6);
            this.btnShowAllAnswer.Name = "btnShowAllAnswer";
            this.btnShowAllAnswer.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(254, 253, 253);
            this.btnShowAllAnswer.OverrideDefault.Back.Color2 = System.Drawing.Color.FromArgb(233, 233, 233);
            this.btnShowAllAnswer.OverrideDefault.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnShowAllAnswer.OverrideDefault.Border.Color1 = System.Drawing.Color.Silver;
            this.btnShowAllAnswer.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnShowAllAnswer.Size = new System.Drawing.Size(81, 29);
            this.btnShowAllAnswer.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(254, 253, 253);
            this.btnShowAllAnswer.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(233, 233, 233);
            this.btnShowAllAnswer.StateCommon.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnShowAllAnswer.StateCommon.Border.Color1 = System.Drawing.Color.Silver;
            this.btnShowAllAnswer.StateCommon.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnShowAllAnswer.StateCommon.Border.Rounding = 1;
            this.btnShowAllAnswer.StateCommon.Content.DrawFocus = InheritBool.False;
            this.btnShowAllAnswer.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.Black;
            this.btnShowAllAnswer.StatePressed.Back.Color1 = System.Drawing.Color.FromArgb(226, 240, 245);
            this.btnShowAllAnswer.StatePressed.Back.Color2 = System.Drawing.Color.FromArgb(195, 228, 252);
            this.btnShowAllAnswer.StatePressed.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnShowAllAnswer.StatePressed.Border.Color1 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.btnShowAllAnswer.StatePressed.Border.Color2 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.btnShowAllAnswer.StatePressed.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnShowAllAnswer.StateTracking.Back.Color1 = System.Drawing.Color.FromArgb(253, 253, 253);
            this.btnShowAllAnswer.StateTracking.Back.Color2 = System.Drawing.Color.FromArgb(226, 240, 245);
            this.btnShowAllAnswer.StateTracking.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnShowAllAnswer.StateTracking.Border.Color1 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.btnShowAllAnswer.StateTracking.Border.Color2 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.btnShowAllAnswer.StateTracking.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnShowAllAnswer.TabIndex = 45;
            this.btnShowAllAnswer.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.showanswer;
            this.btnShowAllAnswer.Values.Text = "显示答案";
            this.btnShowAllAnswer.Click += new System.EventHandler(this.lnkShowAllAnswer_Click);
            // 
            // kryptonButton3
            // 
            this.kryptonButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kryptonButton3.Location = new System.Drawing.Point(153, 6);
            this.kryptonButton3.Name = "kryptonButton3";
            this.kryptonButton3.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(254, 253, 253);
            this.kryptonButton3.OverrideDefault.Back.Color2 = System.Drawing.Color.FromArgb(233, 233, 233);
            this.kryptonButton3.OverrideDefault.Back.ColorStyle = (PaletteColorStyle)27;
            this.kryptonButton3.OverrideDefault.Border.Color1 = System.Drawing.Color.Silver;
            this.kryptonButton3.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kryptonButton3.Size = new System.Drawing.Size(81, 29);
            this.kryptonButton3.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(254, 253, 253);
            this.kryptonButton3.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(233, 233, 233);
            this.kryptonButton3.StateCommon.Back.ColorStyle = (PaletteColorStyle)27;
            this.kryptonButton3.StateCommon.Border.Color1 = System.Drawing.Color.Silver;
            this.kryptonButton3.StateCommon.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kryptonButton3.StateCommon.Border.Rounding = 1;
            this.kryptonButton3.StateCommon.Content.DrawFocus = InheritBool.False;
            this.kryptonButton3.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonButton3.StatePressed.Back.Color1 = System.Drawing.Color.FromArgb(226, 240, 245);
            this.kryptonButton3.StatePressed.Back.Color2 = System.Drawing.Color.FromArgb(195, 228, 252);
            this.kryptonButton3.StatePressed.Back.ColorStyle = (PaletteColorStyle)27;
            this.kryptonButton3.StatePressed.Border.Color1 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.kryptonButton3.StatePressed.Border.Color2 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.kryptonButton3.StatePressed.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kryptonButton3.StateTracking.Back.Color1 = System.Drawing.Color.FromArgb(253, 253, 253);
            this.kryptonButton3.StateTracking.Back.Color2 = System.Drawing.Color.FromArgb(226, 240, 245);
            this.kryptonButton3.StateTracking.Back.ColorStyle = (PaletteColorStyle)27;
            this.kryptonButton3.StateTracking.Border.Color1 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.kryptonButton3.StateTracking.Border.Color2 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.kryptonButton3.StateTracking.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kryptonButton3.TabIndex = 46;
            this.kryptonButton3.Values.Image = ((System.Drawing.Image)(resources.GetObject("kryptonButton3.Values.Image")));
            this.kryptonButton3.Values.Text = "清除全部";
            this.kryptonButton3.Click += new System.EventHandler(this.btnReTest_Click);
            // 
            // btnCompleteTest
            // 
            this.btnCompleteTest.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCompleteTest.Location = new System.Drawing.Point(236, 6);
            this.btnCompleteTest.Name = "btnCompleteTest";
            this.btnCompleteTest.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(254, 253, 253);
            this.btnCompleteTest.OverrideDefault.Back.Color2 = System.Drawing.Color.FromArgb(233, 233, 233);
            this.btnCompleteTest.OverrideDefault.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnCompleteTest.OverrideDefault.Border.Color1 = System.Drawing.Color.Silver;
            this.btnCompleteTest.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnCompleteTest.Size = new System.Drawing.Size(81, 29);
            this.btnCompleteTest.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(254, 253, 253);
            this.btnCompleteTest.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(233, 233, 233);
            this.btnCompleteTest.StateCommon.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnCompleteTest.StateCommon.Border.Color1 = System.Drawing.Color.Silver;
            this.btnCompleteTest.StateCommon.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnCompleteTest.StateCommon.Border.Rounding = 1;
            this.btnCompleteTest.StateCommon.Content.DrawFocus = InheritBool.False;
            this.btnCompleteTest.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.Black;
            this.btnCompleteTest.StatePressed.Back.Color1 = System.Drawing.Color.FromArgb(226, 240, 245);
            this.btnCompleteTest.StatePressed.Back.Color2 = System.Drawing.Color.FromArgb(195, 228, 252);
            this.btnCompleteTest.StatePressed.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnCompleteTest.StatePressed.Border.Color1 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.btnCompleteTest.StatePressed.Border.Color2 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.btnCompleteTest.StatePressed.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnCompleteTest.StateTracking.Back.Color1 = System.Drawing.Color.FromArgb(253, 253, 253);
            this.btnCompleteTest.StateTracking.Back.Color2 = System.Drawing.Color.FromArgb(226, 240, 245);
            this.btnCompleteTest.StateTracking.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnCompleteTest.StateTracking.Border.Color1 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.btnCompleteTest.StateTracking.Border.Color2 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.btnCompleteTest.StateTracking.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnCompleteTest.TabIndex = 44;
            this.btnCompleteTest.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.sumitpaper;
            this.btnCompleteTest.Values.Text = "交卷";
            this.btnCompleteTest.Click += new System.EventHandler(this.btnCompleteTest_Click);
            // 
            // pan1
            // 
            this.pan1.Controls.Add(this.chkSelectAll);
            this.pan1.Controls.Add(this.grid);
            this.pan1.Controls.Add(this.kryptonPanel1);
            this.pan1.Controls.Add(this.txtSubjectContext);
            this.pan1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan1.Location = new System.Drawing.Point(232, 0);
            this.pan1.Name = "pan1";
            this.pan1.Size = new System.Drawing.Size(686, 536);
            this.pan1.StateCommon.Color1 = System.Drawing.Color.White;
            this.pan1.TabIndex = 8;
            // 
            // chkSelectAll
            // 
            this.chkSelectAll.AutoSize = false;
            this.chkSelectAll.CheckPosition = VisualOrientation.Top;
            this.chkSelectAll.LabelStyle = (LabelStyle)0;
            this.chkSelectAll.Location = new System.Drawing.Point(46, 57);
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.Size = new System.Drawing.Size(13, 13);
            this.chkSelectAll.StateCommon.ShortText.Color1 = System.Drawing.Color.Transparent;
            this.chkSelectAll.TabIndex = 33;
            this.chkSelectAll.Values.Text = "";
            this.chkSelectAll.CheckedChanged += new System.EventHandler(this.chkSelectAll_CheckedChanged);
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeColumns = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.grid.ColumnHeadersHeight = 40;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.bselected,
            this.ctext,
            this.ctitle,
            this.gcchaptername,
            this.csubjectname,
            this.dchangedate,
            this.cstatus,
            this.isubjectid,
            this.gcchapterid});
            this.grid.GridStyles.Style = DataGridViewStyle.Sheet;
            this.grid.GridStyles.StyleBackground = (PaletteBackStyle)44;
            this.grid.GridStyles.StyleColumn = GridStyle.Sheet;
            this.grid.GridStyles.StyleDataCells = GridStyle.Sheet;
            this.grid.GridStyles.StyleRow = GridStyle.Sheet;
            this.grid.Location = new System.Drawing.Point(3, 44);
            this.grid.Name = "grid";
            this.grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grid.RowTemplate.Height = 35;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(680, 488);
            this.grid.StateCommon.Background.Color1 = System.Drawing.Color.Transparent;
            this.grid.StateCommon.BackStyle = (PaletteBackStyle)44;
            this.grid.TabIndex = 31;
            this.grid.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_RowEnter);
            this.grid.DoubleClick += new System.EventHandler(this.grid_DoubleClick);
            this.grid.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.grid_RowPostPaint);
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.panCollectDate);
            this.kryptonPanel1.Controls.Add(this.btnClearAll);
            this.kryptonPanel1.Controls.Add(this.btnStartTest);
            this.kryptonPanel1.Controls.Add(this.btnStartTestSelected);
            this.kryptonPanel1.Controls.Add(this.btnRemoveItem);
            this.kryptonPanel1.Controls.Add(this.lblTotalCount);
            this.kryptonPanel1.Controls.Add(this.kryptonLabel2);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new System.Drawing.Size(686, 39);
            this.kryptonPanel1.StateCommon.Color1 = System.Drawing.Color.White;
            this.kryptonPanel1.StateCommon.Color2 = System.Drawing.Color.White;
            this.kryptonPanel1.StateCommon.Image = global::TALVITOR.ExamClient.Properties.Resources.testpanle_right;
            this.kryptonPanel1.StateCommon.ImageStyle = (PaletteImageStyle)10;
            this.kryptonPanel1.TabIndex = 7;
            // 
            // panCollectDate
            // 
            this.panCollectDate.Controls.Add(this.rgCollectDate0);
            this.panCollectDate.Controls.Add(this.rgCollectDate4);
            this.panCollectDate.Controls.Add(this.rgCollectDate3);
            this.panCollectDate.Controls.Add(this.rgCollectDate2);
            this.panCollectDate.Controls.Add(this.rgCollectDate1);
            this.panCollectDate.Controls.Add(this.kryptonLabel4);
            this.panCollectDate.Location = new System.Drawing.Point(517, 11);
            this.panCollectDate.Name = "panCollectDate";
            this.panCollectDate.Size = new System.Drawing.Size(256, 21);
            this.panCollectDate.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.panCollectDate.TabIndex = 53;
            // 
            // rgCollectDate0
            // 
            this.rgCollectDate0.AutoSize = true;
            this.rgCollectDate0.BackColor = System.Drawing.Color.Transparent;
            this.rgCollectDate0.Checked = true;
            this.rgCollectDate0.Location = new System.Drawing.Point(38, 3);
            this.rgCollectDate0.Name = "rgCollectDate0";
            this.rgCollectDate0.Size = new System.Drawing.Size(47, 16);
            this.rgCollectDate0.TabIndex = 0;
            this.rgCollectDate0.TabStop = true;
            this.rgCollectDate0.Text = "全部";
            this.rgCollectDate0.UseVisualStyleBackColor = false;
            this.rgCollectDate0.CheckedChanged += new System.EventHandler(this.rbErrCount0_CheckedChanged);
            // 
            // rgCollectDate4
            // 
            this.rgCollectDate4.AutoSize = true;
            this.rgCollectDate4.BackColor = System.Drawing.Color.Transparent;
            this.rgCollectDate4.Location = new System.Drawing.Point(211, 3);
            this.rgCollectDate4.Name = "rgCollectDate4";
            this.rgCollectDate4.Size = new System.Drawing.Size(47, 16);
            this.rgCollectDate4.TabIndex = 4;
            this.rgCollectDate4.Text = "更早";
            this.rgCollectDate4.UseVisualStyleBackColor = false;
            this.rgCollectDate4.CheckedChanged += new System.EventHandler(this.rbErrCount0_CheckedChanged);
            // 
            // rgCollectDate3
            // 
            this.rgCollectDate3.AutoSize = true;
            this.rgCollectDate3.BackColor = System.Drawing.Color.Transparent;
            this.rgCollectDate3.Location = new System.Drawing.Point(173, 3);
            this.rgCollectDate3.Name = "rgCollectDate3";
            this.rgCollectDate3.Size = new System.Drawing.Size(41, 16);
            this.rgCollectDate3.TabIndex = 3;
            this.rgCollectDate3.Text = "7天";
            this.rgCollectDate3.UseVisualStyleBackColor = false;
            this.rgCollectDate3.CheckedChanged += new System.EventHandler(this.rbErrCount0_CheckedChanged);
            // 
            // rgCollectDate2
            // 
            this.rgCollectDate2.AutoSize = true;
            this.rgCollectDate2.BackColor = System.Drawing.Color.Transparent;
            this.rgCollectDate2.Location = new System.Drawing.Point(132, 3);
            this.rgCollectDate2.Name = "rgCollectDate2";
            this.rgCollectDate2.Size = new System.Drawing.Size(41, 16);
            this.rgCollectDate2.TabIndex = 2;
            this.rgCollectDate2.Text = "3天";
            this.rgCollectDate2.UseVisualStyleBackColor = false;
            this.rgCollectDate2.CheckedChanged += new System.EventHandler(this.rbErrCount0_CheckedChanged);
            // 
            // rgCollectDate1
            // 
            this.rgCollectDate1.AutoSize = true;
            this.rgCollectDate1.BackColor = System.Drawing.Color.Transparent;
            this.rgCollectDate1.Location = new System.Drawing.Point(86, 3);
            this.rgCollectDate1.Name = "rgCollectDate1";
            this.rgCollectDate1.Size = new System.Drawing.Size(47, 16);
            this.rgCollectDate1.TabIndex = 1;
            this.rgCollectDate1.Text = "今天";
            this.rgCollectDate1.UseVisualStyleBackColor = false;
            this.rgCollectDate1.CheckedChanged += new System.EventHandler(this.rbErrCount0_CheckedChanged);
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(-1, 0);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(38, 20);
            this.kryptonLabel4.StateCommon.ShortText.Color1 = System.Drawing.Color.Red;
            this.kryptonLabel4.TabIndex = 1;
            this.kryptonLabel4.Values.Text = "时间";
            // 
            // btnClearAll
            // 
            this.btnClearAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClearAll.Location = new System.Drawing.Point(255, 5);
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(254, 253, 253);
            this.btnClearAll.OverrideDefault.Back.Color2 = System.Drawing.Color.FromArgb(233, 233, 233);
            this.btnClearAll.OverrideDefault.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnClearAll.OverrideDefault.Border.Color1 = System.Drawing.Color.Silver;
            this.btnClearAll.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnClearAll.Size = new System.Drawing.Size(81, 29);
            this.btnClearAll.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(254, 253, 253);
            this.btnClearAll.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(233, 233, 233);
            this.btnClearAll.StateCommon.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnClearAll.StateCommon.Border.Color1 = System.Drawing.Color.Silver;
            this.btnClearAll.StateCommon.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnClearAll.StateCommon.Border.Rounding = 1;
            this.btnClearAll.StateCommon.Content.DrawFocus = InheritBool.False;
            this.btnClearAll.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.Black;
            this.btnClearAll.StatePressed.Back.Color1 = System.Drawing.Color.FromArgb(226, 240, 245);
            this.btnClearAll.StatePressed.Back.Color2 = System.Drawing.Color.FromArgb(195, 228, 252);
            this.btnClearAll.StatePressed.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnClearAll.StatePressed.Border.Color1 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.btnClearAll.StatePressed.Border.Color2 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.btnClearAll.StatePressed.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnClearAll.StateTracking.Back.Color1 = System.Drawing.Color.FromArgb(253, 253, 253);
            this.btnClearAll.StateTracking.Back.Color2 = System.Drawing.Color.FromArgb(226, 240, 245);
            this.btnClearAll.StateTracking.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnClearAll.StateTracking.Border.Color1 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.btnClearAll.StateTracking.Border.Color2 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.btnClearAll.StateTracking.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnClearAll.TabIndex = 50;
            this.btnClearAll.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.zoominr;
            this.btnClearAll.Values.Text = "清空";
            this.btnClearAll.Visible = false;
            this.btnClearAll.Click += new System.EventHandler(this.btnClearAll_Click);
            // 
            // btnStartTest
            // 
            this.btnStartTest.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStartTest.Location = new System.Drawing.Point(5, 5);
            this.btnStartTest.Name = "btnStartTest";
            this.btnStartTest.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(254, 253, 253);
            this.btnStartTest.OverrideDefault.Back.Color2 = System.Drawing.Color.FromArgb(233, 233, 233);
            this.btnStartTest.OverrideDefault.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnStartTest.OverrideDefault.Border.Color1 = System.Drawing.Color.Silver;
            this.btnStartTest.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnStartTest.Size = new System.Drawing.Size(81, 29);
            this.btnStartTest.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(254, 253, 253);
            this.btnStartTest.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(233, 233, 233);
            this.btnStartTest.StateCommon.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnStartTest.StateCommon.Border.Color1 = System.Drawing.Color.Silver;
            this.btnStartTest.StateCommon.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnStartTest.StateCommon.Border.Rounding = 1;
            this.btnStartTest.StateCommon.Content.DrawFocus = InheritBool.False;
            this.btnStartTest.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.Black;
            this.btnStartTest.StatePressed.Back.Color1 = System.Drawing.Color.FromArgb(226, 240, 245);
            this.btnStartTest.StatePressed.Back.Color2 = System.Drawing.Color.FromArgb(195, 228, 252);
            this.btnStartTest.StatePressed.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnStartTest.StatePressed.Border.Color1 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.btnStartTest.StatePressed.Border.Color2 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.btnStartTest.StatePressed.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnStartTest.StateTracking.Back.Color1 = System.Drawing.Color.FromArgb(253, 253, 253);
            this.btnStartTest.StateTracking.Back.Color2 = System.Drawing.Color.FromArgb(226, 240, 245);
            this.btnStartTest.StateTracking.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnStartTest.StateTracking.Border.Color1 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.btnStartTest.StateTracking.Border.Color2 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.btnStartTest.StateTracking.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnStartTest.TabIndex = 48;
            this.btnStartTest.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.lianxiquanbu;
            this.btnStartTest.Values.Text = "练习全部";
            this.btnStartTest.Click += new System.EventHandler(this.btnStartTest_Click);
            // 
            // btnStartTestSelected
            // 
            this.btnStartTestSelected.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStartTestSelected.Location = new System.Drawing.Point(87, 5);
            this.btnStartTestSelected.Name = "btnStartTestSelected";
            this.btnStartTestSelected.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(254, 253, 253);
            this.btnStartTestSelected.OverrideDefault.Back.Color2 = System.Drawing.Color.FromArgb(233, 233, 233);
            this.btnStartTestSelected.OverrideDefault.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnStartTestSelected.OverrideDefault.Border.Color1 = System.Drawing.Color.Silver;
            this.btnStartTestSelected.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnStartTestSelected.Size = new System.Drawing.Size(85, 29);
            this.btnStartTestSelected.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(254, 253, 253);
            this.btnStartTestSelected.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(233, 233, 233);
            this.btnStartTestSelected.StateCommon.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnStartTestSelected.StateCommon.Border.Color1 = System.Drawing.Color.Silver;
            this.btnStartTestSelected.StateCommon.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnStartTestSelected.StateCommon.Border.Rounding = 1;
            this.btnStartTestSelected.StateCommon.Content.DrawFocus = InheritBool.False;
            this.btnStartTestSelected.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.Black;
            this.btnStartTestSelected.StatePressed.Back.Color1 = System.Drawing.Color.FromArgb(226, 240, 245);
            this.btnStartTestSelected.StatePressed.Back.Color2 = System.Drawing.Color.FromArgb(195, 228, 252);
            this.btnStartTestSelected.StatePressed.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnStartTestSelected.StatePressed.Border.Color1 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.btnStartTestSelected.StatePressed.Border.Color2 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.btnStartTestSelected.StatePressed.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnStartTestSelected.StateTracking.Back.Color1 = System.Drawing.Color.FromArgb(253, 253, 253);
            this.btnStartTestSelected.StateTracking.Back.Color2 = System.Drawing.Color.FromArgb(226, 240, 245);
            this.btnStartTestSelected.StateTracking.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnStartTestSelected.StateTracking.Border.Color1 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.btnStartTestSelected.StateTracking.Border.Color2 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.btnStartTestSelected.StateTracking.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnStartTestSelected.TabIndex = 49;
            this.btnStartTestSelected.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.lianxixuanzhong;
            this.btnStartTestSelected.Values.Text = "练习选中";
            this.btnStartTestSelected.Click += new System.EventHandler(this.lnkStartTestSelected_Click);
            // 
            // btnRemoveItem
            // 
            this.btnRemoveItem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRemoveItem.Location = new System.Drawing.Point(173, 5);
            this.btnRemoveItem.Name = "btnRemoveItem";
            this.btnRemoveItem.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(254, 253, 253);
            this.btnRemoveItem.OverrideDefault.Back.Color2 = System.Drawing.Color.FromArgb(233, 233, 233);
            this.btnRemoveItem.OverrideDefault.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnRemoveItem.OverrideDefault.Border.Color1 = System.Drawing.Color.Silver;
            this.btnRemoveItem.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnRemoveItem.Size = new System.Drawing.Size(81, 29);
            this.btnRemoveItem.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(254, 253, 253);
            this.btnRemoveItem.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(233, 233, 233);
            this.btnRemoveItem.StateCommon.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnRemoveItem.StateCommon.Border.Color1 = System.Drawing.Color.Silver;
            this.btnRemoveItem.StateCommon.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnRemoveItem.StateCommon.Border.Rounding = 1;
            this.btnRemoveItem.StateCommon.Content.DrawFocus = InheritBool.False;
            this.btnRemoveItem.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.Black;
            this.btnRemoveItem.StatePressed.Back.Color1 = System.Drawing.Color.FromArgb(226, 240, 245);
            this.btnRemoveItem.StatePressed.Back.Color2 = System.Drawing.Color.FromArgb(195, 228, 252);
            this.btnRemoveItem.StatePressed.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnRemoveItem.StatePressed.Border.Color1 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.btnRemoveItem.StatePressed.Border.Color2 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.btnRemoveItem.StatePressed.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnRemoveItem.StateTracking.Back.Color1 = System.Drawing.Color.FromArgb(253, 253, 253);
            this.btnRemoveItem.StateTracking.Back.Color2 = System.Drawing.Color.FromArgb(226, 240, 245);
            this.btnRemoveItem.StateTracking.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnRemoveItem.StateTracking.Border.Color1 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.btnRemoveItem.StateTracking.Border.Color2 = System.Drawing.Color.FromArgb(41, 122, 176);
            this.btnRemoveItem.StateTracking.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnRemoveItem.TabIndex = 47;
            this.btnRemoveItem.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.shanchuxuanzhong;
            this.btnRemoveItem.Values.Text = "删除选中";
            this.btnRemoveItem.Visible = false;
            this.btnRemoveItem.Click += new System.EventHandler(this.btnRemoveItem_Click);
            // 
            // lblTotalCount
            // 
            this.lblTotalCount.Location = new System.Drawing.Point(461, 9);
            this.lblTotalCount.Name = "lblTotalCount";
            this.lblTotalCount.Size = new System.Drawing.Size(39, 24);
            this.lblTotalCount.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(192, 64, 0);
            this.lblTotalCount.StateCommon.ShortText.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold);
            this.lblTotalCount.TabIndex = 20;
            this.lblTotalCount.Values.Text = "0";
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(346, 11);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(126, 20);
            this.kryptonLabel2.StateCommon.ShortText.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.kryptonLabel2.TabIndex = 19;
            this.kryptonLabel2.Values.Text = "试题数量：";
            // 
            // txtSubjectContext
            // 
            this.txtSubjectContext.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtSubjectContext.Location = new System.Drawing.Point(410, 44);
            this.txtSubjectContext.Name = "txtSubjectContext";
            this.txtSubjectContext.ReadOnly = true;
            this.txtSubjectContext.ShortcutsEnabled = false;
            this.txtSubjectContext.Size = new System.Drawing.Size(271, 290);
            this.txtSubjectContext.StateCommon.Back.Color1 = System.Drawing.Color.LightCyan;
            this.txtSubjectContext.StateCommon.Content.Color1 = System.Drawing.Color.SteelBlue;
            this.txtSubjectContext.StateCommon.Content.Font = new System.Drawing.Font("宋体", 11F);
            this.txtSubjectContext.StateDisabled.Back.Color1 = System.Drawing.Color.LightCyan;
            this.txtSubjectContext.StateDisabled.Content.Color1 = System.Drawing.Color.SteelBlue;
            this.txtSubjectContext.StateDisabled.Content.Padding = new System.Windows.Forms.Padding(3);
            this.txtSubjectContext.TabIndex = 32;
            this.txtSubjectContext.Text = "";
            this.txtSubjectContext.Visible = false;
            // 
            // pan2
            // 
            this.pan2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pan2.Controls.Add(this.subjectShowPanel1);
            this.pan2.Controls.Add(this.panTools);
            this.pan2.Location = new System.Drawing.Point(0, 0);
            this.pan2.Name = "pan2";
            this.pan2.Size = new System.Drawing.Size(918, 536);
            this.pan2.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.pan2.TabIndex = 9;
            this.pan2.Visible = false;
            // 
            // panSplit
            // 
            this.panSplit.Dock = System.Windows.Forms.DockStyle.Left;
            this.panSplit.Location = new System.Drawing.Point(230, 0);
            this.panSplit.Name = "panSplit";
            this.panSplit.Size = new System.Drawing.Size(2, 536);
            this.panSplit.StateCommon.Color1 = System.Drawing.Color.FromArgb(1, 78, 128);
            this.panSplit.StateCommon.Color2 = System.Drawing.Color.FromArgb(103, 164, 244);
            this.panSplit.StateCommon.ColorStyle = (PaletteColorStyle)1;
            this.panSplit.TabIndex = 35;
            // 
            // pan0
            // 
            this.pan0.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pan0.Controls.Add(this.pan1);
            this.pan0.Controls.Add(this.panSplit);
            this.pan0.Controls.Add(this.panLeft);
            this.pan0.Location = new System.Drawing.Point(0, 0);
            this.pan0.Name = "pan0";
            this.pan0.Size = new System.Drawing.Size(918, 536);
            this.pan0.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.pan0.TabIndex = 36;
            // 
            // bselected
            // 
            this.bselected.HeaderText = "选择";
            this.bselected.Name = "bselected";
            this.bselected.Width = 60;
            // 
            // ctext
            // 
            this.ctext.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ctext.DataPropertyName = "ctext";
            this.ctext.HeaderText = "试题";
            this.ctext.MinimumWidth = 180;
            this.ctext.Name = "ctext";
            this.ctext.ReadOnly = true;
            // 
            // ctitle
            // 
            this.ctitle.DataPropertyName = "ccontext";
            this.ctitle.HeaderText = "内容";
            this.ctitle.Name = "ccontext";
            this.ctitle.ReadOnly = true;
            this.ctitle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ctitle.Width = 200;
            // 
            // gcchaptername
            // 
            this.gcchaptername.DataPropertyName = "cChapterName";
            this.gcchaptername.HeaderText = "章节";
            this.gcchaptername.Name = "gcchaptername";
            this.gcchaptername.ReadOnly = true;
            this.gcchaptername.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.gcchaptername.Width = 200;
            // 
            // csubjectname
            // 
            this.csubjectname.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.csubjectname.DataPropertyName = "csubjectname";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.csubjectname.DefaultCellStyle = dataGridViewCellStyle1;
            this.csubjectname.HeaderText = "题型";
            this.csubjectname.Name = "csubjectname";
            this.csubjectname.ReadOnly = true;
            this.csubjectname.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.csubjectname.Width = 90;
            // 
            // dchangedate
            // 
            this.dchangedate.DataPropertyName = "dchangedate";
            dataGridViewCellStyle2.Format = "yyyy-MM-dd";
            this.dchangedate.DefaultCellStyle = dataGridViewCellStyle2;
            this.dchangedate.HeaderText = "日期";
            this.dchangedate.Name = "dchangedate";
            this.dchangedate.ReadOnly = true;
            // 
            // cstatus
            // 
            this.cstatus.DataPropertyName = "cstatus";
            this.cstatus.HeaderText = "状态";
            this.cstatus.Name = "cstatus";
            this.cstatus.ReadOnly = true;
            // 
            // isubjectid
            // 
            this.isubjectid.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.isubjectid.DataPropertyName = "iSubjectId";
            this.isubjectid.HeaderText = "iSubjectId";
            this.isubjectid.Name = "iSubjectId";
            this.isubjectid.ReadOnly = true;
            this.isubjectid.Visible = false;
            this.isubjectid.Width = 5;
            // 
            // gcchapterid
            // 
            this.gcchapterid.DataPropertyName = "iChapterId";
            this.gcchapterid.HeaderText = "章节ID";
            this.gcchapterid.Name = "gcchapterid";
            this.gcchapterid.ReadOnly = true;
            this.gcchapterid.Visible = false;
            // 
            // tlChapter
            // 
            this.tlChapter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlChapter.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlChapter.CourseType = -1;
            this.tlChapter.FullRowSelect = true;
            this.tlChapter.HideSelection = false;
            this.tlChapter.ImageIndex = 0;
            this.tlChapter.ImageList = this.imageList1;
            this.tlChapter.ItemHeight = 23;
            this.tlChapter.Location = new System.Drawing.Point(0, 38);
            this.tlChapter.Name = "tlChapter";
            this.tlChapter.SelectedImageIndex = 0;
            this.tlChapter.Size = new System.Drawing.Size(230, 464);
            this.tlChapter.StateImageList = this.imageList1;
            this.tlChapter.TabIndex = 3;
            this.tlChapter.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tlChapter_AfterSelect);
            // 
            // subjectShowPanel1
            // 
            this.subjectShowPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.subjectShowPanel1.Font = new System.Drawing.Font("宋体", 11F);
            this.subjectShowPanel1.Location = new System.Drawing.Point(0, 40);
            this.subjectShowPanel1.Name = "subjectShowPanel1";
            this.subjectShowPanel1.Size = new System.Drawing.Size(918, 496);
            this.subjectShowPanel1.SubjectShowTime = SubjectShowTime.Test;
            this.subjectShowPanel1.TabIndex = 7;
            // 
            // CommunityPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(1, 81, 133);
            this.Controls.Add(this.pan0);
            this.Controls.Add(this.pan2);
            this.Name = "CommunityPanel";
            this.Size = new System.Drawing.Size(918, 536);
            ((System.ComponentModel.ISupportInitialize)(this.panLeft)).EndInit();
            this.panLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panDistrict)).EndInit();
            this.panDistrict.ResumeLayout(false);
            this.panDistrict.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panLeftTitle)).EndInit();
            this.panLeftTitle.ResumeLayout(false);
            this.panLeftTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panTools)).EndInit();
            this.panTools.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pan1)).EndInit();
            this.pan1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panCollectDate)).EndInit();
            this.panCollectDate.ResumeLayout(false);
            this.panCollectDate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pan2)).EndInit();
            this.pan2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panSplit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pan0)).EndInit();
            this.pan0.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
