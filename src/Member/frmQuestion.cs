/*
 * Defines a fixed-size modal dialog where the user types a question and submits or cancels it.
 * Submitting closes the dialog with DialogResult.OK only when the trimmed text has at least ten
 * characters. Cancel needs no handler because its button carries DialogResult.Cancel. A read-only
 * grid with date, question and answer columns sits below. Hidden previous and next links move
 * through it, bounded by _pageIndex and _pageCount.
 */
namespace TALVITOR.ExamClient.Member
{
    using ComponentFactory.Krypton.Toolkit;
    using TALVITOR.ExamClient;
    using TALVITOR.ExamClient.Forms;
    using TALVITOR.ExamClient.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmQuestion : BaseDialogForm
    {
        private IContainer components;
        private int _pageCount = 0;
        /// <summary>
        /// Current 1-based page number, set to 1 by the constructor and checked by both paging
        /// links.
        /// </summary>
        private int _pageIndex;
        private KryptonButton btnCancel;
        private KryptonButton btnEnter;
        private DataGridViewTextBoxColumn cquestion;
        private KryptonDataGridView grid;
        private DataGridViewTextBoxColumn ddate;
        private KryptonGroup kryptonGroup1;
        private KryptonLabel kryptonLabel1;
        private KryptonPanel kryptonPanel1;
        private KryptonPanel kryptonPanel2;
        private KryptonLinkLabel lnkMoveNext;
        private KryptonLinkLabel lnkMovePre;
        private KryptonLabel lblTitle;
        private KryptonTextBox txtContext;
        private DataGridViewTextBoxColumn canswer;

        public frmQuestion()
        {
            this._pageIndex = 1;
            this.InitializeComponent();
        }

        private void btnEnter_Click(object sender, EventArgs e)
        {
            // Trimming first means leading and trailing whitespace doesn't count, so blank or
            // padded input is rejected. Length counts UTF-16 characters, so ten Chinese characters
            // pass.
            if (this.txtContext.Text.Trim().Length < 10)
            {
                // The dialog stays open here, so the user can keep editing the text.
                AppFun.ShowErrorMessage("记录提问内容大于10个字数。", this.Text);
            }
            else
            {
                try
                {
                    // Setting DialogResult before Close makes the caller's ShowDialog return OK.
                    base.DialogResult = DialogResult.OK;
                    base.Close();
                }
                catch (Exception exception)
                {
                    AppFun.ShowErrorMessage(exception.Message, this.Text);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this null check is what keeps
            // disposal from throwing.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void grid_DoubleClick(object sender, EventArgs e)
        {
        }

        private void LoadSubjectNoteListFromServer(int pageIndex)
        {
        }

        private void lnkMoveNext_LinkClicked(object sender, EventArgs e)
        {
            // Nothing here sets _pageCount, which starts at 0, so this link does nothing until a
            // page count is assigned.
            if (this._pageIndex < this._pageCount)
            {
                // Requests the following page; for example, page 2 of 3 asks for page 3.
                this.LoadSubjectNoteListFromServer(this._pageIndex + 1);
            }
        }

        private void lnkMovePre_LinkClicked(object sender, EventArgs e)
        {
            // Pages are numbered from 1, so "previous" stops at the first page.
            if (this._pageIndex > 1)
            {
                this.LoadSubjectNoteListFromServer(this._pageIndex - 1);
            }
        }

        /// <summary>
        /// Builds the layout: the question box and buttons on top, the grid group below. The ddate
        /// column's "d" format shows dates in the current culture's short date form.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            this.kryptonGroup1 = new KryptonGroup();
            this.grid = new KryptonDataGridView();
            this.ddate = new DataGridViewTextBoxColumn();
            this.cquestion = new DataGridViewTextBoxColumn();
            this.canswer = new DataGridViewTextBoxColumn();
            this.kryptonPanel2 = new KryptonPanel();
            this.lnkMoveNext = new KryptonLinkLabel();
            this.lblTitle = new KryptonLabel();
            this.lnkMovePre = new KryptonLinkLabel();
            this.txtContext = new KryptonTextBox();
            this.kryptonLabel1 = new KryptonLabel();
            this.kryptonPanel1 = new KryptonPanel();
            this.btnCancel = new KryptonButton();
            this.btnEnter = new KryptonButton();
            ((ISupportInitialize)this.kryptonGroup1).BeginInit();
            ((ISupportInitialize)this.kryptonGroup1.Panel).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            ((ISupportInitialize)this.grid).BeginInit();
            ((ISupportInitialize)this.kryptonPanel2).BeginInit();
            this.kryptonPanel2.SuspendLayout();
            ((ISupportInitialize)this.kryptonPanel1).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            base.SuspendLayout();
            this.kryptonGroup1.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;
            this.kryptonGroup1.Location = new Point(-1, 0x93);
            this.kryptonGroup1.Name = "kryptonGroup1";
            this.kryptonGroup1.Panel.Controls.Add(this.grid);
            this.kryptonGroup1.Panel.Controls.Add(this.kryptonPanel2);
            this.kryptonGroup1.Size = new Size(0x21a, 0x14e);
            this.kryptonGroup1.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            this.kryptonGroup1.StateCommon.Border.Width = 1;
            this.kryptonGroup1.TabIndex = 12;
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeColumns = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.grid.ColumnHeadersHeight = 20;
            this.grid.Columns.AddRange(new DataGridViewColumn[] { this.ddate, this.cquestion, this.canswer });
            this.grid.Dock = DockStyle.Fill;
            this.grid.GridStyles.Style = DataGridViewStyle.Sheet;
            this.grid.GridStyles.StyleBackground = PaletteBackStyle.ControlStandalone;
            this.grid.GridStyles.StyleColumn = GridStyle.Sheet;
            this.grid.GridStyles.StyleDataCells = GridStyle.Sheet;
            this.grid.GridStyles.StyleRow = GridStyle.Sheet;
            this.grid.Location = new Point(0, 30);
            this.grid.Margin = new Padding(0);
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersVisible = false;
            this.grid.RowHeadersWidth = 4;
            style.ForeColor = Color.FromArgb(0x40, 0x40, 0x40);
            style.WrapMode = DataGridViewTriState.True;
            this.grid.RowsDefaultCellStyle = style;
            this.grid.RowTemplate.Height = 0x1b;
            this.grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new Size(0x218, 302);
            this.grid.StateCommon.Background.Color1 = Color.Transparent;
            this.grid.StateCommon.BackStyle = PaletteBackStyle.ControlStandalone;
            this.grid.StateCommon.DataCell.Content.Font = new Font("宋体", 10f);
            this.grid.StateCommon.DataCell.Content.Padding = new Padding(0);
            this.grid.StateCommon.DataCell.Content.TextH = PaletteRelativeAlign.Center;
            this.grid.StateCommon.DataCell.Content.TextV = PaletteRelativeAlign.Center;
            this.grid.StateNormal.DataCell.Content.Color1 = Color.Black;
            this.grid.StateSelected.DataCell.Back.Color1 = Color.FromArgb(0xfc, 0xf9, 190);
            this.grid.StateSelected.DataCell.Back.Color2 = Color.FromArgb(250, 0xf6, 0x9d);
            this.grid.StateSelected.DataCell.Content.Color1 = Color.FromArgb(0xb0, 0x61, 0x44);
            this.grid.TabIndex = 0x1a;
            this.grid.DoubleClick += new EventHandler(this.grid_DoubleClick);
            this.ddate.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.ddate.DataPropertyName = "ddate";
            style2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style2.Format = "d";
            this.ddate.DefaultCellStyle = style2;
            this.ddate.HeaderText = "日期";
            this.ddate.Name = "ddate";
            this.ddate.ReadOnly = true;
            this.cquestion.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.cquestion.DataPropertyName = "cquestion";
            style3.Alignment = DataGridViewContentAlignment.TopLeft;
            style3.WrapMode = DataGridViewTriState.True;
            this.cquestion.DefaultCellStyle = style3;
            this.cquestion.HeaderText = "提问内容";
            this.cquestion.Name = "cquestion";
            this.cquestion.ReadOnly = true;
            this.canswer.DataPropertyName = "canswer";
            this.canswer.HeaderText = "回复内容";
            this.canswer.Name = "canswer";
            this.canswer.ReadOnly = true;
            this.canswer.Width = 150;
            this.kryptonPanel2.Controls.Add(this.lnkMoveNext);
            this.kryptonPanel2.Controls.Add(this.lblTitle);
            this.kryptonPanel2.Controls.Add(this.lnkMovePre);
            this.kryptonPanel2.Dock = DockStyle.Top;
            this.kryptonPanel2.Location = new Point(0, 0);
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.Size = new Size(0x218, 30);
            this.kryptonPanel2.StateCommon.Color1 = Color.FromArgb(0x35, 0xa9, 0xe3);
            this.kryptonPanel2.StateCommon.Color2 = Color.FromArgb(0x2c, 0x91, 0xcc);
            this.kryptonPanel2.StateCommon.ColorStyle = PaletteColorStyle.RoundedEtchedSheen;
            this.kryptonPanel2.TabIndex = 7;
            this.lnkMoveNext.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lnkMoveNext.LabelStyle = LabelStyle.NormalControl;
            this.lnkMoveNext.LinkBehavior = KryptonLinkBehavior.HoverUnderline;
            this.lnkMoveNext.LinkVisited = true;
            this.lnkMoveNext.Location = new Point(0x1dc, 7);
            this.lnkMoveNext.Name = "lnkMoveNext";
            this.lnkMoveNext.OverrideFocus.DrawFocus = InheritBool.False;
            this.lnkMoveNext.Size = new Size(0x2a, 14);
            this.lnkMoveNext.StateCommon.ShortText.Color1 = Color.White;
            this.lnkMoveNext.TabIndex = 0x1b;
            this.lnkMoveNext.Values.Text = "下翻";
            this.lnkMoveNext.Visible = false;
            this.lnkMoveNext.LinkClicked += new EventHandler(this.lnkMoveNext_LinkClicked);
            this.lblTitle.Location = new Point(9, 7);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(60, 0x12);
            this.lblTitle.StateCommon.ShortText.Color1 = Color.White;
            this.lblTitle.StateCommon.ShortText.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.lblTitle.StateCommon.ShortText.MultiLine = InheritBool.True;
            this.lblTitle.TabIndex = 2;
            this.lblTitle.Values.Text = "交流回复";
            this.lnkMovePre.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lnkMovePre.LabelStyle = LabelStyle.NormalControl;
            this.lnkMovePre.LinkBehavior = KryptonLinkBehavior.HoverUnderline;
            this.lnkMovePre.LinkVisited = true;
            this.lnkMovePre.Location = new Point(430, 7);
            this.lnkMovePre.Name = "lnkMovePre";
            this.lnkMovePre.OverrideFocus.DrawFocus = InheritBool.False;
            this.lnkMovePre.Size = new Size(0x2a, 14);
            this.lnkMovePre.StateCommon.ShortText.Color1 = Color.White;
            this.lnkMovePre.TabIndex = 0x1a;
            this.lnkMovePre.Values.Text = "上翻";
            this.lnkMovePre.Visible = false;
            this.lnkMovePre.LinkClicked += new EventHandler(this.lnkMovePre_LinkClicked);
            this.txtContext.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            this.txtContext.Location = new Point(11, 0x21);
            this.txtContext.Multiline = true;
            this.txtContext.Name = "txtContext";
            this.txtContext.Size = new Size(0x203, 0x4d);
            this.txtContext.StateCommon.Content.Font = new Font("宋体", 9f);
            this.txtContext.TabIndex = 3;
            this.kryptonLabel1.Location = new Point(11, 12);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new Size(0xf5, 0x12);
            this.kryptonLabel1.StateCommon.ShortText.Font = new Font("宋体", 9f);
            this.kryptonLabel1.TabIndex = 2;
            this.kryptonLabel1.Values.Text = "记录提问内容大于10个字数:";
            this.kryptonPanel1.Controls.Add(this.btnCancel);
            this.kryptonPanel1.Controls.Add(this.btnEnter);
            this.kryptonPanel1.Controls.Add(this.kryptonLabel1);
            this.kryptonPanel1.Controls.Add(this.txtContext);
            this.kryptonPanel1.Controls.Add(this.kryptonGroup1);
            this.kryptonPanel1.Location = new Point(1, 0x22);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new Size(0x21a, 0x1e1);
            this.kryptonPanel1.StateCommon.Color1 = Color.Transparent;
            this.kryptonPanel1.StateCommon.Color2 = Color.Transparent;
            this.kryptonPanel1.StateCommon.ColorStyle = PaletteColorStyle.ClassicSheet;
            this.kryptonPanel1.TabIndex = 0x1f;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(0x1bb, 0x71);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.OverrideDefault.Back.Image = Resources.button_02;
            this.btnCancel.OverrideDefault.Border.Color1 = Color.White;
            this.btnCancel.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnCancel.Size = new Size(0x52, 0x20);
            this.btnCancel.StateCommon.Back.Image = Resources.button_02;
            this.btnCancel.StateCommon.Back.ImageStyle = PaletteImageStyle.StretchNineWay;
            this.btnCancel.StateCommon.Border.Color1 = Color.White;
            this.btnCancel.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnCancel.StateCommon.Border.Rounding = 3;
            this.btnCancel.StateCommon.Content.ShortText.Color1 = Color.White;
            this.btnCancel.StateCommon.Content.ShortText.Font = new Font("宋体", 10f);
            this.btnCancel.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.btnCancel.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            this.btnCancel.StatePressed.Back.Image = Resources.button_02_active;
            this.btnCancel.StatePressed.Border.Color1 = Color.White;
            this.btnCancel.StatePressed.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnCancel.StateTracking.Back.Image = Resources.button_02_hover;
            this.btnCancel.StateTracking.Border.Color1 = Color.White;
            this.btnCancel.StateTracking.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnCancel.TabIndex = 0x4a;
            this.btnCancel.Values.Text = "取消";
            this.btnEnter.Location = new Point(0x163, 0x71);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.OverrideDefault.Back.Image = Resources.button_01;
            this.btnEnter.OverrideDefault.Border.Color1 = Color.White;
            this.btnEnter.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnEnter.Size = new Size(0x52, 0x20);
            this.btnEnter.StateCommon.Back.Image = Resources.button_01;
            this.btnEnter.StateCommon.Back.ImageStyle = PaletteImageStyle.StretchNineWay;
            this.btnEnter.StateCommon.Border.Color1 = Color.White;
            this.btnEnter.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnEnter.StateCommon.Border.Rounding = 3;
            this.btnEnter.StateCommon.Content.ShortText.Color1 = Color.White;
            this.btnEnter.StateCommon.Content.ShortText.Font = new Font("宋体", 10f);
            this.btnEnter.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.btnEnter.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            this.btnEnter.StatePressed.Back.Image = Resources.button_01_active;
            this.btnEnter.StatePressed.Border.Color1 = Color.White;
            this.btnEnter.StatePressed.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnEnter.StateTracking.Back.Image = Resources.button_01_hover;
            this.btnEnter.StateTracking.Border.Color1 = Color.White;
            this.btnEnter.StateTracking.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnEnter.TabIndex = 0x49;
            this.btnEnter.Values.Text = "提交";
            this.btnEnter.Click += new EventHandler(this.btnEnter_Click);
            base.BackColor = Color.FromArgb(0, 120, 180);
            base.ClientSize = new Size(0x21c, 0x205);
            base.Controls.Add(this.kryptonPanel1);
            base.Font = new Font("宋体", 11f);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmQuestion";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            base.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            base.StateCommon.Border.Rounding = 0;
            this.Text = "答疑提示";
            ((ISupportInitialize)this.kryptonGroup1.Panel).EndInit();
            this.kryptonGroup1.Panel.ResumeLayout(false);
            ((ISupportInitialize)this.kryptonGroup1).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            ((ISupportInitialize)this.grid).EndInit();
            ((ISupportInitialize)this.kryptonPanel2).EndInit();
            this.kryptonPanel2.ResumeLayout(false);
            this.kryptonPanel2.PerformLayout();
            ((ISupportInitialize)this.kryptonPanel1).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
