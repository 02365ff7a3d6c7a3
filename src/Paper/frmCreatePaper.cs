/*
 * Builds a new exam paper for one course. The constructor fills in a suggested name, total score
 * and time, and shows only the question-type boxes that the course has. The advanced panel loads
 * the chapter tree the first time it is opened. On confirm, CreatePaper turns the chapter and type
 * choices into a filter string. It asks CourseHelper how many questions of each type the score
 * needs, draws that many question ids per type at random from the matching pool, and passes the
 * table to BuildNewPaper. The new paper is then exposed through PaperId and PaperName.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TALVITOR.BLLClient;
using TALVITOR.Entity;
using TALVITOR.ExamClient.Forms;
using TALVITOR.Utility;

namespace TALVITOR.ExamClient.Paper
{
    public partial class frmCreatePaper : BaseDialogForm
    {
        private int _courseId;//科目ID
        /// <summary>
        /// Stays 0 until BuildNewPaper returns, and btnEnter_Click treats 0 after CreatePaper as a
        /// failed build.
        /// </summary>
        private int _paperid;
        public string PaperName
        {
            get { return txtPaperName.Text; }
        }
        public int PaperId
        {
            get { return _paperid; }
        }
        /// <summary>
        /// Set to true by LoadChapter once the chapter query returns. While it is still false and
        /// no chapter list is used, CreatePaper excludes ChapterType 1. If LoadCourseChapter
        /// throws, the empty catch leaves it false.
        /// </summary>
        private bool _includeChapterType1 = false;
        private CourseHelper dalCourse;
        public frmCreatePaper(int courseId)
        {
            InitializeComponent();
            try
            {
                // 165 shows only the name box and the button row, with gbAdvance hidden.
                // btnAdvance_Click grows the form to 552.
                this.Height = 165;
                _courseId = courseId;
                dalCourse = new CourseHelper();
                _init();
            }
            catch (Exception ex)
            {
                // An error in _init is only shown; the form is still built and can be displayed
                // with whatever fields were filled.
                AppFun.ShowErrorMessage(ex.Message, this.Text);
            }
        }
        private void _init()
        {
            txtPaperName.Text = dalCourse.BuildNewPaperName(_courseId);
            decimal score;
            int _time;
            List<decimal> _scorelist;
            List<int> _numlist;
            // Score and time come back as 0 when the course has no stored values. The two checks
            // below then fall back to the settings, with 140 and 150 passed as the defaults.
            dalCourse.GetSubjectTypesOfPaper(_courseId, out score, out _time,out _scorelist,out _numlist);
            if (score == 0)
            {
                score = TypeConvert.ToDecimal(CusSettingHelper.GetSettingValue("defaultscore"), 140);
            }
            if (_time == 0)
            {
                _time = TypeConvert.ToInt(CusSettingHelper.GetSettingValue("defaulttime"), 150);
            }
            // "0.#" keeps at most one decimal place, so 140 shows as "140" and 140.50 as "140.5".
            txtScore.Text = score.ToString("0.#");
            txtTime.Text = _time.ToString();
            initType();
        }
        /// <summary>
        /// 初始化高级页面的试题类型
        /// </summary>
        private void initType()
        {
            // Boxes are laid out left to right from chkType0's position. chkType0 itself is never
            // moved, so when SingleSelect is missing, left is not advanced and the next visible
            // box takes chkType0's place.
            int left = chkType0.Left;
            int top = chkType0.Top;
            if (dalCourse.ExistsSubjectTypeInCourse(_courseId, (int)SubjectType.SingleSelect))
            {
                chkType0.Text = GetSubjectTypeName(SubjectType.SingleSelect);
                chkType0.Visible = chkType0.Enabled = true;
                chkType0.Checked = true;
                left += chkType0.Width + 12;
            }
            if (dalCourse.ExistsSubjectTypeInCourse(_courseId, (int)SubjectType.MultiSelect))
            {
                chkType1.Text = GetSubjectTypeName(SubjectType.MultiSelect);
                chkType1.Visible = chkType1.Enabled = true;
                chkType1.Checked = true;
                SetCurLocation(chkType1, ref top, ref left);
            }
            if (dalCourse.ExistsSubjectTypeInCourse(_courseId, (int)SubjectType.Check))
            {
                chkType2.Text = GetSubjectTypeName(SubjectType.Check);
                chkType2.Visible = chkType2.Enabled = true;
                chkType2.Checked = true;
                SetCurLocation(chkType2, ref top, ref left);
            }
            if (dalCourse.ExistsSubjectTypeInCourse(_courseId, (int)SubjectType.SingleText))
            {
                chkType4.Text = GetSubjectTypeName(SubjectType.SingleText);
                chkType4.Visible = chkType4.Enabled = true;
                chkType4.Checked = true;
                SetCurLocation(chkType4, ref top, ref left);
            }

            // Text and Memo share chkType3, and its label names whichever of the two the course
            // has, joined by "/" when both exist.
            if (dalCourse.ExistsSubjectTypeInCourse(_courseId, (int)SubjectType.Text))
            {
                chkType3.Visible = chkType3.Enabled = true;
                chkType3.Checked = true;
                if (!dalCourse.ExistsSubjectTypeInCourse(_courseId, (int)SubjectType.Memo))
                {
                    chkType3.Text = GetSubjectTypeName(SubjectType.Text);
                }
                else
                {
                    chkType3.Text = GetSubjectTypeName(SubjectType.Text) + "/" + GetSubjectTypeName(SubjectType.Memo);
                }
                SetCurLocation(chkType3, ref top, ref left);
            }
            else if (dalCourse.ExistsSubjectTypeInCourse(_courseId, (int)SubjectType.Memo))
            {
                chkType3.Text = GetSubjectTypeName(SubjectType.Memo);
                chkType3.Visible = chkType3.Enabled = true;
                chkType3.Checked = true;
                SetCurLocation(chkType3, ref top, ref left);
            }
            if (dalCourse.ExistsSubjectTypeInCourse(_courseId, (int)SubjectType.MultiGuess))
            {
                chkType5.Text = GetSubjectTypeName(SubjectType.MultiGuess);
                chkType5.Visible = chkType5.Enabled = true;
                chkType5.Checked = true;
                SetCurLocation(chkType5, ref top, ref left);
            }
        }
        /// <summary>
        /// 设置当前类型多选框的显示位置
        /// </summary>
        /// <param name="ctl"></param>
        /// <param name="top"></param>
        /// <param name="left"></param>
        private void SetCurLocation(Control ctl, ref int top, ref int left)
        {
            // Wraps to a new row 26 px lower when the box would pass gbAdvance's right edge. With
            // the design width 410, chkType3 at left 289 (width 103) ends at 392 and fits. The
            // next left becomes 404, so chkType4 (width 61) would end at 465 and wraps to left 86.
            if (left + ctl.Width > gbAdvance.Width)
            {
                top = top + 26;
                left = chkType0.Location.X;
            }
            ctl.Location = new Point(left, top);
            left += ctl.Width + 12;
        }
        /// <summary>
        /// 获取带多选框的类型名称的文字
        /// </summary>
        /// <param name="subjectType"></param>
        /// <returns></returns>
        private string GetSubjectTypeName(SubjectType subjectType)
        {
            return AppFun.GetSubjectTypeName(subjectType);
        }
        #region "章节区域的操作"
        /// <summary>
        /// 加载章节信息
        /// </summary>
        private void LoadChapter()
        {
            try
            {
                string sql = string.Empty;
                // The extra chapter-type filter applies only when the course has districts and the
                // "chapterType" setting names something other than the default. Quotes in the
                // setting are doubled before it goes into the SQL fragment.
                if (dalCourse.ExistDistrictInCourse(_courseId))
                {
                    string chapterType = CusSettingHelper.GetSettingValue("chapterType");
                    if (chapterType.Length == 0)
                    {
                        chapterType = "章";
                    }
                    if (chapterType != "章")
                    {
                        sql = "and Chapter.ChapterType<>(select INDEXID from SYS_DEPFORINDEXID where FNAME='行业' and Def_Type='CHAPTER_TYPE') and Chapter.ChapterType in(select INDEXID from SYS_DEPFORINDEXID where FNAME<>'" + chapterType.Replace("'", "''") + "' and Def_Type='CHAPTER_TYPE')";
                    }
                }
                DataTable dt = dalCourse.LoadCourseChapter(_courseId, -1, false, sql);
                _includeChapterType1 = true;
                // The id column is given as the node key; GetSelectedChapter later reads each
                // node's Tag as an int chapter id.
                tlChapter.FillTreeNode("", dt, "ChapterName", "ChapterID", "ParentId", false, true);
                if (tlChapter.Nodes.Count > 0)
                {
                    tlChapter.SelectedNode = tlChapter.Nodes[0];
                }
            }
            catch { }
        }
        #endregion
        /// <summary>
        /// 生成试卷
        /// </summary>
        private void CreatePaper()
        {
            // A null list means every chapter is allowed. With the partial choice, an empty
            // selection throws, and btnEnter_Click shows the message.
            List<int> lstChapter = null;
            if (!rgSelectAll.Checked)
            {
                lstChapter = GetSelectedChapter();
                if (lstChapter.Count == 0)
                {
                    throw new Exception("请选择要考察的章节");
                }
            }
            StringBuilder strWhere = new StringBuilder();
            if (lstChapter != null && lstChapter.Count > 0)
            {
                // One chapter gives "ChapterID=7"; several give "ChapterID in (3,5,9)".
                if (lstChapter.Count == 1)
                {
                    strWhere.Append("ChapterID=" + lstChapter[0].ToString());
                }
                else
                {
                    StringBuilder strChapter = new StringBuilder();
                    foreach (int chapterid in lstChapter)
                    {
                        if (strChapter.Length > 0)
                        {
                            strChapter.Append(",");
                        }
                        strChapter.Append(chapterid.ToString());
                    }
                    strWhere.Append("ChapterID in (" + strChapter.ToString() + ")");
                }
            }
            else if (!_includeChapterType1)
            {
                strWhere.Append("(Chapter.ChapterType<>1)");
            }
            // The type filter is added only when one of the type boxes is unchecked. chkType3
            // stands for both type 3 and type 4, because initType shows Text and Memo on the same
            // box; chkType4 is type 5 and chkType5 type 6.
            if (!chkType0.Checked || !chkType1.Checked || !chkType2.Checked || !chkType3.Checked || !chkType4.Checked || !chkType5.Checked)
            {
                // Hidden boxes keep their designer state: chkType0 to chkType3 start checked and
                // chkType4 and chkType5 unchecked. A course with neither type 5 nor type 6
                // therefore always gets this filter. For example, with chkType1 unchecked and the
                // rest checked, this yields "s.SubjectType in (0,2,3,4,5,6)", joined to any
                // chapter clause with " and ".
                StringBuilder strType = new StringBuilder();
                if (chkType0.Checked)
                {
                    strType.Append("0");
                }
                if (chkType1.Checked)
                {
                    strType.Append((strType.Length > 0 ? "," : "") + "1");
                }
                if (chkType2.Checked)
                {
                    strType.Append((strType.Length > 0 ? "," : "") + "2");
                }
                if (chkType3.Checked)
                {
                    strType.Append((strType.Length > 0 ? "," : "") + "3,4");
                }
                if (chkType4.Checked)
                {
                    strType.Append((strType.Length > 0 ? "," : "") + "5");
                }
                if (chkType5.Checked)
                {
                    strType.Append((strType.Length > 0 ? "," : "") + "6");
                }
                if (strWhere.Length > 0)
                {
                    strWhere.Append(" and ");
                }
                strWhere.Append("s.SubjectType in (" + strType.ToString() + ")");
            }
            // Score is passed by reference, and whatever value it holds after the count call is
            // the score stored with the paper. dt supplies one row per type with subjecttype, num
            // and totalscore.
            int score = TypeConvert.ToInt(txtScore.Text);
            DataTable dt = dalCourse.CalcSubjectCountForBeforeBuildPaper(_courseId, ref score, strWhere.ToString());
            if (dt.Rows.Count == 0)
            {
                throw new Exception("没有获取到符合条件的题目类别");
            }
            // The candidate pool uses the same filter string, so counts and candidates are drawn
            // from the same set of questions.
            DataTable dt1 = dalCourse.LoadSubjectIdListForBuildPaper(_courseId, strWhere.ToString());


            // Rows are added positionally as type, question id, total score. This relies on dt1's
            // first two columns being subjecttype and subjectid, with the added totalscore column
            // third.
            DataTable dt2 = dt1.Clone();
            dt2.Columns.Add("totalscore", typeof(decimal));

            foreach (DataRow row in dt.Rows)
            {
                int type = TypeConvert.ToInt(row["subjecttype"]);
                int num = TypeConvert.ToInt(row["num"]);
                DataRow[] arrSubject = dt1.Select("subjecttype=" + type.ToString());
                // Per type: too few candidates aborts the whole build, an exact match takes all of
                // them, and otherwise num distinct indexes are drawn. For example, num 3 from 10
                // candidates gives three different indexes in 0..9.
                if (num > arrSubject.Length)
                {
                    throw new Exception("符合条件的题目数量不够");
                }
                else if (num == arrSubject.Length)
                {
                    foreach (DataRow row1 in arrSubject)
                    {
                        dt2.Rows.Add(new object[] { type, row1["subjectid"], row["totalscore"] });
                    }
                }
                else
                {
                    int[] arrNum = getRandomNum(num, 0, arrSubject.Length - 1);
                    foreach (int index in arrNum)
                    {
                        dt2.Rows.Add(new object[] { type, arrSubject[index]["subjectid"], row["totalscore"] });
                    }
                }
            }
            // Time is read from the text box here. The returned id is 0 on failure, which
            // btnEnter_Click checks.
            _paperid = dalCourse.BuildNewPaper(_courseId, score, TypeConvert.ToInt(txtTime.Text), txtPaperName.Text, dt2);
        }
        /// <summary>
        /// 生成不重复的随机整数
        /// </summary>
        /// <param name="num"></param>
        /// <param name="minValue"></param>
        /// <param name="maxValue"></param>
        /// <returns></returns>
        public int[] getRandomNum(int num, int minValue, int maxValue)
        {
            // Each slot starts at minValue - 1 so that slots not yet filled can never equal a real
            // draw. num must not exceed maxValue - minValue + 1, or getNum keeps redrawing without
            // end. CreatePaper only calls this with num smaller than the pool size.
            Random ra = new Random(unchecked((int)DateTime.Now.Ticks));
            int[] arrNum = new int[num];
            for (int k = 0; k < num; k++)
            {
                arrNum[k] = minValue - 1;
            }
            int tmp = 0;
            for (int i = 0; i <= num - 1; i++)
            {
                tmp = ra.Next(minValue, maxValue + 1);
                arrNum[i] = getNum(arrNum, tmp, minValue, maxValue, ra);
            }
            return arrNum;
        }

        /// <summary>
        /// Scans the whole array for tmp. On a match it draws a new value and restarts the scan
        /// recursively, returning the first value not already present, so each collision adds one
        /// level of recursion.
        /// </summary>
        public int getNum(int[] arrNum, int tmp, int minValue, int maxValue, Random ra)
        {
            for (int j = 0; j <= arrNum.Length - 1; j++)
            {
                if (arrNum[j] == tmp)
                {
                    tmp = ra.Next(minValue, maxValue + 1);
                    return getNum(arrNum, tmp, minValue, maxValue, ra);
                }
            }
            return tmp;
        }
        #region "控件事件"
        /// <summary>
        /// 生成试卷
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEnter_Click(object sender, EventArgs e)
        {
            // Validation runs before the wait dialog opens, so these messages appear without it.
            if (TypeConvert.ToInt(txtScore.Text) == 0)
            {
                txtScore.Focus();
                AppFun.ShowErrorMessage("总分不能为0", this.Text);
                return;
            }
            if (TypeConvert.ToInt(txtTime.Text) == 0)
            {
                txtTime.Focus();
                AppFun.ShowErrorMessage("考试时间不能为0", this.Text);
                return;
            }
            // At least one type box must be checked.
            if (!chkType0.Checked && !chkType1.Checked && !chkType2.Checked && !chkType3.Checked && !chkType4.Checked && !chkType5.Checked)
            {
                AppFun.ShowErrorMessage("请选择要生成的试题类型", this.Text);
                return;
            }
            // The finally block closes the wait dialog on every path, including the early returns
            // after an error message.
            AppFun.CreateWaitDialog("正在生成试卷，请稍等……");
            try
            {
                CreatePaper();
                if (_paperid == 0)
                {
                    AppFun.ShowErrorMessage("试卷生成失败", "系统提示");
                    return;
                }
            }
            catch (Exception ex)
            {
                AppFun.ShowErrorMessage(ex.Message, "系统提示");
                return;
            }
            finally
            {
                AppFun.StopWaitDialog();
            }
            // OK is set only when CreatePaper finished and produced a nonzero paper id.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        //显示或隐藏高级按钮相应的操作
        private void btnAdvance_Click(object sender, EventArgs e)
        {
            // The caption is the toggle state, so changing the "高级(&V)" text elsewhere would break
            // expand and collapse.
            if (btnAdvance.Text == "高级(&V)")
            {
                gbAdvance.Visible = true;
                this.Height = 552;
                btnAdvance.Text = "<<简约(&V)";
                if (tlChapter.Nodes.Count == 0)
                {
                    // The chapter tree is loaded only on the first expand. The radio handler is
                    // then called to apply the current all/partial choice to the new nodes and set
                    // whether the tree is enabled.
                    LoadChapter();
                    rgSelectSome_CheckedChanged(rgSelectSome, new EventArgs());
                }
            }
            else
            {
                gbAdvance.Visible = false;
                btnAdvance.Text = "高级(&V)";
                this.Height = 160;
                this.Height = 165;
            }
            this.Refresh();
        }
        #endregion
        #region "选择章节"

        /// <summary>
        /// 选中章节的所有子节点
        /// </summary>
        /// <param name="parentnode"></param>
        /// <param name="selected"></param>
        private void SelectNode(TreeNode parentnode, bool selected)
        {
            foreach (TreeNode tn in parentnode.Nodes)
            {
                tn.Checked = selected;
                if (parentnode.Nodes.Count > 0)
                {
                    SelectNode(tn, selected);
                }
            }
        }
        private void rgSelectSome_CheckedChanged(object sender, EventArgs e)
        {
            // Reads rgSelectAll rather than the sender, so it gives the same result whichever
            // radio button fired. All nodes are checked and the tree is disabled when all chapters
            // are chosen; otherwise all nodes are cleared and the tree is enabled.
            foreach (TreeNode tn in tlChapter.Nodes)
            {
                tn.Checked = rgSelectAll.Checked;
                if (tn.Nodes.Count > 0)
                {
                    CheckedSubNode(tn, rgSelectAll.Checked);
                }
            }
            tlChapter.Enabled = !rgSelectAll.Checked;
        }
        /// <summary>
        /// 用于屏蔽tv_Aftercheck迭代
        /// </summary>
        bool startcheck = false;
        /// <summary>
        /// Setting Checked inside this handler raises AfterCheck again. The flag makes those nested
        /// calls return at once, so only the outer call cascades. Checking or unchecking a node
        /// applies to all its descendants. Checking a child also checks every ancestor, but
        /// unchecking a child leaves its ancestors as they are.
        /// </summary>
        private void tv_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (startcheck) return;//如果已经开始执行函数，则终止函数执行。
            startcheck = true;//开始执行事件
            foreach (TreeNode tn in e.Node.Nodes) //如果选中的节点存在子节点， 那么对子节点执行相同操作
            {
                tn.Checked = e.Node.Checked;
                if (tn.Nodes.Count > 0)
                {
                    CheckedSubNode(tn, e.Node.Checked);
                }
            }


            TreeNode t = e.Node;
            if (e.Node.Level > 0)//从子节点出发，如果子节点选中，那么其所有上级节点都选中
            {
                if (e.Node.Checked == true)
                {
                    while (t.Level > 0)
                    {
                        t = t.Parent;
                        if (t.Checked == false)//如果子节点选中后， 其父节点没有选中， 那么此父节点也应该选中
                        {
                            t.Checked = true;
                        }
                    }
                }
            }
            startcheck = false;//结束此次事件处理
        }
        /// <summary>
        /// 迭代选中
        /// </summary>
        /// <param name="curNode"></param>
        /// <param name="check"></param>
        private void CheckedSubNode(TreeNode curNode, bool check)
        {
            // Recurses through every level below curNode and gives each descendant the same state.
            foreach (TreeNode tn in curNode.Nodes)
            {
                tn.Checked = check;
                if (tn.Nodes.Count > 0)
                {
                    CheckedSubNode(tn, check);
                }
            }
        }
        #endregion

        //只允许输入数字
        private void txtScore_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Shared by txtScore and txtTime through their KeyPress events.
            KeyHelper.ValidateNumeric(sender, ref e, false, false);
        }

        #region "章节区域"
        /// <summary>
        /// 当前选中的章节
        /// </summary>
        /// <returns></returns>
        private List<int> GetSelectedChapter()
        {
            // Collects only checked leaves reached through checked ancestors; a checked parent
            // adds its checked leaves, not its own id. For example, a checked root with a checked
            // leaf 5 and an unchecked leaf 6 yields [5].
            List<int> lstChapter = new List<int>();
            foreach (TreeNode curNode in tlChapter.Nodes)
            {
                if (curNode.Checked)//选中
                {
                    if (curNode.Nodes.Count > 0)
                    {
                        GetSelectedChapter(curNode, ref lstChapter);
                    }
                    else
                    {
                        lstChapter.Add(TypeConvert.ToInt(curNode.Tag));
                    }
                }
            }
            return lstChapter;
        }
        /// <summary>
        /// 迭代出所有选中的章节
        /// </summary>
        /// <param name="curNode"></param>
        /// <param name="lstChapter"></param>
        private void GetSelectedChapter(TreeNode curNode, ref List<int> lstChapter)
        {
            // Same rule as the top-level pass, one level further down: unchecked branches are
            // skipped whole, and checked branches are searched for checked leaves.
            foreach (TreeNode subNode in curNode.Nodes)
            {
                if (subNode.Checked)
                {
                    if (subNode.Nodes.Count > 0)
                    {
                        GetSelectedChapter(subNode, ref lstChapter);
                    }
                    else
                    {
                        lstChapter.Add(TypeConvert.ToInt(subNode.Tag));
                    }
                }
            }
        }
        #endregion
        //按全部章节重新加载所有选项
        private void rgSelectChapter1_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both when this button becomes checked and when it becomes
            // unchecked. Each time the tree is reloaded, then its check state and enabled flag are
            // reset from rgSelectAll.
            LoadChapter();
            rgSelectSome_CheckedChanged(sender, e);
        }
    }
}
