using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using TALVITOR.ExamClient.SerialCode;

namespace TALVITOR.ExamClient.Forms
{
    public class BuyCourseItem : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 图片对象
        /// </summary>
        private System.Windows.Forms.PictureBox picImage;
        /// <summary>
        /// 课程名称
        /// </summary>
        private KryptonWrapLabel lblCouseName;

        private KryptonLabel iretailprice;
        private KryptonLabel itotalprice;
        private KryptonLabel kryptonLabel1;
        private KryptonLabel kryptonLabel2;
        private KryptonLabel btnCancel;
        private KryptonButton btnBuy;
        private KryptonButton btnStartExam;
        private KryptonButton btnTest;

        /// <summary>
        /// 获取或设置课程封面图片
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        public System.Drawing.Image CourseImage
        {
            get { return this._img; }
            set {
                this._img = value;
                this.picImage.Image = _img;
            }
        }

        /// <summary>
        /// 获取或设置课程ID
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        public int CourseId
        {
            get { return _courseId; }
            set { _courseId = value; }
        }

        /// <summary>
        /// 课程名称
        /// </summary>
        [System.ComponentModel.DefaultValue("")]
        public string CourseName
        {
            get { return _courseName; }
            set {
                _courseName = value;
                this.lblCouseName.Text = _courseName;
            }
        }

        /// <summary>
        /// 是否允许试用
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        public bool AllowTest
        {
            get { return _allowtest; }
            set { 
                _allowtest = value;
                this.btnTest.Visible = _allowtest && this._hadbuy <=0;
            }
        }

        /// <summary>
        /// 是否已购买该课程
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public int HadBuy
        {
            get { return _hadbuy; }
            set { 
                _hadbuy = value;
                if (_hadbuy > 0)
                {
                    this.btnStartExam.Visible = true;
                    this.btnBuy.Visible = false;
                    this.btnTest.Visible = false;
                }
                else
                {
                    this.btnBuy.Visible = true;
                    this.btnStartExam.Visible = false;
                    this.btnTest.Visible = this._allowtest;
                }
            }
        }
        /// <summary>
        /// 是否显示在我的课程中（默认否）
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool IsShowInMyCoursePanel
        {
            get { return _inMyCoursePanel; }
            set { _inMyCoursePanel = value; }
        }

        /// <summary>
        /// 总金额
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        public int TotalPrice
        {
            get { return _totalPrice; }
            set { 
                _totalPrice = value;
                this.itotalprice.Text = _totalPrice.ToString("N0");
            }
        }

        /// <summary>
        /// 课时金额
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        public int ChapterPrice
        {
            get { return _chapterPrice; }
            set { _chapterPrice = value; }
        }

        /// <summary>
        /// 课程售价
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        public int RetailPrice
        {
            get { return _retailPrice; }
            set {
                _retailPrice = value;
                this.iretailprice.Text = _retailPrice.ToString("N0");
            }
        }

        /// <summary>
        /// 移除后的事件
        /// </summary>
        public event System.EventHandler AfterRemoveMyCourseItem;


        private int _courseId;
        private string _courseName;
        /// <summary>
        /// 总金额
        /// </summary>
        private int _totalPrice;
        /// <summary>
        /// 课时费
        /// </summary>
        private int _chapterPrice;
        /// <summary>
        /// 课程售价
        /// </summary>
        private int _retailPrice;
        /// <summary>
        /// 是否允许试用
        /// </summary>
        private bool _allowtest;
        /// <summary>
        /// 是否已经购买
        /// </summary>
        private int _hadbuy;
        /// <summary>
        /// 课程图标
        /// </summary>
        private System.Drawing.Image _img;
        /// <summary>
        /// 本控件是否显示在我的课程中
        /// 是：当鼠标经过时显示“退出按钮，否则鼠标经过时不现实
        /// </summary>
        private bool _inMyCoursePanel;

