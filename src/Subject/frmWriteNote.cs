/*
 * A dialog for writing or editing a note on one course and browsing notes beside it. The radio
 * buttons choose the list: the user's own notes come from CourseHelper, and everyone's notes come
 * from the server through UserNoteRHelper, five per page, only when the program is online.
 * Double-clicking one of the user's own notes copies its id and text into the editor, so the next
 * submit modifies that note instead of creating a new one. After a successful submit, the user's
 * note text is read back, exposed through MyNoteText, and the dialog closes with OK.
 */
using TALVITOR.BLLClient;
using TALVITOR.Utility;
using ComponentFactory.Krypton.Toolkit;

using System;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using TALVITOR.ExamClient.Forms;

namespace TALVITOR.ExamClient.Subject
{
    /// <summary>
    /// 写笔记
    /// </summary>
    public class frmWriteNote : BaseDialogForm
    {
        CourseHelper dalCourse;
        int _subjectid;
        /// <summary>
        /// Id of the own note picked by double-click. Zero means submit creates a new note; it is
        /// reset to zero whenever the list source changes.
        /// </summary>
        long _oldid;
        string _noteText;
        /// <summary>
        /// Page of everyone's notes now shown; it changes only after a fetch succeeds.
        /// </summary>
        int _pageIndex;
        /// <summary>
        /// Total page count, taken from the server only when page 1 is loaded and kept while the
        /// user moves to other pages.
        /// </summary>
        int _pageCount;
        private IContainer components;
        private KryptonTextBox txtNoteText;
        private KryptonLabel kryptonLabel1;
        private KryptonGroup kryptonGroup1;
        private KryptonPanel kryptonPanel2;
        private KryptonLabel lblTitle;
        private KryptonLinkLabel lnkMoveNext;
        private KryptonLinkLabel lnkMovePre;
        private KryptonRadioButton chkOther;
        private KryptonRadioButton chkMy;
        private KryptonDataGridView grid;
        private DataGridViewTextBoxColumn dchangedate;
        private DataGridViewTextBoxColumn cnotetext;
        private DataGridViewTextBoxColumn id;
        private KryptonButton btnClose;
        private KryptonButton btnEnter;
        /// <summary>
        /// 我的笔记文本
        /// </summary>
        public string MyNoteText
        {
            get { return _noteText; }
        }
        /// <summary>
        /// 写笔记
        /// </summary>
        /// <param name="subjectId">课程ID</param>
        /// <param name="showtype">显示类型 0:显示我的笔记 1:显示其它笔记</param>
        public frmWriteNote(int subjectId,int showtype)
        {
            _noteText = string.Empty;
            _pageIndex = 1;
            InitializeComponent();
            _subjectid = subjectId;
            try
            {
                dalCourse = new CourseHelper();
                // Checking chkOther unchecks chkMy and fires its CheckedChanged, but that handler
                // returns early while the form is not yet visible, so the list is loaded only
                // once, by the next line.
                if (showtype == 1) chkOther.Checked = true;
                LoadSubjectNodeList();
            }
            catch (Exception ex)
            {
                AppFun.ShowErrorMessage(ex.Message, this.Text);
            }
        }
        /// <summary>
        /// 提交笔记
        /// </summary>
        private void btnEnter_Click(object sender, EventArgs e)
        {
            // Trimmed text shorter than 10 characters is rejected. btnEnter carries
            // DialogResult.Yes, so setting None is what keeps the dialog open.
            if (txtNoteText.Text.Trim().Length < 10)
            {
                AppFun.ShowErrorMessage("请输入至少10个字符", this.Text);
                this.DialogResult = DialogResult.None;
                return;
            }
            try
            {
                // A note chosen by double-click is edited in place; otherwise a new note is
                // written for the course.
                if (_oldid > 0)
                    dalCourse.ModifySubjectNote(_oldid, txtNoteText.Text);
                else
                    dalCourse.WriteSubjectNote(_subjectid, txtNoteText.Text);
                // Reads the stored text back so callers see what was saved, not the raw textbox
                // contents.
                _noteText = dalCourse.GetSubjectMyNotetext(_subjectid);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // On failure the dialog stays open so the user can retry.
                this.DialogResult = DialogResult.None;
                AppFun.ShowErrorMessage(ex.Message, this.Text);
            }
        }
        /// <summary>
        /// 笔记来源
        /// </summary>
        private void chkMy_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons reach this handler, because toggling either one changes chkMy.
            // Clearing _oldid stops a note picked in one list from being overwritten after
            // switching.
            if (!this.Visible) return;
            _oldid = 0;
            LoadSubjectNodeList();
        }
        /// <summary>
        /// 加载课程笔记
        /// </summary>
        private void LoadSubjectNodeList()
        {
            if (chkMy.Checked)
            {
                lblTitle.Text = "我的笔记";
                lnkMoveNext.Visible = lnkMovePre.Visible = false;
                DataTable dt = dalCourse.LoadMySubjectNoteList(_subjectid);
                grid.DataSource = dt;
            }
            else
            {
                // Empties the current table so an offline switch shows an empty grid. Both loaders
                // bind a DataTable, which makes the cast hold.
                if (grid.DataSource != null)
                {
                    ((DataTable)grid.DataSource).Clear();
                }
                if(Program.IsOnline)
                {
                    lnkMoveNext.Visible = lnkMovePre.Visible = true;
                    lblTitle.Text = "大家的笔记";
                    // Always starts at page 1, which also refreshes _pageCount.
                    LoadSubjectNoteListFromServer(1);
                }
                else
                {
                    lblTitle.Text = "大家的笔记(断网无法读取)";
                }
            }
        }
        /// <summary>
        /// 从服务器读取
        /// </summary>
        private void LoadSubjectNoteListFromServer(int pageIndex)
        {
            try
            {
                int pageCount = 0;
                UserNoteRHelper dalUserNoteR = new UserNoteRHelper();
                // Asks for 5 notes per page; pageCount comes back through the out parameter.
                DataTable dt = dalUserNoteR.SearchUserNote(_subjectid, Program.MachineId, 5,pageIndex,out pageCount);
                if (pageIndex == 1) _pageCount = pageCount;
                // With one page or none, both links are disabled. For example, with 3 pages, page
                // 2 enables both links and page 3 enables only the previous link.
                if (_pageCount <= 1)
                {
                    lnkMoveNext.Enabled = lnkMovePre.Enabled = false;
                }
                else
                {
                    lnkMovePre.Enabled = pageIndex > 1;
                    lnkMoveNext.Enabled = pageIndex < _pageCount;
                }
                grid.DataSource = dt;
                _pageIndex = pageIndex;
            }
            catch (Exception ex)
            {
                AppFun.ShowErrorMessage(ex.Message, "大家的笔记");
            }
        }
        /// <summary>
        /// 上一页
        /// </summary>
        private void lnkMovePre_LinkClicked(object sender, EventArgs e)
        {
            // The guard keeps the page number from going below 1.
            if (_pageIndex > 1)
            {
                LoadSubjectNoteListFromServer(_pageIndex - 1);
            }
        }
        /// <summary>
        /// 下一页
        /// </summary>
        private void lnkMoveNext_LinkClicked(object sender, EventArgs e)
        {
            // The guard keeps the page number from going past the last known page.
            if (_pageIndex < _pageCount)
            {
                LoadSubjectNoteListFromServer(_pageIndex + 1);
            }
        }
        /// <summary>
        /// 双击笔记值
        /// </summary>
        private void grid_DoubleClick(object sender, EventArgs e)
        {
            // Only the user's own notes can be pulled into the editor; double-clicks on everyone's
            // notes are ignored.
            if (chkMy.Checked)
            {
                try
                {
                    if (grid.Rows.Count > 0)
                    {
                        // Reads the hidden id column and the note text column of the current row.
                        _oldid = TypeConvert.ToLng(grid["id", grid.CurrentRow.Index].Value);
                        txtNoteText.Text = TypeConvert.ToString(grid["cnotetext", grid.CurrentRow.Index].Value);
                    }
                }
                catch (Exception ex)
                {
                    AppFun.ShowErrorMessage(ex.Message, "双击笔记值");
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Grid columns bind to the table fields dchangedate, cnotetext and a
        /// hidden id, which double-click relies on. btnEnter returns Yes and btnClose returns
        /// Cancel, and chkMy starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dateStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle noteStyle = new DataGridViewCellStyle();
            this.chkOther = new KryptonRadioButton();
            this.chkMy = new KryptonRadioButton();
            this.kryptonGroup1 = new KryptonGroup();
            this.grid = new KryptonDataGridView();
            this.dchangedate = new DataGridViewTextBoxColumn();
            this.cnotetext = new DataGridViewTextBoxColumn();
            this.id = new DataGridViewTextBoxColumn();
            this.kryptonPanel2 = new KryptonPanel();
            this.lnkMoveNext = new KryptonLinkLabel();
            this.lblTitle = new KryptonLabel();
            this.lnkMovePre = new KryptonLinkLabel();
            this.txtNoteText = new KryptonTextBox();
            this.kryptonLabel1 = new KryptonLabel();
            this.btnClose = new KryptonButton();
            this.btnEnter = new KryptonButton();
            ((ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            ((ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            ((ISupportInitialize)(this.grid)).BeginInit();
            ((ISupportInitialize)(this.kryptonPanel2)).BeginInit();
            this.kryptonPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkOther
            // 
            this.chkOther.Location = new Point(97, 155);
            this.chkOther.Name = "chkOther";
            this.chkOther.Size = new Size(85, 20);
            this.chkOther.TabIndex = 14;
            this.chkOther.Values.Text = "大家的笔记";
            // 
            // chkMy
            // 
            this.chkMy.Checked = true;
            this.chkMy.Location = new Point(19, 155);
            this.chkMy.Name = "chkMy";
            this.chkMy.Size = new Size(72, 20);
            this.chkMy.TabIndex = 13;
            this.chkMy.Values.Text = "";
            this.chkMy.CheckedChanged += new EventHandler(this.chkMy_CheckedChanged);
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.Location = new Point(8, 186);
            this.kryptonGroup1.Name = "kryptonGroup1";
            this.kryptonGroup1.Panel.Controls.Add(this.grid);
            this.kryptonGroup1.Panel.Controls.Add(this.kryptonPanel2);
            this.kryptonGroup1.Size = new Size(363, 330);
            this.kryptonGroup1.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            this.kryptonGroup1.StateCommon.Border.Width = 1;
            this.kryptonGroup1.TabIndex = 12;
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeColumns = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.grid.ColumnHeadersHeight = 20;
            this.grid.Columns.AddRange(new DataGridViewColumn[] {
            this.dchangedate,
            this.cnotetext,
            this.id});
            this.grid.Dock = DockStyle.Fill;
            this.grid.GridStyles.Style = DataGridViewStyle.Sheet;
            this.grid.GridStyles.StyleBackground = PaletteBackStyle.ControlClient;
            this.grid.GridStyles.StyleColumn = GridStyle.Sheet;
            this.grid.GridStyles.StyleDataCells = GridStyle.Sheet;
            this.grid.GridStyles.StyleRow = GridStyle.Sheet;
            this.grid.Location = new Point(0, 30);
            this.grid.Margin = new Padding(0);
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersVisible = false;
            this.grid.RowHeadersWidth = 4;
            rowsStyle.ForeColor = Color.FromArgb(64, 64, 64);
            rowsStyle.WrapMode = DataGridViewTriState.True;
            this.grid.RowsDefaultCellStyle = rowsStyle;
            this.grid.RowTemplate.Height = 27;
            this.grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new Size(361, 298);
            this.grid.StateCommon.Background.Color1 = Color.Transparent;
            this.grid.StateCommon.BackStyle = PaletteBackStyle.ControlClient;
            this.grid.StateCommon.DataCell.Content.Font = new Font("", 10F);
            this.grid.StateCommon.DataCell.Content.Padding = new Padding(0);
            this.grid.StateCommon.DataCell.Content.TextH = PaletteRelativeAlign.Center;
            this.grid.StateCommon.DataCell.Content.TextV = PaletteRelativeAlign.Center;
            this.grid.StateNormal.DataCell.Content.Color1 = Color.Black;
            this.grid.StateSelected.DataCell.Back.Color1 = Color.LightSeaGreen;
            this.grid.StateSelected.DataCell.Back.Color2 = Color.LightSeaGreen;
            this.grid.StateSelected.DataCell.Content.Color1 = Color.White;
            this.grid.TabIndex = 26;
            this.grid.DoubleClick += new EventHandler(this.grid_DoubleClick);
            // 
            // dchangedate
            // 
            this.dchangedate.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.dchangedate.DataPropertyName = "dchangedate";
            dateStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dateStyle.Format = "";
            this.dchangedate.DefaultCellStyle = dateStyle;
            this.dchangedate.HeaderText = "";
            this.dchangedate.Name = "dchangedate";
            this.dchangedate.ReadOnly = true;
            // 
            // cnotetext
            // 
            this.cnotetext.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.cnotetext.DataPropertyName = "cnotetext";
            noteStyle.Alignment = DataGridViewContentAlignment.TopLeft;
            noteStyle.WrapMode = DataGridViewTriState.True;
            this.cnotetext.DefaultCellStyle = noteStyle;
            this.cnotetext.HeaderText = "";
            this.cnotetext.Name = "cnotetext";
            this.cnotetext.ReadOnly = true;
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "id";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Controls.Add(this.lnkMoveNext);
            this.kryptonPanel2.Controls.Add(this.lblTitle);
            this.kryptonPanel2.Controls.Add(this.lnkMovePre);
            this.kryptonPanel2.Dock = DockStyle.Top;
            this.kryptonPanel2.Location = new Point(0, 0);
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.Size = new Size(361, 30);
            this.kryptonPanel2.StateCommon.Color1 = Color.FromArgb(185, 239, 253);
            this.kryptonPanel2.TabIndex = 7;
            // 
            // lnkMoveNext
            // 
            this.lnkMoveNext.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lnkMoveNext.LabelStyle = LabelStyle.ToolTip;
            this.lnkMoveNext.LinkBehavior = KryptonLinkBehavior.HoverUnderline;
            this.lnkMoveNext.LinkVisited = true;
            this.lnkMoveNext.Location = new Point(301, 7);
            this.lnkMoveNext.Name = "lnkMoveNext";
            this.lnkMoveNext.OverrideFocus.DrawFocus = InheritBool.False;
            this.lnkMoveNext.Size = new Size(42, 14);
            this.lnkMoveNext.StateCommon.ShortText.Color1 = Color.SteelBlue;
            this.lnkMoveNext.TabIndex = 27;
            this.lnkMoveNext.Values.Text = "";
            this.lnkMoveNext.Visible = false;
            this.lnkMoveNext.LinkClicked += new EventHandler(this.lnkMoveNext_LinkClicked);
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new Point(9, 7);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(122, 18);
            this.lblTitle.StateCommon.ShortText.Color1 = Color.SteelBlue;
            this.lblTitle.StateCommon.ShortText.Font = new Font("", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.StateCommon.ShortText.MultiLine = InheritBool.True;
            this.lblTitle.TabIndex = 2;
            this.lblTitle.Values.Text = "我的笔记";
            // 
            // lnkMovePre
            // 
            this.lnkMovePre.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lnkMovePre.LabelStyle = LabelStyle.ToolTip;
            this.lnkMovePre.LinkBehavior = KryptonLinkBehavior.HoverUnderline;
            this.lnkMovePre.LinkVisited = true;
            this.lnkMovePre.Location = new Point(255, 7);
            this.lnkMovePre.Name = "lnkMovePre";
            this.lnkMovePre.Size = new Size(42, 14);
            this.lnkMovePre.StateCommon.ShortText.Color1 = Color.SteelBlue;
            this.lnkMovePre.TabIndex = 26;
            this.lnkMovePre.Values.Text = "";
            this.lnkMovePre.Visible = false;
            this.lnkMovePre.LinkClicked += new EventHandler(this.lnkMovePre_LinkClicked);
            // 
            // txtNoteText
            // 
            this.txtNoteText.Location = new Point(9, 72);
            this.txtNoteText.Multiline = true;
            this.txtNoteText.Name = "txtNoteText";
            this.txtNoteText.Size = new Size(362, 77);
            this.txtNoteText.StateCommon.Content.Font = new Font("", 9F);
            this.txtNoteText.TabIndex = 3;
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new Point(9, 48);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new Size(233, 18);
            this.kryptonLabel1.StateCommon.ShortText.Font = new Font("", 9F);
            this.kryptonLabel1.TabIndex = 2;
            this.kryptonLabel1.Values.Text = "";
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(286, 152);
            this.btnClose.Name = "btnClose";
            this.btnClose.OverrideDefault.Back.Image = Properties.Resources.button_02;
            this.btnClose.OverrideDefault.Border.Color1 = Color.White;
            this.btnClose.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnClose.Size = new Size(79, 29);
            this.btnClose.StateCommon.Back.Image = Properties.Resources.button_02;
            this.btnClose.StateCommon.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
            this.btnClose.StateCommon.Border.Color1 = Color.White;
            this.btnClose.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnClose.StateCommon.Border.Rounding = 3;
            this.btnClose.StateCommon.Content.ShortText.Color1 = Color.White;
            this.btnClose.StateCommon.Content.ShortText.Font = new Font("", 10F);
            this.btnClose.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.btnClose.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            this.btnClose.StatePressed.Back.Image = Properties.Resources.button_02_active;
            this.btnClose.StatePressed.Border.Color1 = Color.White;
            this.btnClose.StatePressed.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnClose.StateTracking.Back.Image = Properties.Resources.button_02_hover;
            this.btnClose.StateTracking.Border.Color1 = Color.White;
            this.btnClose.StateTracking.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnClose.TabIndex = 88;
            this.btnClose.Values.Text = "";
            // 
            // btnEnter
            // 
            this.btnEnter.DialogResult = DialogResult.Yes;
            this.btnEnter.Location = new Point(201, 152);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.OverrideDefault.Back.Image = Properties.Resources.button_01;
            this.btnEnter.OverrideDefault.Border.Color1 = Color.White;
            this.btnEnter.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnEnter.Size = new Size(79, 29);
            this.btnEnter.StateCommon.Back.Image = Properties.Resources.button_01;
            this.btnEnter.StateCommon.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
            this.btnEnter.StateCommon.Border.Color1 = Color.White;
            this.btnEnter.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnEnter.StateCommon.Border.Rounding = 3;
            this.btnEnter.StateCommon.Content.ShortText.Color1 = Color.White;
            this.btnEnter.StateCommon.Content.ShortText.Font = new Font("", 10F);
            this.btnEnter.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.btnEnter.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            this.btnEnter.StatePressed.Back.Image = Properties.Resources.button_01_active;
            this.btnEnter.StatePressed.Border.Color1 = Color.White;
            this.btnEnter.StatePressed.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnEnter.StateTracking.Back.Image = Properties.Resources.button_01_hover;
            this.btnEnter.StateTracking.Border.Color1 = Color.White;
            this.btnEnter.StateTracking.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnEnter.TabIndex = 87;
            this.btnEnter.Values.Text = "";
            this.btnEnter.Click += new EventHandler(this.btnEnter_Click);
            // 
            // frmWriteNote
            // 
            this.BackColor = Color.FromArgb(0, 120, 180);
            this.ClientSize = new Size(379, 521);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.kryptonLabel1);
            this.Controls.Add(this.chkOther);
            this.Controls.Add(this.txtNoteText);
            this.Controls.Add(this.chkMy);
            this.Controls.Add(this.kryptonGroup1);
            this.Font = new Font("", 11F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWriteNote";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            this.StateCommon.Border.Rounding = 0;
            this.Text = "";
            ((ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
            this.kryptonGroup1.Panel.ResumeLayout(false);
            ((ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            ((ISupportInitialize)(this.grid)).EndInit();
            ((ISupportInitialize)(this.kryptonPanel2)).EndInit();
            this.kryptonPanel2.ResumeLayout(false);
            this.kryptonPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
