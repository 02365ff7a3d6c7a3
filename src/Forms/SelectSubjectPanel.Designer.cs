using ComponentFactory.Krypton.Toolkit;
namespace TALVITOR.ExamClient.Forms
{
    partial class SelectSubjectPanel
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectSubjectPanel));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panLeft = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonBorderEdge6 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.panDistrict = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.lblDistrictCaption = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblDistrict = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lnkChangeDistrict = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.kryptonBorderEdge7 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panLeftTitle = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonBorderEdge5 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.kryptonBorderEdge4 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.kryptonBorderEdge1 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.rbErrStatus1 = new System.Windows.Forms.RadioButton();
            this.rbErrStatus0 = new System.Windows.Forms.RadioButton();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblLeftTitle = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.panTools = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonBorderEdge8 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.kryptonBorderEdge9 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.lnkScreen = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.lnkZoomin = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.lnkZoomout = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.lnkPrint = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.lnkReTest = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.lnkShowAllAnswer = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.lnkBack = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.lnkCompleteTest = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.pan1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.htmSubjectContext = new HtmlRenderer.HtmlLabel();
            this.chkSelectAll = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.grid = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.bselected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ctitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gcchaptername = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.csubjectname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.danswerdate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iwrong = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isubjectid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gcchapterid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.btnShowEbbinghaus = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.lnkClearAll = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.kryptonBorderEdge3 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.kryptonBorderEdge2 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.lnkStartTest = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.lnkRemoveItem = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.lblTotalCount = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lnkStartTestSelected = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.panError = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.rbErrCount3 = new System.Windows.Forms.RadioButton();
            this.rbErrCount2 = new System.Windows.Forms.RadioButton();
            this.rbErrCount1 = new System.Windows.Forms.RadioButton();
            this.rbErrCount0 = new System.Windows.Forms.RadioButton();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.pan2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.subjectShowPanel1 = new TALVITOR.ExamClient.Forms.SubjectShowPanel();
            this.tlChapterList = new TALVITOR.ExamClient.Forms.ChapterListPanel();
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
            ((System.ComponentModel.ISupportInitialize)(this.panError)).BeginInit();
            this.panError.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pan2)).BeginInit();
            this.pan2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panLeft
            // 
            this.panLeft.Controls.Add(this.tlChapterList);
            this.panLeft.Controls.Add(this.kryptonBorderEdge6);
            this.panLeft.Controls.Add(this.panDistrict);
            this.panLeft.Controls.Add(this.panLeftTitle);
            this.panLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panLeft.Location = new System.Drawing.Point(0, 0);
            this.panLeft.Name = "panLeft";
            this.panLeft.Size = new System.Drawing.Size(234, 536);
            this.panLeft.StateCommon.Color1 = System.Drawing.Color.White;
            this.panLeft.StateCommon.Color2 = System.Drawing.Color.White;
            this.panLeft.TabIndex = 5;
            // 
            // kryptonBorderEdge6
            // 
            this.kryptonBorderEdge6.Dock = System.Windows.Forms.DockStyle.Right;
            this.kryptonBorderEdge6.Location = new System.Drawing.Point(233, 41);
            this.kryptonBorderEdge6.Name = "kryptonBorderEdge6";
            this.kryptonBorderEdge6.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.kryptonBorderEdge6.Size = new System.Drawing.Size(1, 495);
            this.kryptonBorderEdge6.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            // 
            // panDistrict
            // 
            this.panDistrict.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panDistrict.Controls.Add(this.lblDistrictCaption);
            this.panDistrict.Controls.Add(this.lblDistrict);
            this.panDistrict.Controls.Add(this.lnkChangeDistrict);
            this.panDistrict.Controls.Add(this.kryptonBorderEdge7);
            this.panDistrict.Location = new System.Drawing.Point(0, 503);
            this.panDistrict.Name = "panDistrict";
            this.panDistrict.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ButtonStandalone;
            this.panDistrict.Size = new System.Drawing.Size(234, 33);
            this.panDistrict.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.panDistrict.StateCommon.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.panDistrict.StateNormal.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.panDistrict.TabIndex = 29;
            // 
            // lblDistrictCaption
            // 
            this.lblDistrictCaption.Location = new System.Drawing.Point(17, 5);
            this.lblDistrictCaption.Name = "lblDistrictCaption";
            this.lblDistrictCaption.Size = new System.Drawing.Size(22, 22);
            this.lblDistrictCaption.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(175)))), ((int)(((byte)(243)))));
            this.lblDistrictCaption.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDistrictCaption.TabIndex = 16;
            this.lblDistrictCaption.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.location;
            this.lblDistrictCaption.Values.Text = "";
            // 
            // lblDistrict
            // 
            this.lblDistrict.Location = new System.Drawing.Point(40, 5);
            this.lblDistrict.Name = "lblDistrict";
            this.lblDistrict.Size = new System.Drawing.Size(54, 23);
            this.lblDistrict.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(122)))), ((int)(((byte)(144)))));
            this.lblDistrict.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDistrict.TabIndex = 17;
            this.lblDistrict.Values.Text = "岭南区";
            // 
            // lnkChangeDistrict
            // 
            this.lnkChangeDistrict.Location = new System.Drawing.Point(148, 5);
            this.lnkChangeDistrict.Name = "lnkChangeDistrict";
            this.lnkChangeDistrict.OverrideNotVisited.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(122)))), ((int)(((byte)(144)))));
            this.lnkChangeDistrict.Size = new System.Drawing.Size(69, 23);
            this.lnkChangeDistrict.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lnkChangeDistrict.TabIndex = 18;
            this.lnkChangeDistrict.Values.Text = "更改区域";
            this.lnkChangeDistrict.LinkClicked += new System.EventHandler(this.lnkChangeDistrict_LinkClicked);
            // 
            // kryptonBorderEdge7
            // 
            this.kryptonBorderEdge7.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonBorderEdge7.Location = new System.Drawing.Point(0, 0);
            this.kryptonBorderEdge7.Name = "kryptonBorderEdge7";
            this.kryptonBorderEdge7.Size = new System.Drawing.Size(234, 1);
            this.kryptonBorderEdge7.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Subject_Logo1.rar");
            this.imageList1.Images.SetKeyName(1, "packagelogo.png");
            this.imageList1.Images.SetKeyName(2, "chaptericon1.png");
            this.imageList1.Images.SetKeyName(3, "imageChapter2.png");
            // 
            // panLeftTitle
            // 
            this.panLeftTitle.Controls.Add(this.kryptonBorderEdge5);
            this.panLeftTitle.Controls.Add(this.kryptonBorderEdge4);
            this.panLeftTitle.Controls.Add(this.kryptonBorderEdge1);
            this.panLeftTitle.Controls.Add(this.rbErrStatus1);
            this.panLeftTitle.Controls.Add(this.rbErrStatus0);
            this.panLeftTitle.Controls.Add(this.kryptonLabel1);
            this.panLeftTitle.Controls.Add(this.lblLeftTitle);
            this.panLeftTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panLeftTitle.Location = new System.Drawing.Point(0, 0);
            this.panLeftTitle.Name = "panLeftTitle";
            this.panLeftTitle.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ButtonStandalone;
            this.panLeftTitle.Size = new System.Drawing.Size(234, 41);
            this.panLeftTitle.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.panLeftTitle.StateCommon.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.panLeftTitle.TabIndex = 9;
            // 
            // kryptonBorderEdge5
            // 
            this.kryptonBorderEdge5.Dock = System.Windows.Forms.DockStyle.Right;
            this.kryptonBorderEdge5.Location = new System.Drawing.Point(233, 1);
            this.kryptonBorderEdge5.Name = "kryptonBorderEdge5";
            this.kryptonBorderEdge5.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.kryptonBorderEdge5.Size = new System.Drawing.Size(1, 39);
            this.kryptonBorderEdge5.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            // 
            // kryptonBorderEdge4
            // 
            this.kryptonBorderEdge4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonBorderEdge4.Location = new System.Drawing.Point(0, 40);
            this.kryptonBorderEdge4.Name = "kryptonBorderEdge4";
            this.kryptonBorderEdge4.Size = new System.Drawing.Size(234, 1);
            this.kryptonBorderEdge4.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            // 
            // kryptonBorderEdge1
            // 
            this.kryptonBorderEdge1.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonBorderEdge1.Location = new System.Drawing.Point(0, 0);
            this.kryptonBorderEdge1.Name = "kryptonBorderEdge1";
            this.kryptonBorderEdge1.Size = new System.Drawing.Size(234, 1);
            this.kryptonBorderEdge1.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(214)))), ((int)(((byte)(241)))));
            // 
            // rbErrStatus1
            // 
            this.rbErrStatus1.AutoSize = true;
            this.rbErrStatus1.BackColor = System.Drawing.Color.Transparent;
            this.rbErrStatus1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.rbErrStatus1.ForeColor = System.Drawing.Color.Gray;
            this.rbErrStatus1.Location = new System.Drawing.Point(165, 9);
            this.rbErrStatus1.Name = "rbErrStatus1";
            this.rbErrStatus1.Size = new System.Drawing.Size(69, 24);
            this.rbErrStatus1.TabIndex = 44;
            this.rbErrStatus1.Text = "已解决";
            this.rbErrStatus1.UseVisualStyleBackColor = false;
            this.rbErrStatus1.Visible = false;
            // 
            // rbErrStatus0
            // 
            this.rbErrStatus0.AutoSize = true;
            this.rbErrStatus0.BackColor = System.Drawing.Color.Transparent;
            this.rbErrStatus0.Checked = true;
            this.rbErrStatus0.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.rbErrStatus0.ForeColor = System.Drawing.Color.Gray;
            this.rbErrStatus0.Location = new System.Drawing.Point(98, 9);
            this.rbErrStatus0.Name = "rbErrStatus0";
            this.rbErrStatus0.Size = new System.Drawing.Size(69, 24);
            this.rbErrStatus0.TabIndex = 43;
            this.rbErrStatus0.TabStop = true;
            this.rbErrStatus0.Text = "未解决";
            this.rbErrStatus0.UseVisualStyleBackColor = false;
            this.rbErrStatus0.Visible = false;
            this.rbErrStatus0.CheckedChanged += new System.EventHandler(this.rbErrStatus0_CheckedChanged);
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.AlternateControl;
            this.kryptonLabel1.Location = new System.Drawing.Point(8, 11);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(24, 22);
            this.kryptonLabel1.StateNormal.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kryptonLabel1.StateNormal.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kryptonLabel1.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.kryptonLabel1.StateNormal.ShortText.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.kryptonLabel1.StateNormal.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.kryptonLabel1.StateNormal.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kryptonLabel1.TabIndex = 7;
            this.kryptonLabel1.Values.Image = ((System.Drawing.Image)(resources.GetObject("kryptonLabel1.Values.Image")));
            this.kryptonLabel1.Values.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.kryptonLabel1.Values.Text = "";
            // 
            // lblLeftTitle
            // 
            this.lblLeftTitle.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.AlternateControl;
            this.lblLeftTitle.Location = new System.Drawing.Point(30, 14);
            this.lblLeftTitle.Name = "lblLeftTitle";
            this.lblLeftTitle.Size = new System.Drawing.Size(60, 18);
            this.lblLeftTitle.StateNormal.ShortText.Color1 = System.Drawing.Color.Gray;
            this.lblLeftTitle.StateNormal.ShortText.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLeftTitle.TabIndex = 8;
            this.lblLeftTitle.Values.Text = "我的错题";
            // 
            // panTools
            // 
            this.panTools.Controls.Add(this.kryptonBorderEdge8);
            this.panTools.Controls.Add(this.kryptonBorderEdge9);
            this.panTools.Controls.Add(this.lnkScreen);
            this.panTools.Controls.Add(this.lnkZoomin);
            this.panTools.Controls.Add(this.lnkZoomout);
            this.panTools.Controls.Add(this.lnkPrint);
            this.panTools.Controls.Add(this.lnkReTest);
            this.panTools.Controls.Add(this.lnkShowAllAnswer);
            this.panTools.Controls.Add(this.lnkBack);
            this.panTools.Controls.Add(this.lnkCompleteTest);
            this.panTools.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTools.Location = new System.Drawing.Point(0, 0);
            this.panTools.Name = "panTools";
            this.panTools.Size = new System.Drawing.Size(684, 41);
            this.panTools.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.panTools.StateCommon.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.panTools.TabIndex = 6;
            // 
            // kryptonBorderEdge8
            // 
            this.kryptonBorderEdge8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonBorderEdge8.Location = new System.Drawing.Point(0, 40);
            this.kryptonBorderEdge8.Name = "kryptonBorderEdge8";
            this.kryptonBorderEdge8.Size = new System.Drawing.Size(684, 1);
            this.kryptonBorderEdge8.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(214)))), ((int)(((byte)(241)))));
            // 
            // kryptonBorderEdge9
            // 
            this.kryptonBorderEdge9.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonBorderEdge9.Location = new System.Drawing.Point(0, 0);
            this.kryptonBorderEdge9.Name = "kryptonBorderEdge9";
            this.kryptonBorderEdge9.Size = new System.Drawing.Size(684, 1);
            this.kryptonBorderEdge9.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(214)))), ((int)(((byte)(241)))));
            // 
            // lnkScreen
            // 
            this.lnkScreen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkScreen.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicPanel;
            this.lnkScreen.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.lnkScreen.LinkVisited = true;
            this.lnkScreen.Location = new System.Drawing.Point(619, 6);
            this.lnkScreen.Name = "lnkScreen";
            this.lnkScreen.OverrideFocus.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.lnkScreen.Size = new System.Drawing.Size(63, 30);
            this.lnkScreen.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(100)))), ((int)(((byte)(127)))));
            this.lnkScreen.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lnkScreen.TabIndex = 45;
            this.lnkScreen.Tag = "btnscreen";
            this.lnkScreen.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.btnscreen;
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
            this.lnkZoomin.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicPanel;
            this.lnkZoomin.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.lnkZoomin.LinkVisited = true;
            this.lnkZoomin.Location = new System.Drawing.Point(556, 6);
            this.lnkZoomin.Name = "lnkZoomin";
            this.lnkZoomin.OverrideFocus.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.lnkZoomin.Size = new System.Drawing.Size(63, 30);
            this.lnkZoomin.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(100)))), ((int)(((byte)(127)))));
            this.lnkZoomin.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lnkZoomin.TabIndex = 44;
            this.lnkZoomin.Tag = "btnzoomout";
            this.lnkZoomin.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.btnzoomout;
            this.lnkZoomin.Values.Text = "缩小";
            this.lnkZoomin.MouseLeave += new System.EventHandler(this.lnkBack_MouseLeave);
            this.lnkZoomin.LinkClicked += new System.EventHandler(this.lnkZoomin_LinkClicked);
            this.lnkZoomin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseDown);
            this.lnkZoomin.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseUp);
            this.lnkZoomin.MouseEnter += new System.EventHandler(this.lnkBack_MouseEnter);
            // 
            // lnkZoomout
            // 
            this.lnkZoomout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkZoomout.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicPanel;
            this.lnkZoomout.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.lnkZoomout.LinkVisited = true;
            this.lnkZoomout.Location = new System.Drawing.Point(493, 6);
            this.lnkZoomout.Name = "lnkZoomout";
            this.lnkZoomout.OverrideFocus.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.lnkZoomout.Size = new System.Drawing.Size(63, 30);
            this.lnkZoomout.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(100)))), ((int)(((byte)(127)))));
            this.lnkZoomout.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lnkZoomout.TabIndex = 43;
            this.lnkZoomout.Tag = "btnzoomin";
            this.lnkZoomout.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.btnzoomin;
            this.lnkZoomout.Values.Text = "放大";
            this.lnkZoomout.MouseLeave += new System.EventHandler(this.lnkBack_MouseLeave);
            this.lnkZoomout.LinkClicked += new System.EventHandler(this.lnkZoomout_LinkClicked);
            this.lnkZoomout.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseDown);
            this.lnkZoomout.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseUp);
            this.lnkZoomout.MouseEnter += new System.EventHandler(this.lnkBack_MouseEnter);
            // 
            // lnkPrint
            // 
            this.lnkPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkPrint.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicPanel;
            this.lnkPrint.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.lnkPrint.LinkVisited = true;
            this.lnkPrint.Location = new System.Drawing.Point(430, 6);
            this.lnkPrint.Name = "lnkPrint";
            this.lnkPrint.OverrideFocus.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.lnkPrint.Size = new System.Drawing.Size(63, 30);
            this.lnkPrint.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(100)))), ((int)(((byte)(127)))));
            this.lnkPrint.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lnkPrint.TabIndex = 42;
            this.lnkPrint.Tag = "btnprint";
            this.lnkPrint.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.btnprint;
            this.lnkPrint.Values.Text = "打印";
            this.lnkPrint.MouseLeave += new System.EventHandler(this.lnkBack_MouseLeave);
            this.lnkPrint.LinkClicked += new System.EventHandler(this.lnkPrint_LinkClicked);
            this.lnkPrint.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseDown);
            this.lnkPrint.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseUp);
            this.lnkPrint.MouseEnter += new System.EventHandler(this.lnkBack_MouseEnter);
            // 
            // lnkReTest
            // 
            this.lnkReTest.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicPanel;
            this.lnkReTest.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.lnkReTest.LinkVisited = true;
            this.lnkReTest.Location = new System.Drawing.Point(241, 6);
            this.lnkReTest.Name = "lnkReTest";
            this.lnkReTest.OverrideFocus.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.lnkReTest.Size = new System.Drawing.Size(63, 30);
            this.lnkReTest.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(100)))), ((int)(((byte)(127)))));
            this.lnkReTest.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lnkReTest.TabIndex = 48;
            this.lnkReTest.Tag = "btnredo";
            this.lnkReTest.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.btnredo;
            this.lnkReTest.Values.Text = "重做";
            this.lnkReTest.MouseLeave += new System.EventHandler(this.lnkBack_MouseLeave);
            this.lnkReTest.LinkClicked += new System.EventHandler(this.btnReTest_Click);
            this.lnkReTest.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseDown);
            this.lnkReTest.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseUp);
            this.lnkReTest.MouseEnter += new System.EventHandler(this.lnkBack_MouseEnter);
            // 
            // lnkShowAllAnswer
            // 
            this.lnkShowAllAnswer.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicPanel;
            this.lnkShowAllAnswer.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.lnkShowAllAnswer.LinkVisited = true;
            this.lnkShowAllAnswer.Location = new System.Drawing.Point(153, 6);
            this.lnkShowAllAnswer.Name = "lnkShowAllAnswer";
            this.lnkShowAllAnswer.OverrideFocus.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.lnkShowAllAnswer.Size = new System.Drawing.Size(91, 30);
            this.lnkShowAllAnswer.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(100)))), ((int)(((byte)(127)))));
            this.lnkShowAllAnswer.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lnkShowAllAnswer.TabIndex = 47;
            this.lnkShowAllAnswer.Tag = "btnshowanswer";
            this.lnkShowAllAnswer.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.btnshowanswer;
            this.lnkShowAllAnswer.Values.Text = "显示答案";
            this.lnkShowAllAnswer.MouseLeave += new System.EventHandler(this.lnkBack_MouseLeave);
            this.lnkShowAllAnswer.LinkClicked += new System.EventHandler(this.lnkShowAllAnswer_Click);
            this.lnkShowAllAnswer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseDown);
            this.lnkShowAllAnswer.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseUp);
            this.lnkShowAllAnswer.MouseEnter += new System.EventHandler(this.lnkBack_MouseEnter);
            // 
            // lnkBack
            // 
            this.lnkBack.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicPanel;
            this.lnkBack.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.lnkBack.LinkVisited = true;
            this.lnkBack.Location = new System.Drawing.Point(3, 6);
            this.lnkBack.Name = "lnkBack";
            this.lnkBack.OverrideFocus.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.lnkBack.Size = new System.Drawing.Size(52, 30);
            this.lnkBack.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(100)))), ((int)(((byte)(127)))));
            this.lnkBack.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lnkBack.TabIndex = 49;
            this.lnkBack.Tag = "btnback";
            this.lnkBack.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.btnback;
            this.lnkBack.Values.Text = "返回";
            this.lnkBack.MouseLeave += new System.EventHandler(this.lnkBack_MouseLeave);
            this.lnkBack.LinkClicked += new System.EventHandler(this.btnBack_Click);
            this.lnkBack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseDown);
            this.lnkBack.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseUp);
            this.lnkBack.MouseEnter += new System.EventHandler(this.lnkBack_MouseEnter);
            // 
            // lnkCompleteTest
            // 
            this.lnkCompleteTest.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicPanel;
            this.lnkCompleteTest.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.lnkCompleteTest.LinkVisited = true;
            this.lnkCompleteTest.Location = new System.Drawing.Point(59, 6);
            this.lnkCompleteTest.Name = "lnkCompleteTest";
            this.lnkCompleteTest.OverrideFocus.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.lnkCompleteTest.Size = new System.Drawing.Size(91, 30);
            this.lnkCompleteTest.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(100)))), ((int)(((byte)(127)))));
            this.lnkCompleteTest.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lnkCompleteTest.TabIndex = 46;
            this.lnkCompleteTest.Tag = "btnfinish";
            this.lnkCompleteTest.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.btnfinish;
            this.lnkCompleteTest.Values.Text = "完成练习";
            this.lnkCompleteTest.MouseLeave += new System.EventHandler(this.lnkBack_MouseLeave);
            this.lnkCompleteTest.LinkClicked += new System.EventHandler(this.btnCompleteTest_Click);
            this.lnkCompleteTest.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseDown);
            this.lnkCompleteTest.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseUp);
            this.lnkCompleteTest.MouseEnter += new System.EventHandler(this.lnkBack_MouseEnter);
            // 
            // pan1
            // 
            this.pan1.Controls.Add(this.htmSubjectContext);
            this.pan1.Controls.Add(this.chkSelectAll);
            this.pan1.Controls.Add(this.grid);
            this.pan1.Controls.Add(this.kryptonPanel1);
            this.pan1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan1.Location = new System.Drawing.Point(234, 0);
            this.pan1.Name = "pan1";
            this.pan1.Size = new System.Drawing.Size(684, 536);
            this.pan1.StateCommon.Color1 = System.Drawing.Color.White;
            this.pan1.TabIndex = 8;
            // 
            // htmSubjectContext
            // 
            this.htmSubjectContext.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.htmSubjectContext.AutoSize = false;
            this.htmSubjectContext.BackColor = System.Drawing.Color.LightCyan;
            this.htmSubjectContext.BaseStylesheet = null;
            this.htmSubjectContext.IsContextMenuEnabled = false;
            this.htmSubjectContext.Location = new System.Drawing.Point(333, 364);
            this.htmSubjectContext.Name = "htmSubjectContext";
            this.htmSubjectContext.Size = new System.Drawing.Size(307, 139);
            this.htmSubjectContext.TabIndex = 34;
            this.htmSubjectContext.Visible = false;
            // 
            // chkSelectAll
            // 
            this.chkSelectAll.AutoSize = false;
            this.chkSelectAll.CheckPosition = ComponentFactory.Krypton.Toolkit.VisualOrientation.Top;
            this.chkSelectAll.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkSelectAll.Location = new System.Drawing.Point(44, 54);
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
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.grid.ColumnHeadersHeight = 40;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.bselected,
            this.ctitle,
            this.gcchaptername,
            this.csubjectname,
            this.danswerdate,
            this.iwrong,
            this.isubjectid,
            this.gcchapterid});
            this.grid.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Sheet;
            this.grid.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundCustom3;
            this.grid.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.grid.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.grid.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.grid.Location = new System.Drawing.Point(4, 41);
            this.grid.Name = "grid";
            this.grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grid.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.Transparent;
            this.grid.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
            this.grid.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.White;
            this.grid.RowTemplate.Height = 45;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(676, 491);
            this.grid.StateCommon.Background.Color1 = System.Drawing.Color.Transparent;
            this.grid.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundList;
            this.grid.StateCommon.DataCell.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.grid.StateCommon.DataCell.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)));
            this.grid.StateCommon.DataCell.Content.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(127)))), ((int)(((byte)(130)))));
            this.grid.StateCommon.DataCell.Content.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grid.StateCommon.HeaderColumn.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(252)))), ((int)(((byte)(255)))));
            this.grid.StateCommon.HeaderColumn.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(252)))), ((int)(((byte)(255)))));
            this.grid.StateCommon.HeaderColumn.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.grid.StateCommon.HeaderColumn.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)));
            this.grid.StateCommon.HeaderColumn.Content.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.grid.StateCommon.HeaderColumn.Content.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.grid.StateCommon.HeaderColumn.Content.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.grid.StateCommon.HeaderColumn.Content.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.grid.StateCommon.HeaderRow.Back.Color1 = System.Drawing.Color.Transparent;
            this.grid.StateCommon.HeaderRow.Back.Color2 = System.Drawing.Color.Transparent;
            this.grid.StateCommon.HeaderRow.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.grid.StateCommon.HeaderRow.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)));
            this.grid.StateSelected.DataCell.Back.Color1 = System.Drawing.Color.Transparent;
            this.grid.StateSelected.DataCell.Back.Color2 = System.Drawing.Color.Transparent;
            this.grid.StateSelected.DataCell.Content.Color1 = System.Drawing.Color.Black;
            this.grid.StateSelected.DataCell.Content.Color2 = System.Drawing.Color.Black;
            this.grid.StateSelected.HeaderRow.Back.Color1 = System.Drawing.Color.LightSkyBlue;
            this.grid.StateSelected.HeaderRow.Back.Color2 = System.Drawing.Color.LightSkyBlue;
            this.grid.TabIndex = 31;
            this.grid.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_RowEnter);
            this.grid.DoubleClick += new System.EventHandler(this.grid_DoubleClick);
            this.grid.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.grid_RowPostPaint);
            // 
            // bselected
            // 
            this.bselected.HeaderText = "选中";
            this.bselected.Name = "bselected";
            this.bselected.Width = 60;
            // 
            // ctitle
            // 
            this.ctitle.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ctitle.DataPropertyName = "ctitle";
            this.ctitle.HeaderText = "题干";
            this.ctitle.Name = "ctitle";
            this.ctitle.ReadOnly = true;
            this.ctitle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // gcchaptername
            // 
            this.gcchaptername.DataPropertyName = "gcchaptername";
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
            this.csubjectname.HeaderText = "类型";
            this.csubjectname.Name = "csubjectname";
            this.csubjectname.ReadOnly = true;
            this.csubjectname.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.csubjectname.Width = 90;
            // 
            // danswerdate
            // 
            this.danswerdate.DataPropertyName = "danswerdate";
            dataGridViewCellStyle2.Format = "yyyy-MM-dd";
            this.danswerdate.DefaultCellStyle = dataGridViewCellStyle2;
            this.danswerdate.HeaderText = "时间";
            this.danswerdate.Name = "danswerdate";
            // 
            // iwrong
            // 
            this.iwrong.DataPropertyName = "iwrong";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.iwrong.DefaultCellStyle = dataGridViewCellStyle3;
            this.iwrong.HeaderText = "错次";
            this.iwrong.Name = "iwrong";
            this.iwrong.Visible = false;
            // 
            // isubjectid
            // 
            this.isubjectid.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.isubjectid.DataPropertyName = "isubjectid";
            this.isubjectid.HeaderText = "isubjectid";
            this.isubjectid.Name = "isubjectid";
            this.isubjectid.ReadOnly = true;
            this.isubjectid.Visible = false;
            this.isubjectid.Width = 5;
            // 
            // gcchapterid
            // 
            this.gcchapterid.DataPropertyName = "gcchapterid";
            this.gcchapterid.HeaderText = "gcchapterid";
            this.gcchapterid.Name = "gcchapterid";
            this.gcchapterid.ReadOnly = true;
            this.gcchapterid.Visible = false;
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.btnShowEbbinghaus);
            this.kryptonPanel1.Controls.Add(this.lnkClearAll);
            this.kryptonPanel1.Controls.Add(this.kryptonBorderEdge3);
            this.kryptonPanel1.Controls.Add(this.kryptonBorderEdge2);
            this.kryptonPanel1.Controls.Add(this.lnkStartTest);
            this.kryptonPanel1.Controls.Add(this.lnkRemoveItem);
            this.kryptonPanel1.Controls.Add(this.lblTotalCount);
            this.kryptonPanel1.Controls.Add(this.lnkStartTestSelected);
            this.kryptonPanel1.Controls.Add(this.panError);
            this.kryptonPanel1.Controls.Add(this.kryptonLabel2);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new System.Drawing.Size(684, 41);
            this.kryptonPanel1.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.kryptonPanel1.StateCommon.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.kryptonPanel1.TabIndex = 7;
            // 
            // btnShowEbbinghaus
            // 
            this.btnShowEbbinghaus.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicPanel;
            this.btnShowEbbinghaus.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.btnShowEbbinghaus.LinkVisited = true;
            this.btnShowEbbinghaus.Location = new System.Drawing.Point(337, 6);
            this.btnShowEbbinghaus.Name = "btnShowEbbinghaus";
            this.btnShowEbbinghaus.OverrideFocus.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnShowEbbinghaus.Size = new System.Drawing.Size(105, 30);
            this.btnShowEbbinghaus.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(100)))), ((int)(((byte)(127)))));
            this.btnShowEbbinghaus.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnShowEbbinghaus.TabIndex = 57;
            this.btnShowEbbinghaus.Tag = "btnebbinghaus";
            this.btnShowEbbinghaus.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.btnebbinghaus;
            this.btnShowEbbinghaus.Values.Text = "艾宾浩斯";
            this.btnShowEbbinghaus.Visible = false;
            this.btnShowEbbinghaus.MouseLeave += new System.EventHandler(this.lnkBack_MouseLeave);
            this.btnShowEbbinghaus.LinkClicked += new System.EventHandler(this.btnShowEbbinghaus_LinkClicked);
            this.btnShowEbbinghaus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseDown);
            this.btnShowEbbinghaus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseUp);
            this.btnShowEbbinghaus.MouseEnter += new System.EventHandler(this.lnkBack_MouseEnter);
            // 
            // lnkClearAll
            // 
            this.lnkClearAll.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicPanel;
            this.lnkClearAll.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.lnkClearAll.LinkVisited = true;
            this.lnkClearAll.Location = new System.Drawing.Point(251, 6);
            this.lnkClearAll.Name = "lnkClearAll";
            this.lnkClearAll.OverrideFocus.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.lnkClearAll.Size = new System.Drawing.Size(91, 30);
            this.lnkClearAll.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(100)))), ((int)(((byte)(127)))));
            this.lnkClearAll.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lnkClearAll.TabIndex = 55;
            this.lnkClearAll.Tag = "btnclear";
            this.lnkClearAll.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.btnclear;
            this.lnkClearAll.Values.Text = "清空列表";
            this.lnkClearAll.MouseLeave += new System.EventHandler(this.lnkBack_MouseLeave);
            this.lnkClearAll.LinkClicked += new System.EventHandler(this.btnClearAll_Click);
            this.lnkClearAll.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseDown);
            this.lnkClearAll.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseUp);
            this.lnkClearAll.MouseEnter += new System.EventHandler(this.lnkBack_MouseEnter);
            // 
            // kryptonBorderEdge3
            // 
            this.kryptonBorderEdge3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonBorderEdge3.Location = new System.Drawing.Point(0, 40);
            this.kryptonBorderEdge3.Name = "kryptonBorderEdge3";
            this.kryptonBorderEdge3.Size = new System.Drawing.Size(684, 1);
            this.kryptonBorderEdge3.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(214)))), ((int)(((byte)(241)))));
            // 
            // kryptonBorderEdge2
            // 
            this.kryptonBorderEdge2.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonBorderEdge2.Location = new System.Drawing.Point(0, 0);
            this.kryptonBorderEdge2.Name = "kryptonBorderEdge2";
            this.kryptonBorderEdge2.Size = new System.Drawing.Size(684, 1);
            this.kryptonBorderEdge2.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(214)))), ((int)(((byte)(241)))));
            // 
            // lnkStartTest
            // 
            this.lnkStartTest.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicPanel;
            this.lnkStartTest.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.lnkStartTest.LinkVisited = true;
            this.lnkStartTest.Location = new System.Drawing.Point(3, 6);
            this.lnkStartTest.Name = "lnkStartTest";
            this.lnkStartTest.OverrideFocus.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.lnkStartTest.Size = new System.Drawing.Size(85, 30);
            this.lnkStartTest.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(100)))), ((int)(((byte)(127)))));
            this.lnkStartTest.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lnkStartTest.TabIndex = 56;
            this.lnkStartTest.Tag = "btntestall";
            this.lnkStartTest.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.btntestall;
            this.lnkStartTest.Values.Text = "全部练习";
            this.lnkStartTest.MouseLeave += new System.EventHandler(this.lnkBack_MouseLeave);
            this.lnkStartTest.LinkClicked += new System.EventHandler(this.btnStartTest_Click);
            this.lnkStartTest.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseDown);
            this.lnkStartTest.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseUp);
            this.lnkStartTest.MouseEnter += new System.EventHandler(this.lnkBack_MouseEnter);
            // 
            // lnkRemoveItem
            // 
            this.lnkRemoveItem.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicPanel;
            this.lnkRemoveItem.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.lnkRemoveItem.LinkVisited = true;
            this.lnkRemoveItem.Location = new System.Drawing.Point(168, 6);
            this.lnkRemoveItem.Name = "lnkRemoveItem";
            this.lnkRemoveItem.OverrideFocus.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.lnkRemoveItem.Size = new System.Drawing.Size(91, 30);
            this.lnkRemoveItem.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(100)))), ((int)(((byte)(127)))));
            this.lnkRemoveItem.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lnkRemoveItem.TabIndex = 54;
            this.lnkRemoveItem.Tag = "btndeleteitem";
            this.lnkRemoveItem.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.btndeleteitem;
            this.lnkRemoveItem.Values.Text = "删除所选";
            this.lnkRemoveItem.MouseLeave += new System.EventHandler(this.lnkBack_MouseLeave);
            this.lnkRemoveItem.LinkClicked += new System.EventHandler(this.btnRemoveItem_Click);
            this.lnkRemoveItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseDown);
            this.lnkRemoveItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseUp);
            this.lnkRemoveItem.MouseEnter += new System.EventHandler(this.lnkBack_MouseEnter);
            // 
            // lblTotalCount
            // 
            this.lblTotalCount.Location = new System.Drawing.Point(455, 11);
            this.lblTotalCount.Name = "lblTotalCount";
            this.lblTotalCount.Size = new System.Drawing.Size(36, 24);
            this.lblTotalCount.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(0)))));
            this.lblTotalCount.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold);
            this.lblTotalCount.TabIndex = 20;
            this.lblTotalCount.Values.Text = "1类";
            // 
            // lnkStartTestSelected
            // 
            this.lnkStartTestSelected.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicPanel;
            this.lnkStartTestSelected.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.lnkStartTestSelected.LinkVisited = true;
            this.lnkStartTestSelected.Location = new System.Drawing.Point(84, 6);
            this.lnkStartTestSelected.Name = "lnkStartTestSelected";
            this.lnkStartTestSelected.OverrideFocus.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.lnkStartTestSelected.Size = new System.Drawing.Size(91, 30);
            this.lnkStartTestSelected.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(100)))), ((int)(((byte)(127)))));
            this.lnkStartTestSelected.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lnkStartTestSelected.TabIndex = 53;
            this.lnkStartTestSelected.Tag = "btntestselected";
            this.lnkStartTestSelected.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.btntestselected;
            this.lnkStartTestSelected.Values.Text = "练习所选";
            this.lnkStartTestSelected.MouseLeave += new System.EventHandler(this.lnkBack_MouseLeave);
            this.lnkStartTestSelected.LinkClicked += new System.EventHandler(this.lnkStartTestSelected_Click);
            this.lnkStartTestSelected.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseDown);
            this.lnkStartTestSelected.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseUp);
            this.lnkStartTestSelected.MouseEnter += new System.EventHandler(this.lnkBack_MouseEnter);
            // 
            // panError
            // 
            this.panError.Controls.Add(this.rbErrCount3);
            this.panError.Controls.Add(this.rbErrCount2);
            this.panError.Controls.Add(this.rbErrCount1);
            this.panError.Controls.Add(this.rbErrCount0);
            this.panError.Controls.Add(this.kryptonLabel3);
            this.panError.Location = new System.Drawing.Point(512, 7);
            this.panError.Name = "panError";
            this.panError.Size = new System.Drawing.Size(267, 30);
            this.panError.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.panError.TabIndex = 52;
            this.panError.Visible = false;
            // 
            // rbErrCount3
            // 
            this.rbErrCount3.AutoSize = true;
            this.rbErrCount3.BackColor = System.Drawing.Color.Transparent;
            this.rbErrCount3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbErrCount3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(100)))), ((int)(((byte)(127)))));
            this.rbErrCount3.Location = new System.Drawing.Point(204, 5);
            this.rbErrCount3.Name = "rbErrCount3";
            this.rbErrCount3.Size = new System.Drawing.Size(69, 21);
            this.rbErrCount3.TabIndex = 4;
            this.rbErrCount3.Text = "超过2次";
            this.rbErrCount3.UseVisualStyleBackColor = false;
            this.rbErrCount3.CheckedChanged += new System.EventHandler(this.rbErrCount0_CheckedChanged);
            // 
            // rbErrCount2
            // 
            this.rbErrCount2.AutoSize = true;
            this.rbErrCount2.BackColor = System.Drawing.Color.Transparent;
            this.rbErrCount2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbErrCount2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(100)))), ((int)(((byte)(127)))));
            this.rbErrCount2.Location = new System.Drawing.Point(161, 6);
            this.rbErrCount2.Name = "rbErrCount2";
            this.rbErrCount2.Size = new System.Drawing.Size(45, 21);
            this.rbErrCount2.TabIndex = 3;
            this.rbErrCount2.Text = "2次";
            this.rbErrCount2.UseVisualStyleBackColor = false;
            this.rbErrCount2.CheckedChanged += new System.EventHandler(this.rbErrCount0_CheckedChanged);
            // 
            // rbErrCount1
            // 
            this.rbErrCount1.AutoSize = true;
            this.rbErrCount1.BackColor = System.Drawing.Color.Transparent;
            this.rbErrCount1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbErrCount1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(100)))), ((int)(((byte)(127)))));
            this.rbErrCount1.Location = new System.Drawing.Point(114, 5);
            this.rbErrCount1.Name = "rbErrCount1";
            this.rbErrCount1.Size = new System.Drawing.Size(45, 21);
            this.rbErrCount1.TabIndex = 2;
            this.rbErrCount1.Text = "1次";
            this.rbErrCount1.UseVisualStyleBackColor = false;
            this.rbErrCount1.CheckedChanged += new System.EventHandler(this.rbErrCount0_CheckedChanged);
            // 
            // rbErrCount0
            // 
            this.rbErrCount0.AutoSize = true;
            this.rbErrCount0.BackColor = System.Drawing.Color.Transparent;
            this.rbErrCount0.Checked = true;
            this.rbErrCount0.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbErrCount0.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(100)))), ((int)(((byte)(127)))));
            this.rbErrCount0.Location = new System.Drawing.Point(62, 5);
            this.rbErrCount0.Name = "rbErrCount0";
            this.rbErrCount0.Size = new System.Drawing.Size(50, 21);
            this.rbErrCount0.TabIndex = 0;
            this.rbErrCount0.TabStop = true;
            this.rbErrCount0.Text = "全部";
            this.rbErrCount0.UseVisualStyleBackColor = false;
            this.rbErrCount0.CheckedChanged += new System.EventHandler(this.rbErrCount0_CheckedChanged);
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(-1, 6);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(63, 20);
            this.kryptonLabel3.StateCommon.ShortText.Color1 = System.Drawing.Color.Navy;
            this.kryptonLabel3.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.kryptonLabel3.TabIndex = 1;
            this.kryptonLabel3.Values.Text = "错次过滤:";
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(347, 10);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(121, 22);
            this.kryptonLabel2.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(100)))), ((int)(((byte)(127)))));
            this.kryptonLabel2.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.kryptonLabel2.TabIndex = 19;
            this.kryptonLabel2.Values.Text = "当前共有 错题：";
            // 
            // pan2
            // 
            this.pan2.Controls.Add(this.subjectShowPanel1);
            this.pan2.Controls.Add(this.panTools);
            this.pan2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan2.Location = new System.Drawing.Point(234, 0);
            this.pan2.Name = "pan2";
            this.pan2.Size = new System.Drawing.Size(684, 536);
            this.pan2.StateCommon.Color1 = System.Drawing.Color.White;
            this.pan2.TabIndex = 9;
            this.pan2.Visible = false;
            // 
            // subjectShowPanel1
            // 
            this.subjectShowPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.subjectShowPanel1.Font = new System.Drawing.Font("宋体", 11F);
            this.subjectShowPanel1.Location = new System.Drawing.Point(0, 41);
            this.subjectShowPanel1.Name = "subjectShowPanel1";
            this.subjectShowPanel1.Size = new System.Drawing.Size(684, 495);
            this.subjectShowPanel1.SubjectShowTime = TALVITOR.Entity.SubjectShowTime.Test;
            this.subjectShowPanel1.TabIndex = 7;
            // 
            // tlChapterList
            // 
            this.tlChapterList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlChapterList.AutoScroll = true;
            this.tlChapterList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(234)))), ((int)(((byte)(250)))));
            this.tlChapterList.CourseId = 0;
            this.tlChapterList.CourseType = 0;
            this.tlChapterList.Location = new System.Drawing.Point(1, 37);
            this.tlChapterList.Name = "tlChapterList";
            this.tlChapterList.SelectedIndex = -1;
            this.tlChapterList.Size = new System.Drawing.Size(233, 463);
            this.tlChapterList.TabIndex = 33;
            this.tlChapterList.SelectedIndexChanged += new System.EventHandler(this.tlChapterList_SelectedIndexChanged);
            // 
            // SelectSubjectPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pan1);
            this.Controls.Add(this.pan2);
            this.Controls.Add(this.panLeft);
            this.Name = "SelectSubjectPanel";
            this.Size = new System.Drawing.Size(918, 536);
            ((System.ComponentModel.ISupportInitialize)(this.panLeft)).EndInit();
            this.panLeft.ResumeLayout(false);
            this.panLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panDistrict)).EndInit();
            this.panDistrict.ResumeLayout(false);
            this.panDistrict.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panLeftTitle)).EndInit();
            this.panLeftTitle.ResumeLayout(false);
            this.panLeftTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panTools)).EndInit();
            this.panTools.ResumeLayout(false);
            this.panTools.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pan1)).EndInit();
            this.pan1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panError)).EndInit();
            this.panError.ResumeLayout(false);
            this.panError.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pan2)).EndInit();
            this.pan2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonPanel panLeft;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panLeftTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblLeftTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panTools;
        private SubjectShowPanel subjectShowPanel1;
        private System.Windows.Forms.ImageList imageList1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel pan1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel pan2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblTotalCount;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView grid;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkSelectAll;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panDistrict;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panError;
        private System.Windows.Forms.RadioButton rbErrCount3;
        private System.Windows.Forms.RadioButton rbErrCount2;
        private System.Windows.Forms.RadioButton rbErrCount1;
        private System.Windows.Forms.RadioButton rbErrCount0;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private System.Windows.Forms.RadioButton rbErrStatus1;
        private System.Windows.Forms.RadioButton rbErrStatus0;
        private HtmlRenderer.HtmlLabel htmSubjectContext;
        private System.Windows.Forms.DataGridViewCheckBoxColumn bselected;
        private System.Windows.Forms.DataGridViewTextBoxColumn ctitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn gcchaptername;
        private System.Windows.Forms.DataGridViewTextBoxColumn csubjectname;
        private System.Windows.Forms.DataGridViewTextBoxColumn danswerdate;
        private System.Windows.Forms.DataGridViewTextBoxColumn iwrong;
        private System.Windows.Forms.DataGridViewTextBoxColumn isubjectid;
        private System.Windows.Forms.DataGridViewTextBoxColumn gcchapterid;

        private KryptonBorderEdge kryptonBorderEdge1;
        private KryptonBorderEdge kryptonBorderEdge4;
        private KryptonBorderEdge kryptonBorderEdge5;
        private KryptonBorderEdge kryptonBorderEdge6;
        private KryptonBorderEdge kryptonBorderEdge7;
        private KryptonBorderEdge kryptonBorderEdge2;
        private KryptonBorderEdge kryptonBorderEdge3;
        private KryptonBorderEdge kryptonBorderEdge8;
        private KryptonBorderEdge kryptonBorderEdge9;
        private KryptonLinkLabel lnkScreen;
        private KryptonLinkLabel lnkZoomin;
        private KryptonLinkLabel lnkZoomout;
        private KryptonLinkLabel lnkPrint;
        private KryptonLinkLabel lnkReTest;
        private KryptonLinkLabel lnkShowAllAnswer;
        private KryptonLinkLabel lnkBack;
        private KryptonLinkLabel lnkCompleteTest;
        private KryptonLinkLabel btnShowEbbinghaus;
        private KryptonLinkLabel lnkClearAll;
        private KryptonLinkLabel lnkStartTest;
        private KryptonLinkLabel lnkRemoveItem;
        private KryptonLinkLabel lnkStartTestSelected;
        private KryptonLabel lblDistrictCaption;
        private KryptonLabel lblDistrict;
        private KryptonLinkLabel lnkChangeDistrict;
        private ChapterListPanel tlChapterList;
    }
}
