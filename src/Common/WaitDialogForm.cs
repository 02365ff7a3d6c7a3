/*
 * Shows a borderless, topmost, centered waiting window in one of two modes, picked by which
 * constructor is used. The text constructor keeps the caption label, the dot label, the loading
 * circle and the dot timer. The image constructor hides those controls and makes the given bitmap
 * the window's background. It sizes the form to the bitmap and sets Region to the bitmap's pixels
 * that differ from a key color, so the window takes the image's outline and can optionally close
 * on a click. IsImageShow, set only by the image constructor, steers OnPaintBackground and the
 * Activated and FormClosing handlers toward one mode or the other.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TALVITOR.ExamClient.Common
{
    /// <summary>
    /// Wait Dialog Form which is used for show waiting information.
    /// </summary>
    public class WaitDialogForm : Form
    {
        /// <summary>
        /// True only after the image constructor runs; read by OnPaintBackground and by the
        /// Activated and FormClosing handlers to pick the image or text behaviour.
        /// </summary>
        bool IsImageShow;                       //是否是图片等待
        Bitmap BackgroundBitmap=null;           //背景位图
        /// <summary>
        /// Read only by WaitDialogForm_MouseClick; it stays false in text mode, so clicks never
        /// close that mode.
        /// </summary>
        bool _allowCloseWhenMouseClick;         //设置图片是否可以点击关闭
        private IContainer components;          //组件容器
        private Label lblTopic;                 //等等标题
        private LoadingCircle loadingCircle1;   //loading圈
        private Timer Timer1;                   //计时器
        private Label lblPoint;                 //点符号标签

        /// <summary>
        /// 初始化信息等待窗口的新实例。
        /// </summary>
        public WaitDialogForm(string strDescript)
        {
            // Must run before the caption is set, since lblTopic does not exist until then.
            InitializeComponent();
            // An empty string keeps the default caption set in InitializeComponent; null is not
            // equal to "" and is assigned as is.
            if (strDescript != ""){
                this.lblTopic.Text = strDescript;
            }
            
        }

        /// <summary>
        /// 初始化图片等待
        /// </summary>
        /// <param name="img"></param>
        /// <param name="allowCloseWhenMouseClick"></param>
        public WaitDialogForm(System.Drawing.Image img, bool allowCloseWhenMouseClick)
        {
            InitializeComponent();
            //设置图片
            Timer1.Enabled = false;
            // Hides the text-mode controls so only the bitmap is drawn.
            loadingCircle1.Visible = false;
            lblTopic.Visible = false;
            lblPoint.Visible = false;
            IsImageShow = true;
            _allowCloseWhenMouseClick = allowCloseWhenMouseClick;
            // The cast needs img to be a Bitmap; any other Image subtype throws
            // InvalidCastException here. Pixels exactly equal to the color passed are left out of
            // the window region.
            SetBackgroundBitmap((Bitmap)img,System.Drawing.Color.FromArgb(255, 0, 255));
        }

        /// <summary>
        /// Activated fires each time the form regains focus, so Active may be set true many times.
        /// </summary>
        private void frmStatus_Activated(object sender, EventArgs e)
        {
            if (!IsImageShow)
                loadingCircle1.Active = true;
        }

        /// <summary>
        /// Grows the dot label one "·" per tick while visible: it climbs from 1 to 6 characters,
        /// and on the tick after reaching 6 (length &gt; 5) it resets to a single "·". Timer1 ticks
        /// every 300 ms once enabled.
        /// </summary>
        private void Timer1_Tick(object sender, EventArgs e)
        {if (this.Visible == true)
            {
                if (lblPoint.Text.Length > 5)
                {
                    lblPoint.Text = "·";
                }
                else
                {
                    lblPoint.Text = lblPoint.Text + "·";
                }
            }
        }

        /// <summary>
        /// 改变显示文本
        /// </summary>
        /// <param name="showText"></param>
        public void ChangeShowText(string showText)
        {
            // Refresh repaints at once, so the new caption shows even if the calling thread does
            // not return to the message loop right away.
            lblTopic.Text = showText;
            Refresh();
        }

        /// <summary>
        /// Stops the loading circle before the form closes; image mode never started it.
        /// </summary>
        private void frmStatus_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!IsImageShow)
                loadingCircle1.Active = false;
        }

        #region 图片绘制
        //绘制背景
        protected override void OnPaintBackground(PaintEventArgs pea)
        {
            // Text mode keeps the normal fill with the form's BackColor.
            if (!IsImageShow)
            {
                base.OnPaintBackground(pea);
            }
            else
            {
                // Image mode draws the bitmap into a same-size temporary bitmap, then draws that
                // at the origin; Region already clips the output to the non-key pixels.
                Graphics g2 = pea.Graphics;
                g2.PageUnit = GraphicsUnit.Pixel;

                //创建一个与当前窗口大小相同的缓存
                Graphics g;
                Bitmap tmpBitmap = new Bitmap(BackgroundBitmap.Width,BackgroundBitmap.Height);
                g = Graphics.FromImage(tmpBitmap);
                if (this.BackgroundBitmap != null)
                {
                    //把背景图设置到缓存中
                    g.DrawImage((Image)this.BackgroundBitmap,0,0, BackgroundBitmap.Width, BackgroundBitmap.Height); 
                }
                
                //将缓存设置到Form的背景图中
                g2.DrawImage((Image)tmpBitmap, 0, 0);
            }
        }

        ///   <summary> 
        ///   SetBackgroundBitmap-- 设置背景透明的位图，并使无背景色图像周围的空间透明 
        /// </summary> 
        ///  <param name="strFilename">背景图像文件地址</param> 
        ///   <param name="transparencyColor">需要隐藏的透明颜色</param> 
        public void SetBackgroundBitmap(string strFilename, System.Drawing.Color transparencyColor)
        {
            //记录背景图
            BackgroundBitmap = new Bitmap(strFilename);
            //设置窗体大小
            this.Width = BackgroundBitmap.Width;
            // Making the form exactly the bitmap's size lets pixel coordinates from BitmapToRegion
            // line up with the window, because the form has no border.
            this.Height = BackgroundBitmap.Height;
            //设置透明区域
            this.Region = this.BitmapToRegion(BackgroundBitmap, transparencyColor);
            
        }
        /// <summary>
        /// 直接设置背景位图和透明背景
        /// </summary>
        /// <param name="BackgroundBitmap"></param>
        /// <param name="transparencyColor"></param>
        private void SetBackgroundBitmap(System.Drawing.Bitmap BackgroundBitmap, System.Drawing.Color transparencyColor)
        {
            //获取图片
            this.BackgroundBitmap = BackgroundBitmap;

            //设置窗体大小
            this.Width = BackgroundBitmap.Width;
            // Same sizing as the file-path overload; the bitmap is kept by reference for
            // OnPaintBackground.
            this.Height = BackgroundBitmap.Height;
            //设置透明区域
            this.Region = BitmapToRegion(BackgroundBitmap, transparencyColor);

        }

        /// <summary>
        /// 设置一个Region的Control，计算图形区域
        /// </summary>
        /// <param name="bitmap">位图</param>
        /// <param name="transparencyColor">需要隐藏去掉的颜色</param>
        /// <returns>返回一个区域</returns>
        private Region BitmapToRegion(Bitmap bitmap, Color transparencyColor)
        {
            // The Region copies the shape, so the path can be disposed right after.
            GraphicsPath graphicsPath = CalculateControlGraphicsPath(bitmap, transparencyColor);
            Region region = new Region(graphicsPath);
            graphicsPath.Dispose();
            return region;
        }

        /// <summary> 
        ///   CalculateControlGraphicsPath-- 计算控件区域 
        /// </summary> 
        ///   定义了图形区域范围 
        ///   <param name="bitmap">位图</param> 
        ///   <param name="transparencyColor">需要隐藏去掉的颜色</param> 
        /// <returns>返回一个图形区域</returns> 
        private GraphicsPath CalculateControlGraphicsPath(Bitmap bitmap, Color transparencyColor)
        {
            //声明一个单位
            var graphicsUnit = GraphicsUnit.Pixel;
            //获得位图的范围
            var bitmapBounds = bitmap.GetBounds(ref graphicsUnit);
            //创建一个区域
            var bitmapBoundsRectangle = new Rectangle((int)bitmapBounds.Left, (int)bitmapBounds.Top, (int)bitmapBounds.Width, (int)bitmapBounds.Height);
            //获得透明色的ARGB值
            var transparencyArgb = transparencyColor.ToArgb();

            //创建位图数据
            var bitmapData = bitmap.LockBits(bitmapBoundsRectangle, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);

            //获得扫描线放在一个指针
            var scan0 = bitmapData.Scan0;

            //获得位图的数据高度像素
            var dataBitmapHeight = (int)bitmapBounds.Height;
            //获得位图的数据宽度像素
            var dataBitmapWidth = (int)bitmapBounds.Width;
            //应该是Image文件一个扫描行的宽度
            var scanLineWidth = bitmapData.Stride / 4;
            //获得位图范围
            var bitmapPixelsLength = dataBitmapWidth * dataBitmapHeight;
            //声明一个数组，数组值为位图的范围
            var bitmapArgbValues = new int[bitmapPixelsLength];
            //复制位图数据，放入bitmapArgbValues
            Marshal.Copy(scan0, bitmapArgbValues, 0, bitmapPixelsLength);
            //解锁位图
            bitmap.UnlockBits(bitmapData);


            // The pixels were locked as 32bpp ARGB, so each int is one pixel in the same form as
            // ToArgb. scanLineWidth, which is Stride / 4, is the number of ints per row, and the
            // pixel at (x, y) is at y * scanLineWidth + x.
            var graphicsPath = new GraphicsPath();
            // Each row is scanned for runs of non-key pixels, and each run becomes a rectangle one
            // pixel high. A bitmap made wholly of the key color gives an empty path.
            for (var bitmapLocationY = 0; bitmapLocationY < dataBitmapHeight; bitmapLocationY++)
            {
                for (var bitmapLocationX = 0; bitmapLocationX < dataBitmapWidth; bitmapLocationX++)
                {
                    // A non-key pixel begins a run.
                    if (bitmapArgbValues[scanLineWidth * bitmapLocationY + bitmapLocationX] != transparencyArgb)
                    {
                        var rectangleStartLocationX = bitmapLocationX;

                        // Advances x to the first key pixel or the row end. Example row [key, A,
                        // B, key, C] at y = 3: the run starts at x = 1 and stops at x = 3, giving
                        // (1,3,2,1). The outer x++ then skips the key pixel, and the next run
                        // gives (4,3,1,1).
                        for (; (bitmapLocationX < dataBitmapWidth) && (bitmapArgbValues[scanLineWidth * bitmapLocationY + bitmapLocationX] != transparencyArgb); bitmapLocationX++)
                        {
                        }

                        // The width is the run length bitmapLocationX - rectangleStartLocationX,
                        // which is at least 1.
                        graphicsPath.AddRectangle(new Rectangle(rectangleStartLocationX, bitmapLocationY, bitmapLocationX - rectangleStartLocationX, 1));
                    }
                }
            }

            return graphicsPath;
        }
        #endregion

        /// <summary>
        /// Only image mode with allowCloseWhenMouseClick set closes on a click.
        /// </summary>
        private void WaitDialogForm_MouseClick(object sender, MouseEventArgs e)
        {
            if (_allowCloseWhenMouseClick)
            {
                this.Close();
            }
        }

        #region 生成部分代码

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds Timer1, which was created with that container, so it is disposed
            // here too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.lblTopic = new System.Windows.Forms.Label();
            this.Timer1 = new System.Windows.Forms.Timer(components);
            this.lblPoint = new System.Windows.Forms.Label();
            this.loadingCircle1 = new TALVITOR.ExamClient.Common.LoadingCircle();
            this.SuspendLayout();
            // 
            // lblTopic
            // 
            this.lblTopic.ForeColor = System.Drawing.Color.White;
            this.lblTopic.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTopic.Location = new System.Drawing.Point(49, 4);
            this.lblTopic.Name = "lblTopic";
            this.lblTopic.Size = new System.Drawing.Size(137, 44);
            this.lblTopic.TabIndex = 4;
            this.lblTopic.Text = "正在保存数据";
            this.lblTopic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Timer1
            // 
            this.Timer1.Interval = 300;
            this.Timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            // 
            // lblPoint
            // 
            this.lblPoint.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPoint.ForeColor = System.Drawing.Color.White;
            this.lblPoint.Location = new System.Drawing.Point(192, 16);
            this.lblPoint.Name = "lblPoint";
            this.lblPoint.Size = new System.Drawing.Size(60, 20);
            this.lblPoint.TabIndex = 5;
            this.lblPoint.Text = "·";
            // 
            // loadingCircle1
            // 
            this.loadingCircle1.Active = false;
            this.loadingCircle1.Color = System.Drawing.Color.Snow;
            this.loadingCircle1.InnerCircleRadius = 8;
            this.loadingCircle1.Location = new System.Drawing.Point(17, 12);
            this.loadingCircle1.Name = "loadingCircle1";
            this.loadingCircle1.NumberSpoke = 10;
            this.loadingCircle1.OuterCircleRadius = 10;
            this.loadingCircle1.RotationSpeed = 100;
            this.loadingCircle1.Size = new System.Drawing.Size(44, 32);
            this.loadingCircle1.SpokeThickness = 4;
            this.loadingCircle1.TabIndex = 6;
            this.loadingCircle1.Visible = false;
            // 
            // WaitDialogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(312, 51);
            this.Controls.Add(this.loadingCircle1);
            this.Controls.Add(this.lblPoint);
            this.Controls.Add(this.lblTopic);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "WaitDialogForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.WaitDialogForm_MouseClick);
            this.Activated += new System.EventHandler(this.frmStatus_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmStatus_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