        /// <summary>
        /// 构造函数
        /// </summary>
        public BuyCourseItem()
        {
            InitializeComponent();
            this._courseName = string.Empty;
            this._allowtest = true;
        }

        #region "事件处理函数"

        /// <summary>
        /// 开始刷题
        /// </summary>
        private void btnStartExam_Click(object sender, EventArgs e)
        {
            try
            {
                if (Program.frmm.SelectCourse(this._courseId)==-2)
                {
                    return;
                }
            }
            catch (Exception ee)
            {
                AppFun.ShowErrorMessage(ee.Message, "加载课程信息出错");
            }
        }

        /// <summary>
        /// 试用
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            try
            {
                Program.frmm.SelectCourse(this._courseId);
            }
            catch (Exception ee)
            {
                AppFun.ShowErrorMessage(ee.Message, "加载课程信息出错");
            }
        }

        /// <summary>
        /// 购买
        /// </summary>
        private void btnBuy_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Program.IsOnline)
                {
                    AppFun.ShowErrorMessage("您当前是离线状态，请联网后登陆再进行购买", "继续购买");
                    return;
                }
                frmRegister dlg = new frmRegister(this._courseId, this._courseName);
                if (dlg.IsDisposed)
                {
                    return;
                }
                if(dlg.ShowDialog() == DialogResult.OK)
                {
                    HadBuy = 1;
                }
            }
            catch (Exception ee)
            {
                AppFun.ShowErrorMessage(ee.Message, "购买课程时出错");
            }
        }

        /// <summary>
        /// 移除课程
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                if(AppFun.ShowQuestionMessage("你确定只从“我的课程”中移除" + this._courseName + "吗？", "移除我的课程")
                    != DialogResult.Yes)
                {
                    return;
                }
                BLLClient.CourseHelper bll = new BLLClient.CourseHelper();
                bll.RemoveItemFromMyCourse(this._courseId);
                if (this.AfterRemoveMyCourseItem != null)
                {
                    AfterRemoveMyCourseItem(this, e);
                }
            }
            catch
            {
            }
        }
        #endregion
        /// <summary>
        /// 鼠标经过
        /// </summary>
        private void BuyCourseItem_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                if (this._hadbuy <= 0 && this._inMyCoursePanel)
                {
                    this.btnCancel.Visible = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// 鼠标离开
        /// </summary>
        private void BuyCourseItem_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                if (this.btnCancel.Visible)
                {
                    if (!this.RectangleToScreen(this.ClientRectangle).Contains(Control.MousePosition))
                    {
                        this.btnCancel.Visible = false;
                    }
                }
            }
            catch { }
        }

        #region "解决鼠标闪烁问题"
        protected override void OnControlAdded(ControlEventArgs e)
        {
            AttachToControl(e.Control);
            base.OnControlAdded(e);
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            DetachFromControl(e.Control);
            base.OnControlRemoved(e);
        }

        void AttachToControl(Control c)
        {
            c.MouseMove += new MouseEventHandler(Child_MouseMove);
            c.MouseEnter += new EventHandler(Child_MouseEnter);
            c.MouseLeave += new EventHandler(Child_MouseLeave);
            c.ControlAdded += new ControlEventHandler(Child_ControlAdded);
            c.ControlRemoved += new ControlEventHandler(Child_ControlRemoved);
            AttachToChildren(c);
        }

        void AttachToChildren(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                AttachToControl(c);
            }
        }

        void DetachFromControl(Control c)
        {
            DetachFromChildren(c);
            c.MouseMove -= new MouseEventHandler(Child_MouseMove);
            c.ControlAdded -= new ControlEventHandler(Child_ControlAdded);
            c.ControlRemoved -= new ControlEventHandler(Child_ControlRemoved);
        }

        void DetachFromChildren(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                DetachFromControl(c);
            }
        }

        void Child_ControlAdded(object sender, ControlEventArgs e)
        {
            AttachToControl(e.Control);
        }

        void Child_ControlRemoved(object sender, ControlEventArgs e)
        {
            DetachFromControl(e.Control);
        }

        void Child_MouseMove(object sender, MouseEventArgs e)
        {
            System.Drawing.Point p = e.Location;
            Control c = sender as Control;
            do
            {
                p.Offset(c.Left, c.Top);
                c = c.Parent;
            } while (c != this);
            MouseEventArgs e2 = new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta);
            base.OnMouseMove(e2);
        }

        void Child_MouseEnter(object sender, EventArgs e)
        {
            base.OnMouseEnter(e);
        }

        void Child_MouseLeave(object sender, EventArgs e)
        {
            base.OnMouseLeave(e);
        }
        #endregion

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCouseName = new KryptonWrapLabel();
            this.iretailprice = new KryptonLabel();
            this.itotalprice = new KryptonLabel();
            this.kryptonLabel1 = new KryptonLabel();
            this.kryptonLabel2 = new KryptonLabel();
            this.btnCancel = new KryptonLabel();
            this.btnBuy = new KryptonButton();
            this.btnStartExam = new KryptonButton();
            this.btnTest = new KryptonButton();
            this.picImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCouseName
            // 
            this.lblCouseName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCouseName.AutoSize = false;
            this.lblCouseName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.lblCouseName.StateCommon.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.lblCouseName.StateCommon.TextColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblCouseName.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblCouseName.Location = new System.Drawing.Point(114, 0);
            this.lblCouseName.Name = "lblCouseName";
            this.lblCouseName.Size = new System.Drawing.Size(202, 44);
            this.lblCouseName.Text = "课程名称";
            this.lblCouseName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // iretailprice
            // 
            this.iretailprice.Location = new System.Drawing.Point(263, 47);
            this.iretailprice.Name = "iretailprice";
            this.iretailprice.Size = new System.Drawing.Size(42, 20);
            this.iretailprice.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.iretailprice.TabIndex = 6;
            this.iretailprice.Values.Text = "0";
            this.iretailprice.Visible = false;
            // 
            // itotalprice
            // 
            this.itotalprice.Location = new System.Drawing.Point(199, 48);
            this.itotalprice.Name = "itotalprice";
            this.itotalprice.Size = new System.Drawing.Size(42, 20);
            this.itotalprice.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(255, 128, 0);
            this.itotalprice.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.itotalprice.TabIndex = 7;
            this.itotalprice.Values.Text = "0";
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(216, 24);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(63, 20);
            this.kryptonLabel1.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(255, 128, 0);
            this.kryptonLabel1.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.kryptonLabel1.TabIndex = 9;
            this.kryptonLabel1.Values.Text = "课程售价：";
            this.kryptonLabel1.Visible = false;
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(115, 48);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(88, 20);
            this.kryptonLabel2.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.kryptonLabel2.TabIndex = 8;
            this.kryptonLabel2.Values.Text = "网站售价：";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.AutoSize = false;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Location = new System.Drawing.Point(310, -5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(24, 24);
            this.btnCancel.TabIndex = 34;
            this.btnCancel.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.cancel;
            this.btnCancel.Values.ImageTransparentColor = System.Drawing.Color.White;
            this.btnCancel.Values.Text = "";
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnBuy
            // 
            this.btnBuy.Location = new System.Drawing.Point(118, 75);
            this.btnBuy.Name = "btnBuy";
            this.btnBuy.OverrideDefault.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01;
            this.btnBuy.OverrideDefault.Border.Color1 = System.Drawing.Color.White;
            this.btnBuy.OverrideDefault.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnBuy.Size = new System.Drawing.Size(89, 30);
            this.btnBuy.StateCommon.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01;
            this.btnBuy.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.btnBuy.StateCommon.Border.Color1 = System.Drawing.Color.White;
            this.btnBuy.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnBuy.StateCommon.Border.Rounding = 3;
            this.btnBuy.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.btnBuy.StateCommon.Content.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnBuy.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnBuy.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnBuy.StatePressed.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01_active;
            this.btnBuy.StatePressed.Border.Color1 = System.Drawing.Color.White;
            this.btnBuy.StatePressed.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnBuy.StateTracking.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01_hover;
            this.btnBuy.StateTracking.Border.Color1 = System.Drawing.Color.White;
            this.btnBuy.StateTracking.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnBuy.TabIndex = 63;
            this.btnBuy.Values.Text = "购买";
            this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
            // 
            // btnStartExam
            // 
            this.btnStartExam.Location = new System.Drawing.Point(118, 75);
            this.btnStartExam.Name = "btnStartExam";
            this.btnStartExam.OverrideDefault.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01;
            this.btnStartExam.OverrideDefault.Border.Color1 = System.Drawing.Color.White;
            this.btnStartExam.OverrideDefault.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnStartExam.Size = new System.Drawing.Size(89, 30);
            this.btnStartExam.StateCommon.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01;
            this.btnStartExam.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.btnStartExam.StateCommon.Border.Color1 = System.Drawing.Color.White;
            this.btnStartExam.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnStartExam.StateCommon.Border.Rounding = 3;
            this.btnStartExam.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.btnStartExam.StateCommon.Content.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnStartExam.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnStartExam.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnStartExam.StatePressed.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01_active;
            this.btnStartExam.StatePressed.Border.Color1 = System.Drawing.Color.White;
            this.btnStartExam.StatePressed.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnStartExam.StateTracking.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01_hover;
            this.btnStartExam.StateTracking.Border.Color1 = System.Drawing.Color.White;
            this.btnStartExam.StateTracking.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnStartExam.TabIndex = 64;
            this.btnStartExam.Values.Text = "开始刷题";
            this.btnStartExam.Visible = false;
            this.btnStartExam.Click += new System.EventHandler(this.btnStartExam_Click);
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(216, 75);
            this.btnTest.Name = "btnTest";
            this.btnTest.OverrideDefault.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnTest.OverrideDefault.Border.Color1 = System.Drawing.Color.White;
            this.btnTest.OverrideDefault.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnTest.Size = new System.Drawing.Size(89, 30);
            this.btnTest.StateCommon.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnTest.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.btnTest.StateCommon.Border.Color1 = System.Drawing.Color.White;
            this.btnTest.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnTest.StateCommon.Border.Rounding = 3;
            this.btnTest.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.btnTest.StateCommon.Content.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnTest.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnTest.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnTest.StatePressed.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02_active;
            this.btnTest.StatePressed.Border.Color1 = System.Drawing.Color.White;
            this.btnTest.StatePressed.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnTest.StateTracking.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02_hover;
            this.btnTest.StateTracking.Border.Color1 = System.Drawing.Color.White;
            this.btnTest.StateTracking.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnTest.TabIndex = 65;
            this.btnTest.Values.Text = "免费试用";
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // picImage
            // 
            this.picImage.Location = new System.Drawing.Point(3, 3);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(102, 102);
            this.picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picImage.TabIndex = 0;
            this.picImage.TabStop = false;
            // 
            // BuyCourseItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.btnBuy);
            this.Controls.Add(this.picImage);
            this.Controls.Add(this.itotalprice);
            this.Controls.Add(this.iretailprice);
            this.Controls.Add(this.kryptonLabel1);
            this.Controls.Add(this.kryptonLabel2);
            this.Controls.Add(this.btnStartExam);
            this.Controls.Add(this.lblCouseName);
            this.Controls.Add(this.btnCancel);
            this.Name = "BuyCourseItem";
            this.Size = new System.Drawing.Size(330, 110);
            this.MouseLeave += new System.EventHandler(this.BuyCourseItem_MouseLeave);
            this.MouseEnter += new System.EventHandler(this.BuyCourseItem_MouseEnter);
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
