// MyCenterPanel: module 1 "做题中心" of a course. It shows the course's chapters with how many of
// their questions I have answered and got right, and starts the practice of a chapter (StartTest),
// the practice where I stopped last time, or my remembered questions (RememberClick).
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using TALVITOR.BLLClient;
using TALVITOR.Utility;

namespace TALVITOR.ExamClient.Forms
{
    public class MyCenterPanel : UserControl
    {
        private CourseHelper dalHelper;
        private DataTable tblChapter;
        // Per node: answered, right and total questions, its sub-chapters included; and its plain name.
        private readonly Dictionary<TreeNode, int[]> process = new Dictionary<TreeNode, int[]>();
        private readonly Dictionary<TreeNode, string> names = new Dictionary<TreeNode, string>();

        private System.ComponentModel.IContainer components;
        private Panel panTop;
        private KryptonLabel lblTitle;
        private KryptonLabel lblTotal;
        private KryptonLinkLabel lnkContinue;
        private KryptonLinkLabel lnkRemember;
        private CLTreeView tlChapter;
        private Panel panDetail;
        private KryptonLabel lblChapter;
        private KryptonLabel lblProcess;
        private ProgressBar pbProcess;
        private KryptonButton btnStart;

        public MyCenterPanel()
        {
            InitializeComponent();
        }

        public int CourseId { get; private set; }
        public int CourseType { get; private set; }

        /// <summary>The chapter StartTest asks to practise; 0 = go on where the last practice stopped.</summary>
        public int SelectedChapterId { get; private set; }

        public event EventHandler StartTest;
        public event EventHandler RememberClick;

        /// <summary>Loads the course's chapter tree and my progress in it.</summary>
        public void LoadChapter(int courseId, int courseType)
        {
            if (dalHelper == null)
            {
                dalHelper = new CourseHelper();
            }
            CourseId = courseId;
            CourseType = courseType;
            tlChapter.CourseType = courseType;
            // The chapter list as the quick-view panel reads it: ChapterID, ParentID, ChapterName.
            tblChapter = dalHelper.LoadCourseChapter(courseId, courseType == 2 ? 0 : -1, true, string.Empty);
            tlChapter.FillTreeNode(null, tblChapter, string.Empty, "ParentID", "ChapterName", "ChapterID", true, true);
            names.Clear();
            SaveNames(tlChapter.Nodes);
            LoadMyProcessOfChapter();
            if (tlChapter.Nodes.Count > 0)
            {
                tlChapter.SelectedNode = tlChapter.Nodes[0];
            }
        }

        /// <summary>Recounts my answers per chapter (after a practice) and shows them.</summary>
        public void LoadMyProcessOfChapter()
        {
            if (tblChapter == null) return;
            try
            {
                process.Clear();
                int[] all = new int[3];
                foreach (TreeNode node in tlChapter.Nodes)
                {
                    Add(all, CountNode(node));
                }
                lblTotal.Values.Text = string.Format("全部 {0} 题，已做 {1} 题，答对 {2} 题", all[2], all[0], all[1]);
            }
            catch (Exception ex)
            {
                AppFun.WriteErrorLogToFile("做题进度加载失败:" + ex.Message);
            }
            ShowSelected();
        }

        private void SaveNames(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                names[node] = node.Text;
                SaveNames(node.Nodes);
            }
        }

        // The chapter's own questions (the filter SubjectShowPanel.LoadSubjects(int) uses) plus its sub-chapters'.
        private int[] CountNode(TreeNode node)
        {
            int[] count = new int[3];
            DataTable tbl = dalHelper.LoadSubjectIdListAndMyAnswer("chapterId=" + TypeConvert.ToInt(node.Tag).ToString(), string.Empty);
            bool hasResult = tbl.Columns.Contains("ds_istrue");
            foreach (DataRow dr in tbl.Rows)
            {
                if (TypeConvert.ToString(dr["ds_students_answer"]).Length > 0)
                {
                    count[0]++;
                    if (hasResult && TypeConvert.ToBool(dr["ds_istrue"])) count[1]++;
                }
            }
            count[2] = tbl.Rows.Count;
            foreach (TreeNode child in node.Nodes)
            {
                Add(count, CountNode(child));
            }
            process[node] = count;
            node.Text = names[node] + string.Format(" ({0}/{1})", count[0], count[2]);
            return count;
        }

        private static void Add(int[] sum, int[] count)
        {
            for (int i = 0; i < sum.Length; i++) sum[i] += count[i];
        }

        private void ShowSelected()
        {
            TreeNode node = tlChapter.SelectedNode;
            int[] count;
            btnStart.Enabled = node != null;
            if (node == null || !process.TryGetValue(node, out count))
            {
                count = new int[3];
            }
            lblChapter.Values.Text = node == null ? string.Empty : names[node];
            lblProcess.Values.Text = string.Format("共 {0} 题，已做 {1} 题，答对 {2} 题，正确率 {3}%",
                count[2], count[0], count[1], count[0] == 0 ? 0 : count[1] * 100 / count[0]);
            pbProcess.Maximum = Math.Max(1, count[2]);
            pbProcess.Value = Math.Min(pbProcess.Maximum, count[0]);
        }

