namespace TALVITOR.ExamClient.Forms
{
    partial class SimulationListPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimulationListPanel));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panLeft = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonBorderEdge6 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.panDistrict = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.lblDistrictCaption = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblDistrict = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lnkChangeDistrict = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panLeftTitle = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonBorderEdge5 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.kryptonBorderEdge4 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.kryptonBorderEdge1 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblLeftTitle = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.panSubClass = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.btnCreatePaper = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.kryptonBorderEdge2 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.kryptonPanel2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.chkDo = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.chkUndo = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.kryptonCheckSet1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckSet(this.components);
            this.grid = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.cpapername = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itotalscore = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcreatedate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coplist = new System.Windows.Forms.DataGridViewButtonColumn();
            this.gcDrop = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ipaperid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridExamed = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.cpapername1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.gcError = new System.Windows.Forms.DataGridViewButtonColumn();
            this.gcShowAnswer = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn2 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ipaperid1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.picWarning = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.btnRegist = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnContinue = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.picDirectForCreate = new System.Windows.Forms.PictureBox();
            this.tlChapterList = new ChapterListPanel();
            ((System.ComponentModel.ISupportInitialize)(this.panLeft)).BeginInit();
            this.panLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panDistrict)).BeginInit();
            this.panDistrict.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panLeftTitle)).BeginInit();
            this.panLeftTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panSubClass)).BeginInit();
            this.panSubClass.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonCheckSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridExamed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWarning)).BeginInit();
            this.picWarning.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDirectForCreate)).BeginInit();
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
            this.kryptonBorderEdge6.StateCommon.Color1 = System.Drawing.Color.FromArgb(230, 230, 230);
            // 
            // panDistrict
            // 
            this.panDistrict.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panDistrict.Controls.Add(this.lblDistrictCaption);
            this.panDistrict.Controls.Add(this.lblDistrict);
            this.panDistrict.Controls.Add(this.lnkChangeDistrict);
            this.panDistrict.Location = new System.Drawing.Point(0, 502);
            this.panDistrict.Name = "panDistrict";
            this.panDistrict.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundList;
            this.panDistrict.Size = new System.Drawing.Size(234, 33);
            this.panDistrict.StateCommon.Color1 = System.Drawing.Color.FromArgb(249, 249, 249);
            this.panDistrict.StateCommon.Color2 = System.Drawing.Color.FromArgb(249, 249, 249);
            this.panDistrict.StateNormal.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.panDistrict.TabIndex = 28;
            // 
            // lblDistrictCaption
            // 
            this.lblDistrictCaption.Location = new System.Drawing.Point(17, 5);
            this.lblDistrictCaption.Name = "lblDistrictCaption";
            this.lblDistrictCaption.Size = new System.Drawing.Size(22, 22);
            this.lblDistrictCaption.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(62, 175, 243);
            this.lblDistrictCaption.StateCommon.ShortText.Font = new System.Drawing.Font("", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDistrictCaption.TabIndex = 16;
            this.lblDistrictCaption.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.location;
            this.lblDistrictCaption.Values.Text = "";
            // 
            // lblDistrict
            // 
            this.lblDistrict.Location = new System.Drawing.Point(40, 5);
            this.lblDistrict.Name = "lblDistrict";
            this.lblDistrict.Size = new System.Drawing.Size(54, 23);
            this.lblDistrict.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(111, 122, 144);
            this.lblDistrict.StateCommon.ShortText.Font = new System.Drawing.Font("", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDistrict.TabIndex = 17;
            this.lblDistrict.Values.Text = "";
            // 
            // lnkChangeDistrict
            // 
            this.lnkChangeDistrict.Location = new System.Drawing.Point(148, 5);
            this.lnkChangeDistrict.Name = "lnkChangeDistrict";
            this.lnkChangeDistrict.OverrideNotVisited.ShortText.Color1 = System.Drawing.Color.FromArgb(111, 122, 144);
            this.lnkChangeDistrict.Size = new System.Drawing.Size(69, 23);
            this.lnkChangeDistrict.StateCommon.ShortText.Font = new System.Drawing.Font("", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lnkChangeDistrict.TabIndex = 18;
            this.lnkChangeDistrict.Values.Text = "";
            this.lnkChangeDistrict.LinkClicked += new System.EventHandler(this.lnkChangeDistrict_LinkClicked);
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
            // panLeftTitle
            // 
            this.panLeftTitle.Controls.Add(this.kryptonBorderEdge5);
            this.panLeftTitle.Controls.Add(this.kryptonBorderEdge4);
            this.panLeftTitle.Controls.Add(this.kryptonBorderEdge1);
            this.panLeftTitle.Controls.Add(this.kryptonLabel1);
            this.panLeftTitle.Controls.Add(this.lblLeftTitle);
            this.panLeftTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panLeftTitle.Location = new System.Drawing.Point(0, 0);
            this.panLeftTitle.Name = "panLeftTitle";
            this.panLeftTitle.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundList;
            this.panLeftTitle.Size = new System.Drawing.Size(234, 41);
            this.panLeftTitle.StateCommon.Color1 = System.Drawing.Color.FromArgb(249, 249, 249);
            this.panLeftTitle.StateCommon.Color2 = System.Drawing.Color.FromArgb(249, 249, 249);
            this.panLeftTitle.StateNormal.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.panLeftTitle.TabIndex = 9;
            // 
            // kryptonBorderEdge5
            // 
            this.kryptonBorderEdge5.Dock = System.Windows.Forms.DockStyle.Right;
            this.kryptonBorderEdge5.Location = new System.Drawing.Point(233, 1);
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
            this.kryptonBorderEdge4.Size = new System.Drawing.Size(234, 1);
            this.kryptonBorderEdge4.StateCommon.Color1 = System.Drawing.Color.FromArgb(230, 230, 230);
            // 
            // kryptonBorderEdge1
            // 
            this.kryptonBorderEdge1.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonBorderEdge1.Location = new System.Drawing.Point(0, 0);
            this.kryptonBorderEdge1.Name = "kryptonBorderEdge1";
            this.kryptonBorderEdge1.Size = new System.Drawing.Size(234, 1);
            this.kryptonBorderEdge1.StateCommon.Color1 = System.Drawing.Color.FromArgb(180, 214, 241);
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
            this.kryptonLabel1.Location = new System.Drawing.Point(8, 11);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(24, 22);
            this.kryptonLabel1.StateNormal.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kryptonLabel1.StateNormal.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kryptonLabel1.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.kryptonLabel1.StateNormal.ShortText.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.kryptonLabel1.StateNormal.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.kryptonLabel1.StateNormal.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kryptonLabel1.TabIndex = 7;
            this.kryptonLabel1.Values.Image = ((System.Drawing.Image)(resources.GetObject("kryptonLabel1.Values.Image")));
            this.kryptonLabel1.Values.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.kryptonLabel1.Values.Text = "";
            // 
            // lblLeftTitle
            // 
            this.lblLeftTitle.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
            this.lblLeftTitle.Location = new System.Drawing.Point(30, 14);
            this.lblLeftTitle.Name = "lblLeftTitle";
            this.lblLeftTitle.Size = new System.Drawing.Size(60, 18);
            this.lblLeftTitle.StateNormal.ShortText.Color1 = System.Drawing.Color.Gray;
            this.lblLeftTitle.StateNormal.ShortText.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLeftTitle.TabIndex = 8;
            this.lblLeftTitle.Values.Text = "";
            // 
            // panSubClass
            // 
            this.panSubClass.Controls.Add(this.btnCreatePaper);
            this.panSubClass.Controls.Add(this.kryptonBorderEdge2);
            this.panSubClass.Controls.Add(this.kryptonPanel2);
            this.panSubClass.Controls.Add(this.chkDo);
            this.panSubClass.Controls.Add(this.chkUndo);
            this.panSubClass.Dock = System.Windows.Forms.DockStyle.Top;
            this.panSubClass.Location = new System.Drawing.Point(234, 0);
            this.panSubClass.Name = "panSubClass";
            this.panSubClass.Size = new System.Drawing.Size(684, 41);
            this.panSubClass.StateCommon.Color1 = System.Drawing.Color.FromArgb(237, 242, 246);
            this.panSubClass.StateCommon.Color2 = System.Drawing.Color.FromArgb(237, 242, 246);
            this.panSubClass.TabIndex = 6;
            // 
            // btnCreatePaper
            // 
            this.btnCreatePaper.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ToolTip;
            this.btnCreatePaper.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.btnCreatePaper.LinkVisited = true;
            this.btnCreatePaper.Location = new System.Drawing.Point(284, 8);
            this.btnCreatePaper.Name = "btnCreatePaper";
            this.btnCreatePaper.OverrideFocus.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnCreatePaper.Size = new System.Drawing.Size(91, 30);
            this.btnCreatePaper.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(63, 100, 127);
            this.btnCreatePaper.StateCommon.ShortText.Font = new System.Drawing.Font("", 10F);
            this.btnCreatePaper.TabIndex = 33;
            this.btnCreatePaper.Tag = "";
            this.btnCreatePaper.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.btnredo;
            this.btnCreatePaper.Values.Text = "";
            this.btnCreatePaper.MouseLeave += new System.EventHandler(this.lnkBack_MouseLeave);
            this.btnCreatePaper.LinkClicked += new System.EventHandler(this.btnCreatePaper_Click);
            this.btnCreatePaper.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseDown);
            this.btnCreatePaper.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseUp);
            this.btnCreatePaper.MouseEnter += new System.EventHandler(this.lnkBack_MouseEnter);
            // 
            // kryptonBorderEdge2
            // 
            this.kryptonBorderEdge2.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonBorderEdge2.Location = new System.Drawing.Point(0, 0);
            this.kryptonBorderEdge2.Name = "kryptonBorderEdge2";
            this.kryptonBorderEdge2.Size = new System.Drawing.Size(684, 1);
            this.kryptonBorderEdge2.StateCommon.Color1 = System.Drawing.Color.FromArgb(180, 214, 241);
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonPanel2.Location = new System.Drawing.Point(-1, 49);
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.Size = new System.Drawing.Size(686, 2);
            this.kryptonPanel2.TabIndex = 29;
            // 
            // chkDo
            // 
            this.chkDo.Checked = true;
            this.chkDo.Location = new System.Drawing.Point(34, 8);
            this.chkDo.Name = "chkDo";
            this.chkDo.Size = new System.Drawing.Size(105, 32);
            this.chkDo.StateCheckedNormal.Back.Color1 = System.Drawing.Color.FromArgb(5, 135, 235);
            this.chkDo.StateCheckedNormal.Back.Color2 = System.Drawing.Color.FromArgb(5, 135, 235);
            this.chkDo.StateCheckedNormal.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.TopLeftRight;
            this.chkDo.StateCheckedNormal.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.chkDo.StateCheckedNormal.Content.ShortText.Font = new System.Drawing.Font("", 9F);
            this.chkDo.StateCheckedPressed.Back.Color1 = System.Drawing.Color.FromArgb(5, 135, 235);
            this.chkDo.StateCheckedPressed.Back.Color2 = System.Drawing.Color.FromArgb(5, 135, 235);
            this.chkDo.StateCheckedPressed.Content.ShortText.Color1 = System.Drawing.Color.Gainsboro;
            this.chkDo.StateCheckedTracking.Back.Color1 = System.Drawing.Color.FromArgb(5, 135, 235);
            this.chkDo.StateCheckedTracking.Back.Color2 = System.Drawing.Color.FromArgb(5, 135, 235);
            this.chkDo.StateCheckedTracking.Content.ShortText.Color1 = System.Drawing.Color.Black;
            this.chkDo.StateCheckedTracking.Content.ShortText.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Underline);
            this.chkDo.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(247, 252, 255);
            this.chkDo.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(247, 252, 255);
            this.chkDo.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(217, 229, 243);
            this.chkDo.StateCommon.Border.Color2 = System.Drawing.Color.FromArgb(217, 229, 243);
            this.chkDo.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.TopLeftRight;
            this.chkDo.StateCommon.Border.Rounding = 8;
            this.chkDo.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.Gray;
            this.chkDo.StateCommon.Content.ShortText.Font = new System.Drawing.Font("", 9F);
            this.chkDo.TabIndex = 27;
            this.chkDo.Values.Text = "未考试";
            this.chkDo.CheckedChanged += new System.EventHandler(this.chkDo_CheckedChanged);
            // 
            // chkUndo
            // 
            this.chkUndo.Location = new System.Drawing.Point(145, 8);
            this.chkUndo.Name = "chkUndo";
            this.chkUndo.Size = new System.Drawing.Size(105, 32);
            this.chkUndo.StateCheckedNormal.Back.Color1 = System.Drawing.Color.FromArgb(5, 135, 235);
            this.chkUndo.StateCheckedNormal.Back.Color2 = System.Drawing.Color.FromArgb(5, 135, 235);
            this.chkUndo.StateCheckedNormal.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.chkUndo.StateCheckedNormal.Content.ShortText.Font = new System.Drawing.Font("", 9F);
            this.chkUndo.StateCheckedPressed.Back.Color1 = System.Drawing.Color.FromArgb(5, 135, 235);
            this.chkUndo.StateCheckedPressed.Back.Color2 = System.Drawing.Color.FromArgb(5, 135, 235);
            this.chkUndo.StateCheckedPressed.Content.ShortText.Color1 = System.Drawing.Color.Black;
            this.chkUndo.StateCheckedTracking.Back.Color1 = System.Drawing.Color.FromArgb(5, 135, 235);
            this.chkUndo.StateCheckedTracking.Back.Color2 = System.Drawing.Color.FromArgb(5, 135, 235);
            this.chkUndo.StateCheckedTracking.Content.ShortText.Color1 = System.Drawing.Color.Gainsboro;
            this.chkUndo.StateCheckedTracking.Content.ShortText.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Underline);
            this.chkUndo.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(247, 252, 255);
            this.chkUndo.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(247, 252, 255);
            this.chkUndo.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(217, 229, 243);
            this.chkUndo.StateCommon.Border.Color2 = System.Drawing.Color.FromArgb(217, 229, 243);
            this.chkUndo.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.TopLeftRight;
            this.chkUndo.StateCommon.Border.Rounding = 8;
            this.chkUndo.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.Gray;
            this.chkUndo.StateCommon.Content.ShortText.Font = new System.Drawing.Font("", 9F);
            this.chkUndo.TabIndex = 28;
            this.chkUndo.Values.Text = "";
            // 
            // kryptonCheckSet1
            // 
            this.kryptonCheckSet1.CheckButtons.Add(this.chkDo);
            this.kryptonCheckSet1.CheckButtons.Add(this.chkUndo);
            this.kryptonCheckSet1.CheckedButton = this.chkDo;
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeColumns = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grid.ColumnHeadersHeight = 40;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cpapername,
            this.itotalscore,
            this.dcreatedate,
            this.coplist,
            this.gcDrop,
            this.ipaperid});
            this.grid.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Sheet;
            this.grid.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlRibbon;
            this.grid.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.grid.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.grid.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.grid.Location = new System.Drawing.Point(236, 40);
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grid.RowTemplate.Height = 35;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grid.Size = new System.Drawing.Size(680, 493);
            this.grid.StateCommon.Background.Color1 = System.Drawing.Color.Transparent;
            this.grid.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.grid.StateCommon.DataCell.Border.Color1 = System.Drawing.Color.FromArgb(220, 224, 227);
            this.grid.StateCommon.DataCell.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.TopBottom;
            this.grid.StateCommon.DataCell.Content.Color1 = System.Drawing.Color.FromArgb(125, 127, 130);
            this.grid.StateCommon.DataCell.Content.Font = new System.Drawing.Font("", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grid.StateCommon.HeaderColumn.Back.Color1 = System.Drawing.Color.FromArgb(247, 252, 255);
            this.grid.StateCommon.HeaderColumn.Back.Color2 = System.Drawing.Color.FromArgb(247, 252, 255);
            this.grid.StateCommon.HeaderColumn.Border.Color1 = System.Drawing.Color.FromArgb(220, 224, 227);
            this.grid.StateCommon.HeaderColumn.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.TopBottom;
            this.grid.StateCommon.HeaderColumn.Content.Color1 = System.Drawing.Color.FromArgb(49, 142, 226);
            this.grid.StateCommon.HeaderColumn.Content.Color2 = System.Drawing.Color.FromArgb(49, 142, 226);
            this.grid.StateCommon.HeaderColumn.Content.Font = new System.Drawing.Font("", 10.5F, System.Drawing.FontStyle.Bold);
            this.grid.StateCommon.HeaderColumn.Content.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.grid.StateCommon.HeaderRow.Back.Color1 = System.Drawing.Color.Transparent;
            this.grid.StateCommon.HeaderRow.Back.Color2 = System.Drawing.Color.Transparent;
            this.grid.StateCommon.HeaderRow.Border.Color1 = System.Drawing.Color.FromArgb(220, 224, 227);
            this.grid.StateCommon.HeaderRow.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.TopBottom;
            this.grid.StateSelected.DataCell.Back.Color1 = System.Drawing.Color.Transparent;
            this.grid.StateSelected.DataCell.Back.Color2 = System.Drawing.Color.Transparent;
            this.grid.StateSelected.DataCell.Content.Color1 = System.Drawing.Color.Black;
            this.grid.StateSelected.DataCell.Content.Color2 = System.Drawing.Color.Black;
            this.grid.StateSelected.HeaderRow.Back.Color1 = System.Drawing.Color.LightSkyBlue;
            this.grid.StateSelected.HeaderRow.Back.Color2 = System.Drawing.Color.LightSkyBlue;
            this.grid.TabIndex = 14;
            this.grid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellContentClick);
            // 
            // cpapername
            // 
            this.cpapername.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cpapername.DataPropertyName = "cpapername";
            this.cpapername.HeaderText = "";
            this.cpapername.Name = "cpapername";
            this.cpapername.ReadOnly = true;
            this.cpapername.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // itotalscore
            // 
            this.itotalscore.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.itotalscore.DataPropertyName = "itotalscore";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.itotalscore.DefaultCellStyle = dataGridViewCellStyle1;
            this.itotalscore.HeaderText = "";
            this.itotalscore.Name = "itotalscore";
            this.itotalscore.ReadOnly = true;
            this.itotalscore.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dcreatedate
            // 
            this.dcreatedate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dcreatedate.DataPropertyName = "dcreatedate";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.Format = "";
            this.dcreatedate.DefaultCellStyle = dataGridViewCellStyle2;
            this.dcreatedate.HeaderText = "";
            this.dcreatedate.Name = "dcreatedate";
            this.dcreatedate.ReadOnly = true;
            this.dcreatedate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dcreatedate.Width = 128;
            // 
            // coplist
            // 
            this.coplist.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.coplist.HeaderText = "开始考试";
            this.coplist.Name = "coplist";
            this.coplist.ReadOnly = true;
            this.coplist.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.coplist.Text = "";
            this.coplist.UseColumnTextForButtonValue = true;
            this.coplist.Width = 128;
            // 
            // gcDrop
            // 
            this.gcDrop.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.gcDrop.HeaderText = "删除";
            this.gcDrop.Name = "gcDrop";
            this.gcDrop.ReadOnly = true;
            this.gcDrop.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.gcDrop.Text = "删除";
            this.gcDrop.UseColumnTextForButtonValue = true;
            this.gcDrop.Width = 128;
            // 
            // ipaperid
            // 
            this.ipaperid.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ipaperid.DataPropertyName = "ipaperid";
            this.ipaperid.HeaderText = "ipaperid";
            this.ipaperid.Name = "ipaperid";
            this.ipaperid.ReadOnly = true;
            this.ipaperid.Visible = false;
            this.ipaperid.Width = 5;
            // 
            // gridExamed
            // 
            this.gridExamed.AllowUserToAddRows = false;
            this.gridExamed.AllowUserToDeleteRows = false;
            this.gridExamed.AllowUserToResizeColumns = false;
            this.gridExamed.AllowUserToResizeRows = false;
            this.gridExamed.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gridExamed.ColumnHeadersHeight = 40;
            this.gridExamed.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridExamed.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cpapername1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewButtonColumn1,
            this.gcError,
            this.gcShowAnswer,
            this.dataGridViewButtonColumn2,
            this.ipaperid1});
            this.gridExamed.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Sheet;
            this.gridExamed.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlRibbon;
            this.gridExamed.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.gridExamed.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.gridExamed.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.gridExamed.Location = new System.Drawing.Point(236, 40);
            this.gridExamed.Name = "gridExamed";
            this.gridExamed.ReadOnly = true;
            this.gridExamed.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridExamed.RowTemplate.Height = 35;
            this.gridExamed.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gridExamed.Size = new System.Drawing.Size(680, 493);
            this.gridExamed.StateCommon.Background.Color1 = System.Drawing.Color.Transparent;
            this.gridExamed.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.gridExamed.StateCommon.DataCell.Border.Color1 = System.Drawing.Color.FromArgb(220, 224, 227);
            this.gridExamed.StateCommon.DataCell.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.TopBottom;
            this.gridExamed.StateCommon.DataCell.Content.Color1 = System.Drawing.Color.FromArgb(125, 127, 130);
            this.gridExamed.StateCommon.DataCell.Content.Font = new System.Drawing.Font("", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridExamed.StateCommon.HeaderColumn.Back.Color1 = System.Drawing.Color.FromArgb(247, 252, 255);
            this.gridExamed.StateCommon.HeaderColumn.Back.Color2 = System.Drawing.Color.FromArgb(247, 252, 255);
            this.gridExamed.StateCommon.HeaderColumn.Border.Color1 = System.Drawing.Color.FromArgb(220, 224, 227);
            this.gridExamed.StateCommon.HeaderColumn.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.TopBottom;
            this.gridExamed.StateCommon.HeaderColumn.Content.Color1 = System.Drawing.Color.FromArgb(49, 142, 226);
            this.gridExamed.StateCommon.HeaderColumn.Content.Color2 = System.Drawing.Color.FromArgb(49, 142, 226);
            this.gridExamed.StateCommon.HeaderColumn.Content.Font = new System.Drawing.Font("", 10.5F, System.Drawing.FontStyle.Bold);
            this.gridExamed.StateCommon.HeaderColumn.Content.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.gridExamed.StateCommon.HeaderRow.Back.Color1 = System.Drawing.Color.Transparent;
            this.gridExamed.StateCommon.HeaderRow.Back.Color2 = System.Drawing.Color.Transparent;
            this.gridExamed.StateCommon.HeaderRow.Border.Color1 = System.Drawing.Color.FromArgb(220, 224, 227);
            this.gridExamed.StateCommon.HeaderRow.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.TopBottom;
            this.gridExamed.StateSelected.DataCell.Back.Color1 = System.Drawing.Color.Transparent;
            this.gridExamed.StateSelected.DataCell.Back.Color2 = System.Drawing.Color.Transparent;
            this.gridExamed.StateSelected.DataCell.Content.Color1 = System.Drawing.Color.Black;
            this.gridExamed.StateSelected.DataCell.Content.Color2 = System.Drawing.Color.Black;
            this.gridExamed.StateSelected.HeaderRow.Back.Color1 = System.Drawing.Color.LightSkyBlue;
            this.gridExamed.StateSelected.HeaderRow.Back.Color2 = System.Drawing.Color.LightSkyBlue;
            this.gridExamed.TabIndex = 30;
            this.gridExamed.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridExamed_CellContentClick);
            // 
            // cpapername1
            // 
            this.cpapername1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cpapername1.DataPropertyName = "cpapername";
            this.cpapername1.HeaderText = "";
            this.cpapername1.Name = "cpapername1";
            this.cpapername1.ReadOnly = true;
            this.cpapername1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Format = "";
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn2.HeaderText = "";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 70;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn3.DataPropertyName = "";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Format = "";
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn3.HeaderText = "";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.Width = 128;
            // 
            // dataGridViewButtonColumn1
            // 
            this.dataGridViewButtonColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewButtonColumn1.HeaderText = "";
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            this.dataGridViewButtonColumn1.ReadOnly = true;
            this.dataGridViewButtonColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn1.Text = "重新考试";
            this.dataGridViewButtonColumn1.UseColumnTextForButtonValue = true;
            this.dataGridViewButtonColumn1.Width = 80;
            // 
            // gcError
            // 
            this.gcError.HeaderText = "";
            this.gcError.Name = "gcError";
            this.gcError.ReadOnly = true;
            this.gcError.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.gcError.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.gcError.Text = "错题分析";
            this.gcError.UseColumnTextForButtonValue = true;
            this.gcError.Width = 80;
            // 
            // gcShowAnswer
            // 
            this.gcShowAnswer.HeaderText = "";
            this.gcShowAnswer.Name = "gcShowAnswer";
            this.gcShowAnswer.ReadOnly = true;
            this.gcShowAnswer.Text = "单击查看答案";
            this.gcShowAnswer.UseColumnTextForButtonValue = true;
            this.gcShowAnswer.Width = 80;
            // 
            // dataGridViewButtonColumn2
            // 
            this.dataGridViewButtonColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewButtonColumn2.HeaderText = "删除";
            this.dataGridViewButtonColumn2.Name = "dataGridViewButtonColumn2";
            this.dataGridViewButtonColumn2.ReadOnly = true;
            this.dataGridViewButtonColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn2.Text = "删除";
            this.dataGridViewButtonColumn2.UseColumnTextForButtonValue = true;
            this.dataGridViewButtonColumn2.Width = 80;
            // 
            // ipaperid1
            // 
            this.ipaperid1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ipaperid1.DataPropertyName = "ipaperid";
            this.ipaperid1.HeaderText = "ipaperid";
            this.ipaperid1.Name = "ipaperid1";
            this.ipaperid1.ReadOnly = true;
            this.ipaperid1.Visible = false;
            this.ipaperid1.Width = 5;
            // 
            // picWarning
            // 
            this.picWarning.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picWarning.Controls.Add(this.btnRegist);
            this.picWarning.Controls.Add(this.btnContinue);
            this.picWarning.Location = new System.Drawing.Point(265, 104);
            this.picWarning.Name = "picWarning";
            this.picWarning.Size = new System.Drawing.Size(617, 381);
            this.picWarning.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.picWarning.StateCommon.Image = ((System.Drawing.Image)(resources.GetObject("picWarning.StateCommon.Image")));
            this.picWarning.StateCommon.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.picWarning.TabIndex = 33;
            this.picWarning.Visible = false;
            // 
            // btnRegist
            // 
            this.btnRegist.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnRegist.Location = new System.Drawing.Point(106, 151);
            this.btnRegist.Name = "btnRegist";
            this.btnRegist.OverrideDefault.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnRegist.OverrideDefault.Border.Color1 = System.Drawing.Color.White;
            this.btnRegist.OverrideDefault.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnRegist.Size = new System.Drawing.Size(118, 36);
            this.btnRegist.StateCommon.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnRegist.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Stretch;
            this.btnRegist.StateCommon.Border.Color1 = System.Drawing.Color.Orange;
            this.btnRegist.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnRegist.StateCommon.Border.Rounding = 3;
            this.btnRegist.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.btnRegist.StateCommon.Content.ShortText.Font = new System.Drawing.Font("", 12F);
            this.btnRegist.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnRegist.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnRegist.StatePressed.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02_active;
            this.btnRegist.StatePressed.Border.Color1 = System.Drawing.Color.White;
            this.btnRegist.StatePressed.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnRegist.StateTracking.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02_hover;
            this.btnRegist.StateTracking.Border.Color1 = System.Drawing.Color.White;
            this.btnRegist.StateTracking.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnRegist.TabIndex = 69;
            this.btnRegist.Values.Text = "";
            this.btnRegist.Click += new System.EventHandler(this.btnRegist_Click);
            // 
            // btnContinue
            // 
            this.btnContinue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnContinue.Location = new System.Drawing.Point(106, 194);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.OverrideDefault.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnContinue.OverrideDefault.Border.Color1 = System.Drawing.Color.White;
            this.btnContinue.OverrideDefault.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnContinue.Size = new System.Drawing.Size(118, 36);
            this.btnContinue.StateCommon.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnContinue.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Stretch;
            this.btnContinue.StateCommon.Border.Color1 = System.Drawing.Color.Orange;
            this.btnContinue.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnContinue.StateCommon.Border.Rounding = 3;
            this.btnContinue.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.btnContinue.StateCommon.Content.ShortText.Font = new System.Drawing.Font("", 12F);
            this.btnContinue.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnContinue.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnContinue.StatePressed.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02_active;
            this.btnContinue.StatePressed.Border.Color1 = System.Drawing.Color.White;
            this.btnContinue.StatePressed.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnContinue.StateTracking.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02_hover;
            this.btnContinue.StateTracking.Border.Color1 = System.Drawing.Color.White;
            this.btnContinue.StateTracking.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnContinue.TabIndex = 68;
            this.btnContinue.Values.Text = "";
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // picDirectForCreate
            // 
            this.picDirectForCreate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picDirectForCreate.BackgroundImage")));
            this.picDirectForCreate.Location = new System.Drawing.Point(241, 60);
            this.picDirectForCreate.Name = "picDirectForCreate";
            this.picDirectForCreate.Size = new System.Drawing.Size(324, 61);
            this.picDirectForCreate.TabIndex = 29;
            this.picDirectForCreate.TabStop = false;
            // 
            // tlChapterList
            // 
            this.tlChapterList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tlChapterList.AutoScroll = true;
            this.tlChapterList.BackColor = System.Drawing.Color.FromArgb(196, 234, 250);
            this.tlChapterList.CourseId = 0;
            this.tlChapterList.CourseType = 0;
            this.tlChapterList.Location = new System.Drawing.Point(0, 37);
            this.tlChapterList.Name = "tlChapterList";
            this.tlChapterList.SelectedIndex = -1;
            this.tlChapterList.Size = new System.Drawing.Size(232, 462);
            this.tlChapterList.TabIndex = 33;
            this.tlChapterList.SelectedIndexChanged += new System.EventHandler(this.tlChapterList_SelectedIndexChanged);
            // 
            // SimulationListPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.picWarning);
            this.Controls.Add(this.gridExamed);
            this.Controls.Add(this.panSubClass);
            this.Controls.Add(this.panLeft);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.picDirectForCreate);
            this.Name = "SimulationListPanel";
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
            ((System.ComponentModel.ISupportInitialize)(this.panSubClass)).EndInit();
            this.panSubClass.ResumeLayout(false);
            this.panSubClass.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonCheckSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridExamed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWarning)).EndInit();
            this.picWarning.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picDirectForCreate)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonPanel panLeft;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panLeftTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblLeftTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panSubClass;
        private System.Windows.Forms.ImageList imageList1;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton chkDo;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckSet kryptonCheckSet1;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView grid;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton chkUndo;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel2;
        private System.Windows.Forms.PictureBox picDirectForCreate;
        private System.Windows.Forms.DataGridViewTextBoxColumn cpapername;
        private System.Windows.Forms.DataGridViewTextBoxColumn itotalscore;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcreatedate;
        private System.Windows.Forms.DataGridViewButtonColumn coplist;
        private System.Windows.Forms.DataGridViewButtonColumn gcDrop;
        private System.Windows.Forms.DataGridViewTextBoxColumn ipaperid;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView gridExamed;
        private System.Windows.Forms.DataGridViewTextBoxColumn cpapername1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn1;
        private System.Windows.Forms.DataGridViewButtonColumn gcError;
        private System.Windows.Forms.DataGridViewButtonColumn gcShowAnswer;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ipaperid1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panDistrict;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel picWarning;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge1;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge4;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge5;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge2;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge6;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnRegist;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnContinue;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel btnCreatePaper;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblDistrictCaption;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblDistrict;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkChangeDistrict;
        private ChapterListPanel tlChapterList;
    }
}
