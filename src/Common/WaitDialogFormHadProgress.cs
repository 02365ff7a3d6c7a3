/*
 * Shows download progress for a course's subject package, both overall and per chapter. With a
 * positive course id, the constructor loads a per-chapter table of item counts, adds progress
 * columns, sets the bar's maximum to the sum of all counts, and binds the chapters that have items
 * to the grid. Callers then drive the form: DownloadSubjectSuccess advances the bar and the
 * matching chapter row, while StartDownloadSubject, StartInstallSubject and AddProcessValue reset
 * or advance the bar for each phase. Clicking the form or the cancel button closes it, and the
 * detail button changes the window height to show or hide the chapter panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using ComponentFactory.Krypton.Toolkit;
using TALVITOR.BLLClient;
using TALVITOR.DBUtility;
using TALVITOR.Entity;
using TALVITOR.Utility;
using TALVITOR.ExamClient.Forms;

namespace TALVITOR.ExamClient.Common
{
    public class WaitDialogFormHadProgress : BaseDialogForm
    {
        private ClientDataExchange dal;
        /// <summary>
        /// Per-chapter rows keyed by ichapterid; this stays null when the course id is not
        /// positive.
        /// </summary>
        private DataTable tblsource;

        private IContainer components;
        private KryptonDataGridView grid;
        private KryptonPanel panProgress;
        private KryptonLabel lblPaperName;
        private ProgressBar pbDownload;
        private DataGridViewTextBoxColumn cchaptername;
        private DataGridViewTextBoxColumn cprocess;
        private DataGridViewTextBoxColumn ichapterid;
        private DataGridViewTextBoxColumn icount;
        private DataGridViewTextBoxColumn iprocess;
        private PictureBox pictureBox1;
        private PictureBox btnShowProgressDetail;
        private KryptonButton btnCancel;
        private KryptonLabel lblProgressPercent;
        private KryptonLabel kryptonLabel3;
        private KryptonLabel kryptonLabel1;
        private Label label1;

        public WaitDialogFormHadProgress(int courseId)
        {
            InitializeComponent();

            try
            {
                if (courseId > 0)
                {
                    dal = new ClientDataExchange(DatabaseType.SqlServer, Program.MachineId);

                    tblsource = dal.LoadClassCountOfNeedDownloadFullSubjectInfo(courseId);

                    // Both progress columns are added together, with only cprocess checked to
                    // decide.
                    if (!tblsource.Columns.Contains("cprocess"))
                    {
                        tblsource.Columns.Add("cprocess", typeof(string));
                        tblsource.Columns.Add("iprocess", typeof(int));
                    }

                    foreach (DataRow dr in tblsource.Rows)
                    {
                        dr["iprocess"] = 0;
                        // A chapter with icount 12 starts as iprocess 0 and text "0/12".
                        dr["cprocess"] = "0/" + TypeConvert.ToInt(dr["icount"]).ToString();
                    }

                    // The sum covers every row, including chapters with zero items; for counts 3,
                    // 0 and 5 the maximum is 8.
                    int allcount = TypeConvert.ToInt(tblsource.Compute("sum(icount)", string.Empty));
                    pbDownload.Maximum = allcount;
                    pbDownload.Minimum = 0;
                    pbDownload.Value = 0;

                    // The key on ichapterid lets DownloadSubjectSuccess find a chapter's row with
                    // Rows.Find.
                    tblsource.PrimaryKey = new DataColumn[] { tblsource.Columns["ichapterid"] };
                    // Only chapters with items are shown, but every row stays in tblsource and can
                    // still be updated.
                    grid.DataSource = new DataView(tblsource, "icount>0", string.Empty, DataViewRowState.CurrentRows);
                }
                else
                {                   
                    // With no course there are no chapter details, so the toggle is hidden and the
                    // button reads as close.
                    btnShowProgressDetail.Visible = false;
                    btnCancel.Text = "关闭";
                }
            }
            catch { }
        }

        public void DownloadSubjectSuccess(int chapterId)
        {
            try
            {
                // Setting Value past Maximum throws, and the empty catch then skips the row update
                // as well.
                pbDownload.Value += 1;

                // Integer division truncates, so 3 of 8 shows "37 %".
                if (pbDownload.Maximum > 0)            {               lblProgressPercent.Text = (100*pbDownload.Value/pbDownload.Maximum).ToString() + " %" ;            }
               
                DataRow dr = tblsource.Rows.Find(chapterId);
                if (dr != null)
                {
                    // A row with icount 3 and iprocess 2 meets the test, so it is set to 3 and
                    // marked finished; with iprocess 1 it becomes 2 and shows "2/3".
                    if (TypeConvert.ToInt(dr["iprocess"]) >= TypeConvert.ToInt(dr["icount"]) - 1)
                    {
                        dr["iprocess"] = dr["icount"];
                        dr["cprocess"] = "下载完成";
                    }
                    else
                    {
                        dr["iprocess"] = TypeConvert.ToInt(dr["iprocess"])+ 1;
                        dr["cprocess"] = TypeConvert.ToInt(dr["iprocess"]).ToString() + "/" + TypeConvert.ToInt(dr["icount"]).ToString();
                    }
                }
            }
            catch
            {
            }
        }

        private void WaitDialogFormHadProgress_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnShowProgressDetail_Click(object sender, EventArgs e)
        {
            // 517 is the expanded height and 261 the collapsed one; any other height is treated as
            // collapsed and expands.
            if (this.Height == 517)            {                this.Height = 261;                panProgress.Visible = false;            }
            else            {                panProgress.Visible = true;                this.Height = 517;            }
        }

        public void StartDownloadSubject(int totalCount)
        {
            lblPaperName.Text = "正在下载科目包";
            lblPaperName.Refresh();
            // Each phase replaces the bar's range, so counts from an earlier phase no longer
            // apply.
            pbDownload.Maximum = totalCount;
            pbDownload.Value = 0;
            lblProgressPercent.Text = "0 %";
        }
        
        public void FinishDownloadSubject()
        {
            lblPaperName.Text = "已经完成下载";
            lblPaperName.Refresh();
        }

        public void AddProcessValue(int addValue)
        {
            // With Maximum 10 and Value 7, adding 2 gives 9 and "90 %", while adding 3 reaches 10
            // and is clamped to "100 %".
            if(pbDownload.Maximum>(pbDownload.Value + addValue))
            {
                pbDownload.Value = pbDownload.Value + addValue;
                lblProgressPercent.Text = (pbDownload.Value * 100 / pbDownload.Maximum).ToString() + " %";
            }
            else
            {
                pbDownload.Value = pbDownload.Maximum ;
                lblProgressPercent.Text = "100 %";
            }
        }
        public void StartInstallSubject(int totalCount)
        {
            lblPaperName.Text = "正在安装课程";
            lblPaperName.Refresh();
            pbDownload.Maximum = totalCount;
            pbDownload.Value = 0;
            lblProgressPercent.Text = "0 %";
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
        /// panProgress starts at y 263, below the 260-pixel client area, so it is only visible
        /// after the detail toggle enlarges the form.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle processCellStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WaitDialogFormHadProgress));
            this.grid = new KryptonDataGridView();
            this.cchaptername = new DataGridViewTextBoxColumn();
            this.cprocess = new DataGridViewTextBoxColumn();
            this.ichapterid = new DataGridViewTextBoxColumn();
            this.icount = new DataGridViewTextBoxColumn();
            this.iprocess = new DataGridViewTextBoxColumn();
            this.panProgress = new KryptonPanel();
            this.label1 = new Label();
            this.kryptonLabel3 = new KryptonLabel();
            this.kryptonLabel1 = new KryptonLabel();
            this.pbDownload = new ProgressBar();
            this.lblPaperName = new KryptonLabel();
            this.pictureBox1 = new PictureBox();
            this.btnShowProgressDetail = new PictureBox();
            this.btnCancel = new KryptonButton();
            this.lblProgressPercent = new KryptonLabel();
            ((ISupportInitialize)(this.grid)).BeginInit();
            ((ISupportInitialize)(this.panProgress)).BeginInit();
            this.panProgress.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this.btnShowProgressDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeColumns = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grid.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            this.grid.ColumnHeadersHeight = 27;
            this.grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grid.Columns.AddRange(new DataGridViewColumn[] {
                this.cchaptername,
                this.cprocess,
                this.ichapterid,
                this.icount,
                this.iprocess});
            this.grid.GridStyles.Style = DataGridViewStyle.Sheet;
            this.grid.GridStyles.StyleBackground = PaletteBackStyle.GridBackgroundSheet;
            this.grid.GridStyles.StyleColumn = GridStyle.Sheet;
            this.grid.GridStyles.StyleDataCells = GridStyle.Sheet;
            this.grid.GridStyles.StyleRow = GridStyle.Sheet;
            this.grid.Location = new Point(6, 29);
            this.grid.Name = "grid";
            this.grid.RowHeadersWidth = 27;
            this.grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grid.RowTemplate.Height = 35;
            this.grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new Size(463, 195);
            this.grid.StateCommon.Background.Color1 = Color.White;
            this.grid.StateCommon.BackStyle = PaletteBackStyle.GridBackgroundSheet;
            this.grid.TabIndex = 32;
            // 
            // cchaptername
            // 
            this.cchaptername.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.cchaptername.DataPropertyName = "cchaptername";
            this.cchaptername.HeaderText = "章节名称";
            this.cchaptername.Name = "cchaptername";
            this.cchaptername.ReadOnly = true;
            this.cchaptername.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // cprocess
            // 
            this.cprocess.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.cprocess.DataPropertyName = "cprocess";
            processCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.cprocess.DefaultCellStyle = processCellStyle;
            this.cprocess.HeaderText = "进度";
            this.cprocess.Name = "cprocess";
            this.cprocess.ReadOnly = true;
            this.cprocess.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.cprocess.Width = 110;
            // 
            // ichapterid
            // 
            this.ichapterid.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.ichapterid.DataPropertyName = "ichapterid";
            this.ichapterid.HeaderText = "ichapterid";
            this.ichapterid.Name = "ichapterid";
            this.ichapterid.ReadOnly = true;
            this.ichapterid.Visible = false;
            this.ichapterid.Width = 5;
            // 
            // icount
            // 
            this.icount.DataPropertyName = "icount";
            this.icount.HeaderText = "icount";
            this.icount.Name = "icount";
            this.icount.ReadOnly = true;
            this.icount.Visible = false;
            // 
            // iprocess
            // 
            this.iprocess.DataPropertyName = "iprocess";
            this.iprocess.HeaderText = "iprocess";
            this.iprocess.Name = "iprocess";
            this.iprocess.ReadOnly = true;
            this.iprocess.Visible = false;
            // 
            // panProgress
            // 
            this.panProgress.Controls.Add(this.label1);
            this.panProgress.Controls.Add(this.kryptonLabel3);
            this.panProgress.Controls.Add(this.grid);
            this.panProgress.Controls.Add(this.kryptonLabel1);
            this.panProgress.Location = new Point(3, 263);
            this.panProgress.Name = "panProgress";
            this.panProgress.Size = new Size(474, 254);
            this.panProgress.StateCommon.Color1 = Color.FromArgb(239, 244, 250);
            this.panProgress.TabIndex = 33;
            // 
            // label1
            // 
            this.label1.BackColor = Color.Silver;
            this.label1.BorderStyle = BorderStyle.Fixed3D;
            this.label1.Location = new Point(88, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(375, 2);
            this.label1.TabIndex = 36;
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new Point(7, 225);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new Size(327, 20);
            this.kryptonLabel3.StateCommon.ShortText.Color1 = Color.Black;
            this.kryptonLabel3.TabIndex = 35;
            this.kryptonLabel3.Values.Text = "提示：下载过程中请不要关闭程序";
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new Point(3, 6);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new Size(85, 20);
            this.kryptonLabel1.StateCommon.ShortText.Color1 = Color.Black;
            this.kryptonLabel1.TabIndex = 34;
            this.kryptonLabel1.Values.Text = "下载详情";
            // 
            // pbDownload
            // 
            this.pbDownload.Location = new Point(16, 191);
            this.pbDownload.Name = "pbDownload";
            this.pbDownload.Size = new Size(449, 18);
            this.pbDownload.TabIndex = 17;
            // 
            // lblPaperName
            // 
            this.lblPaperName.Location = new Point(10, 166);
            this.lblPaperName.Name = "lblPaperName";
            this.lblPaperName.Size = new Size(172, 20);
            this.lblPaperName.StateCommon.ShortText.Color1 = Color.Black;
            this.lblPaperName.TabIndex = 2;
            this.lblPaperName.Values.Text = "正在下载科目包";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new Point(3, 41);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(475, 119);
            this.pictureBox1.TabIndex = 35;
            this.pictureBox1.TabStop = false;
            // 
            // btnShowProgressDetail
            // 
            this.btnShowProgressDetail.Cursor = Cursors.Hand;
            this.btnShowProgressDetail.Image = (Image)resources.GetObject("btnShowProgressDetail.Image");
            this.btnShowProgressDetail.Location = new Point(14, 218);
            this.btnShowProgressDetail.Name = "btnShowProgressDetail";
            this.btnShowProgressDetail.Size = new Size(117, 35);
            this.btnShowProgressDetail.TabIndex = 36;
            this.btnShowProgressDetail.TabStop = false;
            this.btnShowProgressDetail.Click += new EventHandler(this.btnShowProgressDetail_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(379, 219);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.OverrideDefault.Back.Color1 = Color.FromArgb(232, 232, 232);
            this.btnCancel.OverrideDefault.Back.Color2 = Color.FromArgb(200, 200, 200);
            this.btnCancel.Size = new Size(75, 28);
            this.btnCancel.StateCommon.Back.Color1 = Color.FromArgb(232, 232, 232);
            this.btnCancel.StateCommon.Back.Color2 = Color.FromArgb(200, 200, 200);
            this.btnCancel.StateCommon.Border.Color1 = Color.FromArgb(191, 191, 191);
            this.btnCancel.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnCancel.StateCommon.Content.ShortText.Color1 = Color.Black;
            this.btnCancel.StateTracking.Border.Color1 = Color.FromArgb(191, 191, 191);
            this.btnCancel.StateTracking.Border.Color2 = Color.FromArgb(191, 191, 191);
            this.btnCancel.StateTracking.Border.Draw = InheritBool.True;
            this.btnCancel.StateTracking.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnCancel.TabIndex = 38;
            this.btnCancel.Values.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.kryptonButton1_Click);
            // 
            // lblProgressPercent
            // 
            this.lblProgressPercent.Location = new Point(173, 166);
            this.lblProgressPercent.Name = "lblProgressPercent";
            this.lblProgressPercent.Size = new Size(27, 20);
            this.lblProgressPercent.StateCommon.ShortText.Color1 = Color.Black;
            this.lblProgressPercent.TabIndex = 39;
            this.lblProgressPercent.Values.Text = "0 %";
            // 
            // WaitDialogFormHadProgress
            // 
            this.BackColor = Color.FromArgb(64, 157, 211);
            this.ClientSize = new Size(480, 260);
            this.Controls.Add(this.lblProgressPercent);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pbDownload);
            this.Controls.Add(this.btnShowProgressDetail);
            this.Controls.Add(this.lblPaperName);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.panProgress);
            this.DrawBottom = false;
            this.Font = new Font("微软雅黑", 11F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WaitDialogFormHadProgress";
            this.ShowInTaskbar = false;
            this.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            this.StateCommon.Border.Rounding = 2;
            this.Text = "下载进度";
            this.TopMost = true;
            this.Click += new EventHandler(this.WaitDialogFormHadProgress_Click);
            ((ISupportInitialize)(this.grid)).EndInit();
            ((ISupportInitialize)(this.panProgress)).EndInit();
            this.panProgress.ResumeLayout(false);
            this.panProgress.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this.btnShowProgressDetail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
