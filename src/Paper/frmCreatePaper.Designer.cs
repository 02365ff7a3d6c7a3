namespace TALVITOR.ExamClient.Paper
{
    partial class frmCreatePaper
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.txtPaperName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonPanel2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.gbAdvance = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.rgSelectSome = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.rgSelectAll = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.chkType5 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkType4 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.tlChapter = new TALVITOR.ExamClient.Forms.CLTreeView();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtTime = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.txtScore = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.chkType3 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkType2 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkType1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.chkType0 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.btnAdvance = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnClose = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnEnter = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.rgSelectChapter1 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAdvance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAdvance.Panel)).BeginInit();
            this.gbAdvance.Panel.SuspendLayout();
            this.gbAdvance.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtPaperName
            // 
            this.txtPaperName.Location = new System.Drawing.Point(16, 73);
            this.txtPaperName.Name = "txtPaperName";
            this.txtPaperName.Size = new System.Drawing.Size(405, 25);
            this.txtPaperName.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.txtPaperName.StateCommon.Border.Width = 2;
            this.txtPaperName.StateCommon.Content.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPaperName.TabIndex = 0;
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonPanel2.Location = new System.Drawing.Point(17, 487);
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.Size = new System.Drawing.Size(410, 2);
            this.kryptonPanel2.TabIndex = 14;
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(12, 49);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(72, 18);
            this.kryptonLabel2.StateCommon.ShortText.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.kryptonLabel2.TabIndex = 6;
            this.kryptonLabel2.Values.Text = "";
            // 
            // gbAdvance
            // 
            this.gbAdvance.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbAdvance.Location = new System.Drawing.Point(15, 116);
            this.gbAdvance.Name = "gbAdvance";
            // 
            // gbAdvance.Panel
            // 
            this.gbAdvance.Panel.Controls.Add(this.rgSelectChapter1);
            this.gbAdvance.Panel.Controls.Add(this.rgSelectSome);
            this.gbAdvance.Panel.Controls.Add(this.rgSelectAll);
            this.gbAdvance.Panel.Controls.Add(this.chkType5);
            this.gbAdvance.Panel.Controls.Add(this.chkType4);
            this.gbAdvance.Panel.Controls.Add(this.kryptonLabel6);
            this.gbAdvance.Panel.Controls.Add(this.tlChapter);
            this.gbAdvance.Panel.Controls.Add(this.kryptonLabel5);
            this.gbAdvance.Panel.Controls.Add(this.txtTime);
            this.gbAdvance.Panel.Controls.Add(this.txtScore);
            this.gbAdvance.Panel.Controls.Add(this.kryptonLabel4);
            this.gbAdvance.Panel.Controls.Add(this.kryptonLabel3);
            this.gbAdvance.Panel.Controls.Add(this.chkType3);
            this.gbAdvance.Panel.Controls.Add(this.chkType2);
            this.gbAdvance.Panel.Controls.Add(this.chkType1);
            this.gbAdvance.Panel.Controls.Add(this.kryptonLabel1);
            this.gbAdvance.Panel.Controls.Add(this.chkType0);
            this.gbAdvance.Size = new System.Drawing.Size(410, 366);
            this.gbAdvance.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.gbAdvance.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.gbAdvance.StateCommon.Border.Width = 2;
            this.gbAdvance.TabIndex = 1;
            this.gbAdvance.Visible = false;
            // 
            // rgSelectSome
            // 
            this.rgSelectSome.Location = new System.Drawing.Point(164, 131);
            this.rgSelectSome.Name = "rgSelectSome";
            this.rgSelectSome.Size = new System.Drawing.Size(72, 20);
            this.rgSelectSome.TabIndex = 23;
            this.rgSelectSome.Values.Text = "";
            this.rgSelectSome.CheckedChanged += new System.EventHandler(this.rgSelectSome_CheckedChanged);
            // 
            // rgSelectAll
            // 
            this.rgSelectAll.Checked = true;
            this.rgSelectAll.Location = new System.Drawing.Point(86, 131);
            this.rgSelectAll.Name = "rgSelectAll";
            this.rgSelectAll.Size = new System.Drawing.Size(72, 20);
            this.rgSelectAll.TabIndex = 22;
            this.rgSelectAll.Values.Text = "";
            // 
            // chkType5
            // 
            this.chkType5.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkType5.Location = new System.Drawing.Point(152, 105);
            this.chkType5.Name = "chkType5";
            this.chkType5.Size = new System.Drawing.Size(98, 20);
            this.chkType5.TabIndex = 21;
            this.chkType5.Text = "";
            this.chkType5.Values.Text = "";
            this.chkType5.Visible = false;
            // 
            // chkType4
            // 
            this.chkType4.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkType4.Location = new System.Drawing.Point(86, 105);
            this.chkType4.Name = "chkType4";
            this.chkType4.Size = new System.Drawing.Size(61, 20);
            this.chkType4.TabIndex = 20;
            this.chkType4.Text = "";
            this.chkType4.Values.Text = "";
            this.chkType4.Visible = false;
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.Location = new System.Drawing.Point(217, 50);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Size = new System.Drawing.Size(35, 20);
            this.kryptonLabel6.TabIndex = 18;
            this.kryptonLabel6.Values.Text = "";
            // 
            // tlChapter
            // 
            this.tlChapter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlChapter.CheckBoxes = true;
            this.tlChapter.CourseType = -1;
            this.tlChapter.Enabled = false;
            this.tlChapter.FullRowSelect = true;
            this.tlChapter.HideSelection = false;
            this.tlChapter.ItemHeight = 23;
            this.tlChapter.Location = new System.Drawing.Point(23, 160);
            this.tlChapter.Name = "tlChapter";
            this.tlChapter.Size = new System.Drawing.Size(369, 186);
            this.tlChapter.TabIndex = 7;
            this.tlChapter.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tv_AfterCheck);
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new System.Drawing.Point(8, 133);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(72, 18);
            this.kryptonLabel5.StateCommon.ShortText.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.kryptonLabel5.TabIndex = 15;
            this.kryptonLabel5.Values.Text = "";
            // 
            // txtTime
            // 
            this.txtTime.Location = new System.Drawing.Point(86, 48);
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(127, 23);
            this.txtTime.StateCommon.Content.Font = new System.Drawing.Font("", 12F);
            this.txtTime.TabIndex = 1;
            this.txtTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtScore_KeyPress);
            // 
            // txtScore
            // 
            this.txtScore.Location = new System.Drawing.Point(86, 18);
            this.txtScore.Name = "txtScore";
            this.txtScore.Size = new System.Drawing.Size(127, 23);
            this.txtScore.StateCommon.Content.Font = new System.Drawing.Font("", 12F);
            this.txtScore.TabIndex = 0;
            this.txtScore.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtScore_KeyPress);
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(7, 48);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(73, 20);
            this.kryptonLabel4.TabIndex = 12;
            this.kryptonLabel4.Values.Text = "";
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(7, 18);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(73, 20);
            this.kryptonLabel3.TabIndex = 3;
            this.kryptonLabel3.Values.Text = "";
            // 
            // chkType3
            // 
            this.chkType3.Checked = true;
            this.chkType3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkType3.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkType3.Location = new System.Drawing.Point(289, 81);
            this.chkType3.Name = "chkType3";
            this.chkType3.Size = new System.Drawing.Size(103, 20);
            this.chkType3.TabIndex = 5;
            this.chkType3.Text = "";
            this.chkType3.Values.Text = "";
            this.chkType3.Visible = false;
            // 
            // chkType2
            // 
            this.chkType2.Checked = true;
            this.chkType2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkType2.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkType2.Location = new System.Drawing.Point(222, 81);
            this.chkType2.Name = "chkType2";
            this.chkType2.Size = new System.Drawing.Size(61, 20);
            this.chkType2.TabIndex = 4;
            this.chkType2.Text = "";
            this.chkType2.Values.Text = "";
            this.chkType2.Visible = false;
            // 
            // chkType1
            // 
            this.chkType1.Checked = true;
            this.chkType1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkType1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkType1.Location = new System.Drawing.Point(154, 81);
            this.chkType1.Name = "chkType1";
            this.chkType1.Size = new System.Drawing.Size(61, 20);
            this.chkType1.TabIndex = 3;
            this.chkType1.Text = "";
            this.chkType1.Values.Text = "";
            this.chkType1.Visible = false;
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(8, 83);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(72, 18);
            this.kryptonLabel1.StateCommon.ShortText.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.kryptonLabel1.TabIndex = 2;
            this.kryptonLabel1.Values.Text = "";
            // 
            // chkType0
            // 
            this.chkType0.Checked = true;
            this.chkType0.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkType0.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkType0.Location = new System.Drawing.Point(86, 81);
            this.chkType0.Name = "chkType0";
            this.chkType0.Size = new System.Drawing.Size(61, 20);
            this.chkType0.TabIndex = 2;
            this.chkType0.Text = "";
            this.chkType0.Values.Text = "";
            this.chkType0.Visible = false;
            // 
            // btnAdvance
            // 
            this.btnAdvance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAdvance.Location = new System.Drawing.Point(12, 502);
            this.btnAdvance.Name = "btnAdvance";
            this.btnAdvance.OverrideDefault.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnAdvance.OverrideDefault.Border.Color1 = System.Drawing.Color.White;
            this.btnAdvance.OverrideDefault.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnAdvance.Size = new System.Drawing.Size(126, 29);
            this.btnAdvance.StateCommon.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnAdvance.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.btnAdvance.StateCommon.Border.Color1 = System.Drawing.Color.White;
            this.btnAdvance.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnAdvance.StateCommon.Border.Rounding = 3;
            this.btnAdvance.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.btnAdvance.StateCommon.Content.ShortText.Font = new System.Drawing.Font("", 10F);
            this.btnAdvance.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnAdvance.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnAdvance.StatePressed.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02_active;
            this.btnAdvance.StatePressed.Border.Color1 = System.Drawing.Color.White;
            this.btnAdvance.StatePressed.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnAdvance.StateTracking.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02_hover;
            this.btnAdvance.StateTracking.Border.Color1 = System.Drawing.Color.White;
            this.btnAdvance.StateTracking.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnAdvance.TabIndex = 94;
            this.btnAdvance.Values.Text = "高级(&V)";
            this.btnAdvance.Click += new System.EventHandler(this.btnAdvance_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(355, 502);
            this.btnClose.Name = "btnClose";
            this.btnClose.OverrideDefault.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnClose.OverrideDefault.Border.Color1 = System.Drawing.Color.White;
            this.btnClose.OverrideDefault.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnClose.Size = new System.Drawing.Size(79, 29);
            this.btnClose.StateCommon.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnClose.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.btnClose.StateCommon.Border.Color1 = System.Drawing.Color.White;
            this.btnClose.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnClose.StateCommon.Border.Rounding = 3;
            this.btnClose.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.btnClose.StateCommon.Content.ShortText.Font = new System.Drawing.Font("", 10F);
            this.btnClose.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnClose.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnClose.StatePressed.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02_active;
            this.btnClose.StatePressed.Border.Color1 = System.Drawing.Color.White;
            this.btnClose.StatePressed.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnClose.StateTracking.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02_hover;
            this.btnClose.StateTracking.Border.Color1 = System.Drawing.Color.White;
            this.btnClose.StateTracking.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnClose.TabIndex = 93;
            this.btnClose.Values.Text = "";
            // 
            // btnEnter
            // 
            this.btnEnter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEnter.Location = new System.Drawing.Point(270, 502);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.OverrideDefault.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01;
            this.btnEnter.OverrideDefault.Border.Color1 = System.Drawing.Color.White;
            this.btnEnter.OverrideDefault.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnEnter.Size = new System.Drawing.Size(79, 29);
            this.btnEnter.StateCommon.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01;
            this.btnEnter.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.btnEnter.StateCommon.Border.Color1 = System.Drawing.Color.White;
            this.btnEnter.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnEnter.StateCommon.Border.Rounding = 3;
            this.btnEnter.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.btnEnter.StateCommon.Content.ShortText.Font = new System.Drawing.Font("", 10F);
            this.btnEnter.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnEnter.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnEnter.StatePressed.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01_active;
            this.btnEnter.StatePressed.Border.Color1 = System.Drawing.Color.White;
            this.btnEnter.StatePressed.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnEnter.StateTracking.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01_hover;
            this.btnEnter.StateTracking.Border.Color1 = System.Drawing.Color.White;
            this.btnEnter.StateTracking.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnEnter.TabIndex = 92;
            this.btnEnter.Values.Text = "";
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            // 
            // rgSelectChapter1
            // 
            this.rgSelectChapter1.Location = new System.Drawing.Point(242, 131);
            this.rgSelectChapter1.Name = "rgSelectChapter1";
            this.rgSelectChapter1.Size = new System.Drawing.Size(72, 20);
            this.rgSelectChapter1.TabIndex = 25;
            this.rgSelectChapter1.Values.Text = "";
            this.rgSelectChapter1.CheckedChanged += new System.EventHandler(this.rgSelectChapter1_CheckedChanged);
            // 
            // frmCreatePaper
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(180)))));
            this.ClientSize = new System.Drawing.Size(443, 546);
            this.Controls.Add(this.btnAdvance);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.kryptonLabel2);
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.gbAdvance);
            this.Controls.Add(this.txtPaperName);
            this.Controls.Add(this.kryptonPanel2);
            this.Font = new System.Drawing.Font("", 11F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCreatePaper";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.StateCommon.Border.Rounding = 0;
            this.Text = "";
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAdvance.Panel)).EndInit();
            this.gbAdvance.Panel.ResumeLayout(false);
            this.gbAdvance.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbAdvance)).EndInit();
            this.gbAdvance.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkType3;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkType2;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkType1;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkType0;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel2;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtPaperName;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup gbAdvance;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtTime;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtScore;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private TALVITOR.ExamClient.Forms.CLTreeView tlChapter;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkType4;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkType5;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rgSelectSome;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rgSelectAll;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnAdvance;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnClose;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnEnter;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rgSelectChapter1;
    }
}
