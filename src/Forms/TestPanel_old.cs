/*
 * A WinForms user control for working through a course's questions, with a chapter tree on the
 * left, a toolbar of link buttons and a SubjectShowPanel showing the questions. LoadChapter fills
 * the tree from a chapter DataTable read through CourseHelper and selects the first node. The
 * tree's AfterSelect handler then calls LoadSubject, which turns that node into a ChapterId filter
 * for SubjectShowPanel.LoadSubjects. The flags _autoShowSubjectAfterSelectedTreeNode and
 * _loadingHistory change what AfterSelect does while code, not the user, moves the selection.
 * LoadChapter must run before most handlers, because it creates the CourseHelper they call.
 * LoadTestHistory restores a stored mode, chapter and question, and the screen link moves the
 * control onto its form for a full-window view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using TALVITOR.BLLClient;
using TALVITOR.ExamClient.Common;
using TALVITOR.ExamClient.Paper;
using TALVITOR.ExamClient.SerialCode;
using TALVITOR.ExamClient.Subject;
using TALVITOR.Utility;
using System.Threading;
using TALVITOR.Entity;

namespace TALVITOR.ExamClient.Forms
{
    /// <summary>
    /// 做题面板
    /// </summary>
    public class TestPanel_old : UserControl
    {

        private IContainer components;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panLeft;
        private CLTreeView tlChapter;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panLeftTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panSubClass;
        private SubjectShowPanel subjectShowPanel1;

        /// <summary>
        /// 当前打开的课程Id
        /// </summary>
        public int CourseId
        {
            // Stays 0 until LoadChapter has run.
            get { return _courseid; }
        }

        /// <summary>
        /// 当前打开的课程类型
        /// </summary>
        public int CourseType
        {
            // Stays -1 until LoadChapter has run; LoadSubject treats 0 and below as the case where
            // an empty chapter shows the warning panel.
            get { return _courseType; }
        }
        ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkPrint;
        ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkZoomin;
        ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkZoomout;
        /// <summary>
        /// 当前课程下的所有题目
        /// </summary>
        public SubjectList SubjectList
        {
            // Returns the panel's live list, not a copy, so callers see every load, filter and
            // clear made here.
            get { return subjectShowPanel1.subjectList; }
        }

        /// <summary>
        /// 获取题目面板
        /// </summary>
        [Browsable(false)]
        public SubjectShowPanel SubjectShowPanel
        {
            get { return subjectShowPanel1; }
        }

        ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkScreen;
        private ImageList imageList1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel picWarning;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu cm;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems1;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem cmTest;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem cmExam;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panSelectMode;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblCourseTitleForSelect;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnTestMode;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnExamMode;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkFilterSubject;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkShowAllAnswer;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkCompleteTest;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkSubjectMode;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkReTest;

        /// <summary>
        /// Builds the designer layout; the chapter tree still holds two placeholder nodes until
        /// LoadChapter clears it.
        /// </summary>
        public TestPanel_old()
        {
            InitializeComponent();
            this.VisibleChanged += new EventHandler(TestPanel_old_VisibleChanged);
        }

        private void TestPanel_old_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                bool visible = this.Visible;
            }
            catch
            {
            }
        }

        /// <summary>
        /// components owns imageList1 (it was created with that container), so disposing it also
        /// releases the tree's images.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Every toolbar link routes its mouse events to the shared lnkBack_Mouse*
        /// handlers, and each Tag holds the base resource name that SetButtonImage extends for
        /// hover and press. panSelectMode and picWarning start hidden and are shown later as
        /// overlays.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("节点0");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("节点1");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestPanel_old));
            this.panLeft = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonBorderEdge6 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.panDistrict = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.lblDistrictCaption = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblDistrict = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lnkChangeDistrict = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.kryptonBorderEdge7 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.tlChapter = new CLTreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panLeftTitle = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonBorderEdge5 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.kryptonBorderEdge4 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.kryptonBorderEdge1 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.lnkReDownload = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.lnkSearchSubject = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.panSubClass = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonBorderEdge3 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.kryptonBorderEdge2 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.lnkScreen = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.lnkZoomin = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.lnkZoomout = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.lnkPrint = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.lnkSubjectMode = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.lnkReTest = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.lnkShowAllAnswer = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.lnkBack = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.lnkFilterSubject = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.lnkCompleteTest = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.picWarning = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.btnRegist = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnContinue = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.cm = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.cmTest = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.cmExam = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.panSelectMode = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.btnExamMode = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnTestMode = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.lblCourseTitleForSelect = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.subjectShowPanel1 = new SubjectShowPanel();
            ((System.ComponentModel.ISupportInitialize)(this.panLeft)).BeginInit();
            this.panLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panDistrict)).BeginInit();
            this.panDistrict.SuspendLayout();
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
            this.panLeft.Controls.Add(this.kryptonBorderEdge6);
            this.panLeft.Controls.Add(this.panDistrict);
            this.panLeft.Controls.Add(this.tlChapter);
            this.panLeft.Controls.Add(this.panLeftTitle);
            this.panLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panLeft.Location = new System.Drawing.Point(0, 0);
            this.panLeft.Name = "panLeft";
            this.panLeft.Size = new System.Drawing.Size(241, 536);
            this.panLeft.StateCommon.Color1 = System.Drawing.Color.White;
            this.panLeft.StateCommon.Color2 = System.Drawing.Color.White;
            this.panLeft.TabIndex = 5;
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
            // panDistrict
            // 
            this.panDistrict.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panDistrict.Controls.Add(this.lblDistrictCaption);
            this.panDistrict.Controls.Add(this.lblDistrict);
            this.panDistrict.Controls.Add(this.lnkChangeDistrict);
            this.panDistrict.Controls.Add(this.kryptonBorderEdge7);
            this.panDistrict.Location = new System.Drawing.Point(0, 502);
            this.panDistrict.Name = "panDistrict";
            this.panDistrict.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundList;
            this.panDistrict.Size = new System.Drawing.Size(241, 33);
            this.panDistrict.StateCommon.Color1 = System.Drawing.Color.FromArgb(249, 249, 249);
            this.panDistrict.StateCommon.Color2 = System.Drawing.Color.FromArgb(249, 249, 249);
            this.panDistrict.StateNormal.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.panDistrict.TabIndex = 27;
            // 
            // lblDistrictCaption
            // 
            this.lblDistrictCaption.Location = new System.Drawing.Point(20, 5);
            this.lblDistrictCaption.Name = "lblDistrictCaption";
            this.lblDistrictCaption.Size = new System.Drawing.Size(22, 22);
            this.lblDistrictCaption.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(62, 175, 243);
            this.lblDistrictCaption.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDistrictCaption.TabIndex = 13;
            this.lblDistrictCaption.Values.Image = TALVITOR.ExamClient.Properties.Resources.location;
            this.lblDistrictCaption.Values.Text = "";
            // 
            // lblDistrict
            // 
            this.lblDistrict.Location = new System.Drawing.Point(43, 5);
            this.lblDistrict.Name = "lblDistrict";
            this.lblDistrict.Size = new System.Drawing.Size(54, 23);
            this.lblDistrict.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(111, 122, 144);
            this.lblDistrict.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDistrict.TabIndex = 14;
            this.lblDistrict.Values.Text = "通用";
            // 
            // lnkChangeDistrict
            // 
            this.lnkChangeDistrict.Location = new System.Drawing.Point(151, 5);
            this.lnkChangeDistrict.Name = "lnkChangeDistrict";
            this.lnkChangeDistrict.OverrideNotVisited.ShortText.Color1 = System.Drawing.Color.FromArgb(111, 122, 144);
            this.lnkChangeDistrict.Size = new System.Drawing.Size(69, 23);
            this.lnkChangeDistrict.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lnkChangeDistrict.TabIndex = 15;
            this.lnkChangeDistrict.Values.Text = "更改地区";
            this.lnkChangeDistrict.LinkClicked += new System.EventHandler(this.lnkChangeDistrict_LinkClicked);
            // 
            // kryptonBorderEdge7
            // 
            this.kryptonBorderEdge7.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonBorderEdge7.Location = new System.Drawing.Point(0, 0);
            this.kryptonBorderEdge7.Name = "kryptonBorderEdge7";
            this.kryptonBorderEdge7.Size = new System.Drawing.Size(241, 1);
            this.kryptonBorderEdge7.StateCommon.Color1 = System.Drawing.Color.FromArgb(230, 230, 230);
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
            this.tlChapter.Location = new System.Drawing.Point(3, 41);
            this.tlChapter.Name = "tlChapter";
            treeNode1.Name = "节点0";
            treeNode1.Text = "节点0";
            treeNode2.Name = "节点1";
            treeNode2.Text = "节点1";
            this.tlChapter.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2});
            this.tlChapter.SelectedImageIndex = 0;
            this.tlChapter.Size = new System.Drawing.Size(235, 462);
            this.tlChapter.StateImageList = this.imageList1;
            this.tlChapter.TabIndex = 3;
            this.tlChapter.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tlChapter_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "image0.png");
            this.imageList1.Images.SetKeyName(1, "image1.png");
            this.imageList1.Images.SetKeyName(2, "image2.png");
            this.imageList1.Images.SetKeyName(3, "image3.png");
            // 
            // panLeftTitle
            // 
            this.panLeftTitle.Controls.Add(this.kryptonBorderEdge5);
            this.panLeftTitle.Controls.Add(this.kryptonBorderEdge4);
            this.panLeftTitle.Controls.Add(this.kryptonBorderEdge1);
            this.panLeftTitle.Controls.Add(this.lnkReDownload);
            this.panLeftTitle.Controls.Add(this.lnkSearchSubject);
            this.panLeftTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panLeftTitle.Location = new System.Drawing.Point(0, 0);
            this.panLeftTitle.Name = "panLeftTitle";
            this.panLeftTitle.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundList;
            this.panLeftTitle.Size = new System.Drawing.Size(241, 41);
            this.panLeftTitle.StateCommon.Color1 = System.Drawing.Color.FromArgb(249, 249, 249);
            this.panLeftTitle.StateCommon.Color2 = System.Drawing.Color.FromArgb(249, 249, 249);
            this.panLeftTitle.TabIndex = 9;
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
            // lnkReDownload
            // 
            this.lnkReDownload.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitlePanel;
            this.lnkReDownload.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.lnkReDownload.LinkVisited = true;
            this.lnkReDownload.Location = new System.Drawing.Point(11, 9);
            this.lnkReDownload.Name = "lnkReDownload";
            this.lnkReDownload.OverrideFocus.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.lnkReDownload.Size = new System.Drawing.Size(85, 24);
            this.lnkReDownload.StateCommon.ShortText.Color1 = System.Drawing.Color.Gray;
            this.lnkReDownload.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lnkReDownload.TabIndex = 31;
            this.lnkReDownload.Tag = "btndownload";
            this.lnkReDownload.Values.Image = TALVITOR.ExamClient.Properties.Resources.btndownload;
            this.lnkReDownload.Values.Text = "更新";
            this.lnkReDownload.MouseLeave += new System.EventHandler(this.lnkBack_MouseLeave);
            this.lnkReDownload.LinkClicked += new System.EventHandler(this.lnkReDownload_LinkClicked);
            this.lnkReDownload.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseDown);
            this.lnkReDownload.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseUp);
            this.lnkReDownload.MouseEnter += new System.EventHandler(this.lnkBack_MouseEnter);
            // 
            // lnkSearchSubject
            // 
            this.lnkSearchSubject.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitlePanel;
            this.lnkSearchSubject.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.lnkSearchSubject.LinkVisited = true;
            this.lnkSearchSubject.Location = new System.Drawing.Point(108, 9);
            this.lnkSearchSubject.Name = "lnkSearchSubject";
            this.lnkSearchSubject.OverrideFocus.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.lnkSearchSubject.Size = new System.Drawing.Size(85, 24);
            this.lnkSearchSubject.StateCommon.ShortText.Color1 = System.Drawing.Color.Gray;
            this.lnkSearchSubject.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lnkSearchSubject.TabIndex = 30;
            this.lnkSearchSubject.Tag = "btnsearch";
            this.lnkSearchSubject.Values.Image = TALVITOR.ExamClient.Properties.Resources.btnsearch;
            this.lnkSearchSubject.Values.Text = "搜索";
            this.lnkSearchSubject.MouseLeave += new System.EventHandler(this.lnkBack_MouseLeave);
            this.lnkSearchSubject.LinkClicked += new System.EventHandler(this.lnkSearchSubject_LinkClicked);
            this.lnkSearchSubject.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseDown);
            this.lnkSearchSubject.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseUp);
            this.lnkSearchSubject.MouseEnter += new System.EventHandler(this.lnkBack_MouseEnter);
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
            this.lnkScreen.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lnkScreen.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitlePanel;
            this.lnkScreen.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.lnkScreen.LinkVisited = true;
            this.lnkScreen.Location = new System.Drawing.Point(704, 6);
            this.lnkScreen.Name = "lnkScreen";
            this.lnkScreen.OverrideFocus.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.lnkScreen.Size = new System.Drawing.Size(63, 30);
            this.lnkScreen.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(63, 100, 127);
            this.lnkScreen.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lnkScreen.TabIndex = 26;
            this.lnkScreen.Tag = "screen";
            this.lnkScreen.Values.Image = TALVITOR.ExamClient.Properties.Resources.btnscreen;
            this.lnkScreen.Values.Text = "放大";
            this.lnkScreen.MouseLeave += new System.EventHandler(this.lnkBack_MouseLeave);
            this.lnkScreen.LinkClicked += new System.EventHandler(this.lnkScreen_LinkClicked);
            this.lnkScreen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseDown);
            this.lnkScreen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseUp);
            this.lnkScreen.MouseEnter += new System.EventHandler(this.lnkBack_MouseEnter);
            // 
            // lnkZoomin
            // 
            this.lnkZoomin.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lnkZoomin.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitlePanel;
            this.lnkZoomin.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.lnkZoomin.LinkVisited = true;
            this.lnkZoomin.Location = new System.Drawing.Point(641, 6);
            this.lnkZoomin.Name = "lnkZoomin";
            this.lnkZoomin.OverrideFocus.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.lnkZoomin.Size = new System.Drawing.Size(63, 30);
            this.lnkZoomin.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(63, 100, 127);
            this.lnkZoomin.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lnkZoomin.TabIndex = 25;
            this.lnkZoomin.Tag = "btnzoomout";
            this.lnkZoomin.Values.Image = TALVITOR.ExamClient.Properties.Resources.btnzoomout;
            this.lnkZoomin.Values.Text = "缩小";
            this.lnkZoomin.MouseLeave += new System.EventHandler(this.lnkBack_MouseLeave);
            this.lnkZoomin.LinkClicked += new System.EventHandler(this.lnkZoomin_LinkClicked);
            this.lnkZoomin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseDown);
            this.lnkZoomin.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseUp);
            this.lnkZoomin.MouseEnter += new System.EventHandler(this.lnkBack_MouseEnter);
            // 
            // lnkZoomout
            // 
            this.lnkZoomout.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lnkZoomout.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitlePanel;
            this.lnkZoomout.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.lnkZoomout.LinkVisited = true;
            this.lnkZoomout.Location = new System.Drawing.Point(578, 6);
            this.lnkZoomout.Name = "lnkZoomout";
            this.lnkZoomout.OverrideFocus.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.lnkZoomout.Size = new System.Drawing.Size(63, 30);
            this.lnkZoomout.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(63, 100, 127);
            this.lnkZoomout.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lnkZoomout.TabIndex = 24;
            this.lnkZoomout.Tag = "btnzoomin";
            this.lnkZoomout.Values.Image = TALVITOR.ExamClient.Properties.Resources.btnzoomin;
            this.lnkZoomout.Values.Text = "放大";
            this.lnkZoomout.MouseLeave += new System.EventHandler(this.lnkBack_MouseLeave);
            this.lnkZoomout.LinkClicked += new System.EventHandler(this.lnkZoomout_LinkClicked);
            this.lnkZoomout.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseDown);
            this.lnkZoomout.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseUp);
            this.lnkZoomout.MouseEnter += new System.EventHandler(this.lnkBack_MouseEnter);
            // 
            // lnkPrint
            // 
            this.lnkPrint.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lnkPrint.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitlePanel;
            this.lnkPrint.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.lnkPrint.LinkVisited = true;
            this.lnkPrint.Location = new System.Drawing.Point(515, 6);
            this.lnkPrint.Name = "lnkPrint";
            this.lnkPrint.OverrideFocus.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.lnkPrint.Size = new System.Drawing.Size(63, 30);
            this.lnkPrint.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(63, 100, 127);
            this.lnkPrint.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lnkPrint.TabIndex = 23;
            this.lnkPrint.Tag = "btnprint";
            this.lnkPrint.Values.Image = TALVITOR.ExamClient.Properties.Resources.btnprint;
            this.lnkPrint.Values.Text = "打印";
            this.lnkPrint.MouseLeave += new System.EventHandler(this.lnkBack_MouseLeave);
            this.lnkPrint.LinkClicked += new System.EventHandler(this.lnkPrint_LinkClicked);
            this.lnkPrint.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseDown);
            this.lnkPrint.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseUp);
            this.lnkPrint.MouseEnter += new System.EventHandler(this.lnkBack_MouseEnter);
            // 
            // lnkSubjectMode
            // 
            this.lnkSubjectMode.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitlePanel;
            this.lnkSubjectMode.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.lnkSubjectMode.LinkVisited = true;
            this.lnkSubjectMode.Location = new System.Drawing.Point(378, 6);
            this.lnkSubjectMode.Name = "lnkSubjectMode";
            this.lnkSubjectMode.OverrideFocus.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.lnkSubjectMode.Size = new System.Drawing.Size(91, 30);
            this.lnkSubjectMode.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(63, 100, 127);
            this.lnkSubjectMode.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lnkSubjectMode.TabIndex = 33;
            this.lnkSubjectMode.Tag = "btnsubjectmode";
            this.lnkSubjectMode.Values.Image = TALVITOR.ExamClient.Properties.Resources.btnsubjectmode;
            this.lnkSubjectMode.Values.Text = "查看模式";
            this.lnkSubjectMode.MouseLeave += new System.EventHandler(this.lnkBack_MouseLeave);
            this.lnkSubjectMode.Click += new System.EventHandler(this.lnkSubjectMode_Click);
            this.lnkSubjectMode.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseDown);
            this.lnkSubjectMode.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseUp);
            this.lnkSubjectMode.MouseEnter += new System.EventHandler(this.lnkBack_MouseEnter);
            // 
            // lnkReTest
            // 
            this.lnkReTest.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitlePanel;
            this.lnkReTest.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.lnkReTest.LinkVisited = true;
            this.lnkReTest.Location = new System.Drawing.Point(312, 6);
            this.lnkReTest.Name = "lnkReTest";
            this.lnkReTest.OverrideFocus.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.lnkReTest.Size = new System.Drawing.Size(63, 30);
            this.lnkReTest.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(63, 100, 127);
            this.lnkReTest.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lnkReTest.TabIndex = 32;
            this.lnkReTest.Tag = "btnredo";
            this.lnkReTest.Values.Image = TALVITOR.ExamClient.Properties.Resources.btnredo;
            this.lnkReTest.Values.Text = "重做";
            this.lnkReTest.MouseLeave += new System.EventHandler(this.lnkBack_MouseLeave);
            this.lnkReTest.Click += new System.EventHandler(this.btnReTest_Click);
            this.lnkReTest.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseDown);
            this.lnkReTest.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseUp);
            this.lnkReTest.MouseEnter += new System.EventHandler(this.lnkBack_MouseEnter);
            // 
            // lnkShowAllAnswer
            // 
            this.lnkShowAllAnswer.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitlePanel;
            this.lnkShowAllAnswer.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.lnkShowAllAnswer.LinkVisited = true;
            this.lnkShowAllAnswer.Location = new System.Drawing.Point(218, 6);
            this.lnkShowAllAnswer.Name = "lnkShowAllAnswer";
            this.lnkShowAllAnswer.OverrideFocus.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.lnkShowAllAnswer.Size = new System.Drawing.Size(91, 30);
            this.lnkShowAllAnswer.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(63, 100, 127);
            this.lnkShowAllAnswer.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lnkShowAllAnswer.TabIndex = 31;
            this.lnkShowAllAnswer.Tag = "btnshowanswer";
            this.lnkShowAllAnswer.Values.Image = TALVITOR.ExamClient.Properties.Resources.btnshowanswer;
            this.lnkShowAllAnswer.Values.Text = "显示答案";
            this.lnkShowAllAnswer.MouseLeave += new System.EventHandler(this.lnkBack_MouseLeave);
            this.lnkShowAllAnswer.Click += new System.EventHandler(this.lnkShowAllAnswer_Click);
            this.lnkShowAllAnswer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseDown);
            this.lnkShowAllAnswer.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseUp);
            this.lnkShowAllAnswer.MouseEnter += new System.EventHandler(this.lnkBack_MouseEnter);
            // 
            // lnkBack
            // 
            this.lnkBack.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitlePanel;
            this.lnkBack.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.lnkBack.LinkVisited = true;
            this.lnkBack.Location = new System.Drawing.Point(3, 6);
            this.lnkBack.Name = "lnkBack";
            this.lnkBack.OverrideFocus.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.lnkBack.Size = new System.Drawing.Size(52, 30);
            this.lnkBack.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(63, 100, 127);
            this.lnkBack.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lnkBack.TabIndex = 39;
            this.lnkBack.Tag = "btnback";
            this.lnkBack.Values.Image = TALVITOR.ExamClient.Properties.Resources.btnback;
            this.lnkBack.Values.Text = "取消";
            this.lnkBack.MouseLeave += new System.EventHandler(this.lnkBack_MouseLeave);
            this.lnkBack.LinkClicked += new System.EventHandler(this.lnkBack_LinkClicked);
            this.lnkBack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseDown);
            this.lnkBack.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseUp);
            this.lnkBack.MouseEnter += new System.EventHandler(this.lnkBack_MouseEnter);
            // 
            // lnkFilterSubject
            // 
            this.lnkFilterSubject.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitlePanel;
            this.lnkFilterSubject.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.lnkFilterSubject.LinkVisited = true;
            this.lnkFilterSubject.Location = new System.Drawing.Point(58, 6);
            this.lnkFilterSubject.Name = "lnkFilterSubject";
            this.lnkFilterSubject.OverrideFocus.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.lnkFilterSubject.Size = new System.Drawing.Size(63, 30);
            this.lnkFilterSubject.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(63, 100, 127);
            this.lnkFilterSubject.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lnkFilterSubject.TabIndex = 29;
            this.lnkFilterSubject.Tag = "btnfilter";
            this.lnkFilterSubject.Values.Image = TALVITOR.ExamClient.Properties.Resources.btnfilter;
            this.lnkFilterSubject.Values.Text = "筛选";
            this.lnkFilterSubject.MouseLeave += new System.EventHandler(this.lnkBack_MouseLeave);
            this.lnkFilterSubject.Click += new System.EventHandler(this.btnFilterSubject_Click);
            this.lnkFilterSubject.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseDown);
            this.lnkFilterSubject.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseUp);
            this.lnkFilterSubject.MouseEnter += new System.EventHandler(this.lnkBack_MouseEnter);
            // 
            // lnkCompleteTest
            // 
            this.lnkCompleteTest.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitlePanel;
            this.lnkCompleteTest.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.lnkCompleteTest.LinkVisited = true;
            this.lnkCompleteTest.Location = new System.Drawing.Point(124, 6);
            this.lnkCompleteTest.Name = "lnkCompleteTest";
            this.lnkCompleteTest.OverrideFocus.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.lnkCompleteTest.Size = new System.Drawing.Size(91, 30);
            this.lnkCompleteTest.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(63, 100, 127);
            this.lnkCompleteTest.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lnkCompleteTest.TabIndex = 30;
            this.lnkCompleteTest.Tag = "btnfinish";
            this.lnkCompleteTest.Values.Image = TALVITOR.ExamClient.Properties.Resources.btnfinish;
            this.lnkCompleteTest.Values.Text = "交卷";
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
            this.picWarning.StateCommon.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.TileFlipXY;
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
            this.btnRegist.OverrideDefault.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnRegist.Size = new System.Drawing.Size(117, 34);
            this.btnRegist.StateCommon.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnRegist.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.btnRegist.StateCommon.Border.Color1 = System.Drawing.Color.Orange;
            this.btnRegist.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnRegist.StateCommon.Border.Rounding = 3;
            this.btnRegist.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.btnRegist.StateCommon.Content.ShortText.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnRegist.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnRegist.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnRegist.StatePressed.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_02_active;
            this.btnRegist.StatePressed.Border.Color1 = System.Drawing.Color.White;
            this.btnRegist.StatePressed.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnRegist.StateTracking.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_02_hover;
            this.btnRegist.StateTracking.Border.Color1 = System.Drawing.Color.White;
            this.btnRegist.StateTracking.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnRegist.TabIndex = 67;
            this.btnRegist.Values.Text = "注册课程";
            this.btnRegist.Click += new System.EventHandler(this.lblRegist_Click);
            // 
            // btnContinue
            // 
            this.btnContinue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnContinue.Location = new System.Drawing.Point(131, 197);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.OverrideDefault.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnContinue.OverrideDefault.Border.Color1 = System.Drawing.Color.White;
            this.btnContinue.OverrideDefault.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnContinue.Size = new System.Drawing.Size(117, 34);
            this.btnContinue.StateCommon.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnContinue.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.btnContinue.StateCommon.Border.Color1 = System.Drawing.Color.Orange;
            this.btnContinue.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnContinue.StateCommon.Border.Rounding = 3;
            this.btnContinue.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.btnContinue.StateCommon.Content.ShortText.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnContinue.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnContinue.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnContinue.StatePressed.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_02_active;
            this.btnContinue.StatePressed.Border.Color1 = System.Drawing.Color.White;
            this.btnContinue.StatePressed.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnContinue.StateTracking.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_02_hover;
            this.btnContinue.StateTracking.Border.Color1 = System.Drawing.Color.White;
            this.btnContinue.StateTracking.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnContinue.TabIndex = 66;
            this.btnContinue.Values.Text = "继续使用";
            this.btnContinue.Click += new System.EventHandler(this.lblContinue_Click);
            // 
            // cm
            // 
            this.cm.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems1});
            // 
            // kryptonContextMenuItems1
            // 
            this.kryptonContextMenuItems1.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.cmTest,
            this.cmExam});
            // 
            // cmTest
            // 
            this.cmTest.Text = "开始测试";
            // 
            // cmExam
            // 
            this.cmExam.Text = "考试模式";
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
            this.panSelectMode.StateCommon.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.TileFlipXY;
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
            this.btnExamMode.OverrideDefault.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.GlassNormalFull;
            this.btnExamMode.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Silver;
            this.btnExamMode.Size = new System.Drawing.Size(97, 29);
            this.btnExamMode.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(255, 238, 160);
            this.btnExamMode.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(240, 139, 73);
            this.btnExamMode.StateCommon.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.GlassNormalFull;
            this.btnExamMode.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnExamMode.StateCommon.Border.Rounding = 5;
            this.btnExamMode.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.Black;
            this.btnExamMode.TabIndex = 33;
            this.btnExamMode.Values.Text = "开始考试";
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
            this.btnTestMode.OverrideDefault.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.GlassNormalFull;
            this.btnTestMode.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Silver;
            this.btnTestMode.Size = new System.Drawing.Size(97, 29);
            this.btnTestMode.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(255, 238, 160);
            this.btnTestMode.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(240, 139, 73);
            this.btnTestMode.StateCommon.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.GlassNormalFull;
            this.btnTestMode.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnTestMode.StateCommon.Border.Rounding = 5;
            this.btnTestMode.StateCommon.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnTestMode.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.Black;
            this.btnTestMode.TabIndex = 32;
            this.btnTestMode.Values.Text = "开始测试";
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
            this.lblCourseTitleForSelect.StateCommon.ShortText.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.lblCourseTitleForSelect.StateCommon.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.lblCourseTitleForSelect.TabIndex = 30;
            this.lblCourseTitleForSelect.Values.Text = "请选择单元";
            // 
            // subjectShowPanel1
            // 
            this.subjectShowPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.subjectShowPanel1.Font = new System.Drawing.Font("宋体", 11F);
            this.subjectShowPanel1.Location = new System.Drawing.Point(241, 47);
            this.subjectShowPanel1.Name = "subjectShowPanel1";
            this.subjectShowPanel1.Size = new System.Drawing.Size(768, 489);
            this.subjectShowPanel1.SubjectShowTime = TALVITOR.Entity.SubjectShowTime.Test;
            this.subjectShowPanel1.TabIndex = 7;
            this.subjectShowPanel1.AnswerChange += new System.EventHandler(this.subjectShowPanel1_AnswerChange);
            this.subjectShowPanel1.AfterCancelRememberSubject += new System.EventHandler(this.subjectShowPanel1_AfterCancelRememberSubject);
            // 
            // TestPanel_old
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.picWarning);
            this.Controls.Add(this.panSelectMode);
            this.Controls.Add(this.subjectShowPanel1);
            this.Controls.Add(this.panSubClass);
            this.Controls.Add(this.panLeft);
            this.Name = "TestPanel_old";
            this.Size = new System.Drawing.Size(1011, 536);
            this.Load += new System.EventHandler(this.TestPanel_old_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panLeft)).EndInit();
            this.panLeft.ResumeLayout(false);
            this.panLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panDistrict)).EndInit();
            this.panDistrict.ResumeLayout(false);
            this.panDistrict.PerformLayout();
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


        #region 显示题目列表

        /// <summary>
        /// Created lazily by the first LoadChapter call; every handler that queries or saves course
        /// data depends on it.
        /// </summary>
        TALVITOR.BLLClient.CourseHelper dalHelper = null;
        /// <summary>
        /// Chapter rows for the open course; LoadChapter has appended the question count to Name
        /// and made ChapterID the primary key.
        /// </summary>
        private DataTable tblChapter;
        int _courseid = 0;
        int _courseType = -1;
        /// <summary>
        /// Set to true by LoadTestHistory and not reset here; read by the one-argument LoadSubject
        /// overload.
        /// </summary>
        bool _showHistoryAnswer = false;
        /// <summary>
        /// While true, AfterSelect skips its check for showing the mode-selection overlay.
        /// </summary>
        bool _loadingHistory = false;

        /// <summary>
        /// While false, a selection change only updates the overlay and does not load questions.
        /// </summary>
        bool _autoShowSubjectAfterSelectedTreeNode = true;

        int totalcount = 0;
        /// <summary>
        /// Set during RefreshTotalProcess; AnswerChange starts no new thread while it is true.
        /// </summary>
        bool loading_count = false;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panDistrict;
        ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkBack;
        /// <summary>
        /// Non-null only while the control is in full-window view; it holds the container to return
        /// to.
        /// </summary>
        Control ctlParent = null;
        /// <summary>
        /// Location and size before full-window view, restored when leaving it.
        /// </summary>
        Point location_bak = Point.Empty;
        Size size_bak = Size.Empty;
        ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkReDownload;
        ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkSearchSubject;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge5;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge4;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge1;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge3;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge2;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge6;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge7;
        ComponentFactory.Krypton.Toolkit.KryptonButton btnRegist;
        ComponentFactory.Krypton.Toolkit.KryptonButton btnContinue;
        ComponentFactory.Krypton.Toolkit.KryptonLabel lblDistrictCaption;
        ComponentFactory.Krypton.Toolkit.KryptonLabel lblDistrict;
        ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkChangeDistrict;

        /// <summary>
        /// 重新构造章节列表
        /// </summary>
        public void LoadChapter(int courseId, int courseType, bool loadSubjectAfterLoad)
        {
            // The page size is read only on the first call, together with the creation of the
            // helper; later setting changes need a new control.
            if (dalHelper == null)
            {
                dalHelper = new CourseHelper();
                // The setting is converted with 10 given as the default page size.
                subjectShowPanel1.PageSize = TypeConvert.ToInt(CusSettingHelper.GetSettingValue("SubjectPageSizeInScreen"), 10);
            }

            _courseid = courseId;
            _courseType = courseType;

            tlChapter.CourseType = courseType;

            string districtCondition = string.Empty;

            // Only courses that have districts get a district filter and the district bar under
            // the tree.
            bool isSubjectSet = dalHelper.ExistDistrictInCourse(courseId);
            if (isSubjectSet)
            {
                string district = CusSettingHelper.GetSettingValue("District");
                // An empty setting is treated as the general district, which adds no filter.
                if (district.Length == 0) district = "通用";
                if (district != "通用")
                {
                    // The setting text is spliced after a leading 0 into a NOT IN list, with
                    // single quotes doubled, and passed to LoadCourseChapter as an extra
                    // condition.
                    districtCondition = " and SubjectID not in (0" + district.Replace("'", "''") + ")";
                }

                panDistrict.Visible = true;
                // Shortens the tree so it ends at the top of the district bar instead of running
                // under it.
                tlChapter.Height = panDistrict.Top - tlChapter.Top;
                lblDistrict.Text = "您选择的考试地区是：" + district;
                lblDistrict.Tag = district;
            }
            else
            {
                // Without districts the tree takes the full height of the left panel.
                tlChapter.Height = panLeft.Height - tlChapter.Top;
                panDistrict.Visible = false;
            }

            // Type 2 courses pass 0 as the second argument; all other types pass -1.
            tblChapter = dalHelper.LoadCourseChapter(courseId, (courseType == 2 ? 0 : -1), true, districtCondition);

            //重命名
            DataRow[] rows = tblChapter.Select();
            foreach (var r in rows)
            {
                // Mutates the table in place, e.g. Name "Unit 1" with Quantity 12 becomes "Unit
                // 1（12题）"; every later read of Name, tree text included, carries the suffix.
                r["Name"] = TypeConvert.ToString(r["Name"]) + "（" + TypeConvert.ToInt(r["Quantity"]).ToString() + "题）";
            }

            // Selecting the first node below raises AfterSelect, so this flag decides whether that
            // selection loads questions; the finally block restores true so user clicks always
            // load.
            _autoShowSubjectAfterSelectedTreeNode = loadSubjectAfterLoad;
            try
            {
                if (tlChapter.Nodes.Count > 0)
                {
                    // Removes the designer placeholders or the previous course's chapters before
                    // refilling.
                    tlChapter.Nodes.Clear();
                }

                // Fills the tree twice from the same table, once linking rows by ParentID and once
                // by ParentKey, both rooted at "0", showing Name with ChapterID as the value.
                tlChapter.FillTreeNode(null, tblChapter, "ParentID", "0", "Name", "ChapterID", false, true);

                tlChapter.FillTreeNode(null, tblChapter, "ParentKey", "0", "Name", "ChapterID", false, true);

                // LoadSubject calls Rows.Find, which throws on a DataTable without a primary key,
                // so the key must be set before any node is selected.
                tblChapter.PrimaryKey = new[] { tblChapter.Columns["ChapterID"] };

                //加载第一个树节点
                if (tlChapter.Nodes.Count > 0)
                {
                    // Raises AfterSelect, which is where the questions for this node are loaded.
                    tlChapter.SelectedNode = tlChapter.Nodes[0];
                    tlChapter.Nodes[0].Expand();
                }
                else
                {
                    // With no chapters there is no selection event, so the old course's questions
                    // are cleared directly.
                    subjectShowPanel1.subjectList.Clear(false);
                }
            }
            finally
            {
                _autoShowSubjectAfterSelectedTreeNode = true;
            }
            RefreshTotalProcess(null);
        }


        /// <summary>
        /// 加载指定树节点的题目列表
        /// </summary>
        public void LoadSubject(TreeNode node)
        {
            // Uses the stored history flag, which is false until LoadTestHistory has run.
            LoadSubject(node, _showHistoryAnswer);
        }


        /// <summary>
        /// 加载指定树节点的题目列表
        /// </summary>
        public void LoadSubject(TreeNode node, bool showHistoryAnswer)
        {
            string where = string.Empty;

            // A node with children loads the questions of every matching chapter at the same level
            // rather than a single chapter.
            if (node.Nodes.Count > 0)
            {
                //完整路径查找
                DataRow r = tblChapter.Rows.Find(node.Tag);
                // Returns without loading when the node's Tag is not in the table.
                if (r == null) return;

                // Matches rows at the node's Level whose Path contains the node Name followed by a
                // semicolon; e.g. matches with ChapterID 12 and 40 give "ChapterId in (12,40)",
                // one match with 12 gives "ChapterId=12", and no match returns without loading.
                DataRow[] rows0 = tblChapter.Select("Path like '*" + node.Name + ";*' and Level=" + r["Level"].ToString());

                if (rows0.Length > 1)
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (DataRow row in rows0)
                    {
                        if (sb.Length > 0) sb.Append(",");
                        sb.Append(row["ChapterID"].ToString());
                    }
                    where = "ChapterId in (" + sb.ToString() + ")";
                }
                else if (rows0.Length == 1)
                {
                    where = "ChapterId=" + rows0[0]["ChapterID"].ToString();
                }
                else
                {
                    // No match at this level leaves the current questions on screen.
                    return;
                }
            }
            else
            {
                where = "ChapterId=" + node.Tag.ToString();
            }

            // For type 0 courses the filter also keeps only subjects of this course that satisfy
            // the clause returned by GetBooleanValueInSql(true).
            if (_courseType == 0)
            {
                where += " and SubjectId in (select SubjectId from Subject where CourseID=" + _courseid.ToString() + " and " + dalHelper.GetBooleanValueInSql(true) + ")";
            }

            if (!subjectShowPanel1.Visible)
            {
                // The panel may have been hidden by the warning view of an earlier chapter, so it
                // is shown again before loading.
                subjectShowPanel1.Visible = true;
            }

            subjectShowPanel1.LoadSubjects(where,
                showHistoryAnswer,
                string.Empty);
            // Runs after the load so the answer-toggle caption matches the freshly loaded list.
            SetShowAnswerButtonStatus();

            //根据课程类型，判断是否题库版（这种情况下，不存在题目，要显示注意信息）
            if (_courseType <= 0)
            {
                //判断节点下，是否有题目
                if (subjectShowPanel1.subjectList.Items.Count == 0)
                {
                    // For course types 0 and below, an empty chapter shows the register/continue
                    // panel instead of an empty question list.
                    picWarning.Visible = true;
                    subjectShowPanel1.Visible = false;
                    return;
                }
                else
                {
                    subjectShowPanel1.Visible = true;
                    picWarning.Visible = false;
                    return;
                }
            }
            else
            {
                // Course types above 0 always show the question panel, even when the chapter is
                // empty.
                subjectShowPanel1.Visible = true;
                picWarning.Visible = false;
            }
        }


        /// <summary>
        /// 在其线程中，修复题目
        /// </summary>
        public void RepairErrorSubjectListInThread(object sender, EventArgs e)
        {
            // Reloads the selected chapter with the stored history flag; does nothing when no node
            // is selected.
            if (tlChapter.SelectedNode != null)
            {
                LoadSubject(tlChapter.SelectedNode);

            }
        }

        /// <summary>
        /// Runs on a worker thread started from AnswerChange; loading_count marks it as running,
        /// and the finally block clears the flag even if the body throws.
        /// </summary>
        private void RefreshTotalProcess(object state)
        {
            loading_count = true;
            try
            {
            }
            finally
            {
                loading_count = false;
            }
        }


        /// <summary>
        /// 选择树节点
        /// </summary>
        private void tlChapter_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // A node with no tree children whose ChapterID still appears as ParentID in the
                // table gets the mode-selection overlay; history and search loads skip this check.
                if (!_loadingHistory && e.Node.Nodes.Count == 0 && tblChapter.Select("ParentID=" + e.Node.Tag.ToString()).Length > 0)
                {
                    lblCourseTitleForSelect.Text = "请选择单元：" + e.Node.Text;
                    // The overlay is placed over the toolbar and sized down to the bottom of the
                    // question panel, covering the whole right-hand area.
                    panSelectMode.Location = panSubClass.Location;
                    panSelectMode.Size = new Size(subjectShowPanel1.Width, subjectShowPanel1.Bottom - panSubClass.Top);
                    panSelectMode.Visible = true;
                    panSelectMode.BringToFront();
                }
                else if (panSelectMode.Visible)
                {
                    // Selecting any other node removes an overlay left from an earlier selection.
                    panSelectMode.Visible = false;
                }

                if (_autoShowSubjectAfterSelectedTreeNode)
                {

                    // User selections always load questions with history answers shown.
                    LoadSubject(e.Node, true);
                }
                //发送空键
                SendKeys.Send("{NUMLOCK}");
            }
            catch (Exception ex)
            {
                // Any failure in selection handling is shown in a message box titled with the
                // chapter list caption.
                AppFun.ShowErrorMessage(ex.Message, "章节列表");
            }
        }


        /// <summary>
        /// 放大题目
        /// </summary>
        private void lnkZoomout_LinkClicked(object sender, EventArgs e)
        {
            // Wired to lnkZoomout, whose caption is the enlarge text; the scaling itself happens
            // in SubjectShowPanel.ZoomOut, and errors are ignored.
            try
            {
                subjectShowPanel1.ZoomOut();
            }
            catch { }
        }

        /// <summary>
        /// 缩小题目
        /// </summary>
        private void lnkZoomin_LinkClicked(object sender, EventArgs e)
        {
            // Wired to lnkZoomin, whose caption is the shrink text; it calls
            // SubjectShowPanel.ZoomIn, and errors are ignored.
            try
            {
                subjectShowPanel1.ZoomIn();
            }
            catch { }
        }

        /// <summary>
        /// 打开计算器
        /// </summary>
        private void lnkCalc_LinkClicked(object sender, EventArgs e)
        {
            FileHelper.OpenFile("calc.exe");
        }

        /// <summary>
        /// 筛选题目
        /// </summary>
        private void btnFilterSubject_Click(object sender, EventArgs e)
        {
            // Filtering an empty list opens no dialog.
            if (subjectShowPanel1.subjectList.Items.Count == 0)
            {
                return;
            }

            List<SubjectType> sublist = subjectShowPanel1.SubjectTypeList;
            frmFilterSubject frm = new frmFilterSubject(sublist, subjectShowPanel1.SubjectDataTable);
            // Returns if the dialog disposed itself while being constructed.
            if (frm.IsDisposed) return;
            // Pre-fills the dialog with the panel's current filter so the user edits it rather
            // than starting over.
            frm.SelectedSubjectTypeList = subjectShowPanel1.FilterSubjectTypeList;
            frm.SubjectFilterRange = subjectShowPanel1.FilterSubjectRange;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The filter is applied only on OK; any failure while applying it is ignored.
                    subjectShowPanel1.FilterSujectByUser(frm.SubjectFilterRange, frm.SelectedSubjectTypeList);
                }
                catch
                {
                }
            }
        }



        /// <summary>
        /// 交卷
        /// </summary>
        private void btnCompleteTest_Click(object sender, EventArgs e)
        {
            // With no questions loaded there is nothing to submit.
            if (subjectShowPanel1.subjectList.Items.Count == 0)
            {
                return;
            }
            try
            {
                // Builds the result table from the panel's question data with false as the second
                // argument, and shows it in the completion dialog; any exception ends the handler
                // quietly.
                DataTable dt1 = subjectShowPanel1.BuildExamResultTable(subjectShowPanel1.SubjectDataTable, false);

                frmCompleteSubject frm = new frmCompleteSubject(dt1, false);
                if (frm.IsDisposed) return;
                frm.ShowDialog();
            }
            catch
            {

            }
        }


        /// <summary>
        /// 显示所有答案
        /// </summary>
        private void lnkShowAllAnswer_Click(object sender, EventArgs e)
        {
            // Toggling is ignored while no questions are loaded.
            if (subjectShowPanel1.subjectList.Items.Count == 0)
            {
                return;
            }

            if (subjectShowPanel1.ShowAnswer)
            {
                subjectShowPanel1.ShowAnswer = false;
            }
            else
            {
                subjectShowPanel1.ShowAnswer = true;
            }

            // In single-question mode the list is refreshed so the visible item redraws with the
            // new answer setting.
            if (subjectShowPanel1.IsSingleModule)
            {
                subjectShowPanel1.subjectList.Refresh();
            }
            SetShowAnswerButtonStatus();
        }

        private void SetShowAnswerButtonStatus()
        {
            // With an empty list the caption keeps whatever text it had.
            if (subjectShowPanel1.subjectList.Items.Count == 0)
            {
                return;
            }

            if (subjectShowPanel1.ShowAnswer)
            {
                lnkShowAllAnswer.Text = "隐藏答案";
            }
            else
            {
                lnkShowAllAnswer.Text = "显示答案";
            }
        }




        private void btnReTest_Click(object sender, EventArgs e)
        {
            // With no questions loaded, redo does nothing.
            if (subjectShowPanel1.subjectList.Items.Count == 0)
            {
                return;
            }

            try
            {
                // With no chapter selected, every answer stored for the course is cleared;
                // otherwise only answers under the selected node.
                if (tlChapter.SelectedNode == null)
                {
                    if (AppFun.ShowQuestionMessage("您确实要清空所有章节的题目作答情况吗？", "考试提示") == DialogResult.Yes)
                    {
                        // Clears the answers on screen before the stored ones, then jumps back to
                        // the first question.
                        subjectShowPanel1.ClearMyAnswer();
                        dalHelper.ClearSubjectMyAnswer(_courseid);
                        subjectShowPanel1.FindSubjectAndShow(0);

                    }
                }
                else
                {
                    if (AppFun.ShowQuestionMessage("您确实要清空“" + tlChapter.SelectedNode.Text + "”章节的题目作答情况吗？", "考试提示") == DialogResult.Yes)
                    {

                        subjectShowPanel1.ClearMyAnswer();
                        ClearSubjectMyAnswer(tlChapter.SelectedNode);
                        subjectShowPanel1.FindSubjectAndShow(0);

                    }
                }
            }
            catch (Exception ex)
            {
                AppFun.ShowErrorMessage(ex.Message, "考试提示");
            }

        }


        /// <summary>
        /// 清理节点下的题目，及子节点下的题目的答案
        /// </summary>
        void ClearSubjectMyAnswer(TreeNode node)
        {
            // Only nodes without tree children are cleared in storage; a parent just recurses,
            // e.g. a unit with leaves 5 and 9 clears chapters 5 and 9 and never its own ID.
            if (node.Nodes.Count == 0)
            {
                dalHelper.ClearSubjectMyAnswer(_courseid, TypeConvert.ToInt(node.Tag));
            }
            else
            {
                foreach (TreeNode n in node.Nodes)
                {
                    ClearSubjectMyAnswer(n);
                }
            }
        }




        /// <summary>
        /// 放大缩小面板
        /// </summary>
        private void lnkScreen_LinkClicked(object sender, EventArgs e)
        {
            // A null ctlParent means normal layout, so this click enters full-window view;
            // otherwise it restores the saved layout.
            if (ctlParent == null)
            {
                // ParentForm must be a BaseMainForm, because the window state is read and set
                // through that cast.
                if ((this.ParentForm as BaseMainForm).WindowState != FormWindowState.Maximized)
                {
                    (this.ParentForm as BaseMainForm).WindowState = FormWindowState.Maximized;
                }
                // Saves the position, size and container so the restore branch can put the control
                // back exactly.
                location_bak = this.Location;
                size_bak = this.Size;
                ctlParent = this.Parent;
                Form parentForm = this.ParentForm;

                // Widens the question panel by the tree panel's width and shifts it left so it
                // fills the space the hidden tree leaves.
                subjectShowPanel1.Width += panLeft.Width;
                subjectShowPanel1.Left -= panLeft.Width;
                panLeft.Visible = false;

                // Moves the control from its container onto the form itself and sizes it to the
                // form.
                parentForm.Controls.Add(this);
                this.Location = new Point(0, 0);
                this.Size = parentForm.Size;
                this.BringToFront();

                lnkScreen.Text = "取消";
                // The Tag is the base image name for SetButtonImage, so hover now looks up the
                // cancel images.
                lnkScreen.Tag = "cancel";
                lnkScreen.Values.Image = TALVITOR.ExamClient.Properties.Resources.cancelscreen;
            }
            else
            {
                // Undoes the width and offset change from entering full-window view.
                panLeft.Visible = true;
                subjectShowPanel1.Left += panLeft.Width;
                subjectShowPanel1.Width -= panLeft.Width;

                ctlParent.Controls.Add(this);
                this.Location = location_bak;
                this.Size = size_bak;
                // Clearing the saved parent returns the toggle to its normal-layout state.
                ctlParent = null;
                this.BringToFront();

                lnkScreen.Text = "放大";
                lnkScreen.Tag = "screen";
                lnkScreen.Values.Image = TALVITOR.ExamClient.Properties.Resources.screen;
            }
            // Runs after either branch so the list scrolls within its new size.
            subjectShowPanel1.subjectList.AutoScroll = true;
        }


        private void TestPanel_old_Load(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// 更新
        /// </summary>
        private void lnkReDownload_LinkClicked(object sender, EventArgs e)
        {
            // Offline or during a download the click is ignored without a message.
            if (!Program.IsOnline || Program.frmm.downloadingSubject)
            {
                return;
            }
            if (AppFun.ShowQuestionMessage("您确实要使用最新数据吗？\r\n（建议更新时选择“完全重新下载”，以避免数据冲突）", "题目列表") != DialogResult.Yes)
            {
                return;
            }
            try
            {
                // The chapters are reloaded only when the download call returns 1.
                if (Program.frmm.DownloadCourseChapterAndSubject(_courseid, _courseType, true, false) == 1)
                {
                    LoadChapter(_courseid, _courseType, true);
                }
            }
            catch (Exception ex)
            {
                AppFun.ShowErrorMessage(ex.Message, "更新当前课程");
            }
        }

        /// <summary>
        /// 以单体模式，重新载入题目
        /// </summary>
        /// <param name="subjectId"></param>
        internal void ReloadSuject(int subjectId)
        {
            try
            {
                // Delegates to the list; any failure is ignored.
                this.subjectShowPanel1.subjectList.ReloadSuject(subjectId);
            }
            catch { }
        }


        private void lblContinue_Click(object sender, EventArgs e)
        {
            try
            {
                // Dismisses the warning and shows the question panel anyway.
                subjectShowPanel1.Visible = true;
                picWarning.Visible = false;
            }
            catch
            {
            }
        }

        private void lblRegist_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens registration for the current course, titled with its name from the helper.
                frmRegister frm = new frmRegister(_courseid, dalHelper.GetCourseName(_courseid));
                if (frm.IsDisposed) return;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // After a successful registration the course is reopened; any result other
                    // than 1 falls back to the home page.
                    if (Program.frmm.SelectCourse(_courseid) != 1)
                    {
                        Program.frmm.ShowHomePage();
                    }
                }
            }
            catch (Exception ex)
            {
                AppFun.ShowErrorMessage(ex.Message, "注册课程");
            }
        }





        #endregion

        private void lnkSubjectMode_Click(object sender, EventArgs e)
        {
            try
            {
                // Flips between single-question and list mode, setting the caption before the
                // mode; Refresh repaints the link at once.
                if (subjectShowPanel1.IsSingleModule)
                {
                    lnkSubjectMode.Text = "查看模式";
                    lnkSubjectMode.Refresh();
                    subjectShowPanel1.IsSingleModule = false;
                }
                else
                {
                    lnkSubjectMode.Text = "练习模式";
                    lnkSubjectMode.Refresh();
                    subjectShowPanel1.IsSingleModule = true;
                }
                // Saves the new mode for the course as 1 for single-question and 0 for list, which
                // LoadTestHistory later reads back.
                dalHelper.UpdateCourseTestMode(_courseid, subjectShowPanel1.IsSingleModule ? 1 : 0);
            }
            catch { }
        }

        private void cmExam_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 取消记忆关联的题目
        /// </summary>
        private void subjectShowPanel1_AfterCancelRememberSubject(object sender, EventArgs e)
        {
            try
            {
                // Reloads the main form's review list after a remembered question is removed;
                // failures are ignored.
                Program.frmm.LoadEbbinghaus();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 开始测试
        /// </summary>
        private void picTestMode_Click(object sender, EventArgs e)
        {
            // Only hides the overlay, since the questions were already loaded by the selection.
            panSelectMode.Visible = false;
        }

        /// <summary>
        /// 开始考试
        /// </summary>
        private void picExamMode_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode node = tlChapter.SelectedNode;
                // Exam papers are built only for a selected node without tree children.
                if (node == null || node.Nodes.Count > 0) return;

                //勾选章节
                frmCreateChapterPaper frm = new frmCreateChapterPaper(_courseid, TypeConvert.ToInt(node.Tag), node.Text);
                if (frm.IsDisposed) return;
                DialogResult flag = frm.ShowDialog();

                // OK starts a multi-question exam and Retry a one-question-many-times exam; any
                // other result starts nothing.
                if (flag == DialogResult.OK || flag == DialogResult.Retry)
                {
                    //开始考试
                    frmSimulationExam frmSimulationExam = new frmSimulationExam(frm.PaperId, flag == DialogResult.Retry ? CusUserState.OneSubjectMulTimes : CusUserState.MultiSubject);
                    if (frmSimulationExam.IsDisposed) return;
                    frmSimulationExam.ShowDialog();
                }
            }
            catch { }

        }

        /// <summary>
        /// 更改服务器
        /// </summary>
        private void lnkChangeHost_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                frmSelectHost frm = new frmSelectHost();

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // StopWaitDialog sits in finally, so the wait dialog closes even when
                    // re-initialising the host fails.
                    AppFun.CreateWaitDialog("正在处理数据，请稍侯...");
                    try
                    {
                        Program.frmm.InitDownloadHost();
                    }
                    catch { }
                    finally
                    {
                        AppFun.StopWaitDialog();
                    }
                }
            }
            catch { }
        }

        private void lnkFont_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                frmSetSubjectFont frm = new frmSetSubjectFont();
                if (frm.IsDisposed) return;
                // The panel's font is refreshed only when the dialog returns OK.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    subjectShowPanel1.RefreshSubjectFont();
                }
            }
            catch { }
        }

        private void lnkChangeDistrict_LinkClicked(object sender, EventArgs e)
        {
            // Unlike the update link, this one tells the user why it cannot proceed when offline
            // or busy downloading.
            if (!Program.IsOnline || Program.frmm.downloadingSubject)
            {
                AppFun.ShowErrorMessage("当前没有连接到服务器\r\n或者当前又在\r\n数据分析进展详情\r\n中...\r\n无法重新选择考试地区", "提示");
                return;
            }

            if (AppFun.ShowQuestionMessage("您确实要重新选择考试地区吗？\r\n这将会重新下载当前课程下的题目", "提示") != DialogResult.Yes)
            {
                return;
            }

            try
            {

                frmSelectDistrict frm = new frmSelectDistrict(false);
                if (frm.IsDisposed) return;
                // After a new district is chosen the course is downloaded again; reloading the
                // chapters then rebuilds the district filter from the setting.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        if (Program.frmm.DownloadCourseChapterAndSubject(_courseid, _courseType, true, false) == 1)
                        {
                            LoadChapter(_courseid, _courseType, true);
                        }
                    }
                    catch (Exception ex)
                    {
                        AppFun.ShowErrorMessage(ex.Message, "更新当前课程");
                    }
                }
            }
            catch { }
        }

        #region 历史数据分析


        public void LoadTestHistory()
        {
            // Starts from the chapter stored for the course, with subject 0 so the last answered
            // question is shown.
            int chapterid = dalHelper.GetCourseTestSelectChapter(_courseid);
            LoadTestHistory(chapterid, 0);
        }

        public void LoadTestHistory(int chapterid, int subjectid)
        {
            // Skips the exam-mode overlay check.
            LoadTestHistory(chapterid, subjectid, false);
        }

        /// <summary>
        /// 加载历史记录
        /// </summary>
        public void LoadTestHistory(int chapterid, int subjectid, bool checkForExamMode)
        {
            // Stays true after this call, so later one-argument LoadSubject calls also show
            // history answers.
            _showHistoryAnswer = true;

            //加载历史记录中，不触发章节树的AfterSelect事件，因为最后定位到哪个章节，还未知道。
            _loadingHistory = true;

            try
            {
                //按考试模式来


                bool SingleModule = dalHelper.GetCourseTestMode(_courseid, 1) == 1;
                // Brings the panel and caption in line with the stored mode without saving it
                // back.
                if (SingleModule != subjectShowPanel1.IsSingleModule)
                {
                    if (subjectShowPanel1.IsSingleModule)
                    {
                        lnkSubjectMode.Text = "查看模式";
                        lnkSubjectMode.Refresh();
                        subjectShowPanel1.IsSingleModule = false;
                    }
                    else
                    {
                        lnkSubjectMode.Text = "练习模式";
                        lnkSubjectMode.Refresh();
                        subjectShowPanel1.IsSingleModule = true;
                    }
                }

                // The current selection's ID, compared with the requested chapterid parameter,
                // which differs only in case.
                int chapterId = 0;

                if (tlChapter.SelectedNode != null)
                    chapterId = TypeConvert.ToInt(tlChapter.SelectedNode.Tag);


                TreeNode foundNode = null;

                // A search runs only for a positive request that differs from the current chapter;
                // e.g. request 7 while 7 is selected skips the search and reloads 7 below.
                if (chapterid > 0 && chapterId != chapterid)
                {
                    foundNode = FindNode(null, chapterid);
                }


                if (foundNode != null)
                {
                    // Selecting the found node raises AfterSelect, which loads its questions.
                    tlChapter.SelectedNode = foundNode;
                }
                else if (tlChapter.SelectedNode != null)
                {
                    //没有找到，就刷新当前的
                    LoadSubject(tlChapter.SelectedNode, true);
                }
                else
                {
                    //加载第一个树节点
                    if (tlChapter.Nodes.Count > 0)
                    {
                        tlChapter.SelectedNode = tlChapter.Nodes[0];
                        tlChapter.Nodes[0].Expand();
                    }
                    // Returns right after picking the first node, so no question is positioned and
                    // no overlay check runs.
                    return;
                }

                int SubjectId = subjectid;

                // A positive subject ID jumps to that question; otherwise the panel shows the last
                // question that was answered.
                if (SubjectId > 0)
                {
                    subjectShowPanel1.FindSubjectAndShowBySubjectId(SubjectId);
                }
                else
                {
                    subjectShowPanel1.ShowHadDoneLastSubject();
                }

                if (checkForExamMode)
                {
                    // Repeats the overlay check AfterSelect skipped because _loadingHistory was
                    // set.
                    if (this.tblChapter != null && tlChapter.SelectedNode != null && tlChapter.SelectedNode.Nodes.Count == 0)
                    {
                        DataRow[] rows = tblChapter.Select("ParentID=" + tlChapter.SelectedNode.Tag.ToString());
                        if (rows.Length > 0)
                        {
                            lblCourseTitleForSelect.Text = "请选择单元：" + tlChapter.SelectedNode.Text;
                            panSelectMode.Location = panSubClass.Location;
                            panSelectMode.Size = new Size(subjectShowPanel1.Width, subjectShowPanel1.Bottom - panSubClass.Top);
                            panSelectMode.Visible = true;
                            panSelectMode.BringToFront();
                        }
                    }
                }
            }
            finally
            {
                // Reset in finally so a failed load does not leave AfterSelect skipping its
                // overlay check.
                _loadingHistory = false;
            }
        }

        /// <summary>
        /// 查找节点
        /// </summary>
        private TreeNode FindNode(TreeNode parentNode, int chapterId)
        {
            TreeNodeCollection nodes = null;
            if (parentNode == null)
                nodes = tlChapter.Nodes;
            else
                nodes = parentNode.Nodes;

            // Depth-first, in tree order; the first node whose Tag converts to the given ID wins,
            // and null means no match anywhere.
            foreach (TreeNode n in nodes)
            {
                if (TypeConvert.ToInt(n.Tag) == chapterId)
                {
                    return n;
                }
                else
                {
                    if (n.Nodes.Count > 0)
                    {
                        TreeNode r = FindNode(n, chapterId);
                        if (r != null)
                            return r;
                    }
                }
            }
            return null;
        }



        /// <summary>
        /// 当改变题目答案后（如选择了一个选项，填写了一个空）
        /// </summary>
        private void subjectShowPanel1_AnswerChange(object sender, EventArgs e)
        {
            try
            {
                // State is saved only on the first answer change after the chapter changes; later
                // changes in the same chapter return here, and with no selected node the Tag
                // access throws and the catch ends the handler.
                if (preTestChapterId == TypeConvert.ToInt(tlChapter.SelectedNode.Tag)) return;

                // Only answer changes raised by a SubjectShowItem are recorded.
                SubjectShowItem item = sender as SubjectShowItem;
                if (item == null) return;

                preTestChapterId = TypeConvert.ToInt(tlChapter.SelectedNode.Tag);

                // Stores the chapter, the mode as 1 or 0 and the question, which LoadTestHistory
                // reads back as the starting point.
                dalHelper.UpdateCourseTestState(_courseid, preTestChapterId, subjectShowPanel1.IsSingleModule ? 1 : 0, item.SubjectId);
                if (!loading_count)
                {
                    // A new thread runs RefreshTotalProcess unless one is still marked as running.
                    Thread t = new Thread(new ParameterizedThreadStart(this.RefreshTotalProcess));
                    t.Start();
                }
            }
            catch
            {

            }
        }


        #endregion

        /// <summary>
        /// Chapter whose state AnswerChange last saved; 0 until the first save.
        /// </summary>
        int preTestChapterId = 0;

        private void lnkPrint_LinkClicked(object sender, EventArgs e)
        {
            // Prints the panel's questions with the course name from the helper.
            subjectShowPanel1.PrintSubjects(dalHelper.GetCourseName(_courseid));
        }


        /// <summary>
        /// Raised by the cancel link so the host can leave this panel.
        /// </summary>
        public event EventHandler BackButtonClick;

        /// <summary>
        /// 返回
        /// </summary>
        private void lnkBack_LinkClicked(object sender, EventArgs e)
        {
            // With no subscriber the click does nothing.
            if (BackButtonClick != null)
            {
                BackButtonClick(this, new EventArgs());
            }
        }

        private void lnkSearchSubject_LinkClicked(object sender, EventArgs e)
        {

            // Makes AfterSelect skip the overlay check while the selection moves to the found
            // question's chapter.
            _loadingHistory = true;
            try
            {
                frmSearchSubject frm = new frmSearchSubject(_courseid, _courseType);
                if (frm.IsDisposed) return;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    int subjectId = frm.SelectSubjectId;
                    // A non-positive selected ID leaves the view unchanged.
                    if (subjectId <= 0) return;
                    int chapterId = frm.SelectChapterId;
                    TreeNode foundNode = null;
                    if (chapterId > 0 && TypeConvert.ToInt(tlChapter.SelectedNode.Tag) != chapterId)
                    {
                        foundNode = FindNode(null, chapterId);
                    }

                    if (foundNode != null)
                    {
                        tlChapter.SelectedNode = foundNode;
                    }
                    else if (tlChapter.SelectedNode != null)
                    {
                        // When the chapter is already selected or not found, the current chapter
                        // is reloaded without history answers before jumping.
                        LoadSubject(tlChapter.SelectedNode, false);
                    }
                    else
                    {
                        return;
                    }

                    subjectShowPanel1.FindSubjectAndShowBySubjectId(subjectId);
                }
            }
            catch
            {
            }
            finally
            {
                _loadingHistory = false;
            }
        }

        #region 题目列表按钮处理

        private void lnkBack_MouseEnter(object sender, EventArgs e)
        {
            // Hover shows the "_onmouse" image, press shows "_active", and leaving restores the
            // base image.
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
            // The pointer is still over the link after release, so the hover image returns rather
            // than the base one.
            SetButtonImage(sender, 1);
        }
        /// <summary>
        /// 设置按钮图片
        /// </summary>
        private void SetButtonImage(object sender, int status)
        {
            try
            {
                ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lb = sender as ComponentFactory.Krypton.Toolkit.KryptonLinkLabel;
                if (lb == null) return;
                // The Tag is the base resource name; e.g. Tag "btnprint" with status 1 loads
                // "btnprint_onmouse", status 2 "btnprint_active", status 0 "btnprint".
                string resName = TypeConvert.ToString(lb.Tag);
                // Links without a Tag keep their image.
                if (resName.Length == 0) return;
                if (status == 1)
                {
                    resName = resName + "_onmouse";
                }
                else if (status == 2)
                {
                    resName = resName + "_active";
                }

                Image img = TALVITOR.ExamClient.Properties.Resources.ResourceManager.GetObject(resName) as Image;
                // A missing resource leaves the current image in place instead of clearing it.
                if (img == null) return;
                lb.Values.Image = img;
            }
            catch
            {
            }
        }

        #endregion
    }
}
