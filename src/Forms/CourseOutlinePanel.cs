/*
 * Shows a course outline as a tree on the left and the selected entry's content in the embedded
 * browser on the right. LoadOutlineList must run first: it creates the helper, stores the course
 * id and type, optionally filters by the saved district, fills the tree and keys tblOutline by
 * OutlineId. Selecting a node raises AfterSelect, which calls LoadOutlineText, so both the initial
 * selection and MovePage's paging load content through that one path. The toolbar links zoom
 * between 50 and 150 in steps of 10, print, and toggle full screen by moving this control onto its
 * parent form, while SetButtonImage swaps their hover and pressed images.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using TALVITOR.BLLClient;
using TALVITOR.DBUtility;
using TALVITOR.Utility;


namespace TALVITOR.ExamClient.Forms
{
    /// <summary>
    ///     知识体系
    /// </summary>
    public partial class CourseOutlinePanel : UserControl
    {
        /// <summary>
        /// 课程ID
        /// </summary>
        private int _courseid;

        /// <summary>
        /// 课程类型 CourseType
        /// </summary>
        private int _courseType = -1;


        /// <summary>
        ///     课程章节
        /// </summary>
        private CourseHelper dalHelper;
        /// <summary>
        /// 缩放比例
        /// </summary>
        private int zoomRate = 100;

        /// <summary>
        ///     课程知识体系
        /// </summary>
        private DataTable tblOutline;
        /// <summary>
        /// Returns the id stored by the last LoadOutlineList call, or 0 if it has not run yet.
        /// </summary>
        public int CourseId
        {
            get { return _courseid; }
        }
        public CourseOutlinePanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载课程知识体系
        /// </summary>
        /// <param name="courseId">课程ID</param>
        /// <param name="courseType">课程类型</param>
        public void LoadOutlineList(int courseId, int courseType)
        {
            // The helper is created on the first load and reused on later reloads, such as the one
            // after a district change.
            if (dalHelper == null)
            {
                dalHelper = new BLLClient.CourseHelper();
            }
            _courseid = courseId;
            _courseType = courseType;
            tlOutline.CourseType = courseType;
            //加载课程知识体系区域范围权限
            string strWhere = string.Empty;
            // The district filter is only considered when the course outline has district data at
            // all.
            bool hasDistrict = dalHelper.ExistDistrictInCourseOutline(courseId);
            if (hasDistrict)
            {
                string districtid = CusSettingHelper.GetSettingValue("district");
                // An empty setting is treated as "0", which means no filter; any other value
                // becomes a prefix match, so "3201" matches codes starting with "3201", with
                // single quotes doubled.
                if (districtid.Length == 0)
                {
                    districtid = "0";
                }
                if (districtid != "0")
                {
                    strWhere = " and ExamPointClassroomCode like '" + districtid.Replace("'", "''") + "%'";
                }
                panDistrict.Visible = true;
                // The tree is shortened to end at the top of the now-visible district panel;
                // without district data it reaches the bottom of panLeft instead.
                tlOutline.Height = panDistrict.Top - tlOutline.Top;
                lblDistrict.Text = "当前地域："+districtid;
                lblDistrict.Tag = districtid;
            }
            else
            {
                tlOutline.Height = panLeft.Height - tlOutline.Top;
                panDistrict.Visible = false;
            }

            tblOutline = dalHelper.LoadCourseOutlineList(courseId, strWhere);
            // Old nodes are cleared before refilling so a reload does not duplicate the tree.
            if (tlOutline.Nodes.Count > 0) tlOutline.Nodes.Clear();

            tlOutline.FillTreeNode(null, tblOutline, "", "TitleNo", "TitleName", "OutlineId", false, true);

            // The primary key lets MovePage call Rows.Find(outlineId); it requires OutlineId to be
            // unique in the loaded rows.
            tblOutline.PrimaryKey = new DataColumn[] { tblOutline.Columns["OutlineId"] };

            if (tlOutline.Nodes.Count > 0)
            {
                // Selecting the first node fires AfterSelect, which loads its content; with an
                // empty tree the browser is blanked instead.
                tlOutline.SelectedNode = tlOutline.Nodes[0];
                tlOutline.Nodes[0].Expand();
            }
            else
            {
                wb.Navigate(string.Empty);
            }
        }

        public void LoadOutlineText(TreeNode node)
        { 
            string strWhere = string.Empty;

            // The node's Tag holds the OutlineId; for course type 0 an extra boolean condition
            // from the helper is appended.
            strWhere = " and OutlineId=" + TypeConvert.ToInt(node.Tag).ToString();
            if (_courseType == 0)
            {
                strWhere += " and " + dalHelper.GetBooleanValueInSql(true);
            }
            DataTable tblData = dalHelper.LoadCourseOutlineData(strWhere + " or 0=1");
            // Only the first returned row is used.
            if (tblData.Rows.Count > 0)
            {
                DataRow dr = tblData.Rows[0];//所选教学内容
                int fileType = TypeConvert.ToInt(dr["FileType"]);
                // FileType 0 treats the decrypted FileContent as an address to navigate to, 1
                // shows decrypted Content after BuildHtml, and any other value shows decrypted
                // Content unchanged.
                if (fileType == 0)
                {
                    wb.Navigate(VariableHelper.DecryptToString(dr["FileContent"]));
                }
                else if (fileType == 1)
                {
                    wb.DocumentText = BuildHtml(VariableHelper.DecryptToString(dr["Content"]));
                }
                else
                {
                    wb.DocumentText = VariableHelper.DecryptToString(dr["Content"]);
                }
            }
            else
            {
                wb.Navigate(string.Empty);
                // A parent node without its own content just shows a blank page; only a leaf with
                // no content shows a message.
                if (node.Nodes.Count == 0)
                {
                    AppFun.ShowErrorMessage("请选择下级类型进行查看", "提示");
                }
            }
        }

        private string BuildHtml(string text)
        {
            // Centers every table by adding a margin style to "<table" and "<TABLE" tags; a
            // mixed-case tag such as "<Table" is left as it is.
            text = text.Replace("<table", "<table style='margin-left:auto;margin-right:auto;'");
            text = text.Replace("<TABLE", "<table style='margin-left:auto;margin-right:auto;'");
            return text;
        }
        /// <summary>
        ///     树节点获取焦点时，载入节点的内容
        /// </summary>
        private void tlChapter_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Errors are shown as a message box instead of escaping the event handler.
            try
            {
                LoadOutlineText(e.Node);
            }
            catch (Exception ex)
            {
                AppFun.ShowErrorMessage(ex.Message, AppConst.APPCAPTION);
            }
        }

        /// <summary>
        ///     放大
        /// </summary>
        private void lnkZoomout_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                // Each click adds 10 percent, so starting from 100 it takes five clicks to reach
                // the 150 cap, after which clicks do nothing.
                if (zoomRate >= 150) return;
                zoomRate += 10;
                wb.Zoom(zoomRate);
            }
            catch
            {

            }
        }

        /// <summary>
        ///     缩小
        /// </summary>
        private void lnkZoomin_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                // Each click removes 10 percent down to a floor of 50.
                if (zoomRate <= 50) return;
                zoomRate -= 10;
                wb.Zoom(zoomRate);
            }
            catch
            {

            }
        }

        /// <summary>
        /// A non-null value means full-screen mode is on; it holds the original parent so the
        /// control can be put back there.
        /// </summary>
        Control ctlParent = null;

        /// <summary>
        /// Position and size before full screen, restored when leaving it.
        /// </summary>
        Point location_bak = Point.Empty;
        Size size_bak = Size.Empty;
        private void btnScreen_Click(object sender, EventArgs e)
        {
            if (ctlParent == null)
            {
                // The main form is maximized first so the control is sized to the maximized form
                // below.
                if ((this.ParentForm as BaseMainForm).WindowState != System.Windows.Forms.FormWindowState.Maximized)
                    (this.ParentForm as BaseMainForm).WindowState = System.Windows.Forms.FormWindowState.Maximized;
                location_bak = this.Location;
                size_bak = this.Size;
                ctlParent = this.Parent;
                Form parentForm = this.ParentForm;//弹出窗口或全屏查看用到
                // The browser is widened and shifted left by the tree panel's width to fill the
                // space of the hidden panel; the restore branch reverses this before the panel is
                // shown again.
                wb.Width += panLeft.Width;
                wb.Left -= panLeft.Width;
                panLeft.Visible = false;
                // Adding this control to the form's Controls moves it out of its previous parent.
                parentForm.Controls.Add(this);
                this.Location = new Point(0, 0);
                this.Size = parentForm.Size;
                // Brings the control above the form's other controls so it covers them.
                this.BringToFront();
                btnScreen.Text = "取消全屏";
                // The Tag changes so SetButtonImage looks up the cancel-screen image set while in
                // full screen.
                btnScreen.Tag = "btncancelscreen";
                btnScreen.Values.Image = Properties.Resources.cancelscreen;
            }
            else
            {
                panLeft.Visible = true;
                wb.Left += panLeft.Width;
                wb.Width -= panLeft.Width;
                ctlParent.Controls.Add(this);
                this.Location = location_bak;
                this.Size = size_bak;
                ctlParent = null;
                this.BringToFront();
                btnScreen.Text = "全屏查看";
                btnScreen.Tag = "btnscreen";
                btnScreen.Values.Image = Properties.Resources.screen;

            }

        }

        private void KnowledgeNewPanel_Load(object sender, EventArgs e)
        {

        }

        private void lnkChangeDistrict_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                TALVITOR.ExamClient.Subject.frmSelectDistrict c = new TALVITOR.ExamClient.Subject.frmSelectDistrict(true);
                // Returns without showing the dialog if it is already disposed after construction.
                if (c.IsDisposed) return;

                if (c.ShowDialog() == DialogResult.OK)
                {
                    // Reloading re-reads the district setting, rebuilds the tree and resets the
                    // selection to the first node.
                    LoadOutlineList(_courseid,_courseType);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        ///     翻页
        /// </summary>
        /// <param name="next">true为下一页，false为上一页</param>
        private void MovePage(bool next)
        {
            try
            {
                if (tlOutline.SelectedNode == null) return;
                // Looks up the selected node's row through the primary key set in LoadOutlineList.
                int outlineId = TypeConvert.ToInt(tlOutline.SelectedNode.Tag);
                DataRow row = tblOutline.Rows.Find(outlineId);
                if (row == null) return;
                string titleName = TypeConvert.ToString(row["TitleNo"]);
                // Picks the smallest TitleNo above the current one for next, or the largest below
                // it for previous, among rows with PointRate 0 or no FileType, and for course type
                // 0 without a logged-in user only rows with IsTry=1.
                string toTitle = TypeConvert.ToString(
                    tblOutline.Compute((next ? "Min" : "Max") + "(TitleNo)",
                                 "TitleNo" + (next ? ">" : "<") + "'" + titleName + "' and (PointRate=0 or FileType is null)"
                                 + (_courseType == 0 && LoginInformation.LoginUserId <= 0 ? " and IsTry=1" : "")));
                // Only a non-empty title moves the selection; otherwise the current node stays
                // selected.
                if (toTitle.Length > 0)
                {
                    DataRow[] rows = tblOutline.Select("TitleNo='" + toTitle.Replace("'", "''") + "'");
                    // Setting SelectedNode fires AfterSelect, which loads the new node's content.
                    TreeNode node = tlOutline.FindTreeNode(rows[0]["OutlineId"].ToString());
                    if (node != null)
                        tlOutline.SelectedNode = node;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        ///     下一页
        /// </summary>
        private void btnNextPage_Click(object sender, EventArgs e)
        {
            MovePage(true);
        }

        /// <summary>
        ///     上一页
        /// </summary>
        private void btnPrePage_Click(object sender, EventArgs e)
        {
            MovePage(false);
        }

        /// <summary>
        ///     打印
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the browser's print dialog for the displayed page.
                wb.ShowPrintDialog(string.Empty);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Hover shows status 1 images.
        /// </summary>
        private void lnkBack_MouseEnter(object sender, EventArgs e)
        {
            SetButtonImage(sender, 1);
        }

        /// <summary>
        /// Leaving restores the plain status 0 image.
        /// </summary>
        private void lnkBack_MouseLeave(object sender, EventArgs e)
        {
            SetButtonImage(sender, 0);
        }

        /// <summary>
        /// Pressing shows the status 2 images.
        /// </summary>
        private void lnkBack_MouseDown(object sender, MouseEventArgs e)
        {
            SetButtonImage(sender, 2);
        }

        /// <summary>
        /// Releasing returns to the hover image, since the pointer is still over the link.
        /// </summary>
        private void lnkBack_MouseUp(object sender, MouseEventArgs e)
        {
            SetButtonImage(sender, 1);
        }

        /// <summary>
        /// Status 0 uses the Tag as the resource name, 1 (hover) appends "_hover" and 2 (pressed)
        /// appends "_active". An empty Tag or a missing resource leaves the current image unchanged.
        /// </summary>
        private void SetButtonImage(object sender, int status)
        {
            try
            {
                ComponentFactory.Krypton.Toolkit.KryptonLinkLabel current = sender as ComponentFactory.Krypton.Toolkit.KryptonLinkLabel;
                if (current == null) return;
                string name = TypeConvert.ToString(current.Tag);
                if (name.Length == 0) return;
                if (status == 1)
                {
                    name += "_hover";
                }
                else if (status == 2)
                {
                    name += "_active";
                }
                // For example, Tag "btnprint" on hover looks up the resource "btnprint_hover".
                Image res = Properties.Resources.ResourceManager.GetObject(name) as Image;
                if (res == null) return;
                current.Values.Image = res;
            }
            catch
            {

            }
        }
    }
}
