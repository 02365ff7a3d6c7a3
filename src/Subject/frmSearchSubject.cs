/*
 * A dialog for searching one course's question bank by keyword in the question title, and for
 * returning the chosen question's ids. The first search loads the course's questions through
 * CourseHelper, decrypts the title and question text, and keeps them in tblSubject. Later searches
 * only filter that cached table through a DataView bound to the grid. Pressing Enter in the text
 * box or clicking the label starts a search. Double-clicking a row, or the show-answer button,
 * closes the dialog with OK, and SelectSubjectId and SelectChapterId then report the ids from the
 * current grid row.
 */
using System;
using System.Management;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using TALVITOR.Entity;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Timers;
using ComponentFactory.Krypton.Toolkit;
using ICSharpCode.SharpZipLib.Zip;
using TALVITOR.Utility;
using System.Drawing.Text;
using System.Net.NetworkInformation;
using TALVITOR.BLLClient;
using TALVITOR.ExamClient.Forms;

namespace TALVITOR.ExamClient.Subject
{
    /// <summary>
    /// 搜索题库中的题目
    /// </summary>
    public class frmSearchSubject : BaseDialogForm
    {
        #region 组件初始化
        private System.ComponentModel.IContainer components;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView grid;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel picSearchCourse;
        private System.Windows.Forms.TextBox txtSearchChar;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblSearchCourse;
        private System.Windows.Forms.DataGridViewTextBoxColumn ctitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn gcchaptername;
        private System.Windows.Forms.DataGridViewTextBoxColumn csubjectname;
        private System.Windows.Forms.DataGridViewTextBoxColumn danswerdate;
        private System.Windows.Forms.DataGridViewTextBoxColumn isubjectid;
        private System.Windows.Forms.DataGridViewTextBoxColumn ichapterid;
        private System.Windows.Forms.DataGridViewTextBoxColumn cquestion;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnClose;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnShowAnswer;
        private CourseHelper dalHelper;