        private void OnStartTest(int chapterId)
        {
            SelectedChapterId = chapterId;
            if (StartTest != null) StartTest(this, EventArgs.Empty);
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            if (tlChapter.SelectedNode != null) OnStartTest(TypeConvert.ToInt(tlChapter.SelectedNode.Tag));
        }

        private void tlChapter_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            OnStartTest(TypeConvert.ToInt(e.Node.Tag));
        }

        private void lnkContinue_LinkClicked(object sender, EventArgs e)
        {
            OnStartTest(0);
        }

        private void lnkRemember_LinkClicked(object sender, EventArgs e)
        {
            if (RememberClick != null) RememberClick(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panTop = new Panel();
            this.lblTitle = new KryptonLabel();
            this.lblTotal = new KryptonLabel();
            this.lnkContinue = new KryptonLinkLabel();
            this.lnkRemember = new KryptonLinkLabel();
            this.tlChapter = new CLTreeView();
            this.panDetail = new Panel();
            this.lblChapter = new KryptonLabel();
            this.lblProcess = new KryptonLabel();
            this.pbProcess = new ProgressBar();
            this.btnStart = new KryptonButton();
            this.panTop.SuspendLayout();
            this.panDetail.SuspendLayout();
            this.SuspendLayout();
            // panTop: title, overall progress and the two shortcuts
            this.panTop.BackColor = Color.FromArgb(249, 249, 249);
            this.panTop.Dock = DockStyle.Top;
            this.panTop.Height = 44;
            this.panTop.Controls.Add(this.lblTitle);
            this.panTop.Controls.Add(this.lblTotal);
            this.panTop.Controls.Add(this.lnkContinue);
            this.panTop.Controls.Add(this.lnkRemember);
            DialogStyle.SetLabel(this.lblTitle, "做题中心", 12, 10);
            this.lblTitle.StateCommon.ShortText.Font = new Font("微软雅黑", 12f, FontStyle.Bold);
            DialogStyle.SetLabel(this.lblTotal, string.Empty, 120, 14);
            this.lnkContinue.AutoSize = true;
            this.lnkContinue.Location = new Point(560, 14);
            this.lnkContinue.Values.Text = "继续上次练习";
            this.lnkContinue.LinkClicked += new EventHandler(this.lnkContinue_LinkClicked);
            this.lnkRemember.AutoSize = true;
            this.lnkRemember.Location = new Point(680, 14);
            this.lnkRemember.Values.Text = "我的记忆";
            this.lnkRemember.LinkClicked += new EventHandler(this.lnkRemember_LinkClicked);
            // tlChapter: chapters with "(answered/total)"
            this.tlChapter.BorderStyle = BorderStyle.None;
            this.tlChapter.Dock = DockStyle.Left;
            this.tlChapter.FullRowSelect = true;
            this.tlChapter.HideSelection = false;
            this.tlChapter.ItemHeight = 26;
            this.tlChapter.Name = "tlChapter";
            this.tlChapter.Width = 360;
            this.tlChapter.AfterSelect += delegate { ShowSelected(); };
            this.tlChapter.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.tlChapter_NodeMouseDoubleClick);
            // panDetail: the selected chapter
            this.panDetail.BackColor = Color.White;
            this.panDetail.Dock = DockStyle.Fill;
            this.panDetail.Controls.Add(this.lblChapter);
            this.panDetail.Controls.Add(this.lblProcess);
            this.panDetail.Controls.Add(this.pbProcess);
            this.panDetail.Controls.Add(this.btnStart);
            DialogStyle.SetLabel(this.lblChapter, string.Empty, 30, 30);
            this.lblChapter.StateCommon.ShortText.Font = new Font("微软雅黑", 12f, FontStyle.Bold);
            DialogStyle.SetLabel(this.lblProcess, string.Empty, 30, 70);
            this.pbProcess.Location = new Point(30, 100);
            this.pbProcess.Size = new Size(360, 16);
            DialogStyle.SetButton(this.btnStart, "开始练习", 30, 136, true);
            this.btnStart.Click += new EventHandler(this.btnStart_Click);
            // MyCenterPanel: the fill panel is added first so that it takes what the docked edges leave
            this.BackColor = Color.White;
            this.Controls.Add(this.panDetail);
            this.Controls.Add(this.tlChapter);
            this.Controls.Add(this.panTop);
            this.Name = "MyCenterPanel";
            this.Size = new Size(1000, 545);
            this.panTop.ResumeLayout(false);
            this.panDetail.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
