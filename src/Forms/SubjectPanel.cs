/*
 * Shows subjects a page at a time. InitSubjects loads a table of subject ids through CourseHelper
 * and adds a MyAnswer column. InitPages then splits the rows into pages of PageSize and loads the
 * first page. MoveToPage works out a page's row range, hands each row's sj_id and row index to
 * subjectList, and sets the navigation buttons for that page. Every navigation button and the Go
 * button route through MoveToPage, which ignores any index outside 0 to page count minus one.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using TALVITOR.BLLClient;
using System.Data;
using TALVITOR.Utility;
using TALVITOR.Entity;

namespace TALVITOR.ExamClient.Forms
{
    public partial class SubjectPanel : UserControl
    {
        /// <summary>
        /// Created on the first InitSubjects call; page loading opens its connection, and pages are
        /// only loaded once InitSubjects has filled tblList.
        /// </summary>
        private CourseHelper dalHelper = null;
        DataTable tblList;

        private int _pageSize = 10;

        [System.ComponentModel.DefaultValue(10)]
        public int PageSize
        {
            get { return _pageSize; }
            set 
            {
                _pageSize = value;

                // Changing the size resets to the first page and rebuilds the page list.
                InitPages();
            }
        }

        private int _pageIndex = 0;

        private int _pageCount = 0;

        public SubjectPanel()
        {
            InitializeComponent();
        }
        
        public void InitSubjects(string filterSql)
        {
            if(dalHelper == null)
                dalHelper = new CourseHelper();

            tblList = dalHelper.LoadSubjectIdList(filterSql);

            // Gives each row a MyAnswer value, which LoadCurPageSubjuectList copies onto its item.
            tblList.Columns.Add("MyAnswer", typeof(System.String));

            // InitPages only ever hides the navigator, so this is where it is shown when the rows
            // exceed one page.
            panPageNavigate.Visible = (tblList.Rows.Count > _pageSize);

            InitPages();
        }

        public void InitSubjects(int chapterId)
        {
            // For example, chapter 5 gives the filter "chapterId = 5".
            string sql = "chapterId = " + chapterId.ToString();

            InitSubjects(sql);
        }

        private void InitPages() 
        {
            _pageIndex = 0;

            // With no list, a page size of zero or less, or rows that fit on one page, there is a
            // single page and the navigator stays hidden; every row is loaded as that page.
            if (tblList == null || _pageSize <= 0 || tblList.Rows.Count <= _pageSize)
            {
                panPageNavigate.Visible = false;
                _pageCount = 1;
                if (tblList != null)
                    LoadCurPageSubjuectList(0, tblList.Rows.Count - 1);
                return;
            }
            else {

                int rowCounts = tblList.Rows.Count;
                // Ceiling division: 23 rows at size 10 give 2 + 1 = 3 pages, and 20 rows give
                // exactly 2.
                _pageCount = rowCounts / _pageSize + ((rowCounts % _pageSize == 0) ? 0 : 1);

                cmbPage.Items.Clear();

                for (int i = 1; i <= _pageCount; i++)
                {
                    cmbPage.Items.Add(i.ToString());
                }
                lblPageCount.Text = "共 " + _pageCount.ToString() + " 页";

                MoveToPage(_pageIndex);
            }
        }

        private void LoadCurPageSubjuectList(int startindex, int endindex)
        {
            //添加题目项
            bool hasConnect = dalHelper.Connect.Open();
            try
            {
                for (int i = startindex; i <= endindex; i++)
                {
                    // The absolute row index is passed, not the position within the page.
                    SubjectShowItem item = subjectList.AddSubjectItem(TypeConvert.ToInt(tblList.Rows[i]["sj_id"]), i);
                    item.MyAnswer = TypeConvert.ToString(tblList.Rows[i]["MyAnswer"]);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                if (hasConnect)
                    dalHelper.Connect.Close();
            }
        }

        private void MoveToPage(int pageIndex)
        {
            if (pageIndex < 0 || pageIndex >= _pageCount)
                return;

            try
            {
                int sindex = 0;
                int eindex = 0;

                // A page size of zero puts every row on one page.
                if (_pageSize == 0)
                {
                    sindex = 0;
                    eindex = tblList.Rows.Count - 1;
                }
                else
                {
                    sindex = pageIndex * _pageSize;
                    // For example, page 2 at size 10 covers rows 20 to 29, which is clipped to 22
                    // when there are 23 rows.
                    eindex = pageIndex * _pageSize + _pageSize - 1;
                }

                if (eindex > tblList.Rows.Count - 1)
                    eindex = tblList.Rows.Count - 1;

                LoadCurPageSubjuectList(sindex, eindex);

                // The index changes only after the load succeeds; on an exception the message is
                // shown and the previous page and button states stay.
                _pageIndex = pageIndex;

                btnMovePre.Enabled = btnMoveFirst.Enabled = (pageIndex != 0);
                // On page 0 of 3, First and Previous are disabled while Next and Last stay
                // enabled.
                btnMoveNext.Enabled = btnMoveLast.Enabled = (pageIndex != _pageCount - 1);
            }
            catch (Exception ex)
            {
                AppFun.ShowErrorMessage(ex.Message, "分页移动");
            }
        }

        private void btnMoveFirst_Click(object sender, EventArgs e)
        {
            MoveToPage(0);
        }

        private void btnMovePre_Click(object sender, EventArgs e)
        {
            MoveToPage(_pageIndex - 1);
        }

        private void btnMoveNext_Click(object sender, EventArgs e)
        {
            MoveToPage(_pageIndex + 1);
        }

        private void btnMoveLast_Click(object sender, EventArgs e)
        {
            MoveToPage(_pageCount - 1);
        }

        private void btnGO_Click(object sender, EventArgs e)
        {
            // The box holds 1-based page numbers, so the page is shifted down by one before
            // moving.
            int page = TypeConvert.ToInt(cmbPage.Text);
            if (page >= 1 && page <= _pageCount)
                MoveToPage(page - 1);
        }

        private void cmbPage_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeyHelper.ValidateNumeric(sender, ref e, false, false);
        }
        
    }
}
