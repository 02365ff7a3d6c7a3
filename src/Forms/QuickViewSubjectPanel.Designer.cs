namespace TALVITOR.ExamClient.Forms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Windows.Forms;

    public class QuickViewSubjectPanel : UserControl
    {
        private TALVITOR.BLLClient.CourseHelper dalHelper;
        private System.Data.DataTable tblSubject;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge1;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge2;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge3;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel btnScreen;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkChangeDistrict;
        private System.ComponentModel.IContainer components = null;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblDistrict;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblDistrictCaption;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblLeftTitle;
        private int _courseid;
        private int _coursetype;
        private System.Data.DataTable tblChapter;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkPrint;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkZoomin;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkZoomout;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panDistrict;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panLeft;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panLeftTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panSplit;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panSubClass;
        private int zoomRate;
        private System.Windows.Forms.ImageList imageList1;
        private Control ctlParent;
        private Point location_bak;
        private Size size_bak;
        private CLTreeView tlChapter;
        private MyBrowser wb;

        [DebuggerStepThrough]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(QuickViewSubjectPanel));
            this.wb = new MyBrowser();
            this.panLeft = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.panLeftTitle = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonBorderEdge4 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.kryptonBorderEdge1 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.lblLeftTitle = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.panDistrict = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.lblDistrictCaption = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblDistrict = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lnkChangeDistrict = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.tlChapter = new CLTreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panSubClass = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonBorderEdge3 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.kryptonBorderEdge2 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.btnScreen = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.lnkZoomin = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.lnkZoomout = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.lnkPrint = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.panSplit = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            ((System.ComponentModel.ISupportInitialize)(this.panLeft)).BeginInit();
            this.panLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panLeftTitle)).BeginInit();
            this.panLeftTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panDistrict)).BeginInit();
            this.panDistrict.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panSubClass)).BeginInit();
            this.panSubClass.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panSplit)).BeginInit();
            base.SuspendLayout();
            this.panLeft.Controls.Add(this.panLeftTitle);
            this.panLeft.Controls.Add(this.panDistrict);
            this.panLeft.Controls.Add(this.tlChapter);
            this.panLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panLeft.Location = new System.Drawing.Point(0, 0);
            this.panLeft.Name = "panLeft";
            this.panLeft.Size = new System.Drawing.Size(230, 0x218);
            this.panLeft.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.panLeft.StateCommon.Color2 = System.Drawing.Color.Transparent;
            this.panLeft.TabIndex = 5;
            this.panLeftTitle.Controls.Add(this.kryptonLabel1);
            this.panLeftTitle.Controls.Add(this.kryptonBorderEdge4);
            this.panLeftTitle.Controls.Add(this.kryptonBorderEdge1);
            this.panLeftTitle.Controls.Add(this.lblLeftTitle);
            this.panLeftTitle.Location = new System.Drawing.Point(0, 0);
            this.panLeftTitle.Name = "panLeftTitle";
            this.panLeftTitle.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundList;
            this.panLeftTitle.Size = new System.Drawing.Size(230, 0x29);
            this.panLeftTitle.StateCommon.Color1 = Color.FromArgb(0xf9, 0xf9, 0xf9);
            this.panLeftTitle.StateCommon.Color2 = Color.FromArgb(0xf9, 0xf9, 0xf9);
            this.panLeftTitle.StateCommon.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.panLeftTitle.TabIndex = 9;
            this.kryptonLabel1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.kryptonLabel1.Location = new System.Drawing.Point(8, 11);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(0x18, 0x16);
            this.kryptonLabel1.StateNormal.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kryptonLabel1.StateNormal.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kryptonLabel1.StateNormal.ShortText.Color1 = Color.White;
            this.kryptonLabel1.StateNormal.ShortText.Font = new System.Drawing.Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.kryptonLabel1.StateNormal.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.kryptonLabel1.StateNormal.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kryptonLabel1.TabIndex = 9;
            this.kryptonLabel1.Values.Image = (Image) manager.GetObject("kryptonLabel1.Values.Image");
            this.kryptonLabel1.Values.ImageTransparentColor = Color.Transparent;
            this.kryptonLabel1.Values.Text = "";
            this.kryptonBorderEdge4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonBorderEdge4.Location = new System.Drawing.Point(0, 40);
            this.kryptonBorderEdge4.Name = "kryptonBorderEdge4";
            this.kryptonBorderEdge4.Size = new System.Drawing.Size(230, 1);
            this.kryptonBorderEdge4.StateCommon.Color1 = Color.FromArgb(230, 230, 230);
            this.kryptonBorderEdge1.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonBorderEdge1.Location = new System.Drawing.Point(0, 0);
            this.kryptonBorderEdge1.Name = "kryptonBorderEdge1";
            this.kryptonBorderEdge1.Size = new System.Drawing.Size(230, 1);
            this.kryptonBorderEdge1.StateCommon.Color1 = Color.FromArgb(180, 214, 0xf1);
            this.lblLeftTitle.AutoSize = false;
            this.lblLeftTitle.Location = new System.Drawing.Point(30, 14);
            this.lblLeftTitle.Name = "lblLeftTitle";
            this.lblLeftTitle.Size = new System.Drawing.Size(0x42, 0x12);
            this.lblLeftTitle.StateNormal.ShortText.Color1 = Color.Gray;
            this.lblLeftTitle.StateNormal.ShortText.Font = new System.Drawing.Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.lblLeftTitle.TabIndex = 8;
            this.lblLeftTitle.Values.Text = "章节目录";
            this.panDistrict.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panDistrict.Controls.Add(this.lblDistrictCaption);
            this.panDistrict.Controls.Add(this.lblDistrict);
            this.panDistrict.Controls.Add(this.lnkChangeDistrict);
            this.panDistrict.Location = new System.Drawing.Point(0, 0x1f6);
            this.panDistrict.Name = "panDistrict";
            this.panDistrict.Size = new System.Drawing.Size(230, 0x21);
            this.panDistrict.StateCommon.Color1 = Color.FromArgb(0xf9, 0xf9, 0xf9);
            this.panDistrict.StateCommon.Color2 = Color.FromArgb(0xf9, 0xf9, 0xf9);
            this.panDistrict.StateCommon.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Rounded;
            this.panDistrict.TabIndex = 0x1b;
            this.panDistrict.Visible = false;
            this.lblDistrictCaption.Location = new System.Drawing.Point(15, 5);
            this.lblDistrictCaption.Name = "lblDistrictCaption";
            this.lblDistrictCaption.Size = new System.Drawing.Size(0x16, 0x16);
            this.lblDistrictCaption.StateCommon.ShortText.Color1 = Color.FromArgb(0x3e, 0xaf, 0xf3);
            this.lblDistrictCaption.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.lblDistrictCaption.TabIndex = 0x10;
            this.lblDistrictCaption.Values.Image = TALVITOR.ExamClient.Properties.Resources.location;
            this.lblDistrictCaption.Values.Text = "";
            this.lblDistrict.Location = new System.Drawing.Point(0x26, 5);
            this.lblDistrict.Name = "lblDistrict";
            this.lblDistrict.Size = new System.Drawing.Size(0x36, 0x17);
            this.lblDistrict.StateCommon.ShortText.Color1 = Color.FromArgb(0x6f, 0x7a, 0x90);
            this.lblDistrict.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.lblDistrict.TabIndex = 0x11;
            this.lblDistrict.Values.Text = "辽宁 锦州";
            this.lnkChangeDistrict.Location = new System.Drawing.Point(0x92, 5);
            this.lnkChangeDistrict.Name = "lnkChangeDistrict";
            this.lnkChangeDistrict.OverrideNotVisited.ShortText.Color1 = Color.FromArgb(0x6f, 0x7a, 0x90);
            this.lnkChangeDistrict.Size = new System.Drawing.Size(0x45, 0x17);
            this.lnkChangeDistrict.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.lnkChangeDistrict.TabIndex = 0x12;
            this.lnkChangeDistrict.Values.Text = "切换城市";
            this.lnkChangeDistrict.LinkClicked += new System.EventHandler(this.lnkChangeDistrict_LinkClicked);
            this.tlChapter.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.tlChapter.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlChapter.CourseType = -1;
            this.tlChapter.FullRowSelect = true;
            this.tlChapter.HideSelection = false;
            this.tlChapter.ImageIndex = 0;
            this.tlChapter.ImageList = this.imageList1;
            this.tlChapter.ItemHeight = 0x17;
            this.tlChapter.Location = new System.Drawing.Point(0, 40);
            this.tlChapter.Name = "tlChapter";
            TreeNode node = new TreeNode("count");
            TreeNode node2 = new TreeNode("_pid");
            node.Name = "count";
            node2.Name = "_pid";
            this.tlChapter.Nodes.AddRange(new TreeNode[] { node, node2 });
            this.tlChapter.SelectedImageIndex = 0;
            this.tlChapter.Size = new System.Drawing.Size(0xe4, 0x1ce);
            this.tlChapter.StateImageList = this.imageList1;
            this.tlChapter.TabIndex = 3;
            this.tlChapter.AfterSelect += new TreeViewEventHandler(this.tlChapter_AfterSelect);
            this.imageList1.ImageStream = (System.Windows.Forms.ImageListStreamer) manager.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "picsolution.png");
            this.imageList1.Images.SetKeyName(1, "picclosed.png");
            this.imageList1.Images.SetKeyName(2, "picfinded.png");
            this.imageList1.Images.SetKeyName(3, "pickonopen.png");
            this.panSubClass.Controls.Add(this.kryptonBorderEdge3);
            this.panSubClass.Controls.Add(this.kryptonBorderEdge2);
            this.panSubClass.Controls.Add(this.btnScreen);
            this.panSubClass.Controls.Add(this.lnkZoomin);
            this.panSubClass.Controls.Add(this.lnkZoomout);
            this.panSubClass.Controls.Add(this.lnkPrint);
            this.panSubClass.Dock = System.Windows.Forms.DockStyle.Top;
            this.panSubClass.Location = new System.Drawing.Point(0xe8, 0);
            this.panSubClass.Name = "panSubClass";
            this.panSubClass.Size = new System.Drawing.Size(0x2b6, 0x29);
            this.panSubClass.StateCommon.Color1 = Color.FromArgb(0xed, 0xf2, 0xf6);
            this.panSubClass.StateCommon.Color2 = Color.FromArgb(0xed, 0xf2, 0xf6);
            this.panSubClass.TabIndex = 6;
            this.kryptonBorderEdge3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonBorderEdge3.Location = new System.Drawing.Point(0, 40);
            this.kryptonBorderEdge3.Name = "kryptonBorderEdge3";
            this.kryptonBorderEdge3.Size = new System.Drawing.Size(0x2b6, 1);
            this.kryptonBorderEdge3.StateCommon.Color1 = Color.FromArgb(180, 214, 0xf1);
            this.kryptonBorderEdge2.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonBorderEdge2.Location = new System.Drawing.Point(0, 0);
            this.kryptonBorderEdge2.Name = "kryptonBorderEdge2";
            this.kryptonBorderEdge2.Size = new System.Drawing.Size(0x2b6, 1);
            this.kryptonBorderEdge2.StateCommon.Color1 = Color.FromArgb(180, 214, 0xf1);
            this.btnScreen.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnScreen.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ToolTip;
            this.btnScreen.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.btnScreen.LinkVisited = true;
            this.btnScreen.Location = new System.Drawing.Point(0x26d, 5);
            this.btnScreen.Name = "btnScreen";
            this.btnScreen.OverrideFocus.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnScreen.Size = new System.Drawing.Size(0x3f, 30);
            this.btnScreen.StateCommon.ShortText.Color1 = Color.FromArgb(0x3f, 100, 0x7f);
            this.btnScreen.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10f);
            this.btnScreen.TabIndex = 0x3e;
            this.btnScreen.Tag = "F1";
            this.btnScreen.Values.Image = TALVITOR.ExamClient.Properties.Resources.btnscreen;
            this.btnScreen.Values.Text = "全屏";
            this.btnScreen.LinkClicked += new System.EventHandler(this.btnScreen_Click);
            this.lnkZoomin.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lnkZoomin.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ToolTip;
            this.lnkZoomin.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.lnkZoomin.LinkVisited = true;
            this.lnkZoomin.Location = new System.Drawing.Point(0x22e, 5);
            this.lnkZoomin.Name = "lnkZoomin";
            this.lnkZoomin.OverrideFocus.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.lnkZoomin.Size = new System.Drawing.Size(0x3f, 30);
            this.lnkZoomin.StateCommon.ShortText.Color1 = Color.FromArgb(0x3f, 100, 0x7f);
            this.lnkZoomin.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10f);
            this.lnkZoomin.TabIndex = 0x3d;
            this.lnkZoomin.Tag = "F2";
            this.lnkZoomin.Values.Image = TALVITOR.ExamClient.Properties.Resources.btnzoomout;
            this.lnkZoomin.Values.Text = "缩小";
            this.lnkZoomin.LinkClicked += new System.EventHandler(this.lnkZoomin_LinkClicked);
            this.lnkZoomout.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lnkZoomout.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ToolTip;
            this.lnkZoomout.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.lnkZoomout.LinkVisited = true;
            this.lnkZoomout.Location = new System.Drawing.Point(0x1ef, 5);
            this.lnkZoomout.Name = "lnkZoomout";
            this.lnkZoomout.OverrideFocus.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.lnkZoomout.Size = new System.Drawing.Size(0x3f, 30);
            this.lnkZoomout.StateCommon.ShortText.Color1 = Color.FromArgb(0x3f, 100, 0x7f);
            this.lnkZoomout.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10f);
            this.lnkZoomout.TabIndex = 60;
            this.lnkZoomout.Tag = "F3";
            this.lnkZoomout.Values.Image = TALVITOR.ExamClient.Properties.Resources.btnzoomin;
            this.lnkZoomout.Values.Text = "放大";
            this.lnkZoomout.LinkClicked += new System.EventHandler(this.lnkZoomout_LinkClicked);
            this.lnkPrint.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lnkPrint.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ToolTip;
            this.lnkPrint.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.lnkPrint.LinkVisited = true;
            this.lnkPrint.Location = new System.Drawing.Point(0x1b0, 5);
            this.lnkPrint.Name = "lnkPrint";
            this.lnkPrint.OverrideFocus.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.lnkPrint.Size = new System.Drawing.Size(0x3f, 30);
            this.lnkPrint.StateCommon.ShortText.Color1 = Color.FromArgb(0x3f, 100, 0x7f);
            this.lnkPrint.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10f);
            this.lnkPrint.TabIndex = 0x3b;
            this.lnkPrint.Tag = "F4";
            this.lnkPrint.Values.Image = TALVITOR.ExamClient.Properties.Resources.btnprint;
            this.lnkPrint.Values.Text = "打印";
            this.lnkPrint.LinkClicked += new System.EventHandler(this.btnPrint_Click);
            this.panSplit.Dock = System.Windows.Forms.DockStyle.Left;
            this.panSplit.Location = new System.Drawing.Point(0xe6, 0);
            this.panSplit.Name = "panSplit";
            this.panSplit.Size = new System.Drawing.Size(2, 0x218);
            this.panSplit.StateCommon.Color1 = Color.FromArgb(230, 230, 230);
            this.panSplit.StateCommon.Color2 = Color.FromArgb(230, 230, 230);
            this.panSplit.StateCommon.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Solid;
            this.panSplit.TabIndex = 0x22;
            this.wb.AllowWebBrowserDrop = false;
            this.wb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wb.IsWebBrowserContextMenuEnabled = false;
            this.wb.Location = new System.Drawing.Point(0xe8, 0x29);
            this.wb.MinimumSize = new System.Drawing.Size(20, 20);
            this.wb.Name = "wb";
            this.wb.ScriptErrorsSuppressed = true;
            this.wb.Size = new System.Drawing.Size(0x2b6, 0x1eb);
            this.wb.TabIndex = 0x23;
            this.wb.WebBrowserShortcutsEnabled = false;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.Controls.Add(this.wb);
            base.Controls.Add(this.panSubClass);
            base.Controls.Add(this.panSplit);
            base.Controls.Add(this.panLeft);
            base.Name = "QuickViewSubjectPanel";
            base.Size = new System.Drawing.Size(0x396, 0x218);
            base.Load += new System.EventHandler(this.KnowledgeNewPanel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panLeft)).EndInit();
            this.panLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panLeftTitle)).EndInit();
            this.panLeftTitle.ResumeLayout(false);
            this.panLeftTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panDistrict)).EndInit();
            this.panDistrict.ResumeLayout(false);
            this.panDistrict.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panSubClass)).EndInit();
            this.panSubClass.ResumeLayout(false);
            this.panSubClass.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panSplit)).EndInit();
            base.ResumeLayout(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public QuickViewSubjectPanel()
        {
            this._coursetype = -1;
            this.zoomRate = 100;
            this.location_bak = Point.Empty;
            this.size_bak = Size.Empty;
            this.InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadChapter(int courseId, int courseType)
        {
            this.LoadChapter(courseId, courseType, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadChapter(int courseId, int courseType, bool justRefreshCount)
        {
            string str2;
            if (this.dalHelper == null)
            {
                this.dalHelper = new TALVITOR.BLLClient.CourseHelper();
            }
            this._courseid = courseId;
            this._coursetype = courseType;
            this.tlChapter.CourseType = courseType;
            DataRow[] rowArray = null;
            string wipSql = string.Empty;
            if (this.dalHelper.ExistDistrictInCourse(courseId))
            {
                str2 = TALVITOR.BLLClient.CusSettingHelper.GetSettingValue("district");
                if (str2.Length == 0)
                {
                    str2 = "000000";
                }
                if (str2 != "000000")
                {
                    wipSql = "IntegratedCityCode='" + str2.Replace("'", "''") + "' OR IntegratedCityCode IS NULL OR IntegratedCityCode = ''";
                }
                this.panDistrict.Visible = true;
                this.tlChapter.Height = this.panDistrict.Top - this.tlChapter.Top;
                this.lblDistrict.Text = "切换城市：" + str2;
                this.lblDistrict.Tag = str2;
            }
            else
            {
                this.tlChapter.Height = this.panLeft.Height - this.tlChapter.Top;
                this.panDistrict.Visible = false;
                this.lblDistrict.Tag = null;
            }
            this.tblChapter = this.dalHelper.LoadCourseChapter(courseId, (courseType == 2) ? 0 : -1, true, wipSql);
            rowArray = this.tblChapter.Select();
            foreach (DataRow row in rowArray)
            {
                row["ChapterName"] = TALVITOR.Utility.TypeConvert.ToString(row["ChapterName"]) + " (" + TALVITOR.Utility.TypeConvert.ToInt(row["STCount"]).ToString() + ")";
            }
            if (!justRefreshCount)
            {
                if (this.tlChapter.Nodes.Count > 0)
                {
                    this.tlChapter.Nodes.Clear();
                }
                TreeNode node = this.tlChapter.Nodes.Add(string.Empty, "章节");
                node.Tag = string.Empty;
                node.ImageIndex = 0;
                node.SelectedImageIndex = 0;
                this.tlChapter.FillTreeNode(node, this.tblChapter, "ChapterID", "ParentID", "ChapterName", "ChapterID", false, true);
                this.tlChapter.FillTreeNode(node, this.tblChapter, "parent_chapterID", "ParentID", "ChapterName", "ChapterID", false, true);
                if (this.tlChapter.Nodes.Count > 0)
                {
                    this.tlChapter.SelectedNode = this.tlChapter.Nodes[0];
                }
            }
            else
            {
                DataRow[] refreshRows = this.tblChapter.Select(wipSql, string.Empty);
                foreach (DataRow row in refreshRows)
                {
                    TreeNode node = this.FindNode(this.tlChapter.Nodes[0], TALVITOR.Utility.TypeConvert.ToInt(row["ChapterID"]));
                    if (node != null)
                    {
                        node.Text = row["ChapterName"].ToString();
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildSubjectHtml(DataRow drSubject, int index, StringBuilder sbhtml)
        {
            TALVITOR.Entity.SubjectType type = (TALVITOR.Entity.SubjectType) TALVITOR.Utility.TypeConvert.ToInt(drSubject["QuestionTypeID"]);
            if ((type == TALVITOR.Entity.SubjectType.SingleSelect) || (type == TALVITOR.Entity.SubjectType.MultiSelect) || (type == TALVITOR.Entity.SubjectType.MultiGuess))
            {
                string question = this.RepairHTML(TALVITOR.DBUtility.VariableHelper.DecryptToString(drSubject["Question"]));
                string text = this.RepairHTML(TALVITOR.DBUtility.VariableHelper.DecryptToString(drSubject["Title"]));
                string str4 = TALVITOR.DBUtility.VariableHelper.DecryptToString(drSubject["Answer"]);
                if (question.Length == 0)
                {
                    this.SplitTitle(ref text, ref question);
                }
                List<string> items = null;
                if (question.Length > 0)
                {
                    items = this.BuildAnswers(question, str4, TALVITOR.Utility.TypeConvert.ToInt(drSubject["AnswerCount"]));
                }
                sbhtml.Append("<div class=\"main\"><div class=\"stem\">" + index.ToString() + "、&nbsp;" + text);
                sbhtml.Append("　");
                if ((items == null) || (items.Count == 0))
                {
                    if (question.Length > 0)
                    {
                        sbhtml.Append(question + "　");
                    }
                    sbhtml.Append("标准答案：<span>" + str4);
                }
                else
                {
                    sbhtml.Append("标准答案：<span>");
                    int num = 0;
                    foreach (string text5 in items)
                    {
                        string str5 = text5;
                        if (text5.EndsWith("　"))
                        {
                            str5 = text5.Substring(0, text5.Length - 1);
                        }
                        sbhtml.Append(((num == 0) ? "" : "　") + str5);
                        num++;
                        if (num != items.Count)
                        {
                            sbhtml.Append("　");
                        }
                    }
                }
            }
            else
            {
                sbhtml.Append("<div class=\"main\"><div class=\"stem\">" + index.ToString() + "、&nbsp;" + this.RepairHTML(TALVITOR.DBUtility.VariableHelper.DecryptToString(drSubject["Title"])));
                sbhtml.Append("　");
                sbhtml.Append("标准答案：<span>" + TALVITOR.DBUtility.VariableHelper.DecryptToString(drSubject["Answer"]));
            }
            sbhtml.Append("</span></div></div>");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string BuildHtml(string text)
        {
            text = text.Replace("<BR>", "　");
            text = text.Replace("<br>", "　");
            return text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<string> BuildAnswers(string question, string answer, int answercount)
        {
            int num2;
            char[] separator = new char[answercount];
            int num = 0x41;
            for (num2 = 0; num2 < answercount; num2++)
            {
                separator[num2] = (char) (num + num2);
            }
            string[] strArray = question.Split(separator);
            List<string> list = new List<string>();
            if (strArray.Length >= answercount)
            {
                int num3 = 0;
                foreach (string text in strArray)
                {
                    if (text.Trim().Length != 0)
                    {
                        if (num3 >= answercount)
                        {
                            list.Clear();
                            break;
                        }
                        if (answer.IndexOf(separator[num3]) != -1)
                        {
                            list.Add(separator[num3] + text.TrimEnd(new char[0]));
                        }
                        num3++;
                    }
                }
                if (num3 != answercount)
                {
                    list.Clear();
                }
            }
            question = question.Trim();
            int length = question.Length;
            if ((list.Count == 0) && (length > answercount))
            {
                int index = 0;
                int num5 = 0;
                char ch = '\0';
                if (question[0] == 'A')
                {
                    ch = question[1];
                    if (!IsOptionMark(ch))
                    {
                        ch = '\0';
                    }
                }
                num2 = 1;
                while (num2 < answercount)
                {
                    char ch2 = separator[num2];
                    int startIndex = question.IndexOf(ch2, index);
                    bool flag = false;
                    if ((startIndex > 0) && (startIndex < (length - 1)))
                    {
                        while (startIndex != -1)
                        {
                            if ((ch == '\0') && (startIndex < (length - 1)))
                            {
                                ch = question[startIndex + 1];
                                if (IsOptionMark(ch))
                                {
                                    flag = true;
                                }
                                else
                                {
                                    ch = '\0';
                                }
                            }
                            else if (startIndex < (length - 1))
                            {
                                flag = ch == question[startIndex + 1];
                            }
                            if (flag)
                            {
                                list.Add(question.Substring(num5, startIndex - num5).Trim());
                                num5 = startIndex;
                                index = startIndex + 1;
                                if (num2 == (answercount - 1))
                                {
                                    list.Add(question.Substring(num5));
                                }
                                break;
                            }
                            if (startIndex >= (length - 1))
                            {
                                break;
                            }
                            index = startIndex + 1;
                            startIndex = question.IndexOf(ch2, index);
                        }
                        if (!flag)
                        {
                            return null;
                        }
                    }
                    num2++;
                }
                if (list.Count == answercount)
                {
                    for (num2 = list.Count - 1; num2 >= 0; num2--)
                    {
                        char ch3 = (char) (num + num2);
                        if (answer.IndexOf(ch3) == -1)
                        {
                            list.RemoveAt(num2);
                        }
                    }
                }
                else
                {
                    list.Clear();
                }
            }
            return list;
        }

        private static bool IsOptionMark(char ch)
        {
            switch (ch)
            {
                case '.':
                case '、':
                case ' ':
                case ':':
                case '：':
                case '。':
                    return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnNextPage_Click(object sender, EventArgs e)
        {
            this.MovePage(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnPrePage_Click(object sender, EventArgs e)
        {
            this.MovePage(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                this.wb.ShowPrintDialog(string.Empty);
            }
            catch
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnScreen_Click(object sender, EventArgs e)
        {
            if (this.ctlParent == null)
            {
                if ((this.ParentForm as BaseMainForm).WindowState != FormWindowState.Maximized)
                {
                    (this.ParentForm as BaseMainForm).WindowState = FormWindowState.Maximized;
                }
                this.location_bak = this.Location;
                this.size_bak = this.Size;
                this.ctlParent = this.Parent;
                Form parentForm = this.ParentForm;
                this.wb.Width += this.panLeft.Width;
                this.wb.Left -= this.panLeft.Width;
                this.panLeft.Visible = false;
                parentForm.Controls.Add(this);
                this.Location = new Point(0, 0);
                this.Size = parentForm.Size;
                base.BringToFront();
                this.btnScreen.Text = "退出";
                this.btnScreen.Values.Image = TALVITOR.ExamClient.Properties.Resources.cancelscreen;
            }
            else
            {
                this.panLeft.Visible = true;
                this.wb.Left += this.panLeft.Width;
                this.wb.Width -= this.panLeft.Width;
                this.ctlParent.Controls.Add(this);
                this.Location = this.location_bak;
                this.Size = this.size_bak;
                this.ctlParent = null;
                base.BringToFront();
                this.btnScreen.Text = "全屏";
                this.btnScreen.Values.Image = TALVITOR.ExamClient.Properties.Resources.screen;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private TreeNode FindNode(TreeNode parentNode, int ichapterId)
        {
            TreeNode node2;
            foreach (TreeNode node in parentNode.Nodes)
            {
                if (TALVITOR.Utility.TypeConvert.ToInt(node.Tag) == ichapterId)
                {
                    return node;
                }
                if (node.Nodes.Count > 0)
                {
                    node2 = this.FindNode(node, ichapterId);
                    if (node2 != null)
                    {
                        return node2;
                    }
                }
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void KnowledgeNewPanel_Load(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lnkChangeDistrict_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                TALVITOR.ExamClient.Subject.frmSelectDistrict district = new TALVITOR.ExamClient.Subject.frmSelectDistrict(true);
                if (district.IsDisposed)
                {
                    return;
                }
                if (district.ShowDialog() == DialogResult.OK)
                {
                    this.LoadChapter(this._courseid, this._coursetype);
                }
            }
            catch
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadSubject(TreeNode node)
        {
            if ((node == null) || (node.Nodes.Count > 0))
            {
                this.wb.DocumentText = "";
            }
            else
            {
                string wipSql = string.Empty;
                wipSql = "ChapterID=" + node.Tag.ToString();
                DataTable table = this.dalHelper.LoadSubjectListForQuickView(wipSql + " ORDER BY OrderNo", "SubjectID,QuestionTypeID,Title,Question,Answer,AnswerCount");
                if (table.Rows.Count > 0)
                {
                    StringBuilder sbhtml = new StringBuilder();
                    int index = 1;
                    sbhtml.Append("<style type=\"text/css\">body{margin-left:1px;line-height:160%;text-align:left;font-size:12px;background:" + ColorTranslator.ToHtml(Program.SubjectBackColor) + ";}");
                    sbhtml.Append("\tdiv, p, ul, li {margin: 0;padding: 0;}ul, li {list-style: none;}");
                    sbhtml.Append("\t.main{margin-top:1px;padding:0px 5px 10px 5px;border-bottom:1px dashed #dcdcdc;}" + ((Program.SubjectForeColor != Color.Black) ? (".main{color:" + ColorTranslator.ToHtml(Program.SubjectForeColor) + ";}") : "") + ".stem{display:block;font-size:" + Program.SubjectFont.Size.ToString() + "px;font-family:'" + Program.SubjectFont.FontFamily.Name + "';}");
                    sbhtml.Append("\t.rcontent{color:#3399FF;font-size:13px;padding:10px 0 2px 0;padding:10px 10px 2px 10px;margin:8px 0 0 0;background:#f7f7f7;line-height:20px;border-left:3px solid #4BACC6;}");
                    sbhtml.Append("\t.rcontent span {font-size:15px;font-weight:bold;color:#4BACC6;font-family:Tahoma, Verdana, Arial;} </style>");
                    foreach (DataRow row in table.Rows)
                    {
                        this.BuildSubjectHtml(row, index++, sbhtml);
                    }
                    sbhtml.Append("<div style='padding: 95% 0;'></div>");
                    sbhtml.Append("</body>");
                    this.wb.DocumentText = sbhtml.ToString();
                }
                else
                {
                    this.wb.Navigate(string.Empty);
                    if ((this._coursetype == 0) && (node.Nodes.Count == 0))
                    {
                        AppFun.ShowErrorMessage("该章节没有习题", "错误");
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MovePage(bool next)
        {
            try
            {
                if (this.tlChapter.SelectedNode != null)
                {
                    int subjectID = TALVITOR.Utility.TypeConvert.ToInt(this.tlChapter.SelectedNode.Tag);
                    DataRow row = this.tblSubject.Rows.Find(subjectID);
                    if (row != null)
                    {
                        object chapterNo = row["OrderNo"];
                        string str2 = TALVITOR.Utility.TypeConvert.ToString(this.tblSubject.Compute((next ? "MIN" : "MAX") + "(OrderChildNo)", "OrderNo" + (next ? ">" : "<") + chapterNo.ToString() + " AND Enabled =1" + ((this._coursetype == 0) && (TALVITOR.DBUtility.LoginInformation.LoginUserId <= 0) ? " AND OrderChildNo <= 50" : "")));
                        if (str2.Length > 0)
                        {
                            DataRow[] rowArray = this.tblSubject.Select("OrderChildNo=" + str2 + " AND Enabled =1");
                            TreeNode node = this.tlChapter.FindTreeNode(rowArray[0]["ChapterID"].ToString());
                            if (node != null)
                            {
                                this.tlChapter.SelectedNode = node;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SplitTitle(ref string title, ref string question)
        {
            int startIndex = -1;
            startIndex = title.LastIndexOf('A');
            for (; startIndex != -1; startIndex = title.Substring(0, startIndex).LastIndexOf('A'))
            {
                if (startIndex >= (title.Length - 1))
                {
                    continue;
                }
                switch (title[startIndex + 1])
                {
                    case ' ':
                    case '.':
                    case ':':
                    case '：':
                    case '、':
                    case '。':
                        question = title.Substring(startIndex);
                        title = title.Substring(0, startIndex);
                        return;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string RepairHTML(string html)
        {
            if (html.IndexOf("<BR>") != -1)
            {
                html = html.Replace("<BR>", "　");
            }
            if (html.IndexOf("<br>") != -1)
            {
                html = html.Replace("<br>", "　");
            }
            if (html.IndexOf("src=") != -1)
            {
                html = html.Replace("src=\"", "src=\"" + System.IO.Path.Combine(TALVITOR.Utility.FileHelper.GetCurrentDirectory(), @"File\UploadImage\QuestionImage\").Replace(@"\", @"/"));
            }
            return html;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void tlChapter_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                this.LoadSubject(e.Node);
            }
            catch (Exception exception)
            {
                AppFun.ShowErrorMessage(exception.Message, "提示");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lnkZoomin_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                if (this.zoomRate <= 50)
                {
                    return;
                }
                this.zoomRate -= 10;
                this.wb.Zoom(this.zoomRate);
            }
            catch
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lnkZoomout_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                if (this.zoomRate >= 150)
                {
                    return;
                }
                this.zoomRate += 10;
                this.wb.Zoom(this.zoomRate);
            }
            catch
            {
            }
        }

        public int CourseId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._courseid;
            }
        }
    }
}
