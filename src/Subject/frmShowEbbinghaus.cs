/*
 * Shows a dialog with a course name and four points on a memory curve for that course. The
 * constructor gets the name and a list of counts from CourseHelper and passes the list to
 * LoadEbbinghausData. That method picks each point's image and writes the point's count into its
 * label's Tag. The hover handler reads that Tag back to fill a tip panel, so the Tag format
 * written in one method must match the parsing in the other. Clicking lblShowMember closes with
 * DialogResult.Yes; lblClose closes without setting a result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using TALVITOR.BLLClient;
using TALVITOR.Utility;
using TALVITOR.ExamClient.Forms;

namespace TALVITOR.ExamClient.Subject
{
    public class frmShowEbbinghaus : BaseDialogForm
    {
        #region 私有字段
        private int _courseId;
        private int _courseType;
        CourseHelper dalEbbinghaus;
        #endregion

        #region 构造函数
        public frmShowEbbinghaus(int courseId, int courseType)
        {
            InitializeComponent();

            // Any failure here is swallowed, so the dialog still opens and keeps the designer
            // defaults for the texts and images.
            try
            {
                _courseId = courseId;
                _courseType = courseType;

                //窗口居中
                System.Drawing.Rectangle rect = System.Windows.Forms.Screen.AllScreens[0].WorkingArea;
                // Centres on the first screen's working area, e.g. a 1920-wide area and a 557-wide
                // form give x = (1920 - 557) / 2 = 681.
                this.Location = new System.Drawing.Point((rect.Width - this.Width) / 2, (rect.Height - this.Height) / 2);

                dalEbbinghaus = new CourseHelper();
                lblCouseName.Text = dalEbbinghaus.GetCourseName(courseId);

                int days, complete, total;
                System.Collections.Generic.List<int> lstEbhs = null;
                // lstEbhs may come back null; LoadEbbinghausData treats that as an empty list.
                dalEbbinghaus.LoadMyDoneResultOfSubjectByCollect(_courseId, _courseType, out days, out complete, out total, out lstEbhs);


                LoadEbbinghausData(lstEbhs);
            }
            catch
            { }
        }
        #endregion

        #region 艾宾浩斯
        private void LoadEbbinghausData(System.Collections.Generic.List<int> lstEbhs)
        {
            // With an empty list every point is white, and lblTotalCount keeps its designer text
            // "0".
            if (lstEbhs == null)
            {
                lstEbhs = new System.Collections.Generic.List<int>();
            }
            panEbbinghaus.Tag = lstEbhs;
            bool hasFind = false;
            // Scans from point 3 down to point 0, so the first non-zero count met belongs to the
            // highest-numbered point, and only that point turns red. E.g. [2,1,0,0,7]: points 3
            // and 2 are white, point 1 is red with Tag "1,7", and point 0 is white with Tag 2.
            for (int i = 3; i >= 0; i--)
            {
                // The lookup by name only finds labels that are direct children of panEbbinghaus;
                // a label it can't find is skipped.
                KryptonLabel p = panEbbinghaus.Controls["lblEbbinghausIndex" + i.ToString()] as KryptonLabel;
                if (p != null)
                {
                    int days = 0;
                    // Points beyond the end of the list count as 0.
                    if (lstEbhs.Count > i)
                    {
                        days = lstEbhs[i];
                    }
                    p.Tag = days;
                    if (days == 0)
                    {
                        p.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.PointWhite;
                    }
                    else
                    {
                        if (!hasFind)
                        {
                            p.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.PointRed;
                            // Element 4 of the list is appended as a total after a comma, which
                            // the hover handler splits apart.
                            p.Tag = days.ToString() + "," + lstEbhs[4].ToString();
                            hasFind = true;
                        }
                        else
                        {
                            p.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.PointWhite;
                        }
                    }
                }
            }

            if (lstEbhs.Count >= 5)
            {
                // Element 4 is shown as the total only when the list has at least five entries.
                lblTotalCount.Text = lstEbhs[4].ToString();
            }
        }
        private void lblEbbinghausIndex_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                string keyText = (sender as Control).Name;
                // The point number comes from the last character of the label name plus one, e.g.
                // lblEbbinghausIndex2 gives day 3. This needs every point label's name to end in a
                // single digit.
                int day = int.Parse(keyText[keyText.Length - 1].ToString()) + 1;
                lblEbbinghausTip0.Text = "第" + day.ToString() + "天时：";

                string days = TypeConvert.ToString((sender as Control).Tag);
                int doneDays = 0;
                int totalDays = 0;
                // A Tag of "1,7" gives the text "已刷1次，共7次". A plain number such as 2 leaves the
                // total at 0 and falls through to the cumulative text "已累计刷2次".
                if (days.IndexOf(',') != -1)
                {
                    string[] arr = days.Split(',');
                    doneDays = TypeConvert.ToInt(arr[0]);
                    totalDays = TypeConvert.ToInt(arr[1]);
                }
                else
                {
                    doneDays = TypeConvert.ToInt(days);
                }

                // A zero count, or a Tag that TypeConvert reads as 0, shows the red prompt text.
                if (doneDays == 0)
                {
                    lblEbbinghausTip1.Text = "您还没刷呢，冲啊~";
                    lblEbbinghausTip1.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
                }
                else
                {
                    if (totalDays > 0)
                    {
                        lblEbbinghausTip1.Text = "您已刷" + doneDays.ToString() + "次，共" + totalDays.ToString() + "次";
                    }
                    else
                    {
                        lblEbbinghausTip1.Text = "您已累计刷" + doneDays.ToString() + "次";
                    }
                    lblEbbinghausTip1.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
                }
                panEbbinghausTip.Visible = true;
            }
            catch
            { }
        }
        private void lblEbbinghausIndex_MouseLeave(object sender, EventArgs e)
        {
            panEbbinghausTip.Visible = false;
        }
        private void panEbbinghaus_Paint(object sender, PaintEventArgs e)
        {

        }
        #endregion
        #region 退出回主面板
        private void lblClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void lblShowMember_Click(object sender, EventArgs e)
        {
            // Setting Yes before closing lets the caller tell this exit apart from lblClose.
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }
        #endregion

        #region 窗体设计器生成的代码
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All four point labels share one MouseEnter/MouseLeave pair, and the tip panel starts
        /// hidden inside panEbbinghaus.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmShowEbbinghaus));
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.panEbbinghaus = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.panEbbinghausTip = new System.Windows.Forms.Panel();
            this.lblEbbinghausTip0 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblEbbinghausTip1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblTotalCount = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblShowMember = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblClose = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblEbbinghausIndex1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblEbbinghausIndex2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblEbbinghausIndex3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblEbbinghausIndex0 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblCouseName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblTitle = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonPanel2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panEbbinghaus)).BeginInit();
            this.panEbbinghaus.SuspendLayout();
            this.panEbbinghausTip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
            this.kryptonPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonPanel1.Location = new System.Drawing.Point(5, 40);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new System.Drawing.Size(559, 1);
            this.kryptonPanel1.StateCommon.Color1 = System.Drawing.Color.White;
            this.kryptonPanel1.StateCommon.Color2 = System.Drawing.Color.White;
            this.kryptonPanel1.TabIndex = 9;
            // 
            // panEbbinghaus
            // 
            this.panEbbinghaus.Controls.Add(this.panEbbinghausTip);
            this.panEbbinghaus.Controls.Add(this.lblTotalCount);
            this.panEbbinghaus.Controls.Add(this.lblShowMember);
            this.panEbbinghaus.Controls.Add(this.lblClose);
            this.panEbbinghaus.Controls.Add(this.lblEbbinghausIndex1);
            this.panEbbinghaus.Controls.Add(this.lblEbbinghausIndex2);
            this.panEbbinghaus.Controls.Add(this.lblEbbinghausIndex3);
            this.panEbbinghaus.Controls.Add(this.lblEbbinghausIndex0);
            this.panEbbinghaus.Location = new System.Drawing.Point(2, 55);
            this.panEbbinghaus.Name = "panEbbinghaus";
            this.panEbbinghaus.Size = new System.Drawing.Size(553, 332);
            this.panEbbinghaus.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.panEbbinghaus.StateCommon.Image = ((System.Drawing.Image)(resources.GetObject("panEbbinghaus.StateCommon.Image")));
            this.panEbbinghaus.TabIndex = 8;
            this.panEbbinghaus.Paint += new System.Windows.Forms.PaintEventHandler(this.panEbbinghaus_Paint);
            // 
            // panEbbinghausTip
            // 
            this.panEbbinghausTip.BackColor = System.Drawing.Color.Transparent;
            this.panEbbinghausTip.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panEbbinghausTip.BackgroundImage")));
            this.panEbbinghausTip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panEbbinghausTip.Controls.Add(this.lblEbbinghausTip0);
            this.panEbbinghausTip.Controls.Add(this.lblEbbinghausTip1);
            this.panEbbinghausTip.Location = new System.Drawing.Point(209, 111);
            this.panEbbinghausTip.Name = "panEbbinghausTip";
            this.panEbbinghausTip.Size = new System.Drawing.Size(193, 69);
            this.panEbbinghausTip.TabIndex = 20;
            this.panEbbinghausTip.Visible = false;
            // 
            // lblEbbinghausTip0
            // 
            this.lblEbbinghausTip0.Location = new System.Drawing.Point(6, 17);
            this.lblEbbinghausTip0.Name = "lblEbbinghausTip0";
            this.lblEbbinghausTip0.Size = new System.Drawing.Size(55, 20);
            this.lblEbbinghausTip0.TabIndex = 0;
            this.lblEbbinghausTip0.Values.Text = "第1天时：";
            // 
            // lblEbbinghausTip1
            // 
            this.lblEbbinghausTip1.Location = new System.Drawing.Point(5, 39);
            this.lblEbbinghausTip1.Name = "lblEbbinghausTip1";
            this.lblEbbinghausTip1.Size = new System.Drawing.Size(84, 20);
            this.lblEbbinghausTip1.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblEbbinghausTip1.TabIndex = 1;
            this.lblEbbinghausTip1.Values.Text = "您还没刷呢，冲啊~";
            // 
            // lblTotalCount
            // 
            this.lblTotalCount.AutoSize = false;
            this.lblTotalCount.Location = new System.Drawing.Point(145, 312);
            this.lblTotalCount.Name = "lblTotalCount";
            this.lblTotalCount.Size = new System.Drawing.Size(49, 22);
            this.lblTotalCount.StateCommon.ShortText.Color1 = System.Drawing.Color.Yellow;
            this.lblTotalCount.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTotalCount.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.lblTotalCount.TabIndex = 12;
            this.lblTotalCount.Values.Text = "0";
            // 
            // lblShowMember
            // 
            this.lblShowMember.AutoSize = false;
            this.lblShowMember.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShowMember.Location = new System.Drawing.Point(425, 309);
            this.lblShowMember.Name = "lblShowMember";
            this.lblShowMember.Size = new System.Drawing.Size(118, 25);
            this.lblShowMember.TabIndex = 11;
            this.lblShowMember.Values.Text = "";
            this.lblShowMember.Click += new System.EventHandler(this.lblShowMember_Click);
            // 
            // lblClose
            // 
            this.lblClose.AutoSize = false;
            this.lblClose.Location = new System.Drawing.Point(445, 207);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(98, 25);
            this.lblClose.TabIndex = 10;
            this.lblClose.Values.Text = "";
            this.lblClose.Click += new System.EventHandler(this.lblClose_Click);
            // 
            // lblEbbinghausIndex1
            // 
            this.lblEbbinghausIndex1.Location = new System.Drawing.Point(168, 144);
            this.lblEbbinghausIndex1.Name = "lblEbbinghausIndex1";
            this.lblEbbinghausIndex1.Size = new System.Drawing.Size(18, 14);
            this.lblEbbinghausIndex1.TabIndex = 6;
            this.lblEbbinghausIndex1.Values.Image = ((System.Drawing.Image)(resources.GetObject("lblEbbinghausIndex1.Values.Image")));
            this.lblEbbinghausIndex1.Values.Text = "";
            this.lblEbbinghausIndex1.MouseLeave += new System.EventHandler(this.lblEbbinghausIndex_MouseLeave);
            this.lblEbbinghausIndex1.MouseEnter += new System.EventHandler(this.lblEbbinghausIndex_MouseEnter);
            // 
            // lblEbbinghausIndex2
            // 
            this.lblEbbinghausIndex2.Location = new System.Drawing.Point(233, 186);
            this.lblEbbinghausIndex2.Name = "lblEbbinghausIndex2";
            this.lblEbbinghausIndex2.Size = new System.Drawing.Size(18, 14);
            this.lblEbbinghausIndex2.TabIndex = 7;
            this.lblEbbinghausIndex2.Values.Image = ((System.Drawing.Image)(resources.GetObject("lblEbbinghausIndex2.Values.Image")));
            this.lblEbbinghausIndex2.Values.Text = "";
            this.lblEbbinghausIndex2.MouseLeave += new System.EventHandler(this.lblEbbinghausIndex_MouseLeave);
            this.lblEbbinghausIndex2.MouseEnter += new System.EventHandler(this.lblEbbinghausIndex_MouseEnter);
            // 
            // lblEbbinghausIndex3
            // 
            this.lblEbbinghausIndex3.Location = new System.Drawing.Point(352, 218);
            this.lblEbbinghausIndex3.Name = "lblEbbinghausIndex3";
            this.lblEbbinghausIndex3.Size = new System.Drawing.Size(18, 14);
            this.lblEbbinghausIndex3.TabIndex = 8;
            this.lblEbbinghausIndex3.Values.Image = ((System.Drawing.Image)(resources.GetObject("lblEbbinghausIndex3.Values.Image")));
            this.lblEbbinghausIndex3.Values.Text = "";
            this.lblEbbinghausIndex3.MouseLeave += new System.EventHandler(this.lblEbbinghausIndex_MouseLeave);
            this.lblEbbinghausIndex3.MouseEnter += new System.EventHandler(this.lblEbbinghausIndex_MouseEnter);
            // 
            // lblEbbinghausIndex0
            // 
            this.lblEbbinghausIndex0.Location = new System.Drawing.Point(126, 99);
            this.lblEbbinghausIndex0.Name = "lblEbbinghausIndex0";
            this.lblEbbinghausIndex0.Size = new System.Drawing.Size(18, 14);
            this.lblEbbinghausIndex0.TabIndex = 5;
            this.lblEbbinghausIndex0.Values.Image = ((System.Drawing.Image)(resources.GetObject("lblEbbinghausIndex0.Values.Image")));
            this.lblEbbinghausIndex0.Values.Text = "";
            this.lblEbbinghausIndex0.MouseLeave += new System.EventHandler(this.lblEbbinghausIndex_MouseLeave);
            this.lblEbbinghausIndex0.MouseEnter += new System.EventHandler(this.lblEbbinghausIndex_MouseEnter);
            // 
            // lblCouseName
            // 
            this.lblCouseName.AutoSize = false;
            this.lblCouseName.Location = new System.Drawing.Point(188, 9);
            this.lblCouseName.Name = "lblCouseName";
            this.lblCouseName.Size = new System.Drawing.Size(362, 29);
            this.lblCouseName.StateCommon.ShortText.Color1 = System.Drawing.Color.White;
            this.lblCouseName.StateCommon.ShortText.Color2 = System.Drawing.Color.White;
            this.lblCouseName.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.lblCouseName.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.lblCouseName.TabIndex = 7;
            this.lblCouseName.Values.Text = "课程名称";
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(5, 10);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(170, 27);
            this.lblTitle.StateCommon.ShortText.Color1 = System.Drawing.Color.White;
            this.lblTitle.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.TabIndex = 38;
            this.lblTitle.Values.Image = ((System.Drawing.Image)(resources.GetObject("lblTitle.Values.Image")));
            this.lblTitle.Values.Text = "艾宾浩斯记忆曲线";
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonPanel2.Controls.Add(this.lblTitle);
            this.kryptonPanel2.Controls.Add(this.panEbbinghaus);
            this.kryptonPanel2.Controls.Add(this.kryptonPanel1);
            this.kryptonPanel2.Controls.Add(this.lblCouseName);
            this.kryptonPanel2.Location = new System.Drawing.Point(0, 34);
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.Size = new System.Drawing.Size(559, 399);
            this.kryptonPanel2.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(180)))));
            this.kryptonPanel2.StateCommon.Color2 = System.Drawing.Color.White;
            this.kryptonPanel2.TabIndex = 39;
            // 
            // frmShowEbbinghaus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(557, 428);
            this.Controls.Add(this.kryptonPanel2);
            this.DrawTitle = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmShowEbbinghaus";
            this.ShowInTaskbar = false;
            this.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.StateCommon.Border.Rounding = 0;
            this.Text = "艾宾浩斯记忆曲线";
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panEbbinghaus)).EndInit();
            this.panEbbinghaus.ResumeLayout(false);
            this.panEbbinghaus.PerformLayout();
            this.panEbbinghausTip.ResumeLayout(false);
            this.panEbbinghausTip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
            this.kryptonPanel2.ResumeLayout(false);
            this.kryptonPanel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private ComponentFactory.Krypton.Toolkit.KryptonPanel panEbbinghaus;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblCouseName;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblEbbinghausIndex1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblEbbinghausIndex2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblEbbinghausTip1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblEbbinghausTip0;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblEbbinghausIndex3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblEbbinghausIndex0;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblTotalCount;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblShowMember;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblClose;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private System.Windows.Forms.Panel panEbbinghausTip;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel2;
        #endregion
    }
}