        private int _courseid;
        /// <summary>
        /// When this is 0, the search query keeps only questions whose isubjectid is in
        /// DT_SysSymbol for this course under the boolean condition from CourseHelper.
        /// </summary>
        private int _coursetype;
        /// <summary>
        /// Stays null until the first search that runs a query, and is then reused for every later
        /// search, so it is never reloaded while the form is open.
        /// </summary>
        private DataTable tblSubject;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSearchSubject));
            this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.grid = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.ctitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gcchaptername = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.csubjectname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.danswerdate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isubjectid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ichapterid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cquestion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.picSearchCourse = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.txtSearchChar = new System.Windows.Forms.TextBox();
            this.lblSearchCourse = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.btnClose = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnShowAnswer = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
            this.kryptonGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearchCourse)).BeginInit();
            this.picSearchCourse.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonGroup1.Location = new System.Drawing.Point(9, 376);
            this.kryptonGroup1.Name = "kryptonGroup1";
            this.kryptonGroup1.Size = new System.Drawing.Size(654, 2);
            this.kryptonGroup1.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top;
            this.kryptonGroup1.TabIndex = 12;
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
            this.grid.ColumnHeadersHeight = 40;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ctitle,
            this.gcchaptername,
            this.csubjectname,
            this.danswerdate,
            this.isubjectid,
            this.ichapterid,
            this.cquestion});
            this.grid.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Sheet;
            this.grid.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.grid.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.grid.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.grid.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.grid.Location = new System.Drawing.Point(15, 94);
            this.grid.Name = "grid";
            this.grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grid.RowTemplate.Height = 35;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(645, 276);
            this.grid.StateCommon.Background.Color1 = System.Drawing.Color.Transparent;
            this.grid.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.grid.TabIndex = 32;
            this.grid.DoubleClick += new System.EventHandler(this.grid_DoubleClick);
            // 
            // ctitle
            // 
            this.ctitle.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ctitle.DataPropertyName = "ctitle";
            this.ctitle.HeaderText = "题目";
            this.ctitle.Name = "ctitle";
            this.ctitle.ReadOnly = true;
            this.ctitle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // gcchaptername
            // 
            this.gcchaptername.DataPropertyName = "gcchaptername";
            this.gcchaptername.HeaderText = "章节名称";
            this.gcchaptername.Name = "gcchaptername";
            this.gcchaptername.ReadOnly = true;
            this.gcchaptername.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.gcchaptername.Width = 200;
            // 
            // csubjectname
            // 
            this.csubjectname.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.csubjectname.DataPropertyName = "csubjectname";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.csubjectname.DefaultCellStyle = dataGridViewCellStyle11;
            this.csubjectname.HeaderText = "题型";
            this.csubjectname.Name = "csubjectname";
            this.csubjectname.ReadOnly = true;
            this.csubjectname.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.csubjectname.Width = 90;
            // 
            // danswerdate
            // 
            this.danswerdate.DataPropertyName = "danswerdate";
            dataGridViewCellStyle12.Format = "yyyy-MM-dd  HH:mm";
            this.danswerdate.DefaultCellStyle = dataGridViewCellStyle12;
            this.danswerdate.HeaderText = "时间";
            this.danswerdate.Name = "danswerdate";
            this.danswerdate.ReadOnly = true;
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
            // ichapterid
            // 
            this.ichapterid.DataPropertyName = "ichapterid";
            this.ichapterid.HeaderText = "ichapterid";
            this.ichapterid.Name = "ichapterid";
            this.ichapterid.ReadOnly = true;
            this.ichapterid.Visible = false;
            // 
            // cquestion
            // 
            this.cquestion.DataPropertyName = "cquestion";
            this.cquestion.HeaderText = "cquestion";
            this.cquestion.Name = "cquestion";
            this.cquestion.Visible = false;
            // 
            // picSearchCourse
            // 
            this.picSearchCourse.Controls.Add(this.txtSearchChar);
            this.picSearchCourse.Controls.Add(this.lblSearchCourse);
            this.picSearchCourse.Location = new System.Drawing.Point(24, 51);
            this.picSearchCourse.Name = "picSearchCourse";
            this.picSearchCourse.Size = new System.Drawing.Size(387, 27);
            this.picSearchCourse.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.picSearchCourse.StateCommon.Color2 = System.Drawing.Color.Transparent;
            this.picSearchCourse.StateCommon.Image = ((System.Drawing.Image)(resources.GetObject("picSearchCourse.StateCommon.Image")));
            this.picSearchCourse.StateCommon.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.TileFlipXY;
            this.picSearchCourse.TabIndex = 34;  
            // 
            // txtSearchChar
            // 
            this.txtSearchChar.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearchChar.ForeColor = System.Drawing.Color.LightGray;
            this.txtSearchChar.Location = new System.Drawing.Point(90, 5);
            this.txtSearchChar.Name = "txtSearchChar";
            this.txtSearchChar.Size = new System.Drawing.Size(234, 17);
            this.txtSearchChar.TabIndex = 33;
            this.txtSearchChar.Text = "请输入要搜索的关键字";
            this.txtSearchChar.Leave += new System.EventHandler(this.txtSearchChar_Leave);
            this.txtSearchChar.Enter += new System.EventHandler(this.txtSearchChar_Enter);
            this.txtSearchChar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearchChar_KeyPress);
            // 
            // lblSearchCourse
            // 
            this.lblSearchCourse.AutoSize = false;
            this.lblSearchCourse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSearchCourse.Location = new System.Drawing.Point(324, 2);
            this.lblSearchCourse.Name = "lblSearchCourse";
            this.lblSearchCourse.Size = new System.Drawing.Size(61, 20);
            this.lblSearchCourse.TabIndex = 32;
            this.lblSearchCourse.Values.Text = "";
            this.lblSearchCourse.Click += new System.EventHandler(this.lblSearchCourse_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(560, 387);
            this.btnClose.Name = "btnClose";
            this.btnClose.OverrideDefault.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnClose.OverrideDefault.Border.Color1 = System.Drawing.Color.White;
            this.btnClose.OverrideDefault.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnClose.Size = new System.Drawing.Size(101, 34);
            this.btnClose.StateCommon.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnClose.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.btnClose.StateCommon.Border.Color1 = System.Drawing.Color.White;
            this.btnClose.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnClose.StateCommon.Border.Rounding = 3;
            this.btnClose.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.btnClose.StateCommon.Content.ShortText.Font = new System.Drawing.Font("宋体", 10F);
            this.btnClose.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnClose.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnClose.StatePressed.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02_active;
            this.btnClose.StatePressed.Border.Color1 = System.Drawing.Color.White;
            this.btnClose.StatePressed.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnClose.StateTracking.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02_hover;
            this.btnClose.StateTracking.Border.Color1 = System.Drawing.Color.White;
            this.btnClose.StateTracking.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnClose.TabIndex = 82;
            this.btnClose.Values.Text = "关闭(&C)";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnShowAnswer
            // 
            this.btnShowAnswer.Location = new System.Drawing.Point(450, 387);
            this.btnShowAnswer.Name = "btnShowAnswer";
            this.btnShowAnswer.OverrideDefault.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01;
            this.btnShowAnswer.OverrideDefault.Border.Color1 = System.Drawing.Color.White;
            this.btnShowAnswer.OverrideDefault.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnShowAnswer.Size = new System.Drawing.Size(101, 34);
            this.btnShowAnswer.StateCommon.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01;
            this.btnShowAnswer.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.btnShowAnswer.StateCommon.Border.Color1 = System.Drawing.Color.White;
            this.btnShowAnswer.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnShowAnswer.StateCommon.Border.Rounding = 3;
            this.btnShowAnswer.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.btnShowAnswer.StateCommon.Content.ShortText.Font = new System.Drawing.Font("宋体", 10F);
            this.btnShowAnswer.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnShowAnswer.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnShowAnswer.StatePressed.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01_active;
            this.btnShowAnswer.StatePressed.Border.Color1 = System.Drawing.Color.White;
            this.btnShowAnswer.StatePressed.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnShowAnswer.StateTracking.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01_hover;
            this.btnShowAnswer.StateTracking.Border.Color1 = System.Drawing.Color.White;
            this.btnShowAnswer.StateTracking.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnShowAnswer.TabIndex = 81;
            this.btnShowAnswer.Values.Text = "显示答案(&S)";
            this.btnShowAnswer.Click += new System.EventHandler(this.btnShowAnswer_Click);
            // 
            // frmSearchSubject
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(180)))));
            this.ClientSize = new System.Drawing.Size(669, 432);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnShowAnswer);
            this.Controls.Add(this.picSearchCourse);
            this.Controls.Add(this.kryptonGroup1);
            this.Controls.Add(this.grid);
            this.Font = new System.Drawing.Font("宋体", 11F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSearchSubject";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.StateCommon.Border.Rounding = 0;
            this.Text = "搜索题目";
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearchCourse)).EndInit();
            this.picSearchCourse.ResumeLayout(false);
            this.picSearchCourse.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        public int SelectSubjectId
        {
            // Reads the hidden isubjectid column of the current row, so a current row must exist;
            // btnShowAnswer_Click checks this before returning OK.
            get { return TypeConvert.ToInt(grid["isubjectid", grid.CurrentRow.Index].Value); }
        }
        public int SelectChapterId
        {
            get { return TypeConvert.ToInt(grid["ichapterid", grid.CurrentRow.Index].Value); }
        }

        /// <summary>
        /// Only stores the course id and type used to build the query; no data is loaded until the
        /// first search.
        /// </summary>
        public frmSearchSubject(int courseId, int courseType)
        {
            InitializeComponent();
            _courseid = courseId;
            _coursetype = courseType;

            dalHelper = new CourseHelper();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnShowAnswer_Click(object sender, EventArgs e)
        {
            // Without a selected row, SelectSubjectId and SelectChapterId could not read a row
            // index, so the dialog stays open and shows an error.
            if ((grid.CurrentRow == null) || (grid.CurrentRow.Index < 0))
            {
                AppFun.ShowErrorMessage("请选择一条题目!", Text);
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void txtSearchChar_Enter(object sender, EventArgs e)
        {
            // The box is empty in meaning when it holds the exact prompt text, so the prompt is
            // cleared and the text turns black before the user types.
            if (txtSearchChar.Text == "请输入要搜索的关键字")
            {
                txtSearchChar.Text = String.Empty;
                txtSearchChar.ForeColor = Color.Black;
            }
        }

        private void txtSearchChar_Leave(object sender, EventArgs e)
        {
            // Leaving an empty box puts back the gray prompt; any exception from that is ignored.
            if (txtSearchChar.Text.Length == 0)
            {
                try
                {
                    SetSearchTextEmpty();
                }
                catch
                {

                }
            }
        }

        private void SetSearchTextEmpty()
        {
            txtSearchChar.Text = "请输入要搜索的关键字";
            txtSearchChar.ForeColor = Color.LightGray;
        }

        private void lblSearchCourse_Click(object sender, EventArgs e)
        {
            SearchSubjectByUser();
        }

        private void txtSearchChar_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '\r' is the Enter key; with an empty box, focus moves to the grid instead of
            // searching.
            if (e.KeyChar == '\r')
            {
                if (txtSearchChar.Text.Length == 0)
                {
                    grid.Focus();
                    return;
                }

                SearchSubjectByUser();
            }
        }
        private void SearchSubjectByUser()
        {
            // Blank input, or the prompt text itself, skips the search and leaves the grid showing
            // its previous result.
            if (txtSearchChar.Text.Length == 0 || txtSearchChar.Text == "请输入要搜索的关键字")
            {
                return;
            }

            AppFun.CreateWaitDialog("正在查询, 请稍后 ...");
            try
            {
                String sSql = String.Empty;
                sSql = "select (select csubjectname from DT_SysSymbol where isubjectid=DT_CourseSubject.isubjectid) as csubjectname,DT_CourseSubject.isubjectid,DT_CourseSubject.ichapterid,ctitle,gcchaptername,cquestion,danswerdate";
                String sQuery = sSql + " from DT_CourseSubject where icourseid = " + _courseid.ToString();
                if (_coursetype == 0)
                {
                    sQuery += " and isubjectid in (select isubjectid from DT_SysSymbol where icourseid = " + _courseid.ToString() + " and " + dalHelper.GetBooleanValueInSql(true) + ")";
                }
                if (tblSubject == null)
                {
                    // Decryption happens once, right after loading, so the cached rows hold plain
                    // text that the title filter can match.
                    tblSubject = dalHelper.LoadSubjectListForSearch(sQuery);
                    foreach (DataRow row in tblSubject.Rows)
                    {
                        row["ctitle"] = TypeConvert.DecryptToString(row["ctitle"]);
                        row["cquestion"] = TypeConvert.DecryptToString(row["cquestion"]);
                    }
                }
                // Single quotes are doubled for the filter expression; for example, the keyword
                // a'b gives ctitle like '%a''b%'.
                grid.DataSource = new DataView(tblSubject, string.Format("ctitle like '%{0}%'", txtSearchChar.Text.Replace("'", "''")), "", DataViewRowState.CurrentRows);
            }
            catch
            {

            }
            finally
            {
                // Runs even when loading or filtering throws, so the wait dialog is always closed.
                AppFun.StopWaitDialog();
            }
        }

        private void grid_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if ((grid.CurrentRow == null) || (grid.CurrentRow.Index < 0))
                {
                    return;
                }
                // Reuses the button's handler, so a double-click goes through the same row check
                // and the same OK-and-close path.
                btnShowAnswer.PerformClick();
            }
            catch
            {

            }
        }
    }
}
