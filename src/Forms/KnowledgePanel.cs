/*
 * Fills a left-hand navigation bar with one toggle button per knowledge row loaded through
 * CourseHelper and shows the chosen button's page in the embedded browser. BuildNavigate creates
 * the buttons through BuildButton, which joins each one to a single check set so only one stays
 * pressed, then hands the pressed button to btn_CheckedChanged. That handler sets the heading and
 * navigates the browser to the URL kept in the button's Tag.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TALVITOR.Entity;
using TALVITOR.BLLClient;
using TALVITOR.Utility;
using ComponentFactory.Krypton.Toolkit;

namespace TALVITOR.ExamClient.Forms
{
    public partial class KnowledgePanel : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="KnowledgePanel"/> class.
        /// </summary>
        public KnowledgePanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the navigate.
        /// </summary>
        /// <param name="selectedTitle">The selected title.</param>
        public void BuildNavigate(string selectedTitle) {
            try
            {
                // The helper is created on the first call and reused by later calls.
                if (dalHelper == null)
                {
                    dalHelper = new CourseHelper();
                }
                DataTable dt = dalHelper.LoadKnowledge();

                int index = 0;
                foreach (DataRow dr in dt.Rows)
                {
                    // The row's Url column is decrypted here, so the button's Tag holds the usable
                    // address.
                    KryptonCheckButton kcb = this.BuildButton(index++, TypeConvert.ToString(dr["Name"]), TypeConvert.DecryptToString(dr["Url"]));
                    // An empty title matches nothing, so no row is chosen by name.
                    if (selectedTitle.Length > 0 && selectedTitle == TypeConvert.ToString(dr["Name"]))
                    {
                        this.kryptonCheckSet1.CheckedButton = kcb;
                    }
                }

                // Calls the handler directly so the chosen button's page loads even when no
                // CheckedChanged event has fired for it.
                if (this.kryptonCheckSet1.CheckedButton != null)
                {
                    btn_CheckedChanged(this.kryptonCheckSet1.CheckedButton, new EventArgs());
                }
            }
            catch (Exception ep)
            {
                AppFun.ShowErrorMessage(ep.Message, "错误");
            }
        }

        private KryptonCheckButton BuildButton(int index, string caption, string url)
        {
            KryptonCheckButton btn = new KryptonCheckButton();
            // The first button starts pressed; its handler is attached only later in this method.
            btn.Checked = (index == 0);
            int row = index / 2;
            int col = index % 2;
            // Two columns, 104 px apart and 48 px per row, below the title bar: index 3 gives row
            // 1, col 1, so (115, 112).
            btn.Location = new System.Drawing.Point(11 + 104 * col, 64 + 48 * row);
            btn.Name = "btn";
            btn.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Silver;
            btn.Size = new System.Drawing.Size(89, 37);
            btn.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.Gear;
            btn.Values.Text = caption;
            btn.Tag = url;
            this.kryptonCheckSet1.CheckButtons.Add(btn);
            this.panLeft.Controls.Add(btn);
            btn.CheckedChanged += new System.EventHandler(btn_CheckedChanged);
            return btn;
        }

        void btn_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                KryptonCheckButton kcb = sender as KryptonCheckButton;
                // Unchecking the previous button also raises this event, so only the newly pressed
                // button acts.
                if (kcb.Checked)
                {
                    this.lblTitle.Text = kcb.Text;
                    if (TypeConvert.ToString(kcb.Tag).Length > 0)
                    {
                        wb.Navigate(TypeConvert.ToString(kcb.Tag));
                    }
                    else
                    {
                        // A button with no URL still navigates, with an empty address.
                        wb.Navigate(string.Empty);
                    }
                }
            }
            catch { }
        }
    }
}
