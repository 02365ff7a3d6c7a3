/*
 * Shows a borderless dialog that rates the learner's answers in one course. The constructor stores
 * the course id and type, then asks CourseHelper for the total and correct subject counts and
 * turns them into a percentage that picks a medal tier. The tier sets the medal label, sets a
 * comment with the rate to two decimals, and sets how many of the three status pictures switch to
 * the finished-medal image. lblGo closes with DialogResult.OK, while lblCloseForm only closes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using ComponentFactory.Krypton.Toolkit;
using TALVITOR.ExamClient.Forms;
using TALVITOR.BLLClient;
using TALVITOR.Entity;

namespace TALVITOR.ExamClient.Member
{
    public class frmShowMedal : BaseDialogForm
    {
        private int _courseId;
        private int _courseType;

        private System.ComponentModel.IContainer components = null;
        private KryptonLabel lblComment;
        private KryptonLabel lblMyMedal;
        private KryptonLabel lblCloseForm;
        private KryptonLabel lblGo;
        private System.Windows.Forms.PictureBox picStatus0;
        private System.Windows.Forms.PictureBox picStatus1;
        private System.Windows.Forms.PictureBox picStatus2;

        /// <summary>
        /// LoadSubjectCorrectRate shows its own errors in a message box, so the empty catch here
        /// only drops whatever escapes it.
        /// </summary>
        public frmShowMedal(int courseId,int courseType)
        {
            InitializeComponent();

            try
            {
                _courseId = courseId;
                _courseType = courseType;
                LoadSubjectCorrectRate();
                
            }
            catch { }
            
        }

        /// <summary>
        /// 加载课程正确率
        /// </summary>
        private void LoadSubjectCorrectRate()
        {
            try
            {
                CourseHelper helper = new CourseHelper();
                int allSubjectCount = 0;
                int rightSubjectCount = 0;
                // Both counts start at 0 and are filled through ref; if the helper leaves them
                // unchanged, the rate stays 0.
                helper.GetDoSubjectCorrectRate(this._courseId, this._courseType, ref allSubjectCount, ref rightSubjectCount);
                decimal correntRate = 0;
                // Requiring both counts above zero avoids dividing by zero and skips the math when
                // the rate would be 0 anyway. Example: 45 right of 60 gives 4500 / 60 = 75.
                if (allSubjectCount > 0 && rightSubjectCount > 0)
                {
                    correntRate = ((decimal)rightSubjectCount * 100) / (decimal)allSubjectCount;
                }
                // Tiers are tested from the top down. 60 or more lights all three pictures, 20 up
                // to 60 lights two, and 1 up to 20 lights one. Anything below 1, such as 0.5 from
                // 1 right of 200, gets no medal.
                if (correntRate >= 60)
                {
                    this.lblMyMedal.Text = "金牌";
                    this.lblComment.Text = string.Format("恭喜你，你在本课程中获得了 {0}% 的正确率,你真棒！", correntRate.ToString("0.00"));

                    this.picStatus0.BackgroundImage = Properties.Resources.medal_finish;
                    this.picStatus1.BackgroundImage = Properties.Resources.medal_finish;
                    this.picStatus2.BackgroundImage = Properties.Resources.medal_finish;
                }
                else if (correntRate >= 20)
                {
                    this.lblMyMedal.Text = "银牌";
                    this.lblComment.Text = string.Format("在本课程中你获得了 {0}% 的正确率,不要放弃哦！", correntRate.ToString("0.00"));

                    this.picStatus0.BackgroundImage = Properties.Resources.medal_finish;
                    this.picStatus1.BackgroundImage = Properties.Resources.medal_finish;
                }
                else if (correntRate >= 1)
                {
                    this.lblMyMedal.Text = "铜牌";
                    this.lblComment.Text = string.Format("在本课程中你获得了 {0}% 的正确率,再接再厉哦！", correntRate.ToString("0.00"));

                    this.picStatus0.BackgroundImage = Properties.Resources.medal_finish;
                }
                else
                {
                    this.lblMyMedal.Text = "无奖牌";
                    this.lblComment.Text = "你做的很差,努力吧,或许你应该换个发型";
                }
            }
            catch (Exception ex)
            {
                // Labels already changed before the failure keep their new text.
                MessageBox.Show(ex.Message);
            }
        }

        private void lblCloseForm_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Setting OK lets a ShowDialog caller tell this choice apart from lblCloseForm, which
        /// closes without setting DialogResult and so reports Cancel.
        /// </summary>
        private void lblGo_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmShowMedal));
            this.lblComment = new KryptonLabel();
            this.lblMyMedal = new KryptonLabel();
            this.lblCloseForm = new KryptonLabel();
            this.lblGo = new KryptonLabel();
            this.picStatus0 = new System.Windows.Forms.PictureBox();
            this.picStatus1 = new System.Windows.Forms.PictureBox();
            this.picStatus2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus2)).BeginInit();
            this.SuspendLayout();
            // 
            // lblComment
            // 
            this.lblComment.Location = new System.Drawing.Point(57, 323);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(93, 23);
            this.lblComment.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(69, 69, 69);
            this.lblComment.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblComment.TabIndex = 1;
            this.lblComment.Values.Text = "lblMyMedal";
            // 
            // lblMyMedal
            // 
            this.lblMyMedal.Location = new System.Drawing.Point(57, 51);
            this.lblMyMedal.Name = "lblMyMedal";
            this.lblMyMedal.Size = new System.Drawing.Size(144, 26);
            this.lblMyMedal.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(7, 133, 221);
            this.lblMyMedal.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblMyMedal.TabIndex = 0;
            this.lblMyMedal.Values.Text = "我的奖牌";
            // 
            // lblCloseForm
            // 
            this.lblCloseForm.AutoSize = false;
            this.lblCloseForm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCloseForm.Location = new System.Drawing.Point(624, 10);
            this.lblCloseForm.Name = "lblCloseForm";
            this.lblCloseForm.Size = new System.Drawing.Size(25, 23);
            this.lblCloseForm.TabIndex = 33;
            this.lblCloseForm.Values.Text = "";
            this.lblCloseForm.Click += new System.EventHandler(this.lblCloseForm_Click);
            // 
            // lblGo
            // 
            this.lblGo.AutoSize = false;
            this.lblGo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblGo.Location = new System.Drawing.Point(539, 323);
            this.lblGo.Name = "lblGo";
            this.lblGo.Size = new System.Drawing.Size(77, 35);
            this.lblGo.TabIndex = 34;
            this.lblGo.Values.Text = "";
            this.lblGo.Click += new System.EventHandler(this.lblGo_Click);
            // 
            // picStatus0
            // 
            this.picStatus0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.picStatus0.BackColor = System.Drawing.Color.Transparent;
            this.picStatus0.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picStatus0.BackgroundImage")));
            this.picStatus0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picStatus0.Cursor = System.Windows.Forms.Cursors.Default;
            this.picStatus0.Location = new System.Drawing.Point(99, 288);
            this.picStatus0.Name = "picStatus0";
            this.picStatus0.Size = new System.Drawing.Size(70, 24);
            this.picStatus0.TabIndex = 35;
            this.picStatus0.TabStop = false;
            // 
            // picStatus1
            // 
            this.picStatus1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.picStatus1.BackColor = System.Drawing.Color.Transparent;
            this.picStatus1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picStatus1.BackgroundImage")));
            this.picStatus1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picStatus1.Cursor = System.Windows.Forms.Cursors.Default;
            this.picStatus1.Location = new System.Drawing.Point(303, 288);
            this.picStatus1.Name = "picStatus1";
            this.picStatus1.Size = new System.Drawing.Size(70, 24);
            this.picStatus1.TabIndex = 36;
            this.picStatus1.TabStop = false;
            // 
            // picStatus2
            // 
            this.picStatus2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.picStatus2.BackColor = System.Drawing.Color.Transparent;
            this.picStatus2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picStatus2.BackgroundImage")));
            this.picStatus2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picStatus2.Cursor = System.Windows.Forms.Cursors.Default;
            this.picStatus2.Location = new System.Drawing.Point(500, 288);
            this.picStatus2.Name = "picStatus2";
            this.picStatus2.Size = new System.Drawing.Size(70, 24);
            this.picStatus2.TabIndex = 37;
            this.picStatus2.TabStop = false;
            // 
            // frmShowMedal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(665, 377);
            this.Controls.Add(this.picStatus2);
            this.Controls.Add(this.picStatus1);
            this.Controls.Add(this.picStatus0);
            this.Controls.Add(this.lblGo);
            this.Controls.Add(this.lblCloseForm);
            this.Controls.Add(this.lblMyMedal);
            this.Controls.Add(this.lblComment);
            this.DrawBottom = false;
            this.DrawCloseBox = false;
            this.DrawTitle = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmShowMedal";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            this.StateCommon.Border.Rounding = 2;
            this.Text = "奖牌";
            this.TransparencyKey = System.Drawing.Color.Magenta;
            ((System.ComponentModel.ISupportInitialize)(this.picStatus0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
