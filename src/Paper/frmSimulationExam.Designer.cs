namespace TALVITOR.ExamClient.Paper
{
    partial class frmSimulationExam
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSimulationExam));
            this.panLeft = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.btnExit = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnSumit = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.lblTimeBalance = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel14 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblUndoCount = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel12 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblFinishCount = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel10 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblTotalCount = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.panLeftTitle = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblLeftTitle = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.panTools = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonBorderEdge3 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.kryptonBorderEdge2 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.lnkZoomout = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.lnkPrint = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.lnkZoomin = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.lnkCalc = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.panBackground = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.lblScore = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblScoreCaption = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblPaperName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblTime = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblTimeCaption = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonPanel2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonCheckSet1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckSet(this.components);
            this.panSubjectList = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.subjectShowPanel1 = new TALVITOR.ExamClient.Forms.SubjectShowPanel();
            ((System.ComponentModel.ISupportInitialize)(this.panLeft)).BeginInit();
            this.panLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panLeftTitle)).BeginInit();
            this.panLeftTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panTools)).BeginInit();
            this.panTools.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panBackground)).BeginInit();
            this.panBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonCheckSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panSubjectList)).BeginInit();
            this.SuspendLayout();
            // 
            // panLeft
            // 
            this.panLeft.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.panLeft.Controls.Add(this.panSubjectList);
            this.panLeft.Controls.Add(this.btnExit);
            this.panLeft.Controls.Add(this.btnSumit);
            this.panLeft.Controls.Add(this.lblTimeBalance);
            this.panLeft.Controls.Add(this.kryptonLabel14);
            this.panLeft.Controls.Add(this.lblUndoCount);
            this.panLeft.Controls.Add(this.kryptonLabel12);
            this.panLeft.Controls.Add(this.lblFinishCount);
            this.panLeft.Controls.Add(this.kryptonLabel10);
            this.panLeft.Controls.Add(this.lblTotalCount);
            this.panLeft.Controls.Add(this.kryptonLabel2);
            this.panLeft.Controls.Add(this.panLeftTitle);
            this.panLeft.Controls.Add(this.panTools);
            this.panLeft.Location = new System.Drawing.Point(764, 2);
            this.panLeft.Name = "panLeft";
            this.panLeft.Size = new System.Drawing.Size(254, 592);
            this.panLeft.StateCommon.Color1 = System.Drawing.Color.White;
            this.panLeft.StateCommon.Color2 = System.Drawing.Color.White;
            this.panLeft.TabIndex = 5;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnExit.Location = new System.Drawing.Point(137, 216);
            this.btnExit.Name = "btnExit";
            this.btnExit.OverrideDefault.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnExit.OverrideDefault.Border.Color1 = System.Drawing.Color.White;
            this.btnExit.OverrideDefault.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnExit.Size = new System.Drawing.Size(112, 35);
            this.btnExit.StateCommon.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnExit.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.btnExit.StateCommon.Border.Color1 = System.Drawing.Color.White;
            this.btnExit.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnExit.StateCommon.Border.Rounding = 3;
            this.btnExit.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.btnExit.StateCommon.Content.ShortText.Font = new System.Drawing.Font("", 10F);
            this.btnExit.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnExit.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnExit.StatePressed.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_02_active;
            this.btnExit.StatePressed.Border.Color1 = System.Drawing.Color.White;
            this.btnExit.StatePressed.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnExit.StateTracking.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_02_hover;
            this.btnExit.StateTracking.Border.Color1 = System.Drawing.Color.White;
            this.btnExit.StateTracking.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnExit.TabIndex = 95;
            this.btnExit.Values.Text = "退出考试";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnSumit
            // 
            this.btnSumit.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSumit.Location = new System.Drawing.Point(19, 216);
            this.btnSumit.Name = "btnSumit";
            this.btnSumit.OverrideDefault.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_01;
            this.btnSumit.OverrideDefault.Border.Color1 = System.Drawing.Color.White;
            this.btnSumit.OverrideDefault.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnSumit.Size = new System.Drawing.Size(112, 35);
            this.btnSumit.StateCommon.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_01;
            this.btnSumit.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.btnSumit.StateCommon.Border.Color1 = System.Drawing.Color.White;
            this.btnSumit.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnSumit.StateCommon.Border.Rounding = 3;
            this.btnSumit.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.btnSumit.StateCommon.Content.ShortText.Font = new System.Drawing.Font("", 10F);
            this.btnSumit.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnSumit.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnSumit.StatePressed.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_01_active;
            this.btnSumit.StatePressed.Border.Color1 = System.Drawing.Color.White;
            this.btnSumit.StatePressed.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnSumit.StateTracking.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_01_hover;
            this.btnSumit.StateTracking.Border.Color1 = System.Drawing.Color.White;
            this.btnSumit.StateTracking.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnSumit.TabIndex = 94;
            this.btnSumit.Values.Text = "试卷提交";
            this.btnSumit.Click += new System.EventHandler(this.btnSumit_Click);
            // 
            // lblTimeBalance
            // 
            this.lblTimeBalance.Location = new System.Drawing.Point(73, 142);
            this.lblTimeBalance.Name = "lblTimeBalance";
            this.lblTimeBalance.Size = new System.Drawing.Size(86, 22);
            this.lblTimeBalance.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(192, 64, 0);
            this.lblTimeBalance.StateCommon.ShortText.Font = new System.Drawing.Font("", 13F, System.Drawing.FontStyle.Bold);
            this.lblTimeBalance.TabIndex = 31;
            this.lblTimeBalance.Values.Text = "练习模式";
            // 
            // kryptonLabel14
            // 
            this.kryptonLabel14.Location = new System.Drawing.Point(5, 143);
            this.kryptonLabel14.Name = "kryptonLabel14";
            this.kryptonLabel14.Size = new System.Drawing.Size(83, 20);
            this.kryptonLabel14.StateCommon.ShortText.Font = new System.Drawing.Font("Microsoft YaHei UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.kryptonLabel14.TabIndex = 30;
            this.kryptonLabel14.Values.Text = "";
            // 
            // lblUndoCount
            // 
            this.lblUndoCount.Location = new System.Drawing.Point(73, 113);
            this.lblUndoCount.Name = "lblUndoCount";
            this.lblUndoCount.Size = new System.Drawing.Size(39, 24);
            this.lblUndoCount.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(192, 64, 0);
            this.lblUndoCount.StateCommon.ShortText.Font = new System.Drawing.Font("", 13F, System.Drawing.FontStyle.Bold);
            this.lblUndoCount.TabIndex = 29;
            this.lblUndoCount.Values.Text = "0";
            // 
            // kryptonLabel12
            // 
            this.kryptonLabel12.Location = new System.Drawing.Point(18, 114);
            this.kryptonLabel12.Name = "kryptonLabel12";
            this.kryptonLabel12.Size = new System.Drawing.Size(69, 20);
            this.kryptonLabel12.StateCommon.ShortText.Font = new System.Drawing.Font("Microsoft YaHei UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.kryptonLabel12.TabIndex = 28;
            this.kryptonLabel12.Values.Text = "";
            // 
            // lblFinishCount
            // 
            this.lblFinishCount.Location = new System.Drawing.Point(73, 80);
            this.lblFinishCount.Name = "lblFinishCount";
            this.lblFinishCount.Size = new System.Drawing.Size(39, 24);
            this.lblFinishCount.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(192, 64, 0);
            this.lblFinishCount.StateCommon.ShortText.Font = new System.Drawing.Font("", 13F, System.Drawing.FontStyle.Bold);
            this.lblFinishCount.TabIndex = 27;
            this.lblFinishCount.Values.Text = "0";
            // 
            // kryptonLabel10
            // 
            this.kryptonLabel10.Location = new System.Drawing.Point(18, 81);
            this.kryptonLabel10.Name = "kryptonLabel10";
            this.kryptonLabel10.Size = new System.Drawing.Size(69, 20);
            this.kryptonLabel10.StateCommon.ShortText.Font = new System.Drawing.Font("Microsoft YaHei UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.kryptonLabel10.TabIndex = 26;
            this.kryptonLabel10.Values.Text = "";
            // 
            // lblTotalCount
            // 
            this.lblTotalCount.Location = new System.Drawing.Point(73, 51);
            this.lblTotalCount.Name = "lblTotalCount";
            this.lblTotalCount.Size = new System.Drawing.Size(39, 24);
            this.lblTotalCount.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(192, 64, 0);
            this.lblTotalCount.StateCommon.ShortText.Font = new System.Drawing.Font("", 13F, System.Drawing.FontStyle.Bold);
            this.lblTotalCount.TabIndex = 18;
            this.lblTotalCount.Values.Text = "0";
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(18, 52);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(69, 20);
            this.kryptonLabel2.StateCommon.ShortText.Font = new System.Drawing.Font("Microsoft YaHei UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.kryptonLabel2.TabIndex = 17;
            this.kryptonLabel2.Values.Text = "";
            // 
            // panLeftTitle
            // 
            this.panLeftTitle.Controls.Add(this.kryptonLabel3);
            this.panLeftTitle.Controls.Add(this.lblLeftTitle);
            this.panLeftTitle.Controls.Add(this.kryptonLabel1);
            this.panLeftTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panLeftTitle.Location = new System.Drawing.Point(0, 0);
            this.panLeftTitle.Name = "panLeftTitle";
            this.panLeftTitle.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridHeaderColumnList;
            this.panLeftTitle.Size = new System.Drawing.Size(254, 33);
            this.panLeftTitle.StateCommon.Color1 = System.Drawing.Color.FromArgb(249, 249, 249);
            this.panLeftTitle.StateCommon.Color2 = System.Drawing.Color.FromArgb(249, 249, 249);
            this.panLeftTitle.StateNormal.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.panLeftTitle.TabIndex = 9;
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.kryptonLabel3.Location = new System.Drawing.Point(3, 6);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(24, 22);
            this.kryptonLabel3.StateNormal.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kryptonLabel3.StateNormal.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kryptonLabel3.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.kryptonLabel3.StateNormal.ShortText.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.kryptonLabel3.StateNormal.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.kryptonLabel3.StateNormal.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kryptonLabel3.TabIndex = 9;
            this.kryptonLabel3.Values.Image = ((System.Drawing.Image)(resources.GetObject("kryptonLabel3.Values.Image")));
            this.kryptonLabel3.Values.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.kryptonLabel3.Values.Text = "";
            // 
            // lblLeftTitle
            // 
            this.lblLeftTitle.AutoSize = false;
            this.lblLeftTitle.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.lblLeftTitle.Location = new System.Drawing.Point(26, 9);
            this.lblLeftTitle.Name = "lblLeftTitle";
            this.lblLeftTitle.Size = new System.Drawing.Size(66, 18);
            this.lblLeftTitle.StateCommon.ShortText.Color1 = System.Drawing.Color.Gray;
            this.lblLeftTitle.StateNormal.ShortText.Color1 = System.Drawing.Color.Gray;
            this.lblLeftTitle.StateNormal.ShortText.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLeftTitle.TabIndex = 8;
            this.lblLeftTitle.Values.Text = "";
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.AutoSize = false;
            this.kryptonLabel1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.kryptonLabel1.Location = new System.Drawing.Point(6, 7);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(23, 21);
            this.kryptonLabel1.StateNormal.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kryptonLabel1.StateNormal.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kryptonLabel1.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.kryptonLabel1.StateNormal.ShortText.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.kryptonLabel1.StateNormal.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.kryptonLabel1.StateNormal.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kryptonLabel1.TabIndex = 7;
            this.kryptonLabel1.Values.Image = ((System.Drawing.Image)(resources.GetObject("kryptonLabel1.Values.Image")));
            this.kryptonLabel1.Values.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.kryptonLabel1.Values.Text = "";
            // 
            // panTools
            // 
            this.panTools.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panTools.Controls.Add(this.kryptonBorderEdge3);
            this.panTools.Controls.Add(this.kryptonBorderEdge2);
            this.panTools.Controls.Add(this.lnkZoomout);
            this.panTools.Controls.Add(this.lnkPrint);
            this.panTools.Controls.Add(this.lnkZoomin);
            this.panTools.Controls.Add(this.lnkCalc);
            this.panTools.Location = new System.Drawing.Point(3, 169);
            this.panTools.Name = "panTools";
            this.panTools.Size = new System.Drawing.Size(250, 38);
            this.panTools.StateCommon.Color1 = System.Drawing.Color.FromArgb(237, 242, 246);
            this.panTools.StateCommon.Color2 = System.Drawing.Color.FromArgb(237, 242, 246);
            this.panTools.TabIndex = 6;
            this.panTools.Visible = false;
            // 
            // kryptonBorderEdge3
            // 
            this.kryptonBorderEdge3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonBorderEdge3.Location = new System.Drawing.Point(0, 37);
            this.kryptonBorderEdge3.Name = "kryptonBorderEdge3";
            this.kryptonBorderEdge3.Size = new System.Drawing.Size(250, 1);
            this.kryptonBorderEdge3.StateCommon.Color1 = System.Drawing.Color.FromArgb(180, 214, 241);
            // 
            // kryptonBorderEdge2
            // 
            this.kryptonBorderEdge2.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonBorderEdge2.Location = new System.Drawing.Point(0, 0);
            this.kryptonBorderEdge2.Name = "kryptonBorderEdge2";
            this.kryptonBorderEdge2.Size = new System.Drawing.Size(250, 1);
            this.kryptonBorderEdge2.StateCommon.Color1 = System.Drawing.Color.FromArgb(180, 214, 241);
            // 
            // lnkZoomout
            // 
            this.lnkZoomout.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lnkZoomout.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ToolTip;
            this.lnkZoomout.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.lnkZoomout.LinkVisited = true;
            this.lnkZoomout.Location = new System.Drawing.Point(129, 5);
            this.lnkZoomout.Name = "lnkZoomout";
            this.lnkZoomout.OverrideFocus.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.lnkZoomout.Size = new System.Drawing.Size(63, 30);
            this.lnkZoomout.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(63, 100, 127);
            this.lnkZoomout.StateCommon.ShortText.Font = new System.Drawing.Font("", 10F);
            this.lnkZoomout.TabIndex = 35;
            this.lnkZoomout.Tag = "";
            this.lnkZoomout.Values.Image = TALVITOR.ExamClient.Properties.Resources.btnzoomin;
            this.lnkZoomout.Values.Text = "";
            this.lnkZoomout.LinkClicked += new System.EventHandler(this.lnkZoomout_LinkClicked);
            // 
            // lnkPrint
            // 
            this.lnkPrint.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lnkPrint.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ToolTip;
            this.lnkPrint.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.lnkPrint.LinkVisited = true;
            this.lnkPrint.Location = new System.Drawing.Point(71, 5);
            this.lnkPrint.Name = "lnkPrint";
            this.lnkPrint.OverrideFocus.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.lnkPrint.Size = new System.Drawing.Size(63, 30);
            this.lnkPrint.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(63, 100, 127);
            this.lnkPrint.StateCommon.ShortText.Font = new System.Drawing.Font("", 10F);
            this.lnkPrint.TabIndex = 34;
            this.lnkPrint.Tag = "";
            this.lnkPrint.Values.Image = TALVITOR.ExamClient.Properties.Resources.btnprint;
            this.lnkPrint.Values.Text = "";
            this.lnkPrint.LinkClicked += new System.EventHandler(this.lblPrint_LinkClicked);
            // 
            // lnkZoomin
            // 
            this.lnkZoomin.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lnkZoomin.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ToolTip;
            this.lnkZoomin.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.lnkZoomin.LinkVisited = true;
            this.lnkZoomin.Location = new System.Drawing.Point(188, 5);
            this.lnkZoomin.Name = "lnkZoomin";
            this.lnkZoomin.OverrideFocus.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.lnkZoomin.Size = new System.Drawing.Size(63, 30);
            this.lnkZoomin.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(63, 100, 127);
            this.lnkZoomin.StateCommon.ShortText.Font = new System.Drawing.Font("", 10F);
            this.lnkZoomin.TabIndex = 36;
            this.lnkZoomin.Tag = "";
            this.lnkZoomin.Values.Image = TALVITOR.ExamClient.Properties.Resources.btnzoomout;
            this.lnkZoomin.Values.Text = "";
            this.lnkZoomin.LinkClicked += new System.EventHandler(this.lnkZoomin_LinkClicked);
            // 
            // lnkCalc
            // 
            this.lnkCalc.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ToolTip;
            this.lnkCalc.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.lnkCalc.LinkVisited = true;
            this.lnkCalc.Location = new System.Drawing.Point(1, 5);
            this.lnkCalc.Name = "lnkCalc";
            this.lnkCalc.OverrideFocus.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.lnkCalc.Size = new System.Drawing.Size(77, 30);
            this.lnkCalc.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(63, 100, 127);
            this.lnkCalc.StateCommon.ShortText.Font = new System.Drawing.Font("", 10F);
            this.lnkCalc.TabIndex = 37;
            this.lnkCalc.Tag = "";
            this.lnkCalc.Values.Image = TALVITOR.ExamClient.Properties.Resources.btnsubjectmode;
            this.lnkCalc.Values.Text = "";
            this.lnkCalc.LinkClicked += new System.EventHandler(this.lnkCalc_LinkClicked);
            // 
            // panBackground
            // 
            this.panBackground.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            this.panBackground.Controls.Add(this.lblScore);
            this.panBackground.Controls.Add(this.lblScoreCaption);
            this.panBackground.Controls.Add(this.lblPaperName);
            this.panBackground.Controls.Add(this.lblTime);
            this.panBackground.Controls.Add(this.lblTimeCaption);
            this.panBackground.Controls.Add(this.kryptonPanel1);
            this.panBackground.Controls.Add(this.kryptonPanel2);
            this.panBackground.Controls.Add(this.panLeft);
            this.panBackground.Controls.Add(this.subjectShowPanel1);
            this.panBackground.Location = new System.Drawing.Point(0, 0);
            this.panBackground.Name = "panBackground";
            this.panBackground.Size = new System.Drawing.Size(1024, 597);
            this.panBackground.StateCommon.Color1 = System.Drawing.Color.White;
            this.panBackground.TabIndex = 8;
            // 
            // lblScore
            // 
            this.lblScore.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblScore.Location = new System.Drawing.Point(471, 75);
            this.lblScore.Name = "lblScore";
            this.lblScore.Size = new System.Drawing.Size(39, 24);
            this.lblScore.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(192, 64, 0);
            this.lblScore.StateCommon.ShortText.Font = new System.Drawing.Font("", 13F, System.Drawing.FontStyle.Bold);
            this.lblScore.TabIndex = 35;
            this.lblScore.Values.Text = "";
            // 
            // lblScoreCaption
            // 
            this.lblScoreCaption.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblScoreCaption.Location = new System.Drawing.Point(399, 75);
            this.lblScoreCaption.Name = "lblScoreCaption";
            this.lblScoreCaption.Size = new System.Drawing.Size(83, 20);
            this.lblScoreCaption.StateCommon.ShortText.Color1 = System.Drawing.Color.DarkGray;
            this.lblScoreCaption.StateCommon.ShortText.Font = new System.Drawing.Font("Microsoft YaHei UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblScoreCaption.TabIndex = 34;
            this.lblScoreCaption.Values.Text = "";
            // 
            // lblPaperName
            // 
            this.lblPaperName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblPaperName.AutoSize = false;
            this.lblPaperName.Location = new System.Drawing.Point(42, 11);
            this.lblPaperName.Name = "lblPaperName";
            this.lblPaperName.Size = new System.Drawing.Size(683, 46);
            this.lblPaperName.StateCommon.ShortText.Color1 = System.Drawing.Color.SteelBlue;
            this.lblPaperName.StateCommon.ShortText.Font = new System.Drawing.Font("", 16F, System.Drawing.FontStyle.Bold);
            this.lblPaperName.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.lblPaperName.StateCommon.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.lblPaperName.TabIndex = 33;
            this.lblPaperName.Values.Text = "";
            // 
            // lblTime
            // 
            this.lblTime.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblTime.Location = new System.Drawing.Point(302, 75);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(57, 24);
            this.lblTime.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(192, 64, 0);
            this.lblTime.StateCommon.ShortText.Font = new System.Drawing.Font("", 13F, System.Drawing.FontStyle.Bold);
            this.lblTime.TabIndex = 32;
            this.lblTime.Values.Text = "";
            // 
            // lblTimeCaption
            // 
            this.lblTimeCaption.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblTimeCaption.Location = new System.Drawing.Point(230, 75);
            this.lblTimeCaption.Name = "lblTimeCaption";
            this.lblTimeCaption.Size = new System.Drawing.Size(83, 20);
            this.lblTimeCaption.StateCommon.ShortText.Color1 = System.Drawing.Color.DarkGray;
            this.lblTimeCaption.StateCommon.ShortText.Font = new System.Drawing.Font("Microsoft YaHei UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTimeCaption.TabIndex = 31;
            this.lblTimeCaption.Values.Text = "";
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.kryptonPanel1.Location = new System.Drawing.Point(762, 0);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new System.Drawing.Size(2, 596);
            this.kryptonPanel1.TabIndex = 16;
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Location = new System.Drawing.Point(17, 63);
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.Size = new System.Drawing.Size(741, 2);
            this.kryptonPanel2.TabIndex = 15;
            // 
            // panSubjectList
            // 
            this.panSubjectList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panSubjectList.AutoScroll = true;
            this.panSubjectList.Location = new System.Drawing.Point(2, 257);
            this.panSubjectList.Name = "panSubjectList";
            this.panSubjectList.Size = new System.Drawing.Size(250, 335);
            this.panSubjectList.StateCommon.Color1 = System.Drawing.Color.White;
            this.panSubjectList.StateCommon.Color2 = System.Drawing.Color.White;
            this.panSubjectList.TabIndex = 96;
            // 
            // subjectShowPanel1
            // 
            this.subjectShowPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.subjectShowPanel1.Font = new System.Drawing.Font("", 11F);
            this.subjectShowPanel1.Location = new System.Drawing.Point(9, 147);
            this.subjectShowPanel1.Name = "subjectShowPanel1";
            this.subjectShowPanel1.Size = new System.Drawing.Size(745, 447);
            this.subjectShowPanel1.SubjectShowTime = TALVITOR.Entity.SubjectShowTime.Examination;
            this.subjectShowPanel1.TabIndex = 7;
            // 
            // frmSimulationExam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSlateGray;
            this.ClientSize = new System.Drawing.Size(1018, 598);
            this.ControlBox = false;
            this.Controls.Add(this.panBackground);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "frmSimulationExam";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmSimulationExam_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmSimulationExam_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.panLeft)).EndInit();
            this.panLeft.ResumeLayout(false);
            this.panLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panLeftTitle)).EndInit();
            this.panLeftTitle.ResumeLayout(false);
            this.panLeftTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panTools)).EndInit();
            this.panTools.ResumeLayout(false);
            this.panTools.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panBackground)).EndInit();
            this.panBackground.ResumeLayout(false);
            this.panBackground.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonCheckSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panSubjectList)).EndInit();
            this.ResumeLayout(false);
        }

        private ComponentFactory.Krypton.Toolkit.KryptonPanel panLeft;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panLeftTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblLeftTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panTools;
        private TALVITOR.ExamClient.Forms.SubjectShowPanel subjectShowPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panBackground;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel2;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckSet kryptonCheckSet1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblTotalCount;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblScore;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblScoreCaption;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblPaperName;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblTime;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblTimeCaption;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblTimeBalance;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel14;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblUndoCount;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel12;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblFinishCount;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel10;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkZoomout;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkPrint;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkZoomin;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkCalc;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge3;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnExit;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnSumit;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panSubjectList;
    }
}
