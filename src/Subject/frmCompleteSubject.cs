// frmCompleteSubject: the result of a finished practice, one row per question type
// (answered, right, wrong, percent right). OK = go back and review the questions with answers shown.
using System;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using TALVITOR.ExamClient.Forms;
using TALVITOR.ExamClient.Properties;

namespace TALVITOR.ExamClient.Subject
{
    /// <summary>
    /// The dialog only displays the result table. The caller reads OK as a request to review the
    /// questions.
    /// </summary>
    public class frmCompleteSubject : BaseDialogForm
    {
        private System.ComponentModel.IContainer components;
        private KryptonLabel lblTitle;
        private KryptonDataGridView grid;
        private KryptonButton btnReview;
        private KryptonButton btnClose;

        /// <param name="result">SubjectShowPanel.BuildExamResultTable: Text, Count, SuccessCount, FailCount, Percent.</param>
        /// <param name="canReview">Offers 查看答案, which closes with OK.</param>
        public frmCompleteSubject(DataTable result, bool canReview)
        {
            InitializeComponent();
            // With AutoGenerateColumns off, only the five columns built in InitializeComponent
            // appear. Any other fields of the table are ignored.
            grid.DataSource = result;
            // When review is hidden, only Close remains, and it returns Cancel.
            btnReview.Visible = canReview;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblTitle = new KryptonLabel();
            this.grid = new KryptonDataGridView();
            this.btnReview = new KryptonButton();
            this.btnClose = new KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            DialogStyle.SetLabel(this.lblTitle, " 练习结束", 20, 42);
            this.lblTitle.Values.Image = Resources.ok32;
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AutoGenerateColumns = false;
            this.grid.ReadOnly = true;
            this.grid.RowHeadersVisible = false;
            this.grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grid.Location = new System.Drawing.Point(12, 84);
            this.grid.Size = new System.Drawing.Size(436, 150);
            this.grid.Columns.Add(Column("Text", "题型", 160, null));
            this.grid.Columns.Add(Column("Count", "已答", 66, null));
            this.grid.Columns.Add(Column("SuccessCount", "答对", 66, null));
            this.grid.Columns.Add(Column("FailCount", "答错", 66, null));
            this.grid.Columns.Add(Column("Percent", "正确率", 74, "0'%'"));
            DialogStyle.SetButton(this.btnReview, "查看答案", 258, 246, true);
            this.btnReview.DialogResult = DialogResult.OK;
            DialogStyle.SetButton(this.btnClose, "关闭", 357, 246, false);
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.btnReview);
            this.Controls.Add(this.btnClose);
            DialogStyle.SetForm(this, "练习完成", 460, 288);
            this.Name = "frmCompleteSubject";
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// A null format keeps the default cell text. "0'%'" rounds to a whole number and appends a
        /// literal percent sign without scaling, so 66.7 shows as "67%".
        /// </summary>
        private static DataGridViewTextBoxColumn Column(string field, string header, int width, string format)
        {
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = field;
            col.HeaderText = header;
            col.Width = width;
            col.DefaultCellStyle.Format = format;
            return col;
        }
    }
}
