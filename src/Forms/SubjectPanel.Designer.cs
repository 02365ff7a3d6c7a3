namespace TALVITOR.ExamClient.Forms
{
    partial class SubjectPanel
    {
        private void InitializeComponent()
        {
            this.panPageNavigate = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.cmbPage = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblPageCount = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.subjectList = new SubjectList();
            this.btnGO = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnMoveLast = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnMoveNext = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnMovePre = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnMoveFirst = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.panPageNavigate)).BeginInit();
            this.panPageNavigate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.subjectList)).BeginInit();
            this.SuspendLayout();
            // 
            // panPageNavigate
            // 
            this.panPageNavigate.Controls.Add(this.btnGO);
            this.panPageNavigate.Controls.Add(this.btnMoveLast);
            this.panPageNavigate.Controls.Add(this.btnMoveNext);
            this.panPageNavigate.Controls.Add(this.btnMovePre);
            this.panPageNavigate.Controls.Add(this.btnMoveFirst);
            this.panPageNavigate.Controls.Add(this.cmbPage);
            this.panPageNavigate.Controls.Add(this.kryptonLabel1);
            this.panPageNavigate.Controls.Add(this.lblPageCount);
            this.panPageNavigate.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panPageNavigate.Location = new System.Drawing.Point(0, 365);
            this.panPageNavigate.Name = "panPageNavigate";
            this.panPageNavigate.Size = new System.Drawing.Size(396, 39);
            this.panPageNavigate.StateCommon.Color1 = System.Drawing.Color.White;
            this.panPageNavigate.StateCommon.Color2 = System.Drawing.Color.White;
            this.panPageNavigate.TabIndex = 0;
            // 
            // cmbPage
            // 
            this.cmbPage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmbPage.DropDownWidth = 46;
            this.cmbPage.Location = new System.Drawing.Point(255, 8);
            this.cmbPage.Name = "cmbPage";
            this.cmbPage.Size = new System.Drawing.Size(46, 21);
            this.cmbPage.TabIndex = 5;
            this.cmbPage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbPage_KeyPress);
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.kryptonLabel1.Location = new System.Drawing.Point(211, 9);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(48, 20);
            this.kryptonLabel1.TabIndex = 4;
            this.kryptonLabel1.Values.Text = "";
            // 
            // lblPageCount
            // 
            this.lblPageCount.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblPageCount.AutoSize = false;
            this.lblPageCount.Location = new System.Drawing.Point(298, 9);
            this.lblPageCount.Name = "lblPageCount";
            this.lblPageCount.Size = new System.Drawing.Size(65, 20);
            this.lblPageCount.TabIndex = 6;
            this.lblPageCount.Values.Text = "";
            // 
            // subjectList
            // 
            this.subjectList.AutoScroll = true;
            this.subjectList.dalCourseHelper = null;
            this.subjectList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.subjectList.Location = new System.Drawing.Point(0, 0);
            this.subjectList.Name = "subjectList";
            this.subjectList.Size = new System.Drawing.Size(396, 365);
            this.subjectList.StateCommon.Color1 = System.Drawing.Color.White;
            this.subjectList.StateCommon.Color2 = System.Drawing.Color.White;
            this.subjectList.TabIndex = 1;
            // 
            // btnGO
            // 
            this.btnGO.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnGO.Location = new System.Drawing.Point(357, 7);
            this.btnGO.Name = "btnGO";
            this.btnGO.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(203, 231, 253);
            this.btnGO.OverrideDefault.Back.Color2 = System.Drawing.Color.FromArgb(201, 231, 255);
            this.btnGO.Size = new System.Drawing.Size(36, 25);
            this.btnGO.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(203, 231, 253);
            this.btnGO.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(201, 231, 255);
            this.btnGO.StateCommon.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.GlassCheckedStump;
            this.btnGO.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(159, 197, 218);
            this.btnGO.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right;
            this.btnGO.StateCommon.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnGO.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(59, 105, 139);
            this.btnGO.TabIndex = 12;
            this.btnGO.Values.Text = "";
            this.btnGO.Click += new System.EventHandler(this.btnGO_Click);
            // 
            // btnMoveLast
            // 
            this.btnMoveLast.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnMoveLast.Location = new System.Drawing.Point(156, 7);
            this.btnMoveLast.Name = "btnMoveLast";
            this.btnMoveLast.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(203, 231, 253);
            this.btnMoveLast.OverrideDefault.Back.Color2 = System.Drawing.Color.FromArgb(201, 231, 255);
            this.btnMoveLast.Size = new System.Drawing.Size(52, 25);
            this.btnMoveLast.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(203, 231, 253);
            this.btnMoveLast.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(201, 231, 255);
            this.btnMoveLast.StateCommon.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.GlassCheckedStump;
            this.btnMoveLast.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(159, 197, 218);
            this.btnMoveLast.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right;
            this.btnMoveLast.StateCommon.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnMoveLast.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(59, 105, 139);
            this.btnMoveLast.TabIndex = 11;
            this.btnMoveLast.Values.Text = "";
            this.btnMoveLast.Click += new System.EventHandler(this.btnMoveLast_Click);
            // 
            // btnMoveNext
            // 
            this.btnMoveNext.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnMoveNext.Location = new System.Drawing.Point(103, 7);
            this.btnMoveNext.Name = "btnMoveNext";
            this.btnMoveNext.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(203, 231, 253);
            this.btnMoveNext.OverrideDefault.Back.Color2 = System.Drawing.Color.FromArgb(201, 231, 255);
            this.btnMoveNext.Size = new System.Drawing.Size(52, 25);
            this.btnMoveNext.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(203, 231, 253);
            this.btnMoveNext.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(201, 231, 255);
            this.btnMoveNext.StateCommon.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.GlassCheckedStump;
            this.btnMoveNext.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(159, 197, 218);
            this.btnMoveNext.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right;
            this.btnMoveNext.StateCommon.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnMoveNext.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(59, 105, 139);
            this.btnMoveNext.TabIndex = 10;
            this.btnMoveNext.Values.Text = "";
            this.btnMoveNext.Click += new System.EventHandler(this.btnMoveNext_Click);
            // 
            // btnMovePre
            // 
            this.btnMovePre.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnMovePre.Location = new System.Drawing.Point(50, 7);
            this.btnMovePre.Name = "btnMovePre";
            this.btnMovePre.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(203, 231, 253);
            this.btnMovePre.OverrideDefault.Back.Color2 = System.Drawing.Color.FromArgb(201, 231, 255);
            this.btnMovePre.Size = new System.Drawing.Size(52, 25);
            this.btnMovePre.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(203, 231, 253);
            this.btnMovePre.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(201, 231, 255);
            this.btnMovePre.StateCommon.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.GlassCheckedStump;
            this.btnMovePre.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(159, 197, 218);
            this.btnMovePre.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right;
            this.btnMovePre.StateCommon.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnMovePre.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(59, 105, 139);
            this.btnMovePre.TabIndex = 9;
            this.btnMovePre.Values.Text = "";
            this.btnMovePre.Click += new System.EventHandler(this.btnMovePre_Click);
            // 
            // btnMoveFirst
            // 
            this.btnMoveFirst.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnMoveFirst.Location = new System.Drawing.Point(2, 7);
            this.btnMoveFirst.Name = "btnMoveFirst";
            this.btnMoveFirst.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(203, 231, 253);
            this.btnMoveFirst.OverrideDefault.Back.Color2 = System.Drawing.Color.FromArgb(201, 231, 255);
            this.btnMoveFirst.Size = new System.Drawing.Size(47, 25);
            this.btnMoveFirst.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(203, 231, 253);
            this.btnMoveFirst.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(201, 231, 255);
            this.btnMoveFirst.StateCommon.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.GlassCheckedStump;
            this.btnMoveFirst.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(159, 197, 218);
            this.btnMoveFirst.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right;
            this.btnMoveFirst.StateCommon.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnMoveFirst.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(59, 105, 139);
            this.btnMoveFirst.TabIndex = 8;
            this.btnMoveFirst.Values.Text = "";
            this.btnMoveFirst.Click += new System.EventHandler(this.btnMoveFirst_Click);
            // 
            // SubjectPanel
            // 
            this.Controls.Add(this.subjectList);
            this.Controls.Add(this.panPageNavigate);
            this.Name = "SubjectPanel";
            this.Size = new System.Drawing.Size(396, 404);
            ((System.ComponentModel.ISupportInitialize)(this.panPageNavigate)).EndInit();
            this.panPageNavigate.ResumeLayout(false);
            this.panPageNavigate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subjectList)).EndInit();
            this.ResumeLayout(false);
        }

        private ComponentFactory.Krypton.Toolkit.KryptonPanel panPageNavigate;
        public SubjectList subjectList;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox cmbPage;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnGO;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnMoveLast;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnMoveNext;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnMovePre;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnMoveFirst;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblPageCount;
    }
}
