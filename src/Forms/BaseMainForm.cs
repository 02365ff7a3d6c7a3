/*
 * Implements a frameless Krypton form base that paints its own title bar, bottom strip, resize
 * grip and caption buttons, and handles its own hit testing, button states, moving and resizing.
 * The constructor turns off the system frame and loads the button bitmaps. OnPaintBackground then
 * draws the chrome and, as it draws each button, stores that button's location; OnMouseMove uses
 * those locations to set one hover flag and the cursor. OnMouseDown and OnMouseUp turn the flags
 * into pressed images, events, Close, minimize, a self-managed maximize, or the virtual hooks
 * ShowOptionMenu, ShowSetting and ShowUser. Maximize is tracked in the private _windowstate field
 * rather than the base WindowState, which stays Normal while "maximized", and tmpFormSize and
 * tmpLocaltion carry the saved bounds between maximize and restore.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using TALVITOR.ExamClient.Properties;
using TALVITOR.ExamClient.Forms;
using System.Runtime.InteropServices;
using System.Linq.Expressions;

namespace TALVITOR.ExamClient.Forms
{
    /// <summary>
    /// Subclasses inherit the custom chrome; they can turn on HasOptionMenu, override the three
    /// virtual hooks to react to the extra title buttons, and read bIsMouseDown.
    /// </summary>
    public   class BaseMainForm : KryptonForm
    {
        /// <summary>
        /// Win32 SetWindowPos from user32. In this class only ShowBound calls it, to place the
        /// window at given bounds with a given insert-after value.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetWindowPos")]
        public static extern long SetWindowPos(IntPtr hwnd, int hWndInsertAfter, int X, int y, int cx, int cy, int wFlagslong);

        #region 成员变量

        /// <summary>
        /// 关闭按钮图片
        /// </summary>
        private Bitmap closeBitmap = null;
        /// <summary>
        /// 最小化按钮图片
        /// </summary>
        private Bitmap minBitmap = null;
        /// <summary>
        /// 最大化按钮图片
        /// </summary>
        private Bitmap maxBitmap = null;
        /// <summary>
        /// 选项按钮图片
        /// </summary>
        private Bitmap optionBitmap = null;

        /// <summary>
        /// 个人设置按钮图片
        /// </summary>
        private Bitmap userBitmap = null;
        /// <summary>
        /// 系统设置按钮图片
        /// </summary>
        private Bitmap settingBitmap = null;

        /// <summary>
        /// 关闭按钮位置
        /// </summary>
        private Point CloseBitmapLocation;
        /// <summary>
        /// 关闭按钮尺寸
        /// </summary>
        private Size CloseBitmapSize;
        /// <summary>
        /// 最小化按钮位置
        /// </summary>
        private Point MinBitmapLocation;
        /// <summary>
        /// 最小化按钮尺寸
        /// </summary>
        private Size MinBitmapSize;
        /// <summary>
        /// 最大化按钮位置
        /// </summary>
        private Point MaxBitmapLocation;
        /// <summary>
        /// 最大化按钮尺寸
        /// </summary>
        private Size MaxBitmapSize;
        /// <summary>
        /// 选项按钮位置
        /// </summary>
        private Point OptionBitmapLocation;
        /// <summary>
        /// 选项按钮尺寸
        /// </summary>
        private Size OptionBitmapSize;
        /// <summary>
        /// 个人设置按钮位置
        /// </summary>
        private Point UserBitmapLocation;
        /// <summary>
        /// 个人设置按钮尺寸
        /// </summary>
        private Size UserBitmapSize;
        /// <summary>
        /// 系统设置按钮位置
        /// </summary>
        private Point SettingBitmapLocation;
        /// <summary>
        /// 系统设置按钮尺寸
        /// </summary>
        private Size SettingBitmapSize;
        /// <summary>
        /// 实际的标题区域
        /// </summary>
        private Rectangle RealTitleRectangle;
        /// <summary>
        /// 工作区矩形
        /// </summary>
        private Rectangle WorkAreaRectangle;

        /// <summary>
        /// 非虚化标题的颜色
        /// </summary>
        private Color normalTitleColor;
        /// <summary>
        /// 虚化标题的颜色
        /// </summary>
        private Color hoverTitleColor;
        /// <summary>
        /// 非虚化标题的字体
        /// </summary>
        private Font normalTitleFont;
        /// <summary>
        /// 虚化标题的字体
        /// </summary>
        private Font hoverTitleFont;

        /// <summary>
        /// 鼠标是否位于关闭按钮上
        /// </summary>
        private bool bIsMouseOverClose = false;
        /// <summary>
        /// 鼠标是否位于最小化按钮上
        /// </summary>
        private bool bIsMouseOverMin = false;
        /// <summary>
        /// 鼠标是否位于最大化按钮上
        /// </summary>
        private bool bIsMouseOverMax = false;
        /// <summary>
        /// 鼠标是否位于选项按钮上
        /// </summary>
        private bool bIsMouseOverOption = false;
        /// <summary>
        /// 鼠标是否位于个人设置按钮上
        /// </summary>
        private bool bIsMouseOverUser = false;
        /// <summary>
        /// 鼠标是否位于系统设置按钮上
        /// </summary>
        private bool bIsMouseOverSetting = false;

        /// <summary>
        /// 鼠标是否位于边框上
        /// </summary>
        private bool bIsMouseOverBorder = false;
        /// <summary>
        /// 鼠标是否位于Title上
        /// </summary>
        private bool bIsMouseOverTitle = false;
        /// <summary>
        /// 鼠标是否按下
        /// </summary>
        protected bool bIsMouseDown = false;

        /// <summary>
        /// 临时存储窗体的尺寸
        /// </summary>
        private Size tmpFormSize;
        /// <summary>
        /// 临时存储窗体的位置
        /// </summary>
        private Point tmpLocaltion;

        /// <summary>
        /// 显示标题背景图片的方式
        /// 0:将图片缩放至适应标题大小
        /// 1:将标题置于图片上方显示
        /// </summary>
        protected int ShowTitleBackgroundImageMode = 0;


        #endregion

        #region 属性
        /// <summary>
        /// Cleared on the first Paint event, so the title hit rectangle is computed once with a
        /// real Graphics object. Later width changes do not recompute it.
        /// </summary>
        private bool isfirstshow = true;
        /// <summary>
        /// 设置获取是否需要绘制Title部分
        /// </summary>
        private bool bDrawTitle = true;
        /// <summary>
        /// DrawText reads this flag. The setter does not invalidate, so a change shows on the next
        /// repaint.
        /// </summary>
        [DefaultValue(true)]
        public bool DrawTitle
        {
            get { return bDrawTitle; }
            set { bDrawTitle = value; }
        }

        /// <summary>
        /// 设置是否需要绘制选项按钮
        /// </summary>
        [DefaultValue(false)]
        public bool HasOptionMenu
        {
            // Gates both the drawing of the option, setting and user buttons in OnPaintBackground
            // and their hit tests in OnMouseMove. Setting it does not trigger a repaint.
            get { return bHasOptionMenu; }
            set { bHasOptionMenu = value; }
        }
        private bool bHasOptionMenu = false;

        /// <summary>
        /// 设置获取窗体状态
        /// </summary>
        private FormWindowState _windowstate = FormWindowState.Normal;
        /// <summary>
        /// Hides Form.WindowState, so only code holding a BaseMainForm reference reaches this
        /// setter. A call through a plain Form reference changes the real window state directly and
        /// leaves _windowstate as it was.
        /// </summary>
        public new FormWindowState WindowState
        {
            get { return _windowstate; }
            set
            {
                // The old value decides below whether saved bounds must be restored.
                FormWindowState oldState = _windowstate;
                _windowstate = value;
                // Maximize is emulated. The real window stays Normal and is moved to (0,0) and
                // stretched to the primary screen's working area. The earlier bounds are saved
                // first, and the early return keeps base.WindowState at Normal.
                if (value == FormWindowState.Maximized)
                {
                    base.WindowState = FormWindowState.Normal;
                    tmpFormSize = this.Size;
                    tmpLocaltion = this.Location;
                    this.Location = new Point(0, 0);
                    this.Size = Screen.PrimaryScreen.WorkingArea.Size;
                    return;
                }
                else if (oldState == FormWindowState.Maximized && value == FormWindowState.Normal)
                {
                    // Saved bounds are restored only on a Maximized-to-Normal change. Normal to
                    // Normal, or Minimized to Normal, keeps the current size and location.
                    this.Size = tmpFormSize;
                    this.Location = tmpLocaltion;
                }
                // Normal and Minimized reach the real window. For example, the minimize button
                // sets Minimized here, and OnSizeChanged later works out which state the window
                // came back to.
                base.WindowState = value;
            }
        }

        /// <summary>
        /// 窗体边框类型
        /// </summary>
        private FormBorderStyle _formborderstyle = FormBorderStyle.Sizable;
        /// <summary>
        /// Hides Form.FormBorderStyle. The value is only stored and read by this class (cursor
        /// shapes, MoveWindows), while the real border stays None from the constructor.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new FormBorderStyle FormBorderStyle
        {
            get { return _formborderstyle; }
            set
            {
                _formborderstyle = value;
                // FixedDialog and FixedSingle turn off min and max clicks. Setting Sizable
                // afterwards does not turn them back on.
                if (_formborderstyle == FormBorderStyle.FixedDialog || _formborderstyle == FormBorderStyle.FixedSingle)
                {
                    this.MinClickable = false;
                    this.MaxClickable = false;
                }
            }
        }

        /// <summary>
        /// 标题区域
        /// </summary>
        public Rectangle TitleRectangle = new Rectangle();
        /// <summary>
        /// 设置标题区域是否响应鼠标事件
        /// </summary>
        public bool TitleClickable = true;
        /// <summary>
        /// 设置关闭按钮是否响应鼠标事件
        /// </summary>
        public bool CloseClickable = true;
        /// <summary>
        /// 设置最小化按钮是否响应鼠标事件
        /// </summary>
        public bool MinClickable = true;
        /// <summary>
        /// 设置最大化按钮是否响应鼠标事件
        /// </summary>
        public bool MaxClickable = true;

        /// <summary>
        /// 是否开启窗体边框拖动改变大小的功能
        /// </summary>
        public bool EnableSelectionRectangle = true;

        #endregion

        #region 事件
        /// <summary>
        /// 当用户点击关闭按钮时发生
        /// </summary>
        public event EventHandler CloseClick;
        /// <summary>
        /// 当用户点击最大化按钮时发生
        /// </summary>
        public event EventHandler MaxClick;
        /// <summary>
        /// 当用户点击最小化按钮时发生
        /// </summary>
        public event EventHandler MinClick;
        /// <summary>
        /// 当用户点击Title只区域时发生
        /// </summary>
        public event EventHandler TitleClick;
        #endregion

        #region constructor
        /// <summary>
        /// Order matters here: colors and fonts first, then the frameless setup, then the bitmaps,
        /// whose sizes the drawing and hit-test code read.
        /// </summary>
        public BaseMainForm()
        {
            // The title text is white until NormalTitleColor is set.
            normalTitleColor = Color.White;
            // The hover color and font are kept for their properties and for
            // CalculateMouseRectangles. DrawText always uses the normal pair.
            hoverTitleColor = Color.FromArgb((byte)(255), (byte)(0), (byte)(0));
            // Font sizes are in pixels, so 12 means 12 device pixels whatever the display scaling.
            normalTitleFont = new Font("微软雅黑", 12, GraphicsUnit.Pixel);
            hoverTitleFont = new Font("微软雅黑", 12, GraphicsUnit.Pixel);

            // With the real border None, the system draws no frame or caption. Every visible piece
            // of chrome comes from OnPaintBackground.
            base.FormBorderStyle = FormBorderStyle.None;
            // this.WindowState here is the hidden property, which still reads Normal from its
            // field initializer. The real state is set to Minimized while ControlBox and
            // DoubleBuffered change, then put back to that value.
            FormWindowState tmp = this.WindowState;
            base.WindowState = FormWindowState.Minimized;
            this.ControlBox = false;
            this.DoubleBuffered = true;
            base.WindowState = tmp;

            // The fifth bitmap is the user button image. Magenta is the key color made transparent
            // in all five images.
            SetFromButtonBitmap(Resources.btn_close_normal, Resources.btn_mini_normal, Resources.btn_max_normal, Resources.btn_option_normal, Resources.btn_user_normal, Color.FromArgb((byte)(255), (byte)(0), (byte)(255)));

            // Initial restore bounds, so a restore before any maximize returns to the designed
            // size and position.
            tmpFormSize = this.Size;
            tmpLocaltion = this.Location;

            // UserPaint with AllPaintingInWmPaint sends background and foreground painting through
            // WM_PAINT. Double buffering avoids flicker when hover changes call Invalidate.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            // The Paint handler only serves the one-time rectangle calculation.
            this.Paint += BaseMainForm_Paint;

        }
        #endregion
        /// <summary>
        /// 绘制窗体时绘制特殊部分
        /// </summary>
        void BaseMainForm_Paint(object sender, PaintEventArgs e)
        {
            // Runs on the first paint only, when a Graphics object and the shown width exist. For
            // example, at width 800 the title rectangle becomes (5, 1, 760, 200).
            if (isfirstshow)
            {
                isfirstshow = false;
                CalculateMouseRectangles(e.Graphics);
            }

        }


        #region 绘制窗体
        /// <summary>
        /// All chrome is drawn in the background pass, before any child controls. Drawing the
        /// buttons also writes their locations, so hit testing in OnMouseMove reflects the last
        /// paint; before the first paint those locations are still (0,0).
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pea)
        {
            // Any exception raised while drawing, for example a null image passed to DrawImage, is
            // swallowed. The rest of that paint is skipped silently, and the next Invalidate tries
            // again.
            try
            {
                base.OnPaintBackground(pea);

                Graphics grfx = pea.Graphics;
                // All rectangles below are in pixels.
                grfx.PageUnit = GraphicsUnit.Pixel;
                Image img;
                // Either mode value currently gives the same result: the top image at (3,3),
                // stretched to the form width minus 3 px on each side, at its own height.
                if (ShowTitleBackgroundImageMode == 0)
                {
                    img = Resources.top;
                    grfx.DrawImage(img, new Rectangle(3, 3, this.Width - 3 - 3, img.Height));
                }
                else
                {
                    img = Resources.top;
                    grfx.DrawImage(img, new Rectangle(3, 3, this.Width - 3 - 3, img.Height));
                }

                img = Resources.bottom;
                // The bottom strip spans the width minus 1 px on each side and sits 1 px above the
                // bottom edge.
                grfx.DrawImage(img, new Rectangle(1, this.Height - img.Height - 1, this.Width - 1 - 1, img.Height));

                img = Resources.sizeflag;
                // The resize grip image sits in the bottom-right corner, 1 px in from both edges,
                // at natural size.
                grfx.DrawImage(img, new Rectangle(this.Width - img.Width - 1, this.Height - img.Height - 1, img.Width, img.Height));

                // Min and max are drawn as a pair whenever either box property is true. Hit
                // testing then checks each box property separately.
                if (this.MaximizeBox || this.MinimizeBox)
                {
                    DrawMinButton(grfx);
                    DrawMaxButton(grfx);
                }
                // Option, setting and user buttons sit left of min and max and need HasOptionMenu.
                if (bHasOptionMenu)
                {
                    DrawOptionButton(grfx);
                    DrawSettingButton(grfx);
                    DrawUserButton(grfx);
                }


                // Close is drawn in every case, as the right-most button.
                DrawCloseButton(grfx);

                // The title is drawn last, so it sits on top of the top image.
                DrawText(grfx);
            }
            catch
            {

            }
        }
        #endregion

        #region 公共函数
        /// <summary>
        /// 获取设置非虚化标题的颜色
        /// </summary>
        public Color NormalTitleColor
        {
            get
            {
                return normalTitleColor;
            }
            set
            {
                normalTitleColor = value;
                // Each setter invalidates, so a new color or font shows right away.
                Invalidate();
            }
        }

        /// <summary>
        /// 获取设置虚化标题的颜色
        /// </summary>
        public Color HoverTitleColor
        {
            get
            {
                return hoverTitleColor;
            }
            set
            {
                hoverTitleColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 获取设置非虚化标题的字体
        /// </summary>
        public Font NormalTitleFont
        {
            get { return normalTitleFont; }
            set
            {
                normalTitleFont = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 获取设置虚化标题的字体
        /// </summary>
        public Font HoverTitleFont
        {
            get { return hoverTitleFont; }
            set
            {
                hoverTitleFont = value;
                Invalidate();
            }
        }


        /// <summary>
        /// Places the window at the given bounds with -1 as the insert-after value. A disposed form
        /// is skipped, because reading its Handle would throw.
        /// </summary>
        private void ShowBound(int left, int top, int width, int height)
        {
            if (!this.IsDisposed)
            {

                SetWindowPos(
                    this.Handle, //当前窗体的句柄
                    -1, //插入到顶级的那个位置ie -1
                    left,
                    top,
                    width,
                    height,
                    16
                    );

            }
        }

        /// <summary>
        /// 重写Show()
        /// </summary>
        public new void Show()
        {
            // Screen.GetWorkingArea returns the working area of the display holding most of the
            // given rectangle, which is the value stored by the previous call. As a new method,
            // this runs only when called through a BaseMainForm reference; the Invalidate then
            // paints the chrome at once.
            WorkAreaRectangle = Screen.GetWorkingArea(WorkAreaRectangle);
            base.Show();
            Invalidate();
        }

        #endregion

        #region 私有函数

        /// <summary>
        /// 设置窗体上三个按钮的图片
        /// </summary>
        /// <param name="closeBmp">关闭按钮图片</param>
        /// <param name="minBmp">最小化按钮图片</param>
        /// <param name="maxBmp">最大化按钮图片</param>
        /// <param name="transparencyColor">透明色</param>
        private void SetFromButtonBitmap(Bitmap closeBmp, Bitmap minBmp, Bitmap maxBmp, Bitmap optionBmp, Bitmap userBitmap, Color transparencyColor)
        {
            // Stores the normal-state images, makes the key color transparent in each, and records
            // their sizes, which every layout and hit-test formula uses. MakeTransparent changes
            // the passed bitmaps themselves.
            closeBitmap = closeBmp;
            minBitmap = minBmp;
            maxBitmap = maxBmp;
            optionBitmap = optionBmp;
            this.userBitmap = userBitmap;
            this.userBitmap.MakeTransparent(transparencyColor);
            UserBitmapSize = new Size(this.userBitmap.Width, this.userBitmap.Height);
            closeBitmap.MakeTransparent(transparencyColor);
            minBitmap.MakeTransparent(transparencyColor);
            maxBitmap.MakeTransparent(transparencyColor);
            optionBitmap.MakeTransparent(transparencyColor);
            CloseBitmapSize = new Size(closeBitmap.Width, closeBitmap.Height);
            MinBitmapSize = new Size(minBitmap.Width, minBitmap.Height);
            MaxBitmapSize = new Size(maxBitmap.Width, maxBitmap.Height);
            OptionBitmapSize = new Size(optionBitmap.Width, optionBitmap.Height);
        }

        /// <summary>
        /// Cache from state name to image, created on the first lookup. Each name is resolved by
        /// the switch once and reused on later paints.
        /// </summary>
        Hashtable htButtons = null;
        private Bitmap GetButtonBitmap(string btnname)
        {
            if (htButtons == null)
            {
                htButtons = new Hashtable();
            }
            else
            {
                // Contains tests the key, so a name cached with a null image also returns here, as
                // null.
                if (htButtons.Contains(btnname))
                {
                    return (Bitmap)htButtons[btnname];
                }
            }

            // Normal images come from the fields, which are already transparent. Down and
            // Highlight images are read from Resources without a transparency pass. A name not
            // listed in the switch leaves tmpbitmap null.
            Bitmap tmpbitmap = null;
            switch (btnname)
            {
                case "CloseNormal":
                    tmpbitmap = this.closeBitmap;
                    break;
                case "CloseDown":
                    tmpbitmap = Resources.btn_close_down;
                    break;
                case "CloseHighlight":
                    tmpbitmap = Resources.btn_close_highlight;
                    break;
                case "MaxNormal":
                    tmpbitmap = this.maxBitmap;
                    break;
                case "MaxDown":
                    tmpbitmap = Resources.btn_max_down;
                    break;
                case "MaxHighlight":
                    tmpbitmap = Resources.btn_max_highlight;
                    break;
                case "MiniNormal":
                    tmpbitmap = this.minBitmap;
                    break;
                case "MiniHighlight":
                    tmpbitmap = Resources.btn_mini_highlight;
                    break;
                case "MiniDown":
                    tmpbitmap = Resources.btn_mini_down;
                    break;
                case "RestoreNormal":
                    tmpbitmap = Resources.btn_restore_normal;
                    break;
                case "RestoreHighlight":
                    tmpbitmap = Resources.btn_restore_highlight;
                    break;
                case "RestoreDown":
                    tmpbitmap = Resources.btn_restore_down;
                    break;
                case "OptionNormal":
                    tmpbitmap = this.optionBitmap;
                    break;
                case "OptionDown":
                    tmpbitmap = Resources.btn_option_down;
                    break;
                case "OptionHighlight":
                    tmpbitmap = Resources.btn_option_highlight;
                    break;
                case "UserNormal":
                    tmpbitmap = this.userBitmap;
                    break;
                case "UserDown":
                    tmpbitmap = Resources.btn_user_down;
                    break;
                case "UserHighlight":
                    tmpbitmap = Resources.btn_user_highlight;
                    break;
                case "SettingNormal":
                    tmpbitmap = this.settingBitmap;
                    break;

            }
            // Added after a miss. The Contains check above keeps Add from throwing on a duplicate
            // key.
            htButtons.Add(btnname, tmpbitmap);

            return tmpbitmap;

        }

        /// <summary>
        /// 设置关闭按钮
        /// </summary>
        /// <param name="grfx"></param>
        private void DrawCloseButton(Graphics grfx)
        {
            // Close is skipped only when no close image was set.
            if (closeBitmap != null)
            {
                // The location is written during the paint for OnMouseMove to test. Example: Width
                // 800 and a 30 px wide close image give x = 800 - 30 - 3 = 767, y = 3.
                CloseBitmapLocation = new Point(this.Width - CloseBitmapSize.Width - 3, 3);
                Rectangle r1 = new Rectangle(CloseBitmapLocation, CloseBitmapSize);
                // The source rectangle is the whole image and the destination has the same size,
                // so no scaling happens.
                Rectangle r2 = new Rectangle(new Point(0, 0), CloseBitmapSize);
                Bitmap bmp = null;
                // Image choice: pressed when hovered with the mouse down, highlight when only
                // hovered, normal otherwise.
                if (bIsMouseOverClose)
                {
                    if (bIsMouseDown)
                    {
                        bmp = (GetButtonBitmap("CloseDown"));
                    }
                    else
                    {
                        bmp = (GetButtonBitmap("CloseHighlight"));
                    }
                }
                else
                {
                    bmp = GetButtonBitmap("CloseNormal");
                }
                grfx.DrawImage(bmp, r1, r2, GraphicsUnit.Pixel);
            }
        }
        /// <summary>
        /// 设置最小化按钮
        /// </summary>
        /// <param name="grfx"></param>
        private void DrawMinButton(Graphics grfx)
        {
            if (minBitmap != null)
            {
                // Min sits left of max. With close, max and min images each 30 px wide and Width
                // 800, x = 800 - 30 - 30 - 30 - 3 = 707.
                MinBitmapLocation = new Point(this.Width - CloseBitmapSize.Width - MaxBitmapSize.Width - MinBitmapSize.Width - 3, 3);
                Rectangle r1 = new Rectangle(MinBitmapLocation, MinBitmapSize);
                Rectangle r2 = new Rectangle(new Point(0, 0), MinBitmapSize);
                Bitmap bmp = null;
                if (bIsMouseOverMin)
                {
                    if (bIsMouseDown)
                    {
                        bmp = GetButtonBitmap("MiniDown");
                    }
                    else
                    {
                        bmp = GetButtonBitmap("MiniHighlight");
                    }
                }
                else
                {
                    bmp = GetButtonBitmap("MiniNormal");
                }
                grfx.DrawImage(bmp, r1, r2, GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// 设置最大化按钮
        /// </summary>
        /// <param name="grfx"></param>
        private void DrawMaxButton(Graphics grfx)
        {
            if (maxBitmap != null)
            {
                // No max or restore button is drawn while the real window is minimized. Its
                // location then keeps its last value.
                if (base.WindowState != FormWindowState.Minimized)
                {
                    // With the example widths above, x = 737, between min and close.
                    MaxBitmapLocation = new Point(this.Width - CloseBitmapSize.Width - MaxBitmapSize.Width - 3, 3);
                    Rectangle r1 = new Rectangle(MaxBitmapLocation, MaxBitmapSize);
                    Rectangle r2 = new Rectangle(new Point(0, 0), MaxBitmapSize);
                    Bitmap bmp = null;
                    // Normal shows the maximize images. Maximized, or a Minimized value still in
                    // _windowstate, shows the restore images.
                    if (_windowstate == FormWindowState.Normal)
                    {
                        if (bIsMouseOverMax)
                        {
                            if (bIsMouseDown)
                            {
                                bmp = GetButtonBitmap("MaxDown");
                            }
                            else
                            {
                                bmp = GetButtonBitmap("MaxHighlight");
                            }
                        }
                        else
                        {
                            bmp = GetButtonBitmap("MaxNormal");
                        }
                    }
                    else
                    {
                        if (bIsMouseOverMax)
                        {
                            if (bIsMouseDown)
                            {
                                bmp = GetButtonBitmap("RestoreDown");
                            }
                            else
                            {
                                bmp = GetButtonBitmap("RestoreHighlight");
                            }
                        }
                        else
                        {
                            bmp = GetButtonBitmap("RestoreNormal");
                        }
                    }
                    grfx.DrawImage(bmp, r1, r2, GraphicsUnit.Pixel);
                }
            }
        }

        /// <summary>
        /// 设置选项按钮
        /// </summary>
        /// <param name="grfx"></param>
        private void DrawOptionButton(Graphics grfx)
        {
            if (optionBitmap != null)
            {
                // Option goes left of close, and also left of min and max when either box is
                // shown. At 30 px each and Width 800: 800 - 30 - 30 - 3 = 737, then 737 - 60 =
                // 677.
                int point_x = this.Width - CloseBitmapSize.Width - OptionBitmapSize.Width - 3;
                if (this.MaximizeBox || this.MinimizeBox)
                {
                    point_x = point_x - MaxBitmapSize.Width - MinBitmapSize.Width;
                }

                OptionBitmapLocation = new Point(point_x, 3);
                Rectangle r1 = new Rectangle(OptionBitmapLocation, OptionBitmapSize);
                Rectangle r2 = new Rectangle(new Point(0, 0), OptionBitmapSize);
                Bitmap bmp = null;
                if (bIsMouseOverOption)
                {
                    if (bIsMouseDown)
                    {
                        bmp = GetButtonBitmap("OptionDown");
                    }
                    else
                    {
                        bmp = GetButtonBitmap("OptionHighlight");
                    }
                }
                else
                {
                    bmp = GetButtonBitmap("OptionNormal");
                }
                grfx.DrawImage(bmp, r1, r2, GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// 设置系统设置按钮
        /// </summary>
        /// <param name="grfx"></param>
        private void DrawSettingButton(Graphics grfx)
        {
            if (settingBitmap != null)
            {
                // Setting goes one step further left, past the option button's width.
                int point_x = this.Width - CloseBitmapSize.Width - OptionBitmapSize.Width - SettingBitmapSize.Width - 3;
                if (this.MaximizeBox || this.MinimizeBox)
                {
                    point_x = point_x - MaxBitmapSize.Width - MinBitmapSize.Width;
                }

                SettingBitmapLocation = new Point(point_x, 3);
                Rectangle r1 = new Rectangle(SettingBitmapLocation, SettingBitmapSize);
                Rectangle r2 = new Rectangle(new Point(0, 0), SettingBitmapSize);
                Bitmap bmp = null;
                if (bIsMouseOverSetting)
                {
                    if (bIsMouseDown)
                    {
                        bmp = GetButtonBitmap("SettingDown");
                    }
                    else
                    {
                        bmp = GetButtonBitmap("SettingHighlight");
                    }
                }
                else
                {
                    bmp = GetButtonBitmap("SettingNormal");
                }
                grfx.DrawImage(bmp, r1, r2, GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// 设置个人设置按钮
        /// </summary>
        /// <param name="grfx"></param>
        private void DrawUserButton(Graphics grfx)
        {
            if (userBitmap != null)
            {
                // User goes left of setting. An empty SettingBitmapSize places it directly left of
                // the option button.
                int point_x = this.Width - CloseBitmapSize.Width - OptionBitmapSize.Width - SettingBitmapSize.Width - UserBitmapSize.Width - 3;
                if (this.MaximizeBox || this.MinimizeBox)
                {
                    point_x = point_x - MaxBitmapSize.Width - MinBitmapSize.Width;
                }

                UserBitmapLocation = new Point(point_x, 3);
                Rectangle r1 = new Rectangle(UserBitmapLocation, UserBitmapSize);
                Rectangle r2 = new Rectangle(new Point(0, 0), UserBitmapSize);
                Bitmap bmp = null;
                if (bIsMouseOverUser)
                {
                    if (bIsMouseDown)
                    {
                        bmp = GetButtonBitmap("UserDown");
                    }
                    else
                    {
                        bmp = GetButtonBitmap("UserHighlight");
                    }
                }
                else
                {
                    bmp = GetButtonBitmap("UserNormal");
                }
                grfx.DrawImage(bmp, r1, r2, GraphicsUnit.Pixel);
            }
        }
        /// <summary>
        /// 绘制标题
        /// </summary>
        /// <param name="grfx"></param>
        protected void DrawText(Graphics grfx)
        {
            // Needs DrawTitle on and a non-empty Text. The title is always drawn with the normal
            // font and color.
            if (bDrawTitle)
            {
                if (this.Text != null && this.Text.Length > 0)
                {
                    // Left aligned, vertically centered in the box, on one line, and cut with an
                    // ellipsis when too long.
                    StringFormat sf = new StringFormat();
                    sf.Alignment = StringAlignment.Near;
                    sf.LineAlignment = StringAlignment.Center;
                    sf.FormatFlags = StringFormatFlags.NoWrap;
                    sf.Trimming = StringTrimming.EllipsisCharacter;
                    Rectangle rsicon = new Rectangle(new Point(5, 5), new Size(16, 16));
                    // The form icon is drawn at 16x16 at (5,5). The text box starts at x = 24,
                    // just right of the icon, and is 500 by 25 px.
                    grfx.DrawIcon(this.Icon, rsicon);
                    grfx.DrawString(this.Text, normalTitleFont,
                      new SolidBrush(normalTitleColor),
                      new Rectangle(24, 0, 500, 25), sf);
                }
            }
        }

        /// <summary>
        /// 重新计算 Title区域和实际的Title区域
        /// </summary>
        /// <param name="grfx"></param>
        protected void CalculateMouseRectangles(Graphics grfx)
        {
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            sf.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
            // TitleRectangle is a fixed box from (5,1), 40 px narrower than the form and 200 px
            // tall. OnMouseMove treats it as the title drag area after the buttons and the border
            // band are ruled out.
            TitleRectangle = new Rectangle(5, 1, this.Width - 40, 200);
            grfx.MeasureString(this.Text, hoverTitleFont, TitleRectangle.Width, sf);
            RealTitleRectangle = new Rectangle(TitleRectangle.Left, TitleRectangle.Top, TitleRectangle.Width, TitleRectangle.Height);
            // RealTitleRectangle copies the title box and grows 2 px up and down. For example,
            // (5,1,760,200) becomes (5,-1,760,204).
            RealTitleRectangle.Inflate(0, 2);
        }

        /// <summary>
        /// 显示选项菜单
        /// </summary>
        /// <param name="showLocation"></param>
        protected virtual void ShowOptionMenu(Point showLocation)
        {

        }


        #endregion

        #region 事件处理
        /// <summary>
        /// 鼠标进入事件
        /// </summary>
        /// <param name="ea">事件参数</param>
        protected override void OnMouseEnter(EventArgs ea)
        {
            // Repaints on entry. The hover flags themselves are set later by OnMouseMove.
            base.OnMouseEnter(ea);
            Invalidate();
        }

        /// <summary>
        /// 鼠标离开事件
        /// </summary>
        /// <param name="ea">事件参数</param>
        protected override void OnMouseLeave(EventArgs ea)
        {
            base.OnMouseLeave(ea);
            // Leaving the form clears every hover flag and resets the cursor, so no button stays
            // highlighted.
            bIsMouseOverClose = false;
            bIsMouseOverTitle = false;
            bIsMouseOverMin = false;
            bIsMouseOverMax = false;
            bIsMouseOverOption = false;
            bIsMouseOverSetting = false;
            bIsMouseOverUser = false;
            bIsMouseOverBorder = false;
            this.Cursor = Cursors.Default;
            Invalidate();
        }

        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        /// <param name="mea">事件参数</param>
        protected override void OnMouseMove(MouseEventArgs mea)
        {
            // Tests regions in a fixed order, and the first match wins: close, min, max, option,
            // setting, user, the 4 px border band, the title rectangle, then everything else.
            // Button tests use strict bounds, so the outermost pixel row and column of each image
            // do not count.
            base.OnMouseMove(mea);
            // Invalidate is called only when a hover flag changes, not on every move.
            bool redraw = false;
            // Close reacts only while CloseClickable is true.
            if ((mea.X > CloseBitmapLocation.X && mea.X < CloseBitmapLocation.X + CloseBitmapSize.Width &&
                mea.Y > CloseBitmapLocation.Y && mea.Y < CloseBitmapLocation.Y + CloseBitmapSize.Height) && CloseClickable)
            {
                // The flags are exclusive. Entering a button clears all the others, and the hand
                // cursor marks it as clickable.
                if (!bIsMouseOverClose)
                {
                    bIsMouseOverClose = true;
                    bIsMouseOverMax = false;
                    bIsMouseOverMin = false;
                    bIsMouseOverOption = false;
                    bIsMouseOverSetting = false;
                    bIsMouseOverUser = false;
                    bIsMouseOverTitle = false;
                    bIsMouseOverBorder = false;
                    this.Cursor = Cursors.Hand;
                    redraw = true;
                }
            }
            else if ((mea.X > MinBitmapLocation.X && mea.X < MinBitmapLocation.X + MinBitmapSize.Width &&
                mea.Y > MinBitmapLocation.Y && mea.Y < MinBitmapLocation.Y + MinBitmapSize.Height) && MinClickable && this.MinimizeBox)
            {
                // Min needs both MinClickable and MinimizeBox. A form with only MaximizeBox set
                // still draws min, but min does not react.
                if (!bIsMouseOverMin)
                {
                    bIsMouseOverClose = false;
                    bIsMouseOverMax = false;
                    bIsMouseOverMin = true;
                    bIsMouseOverOption = false;
                    bIsMouseOverSetting = false;
                    bIsMouseOverUser = false;
                    bIsMouseOverTitle = false;
                    bIsMouseOverBorder = false;
                    this.Cursor = Cursors.Hand;
                    redraw = true;
                }
            }
            else if ((mea.X > MaxBitmapLocation.X && mea.X < MaxBitmapLocation.X + MaxBitmapSize.Width &&
                mea.Y > MaxBitmapLocation.Y && mea.Y < MaxBitmapLocation.Y + MaxBitmapSize.Height) && MaxClickable && this.MaximizeBox)
            {
                // Max likewise needs MaxClickable and MaximizeBox.
                if (!bIsMouseOverMax)
                {
                    bIsMouseOverClose = false;
                    bIsMouseOverMax = true;
                    bIsMouseOverMin = false;
                    bIsMouseOverOption = false;
                    bIsMouseOverSetting = false;
                    bIsMouseOverUser = false;
                    bIsMouseOverTitle = false;
                    bIsMouseOverBorder = false;
                    this.Cursor = Cursors.Hand;
                    redraw = true;
                }
            }
            else if (bHasOptionMenu && mea.X > OptionBitmapLocation.X && mea.X < OptionBitmapLocation.X + OptionBitmapSize.Width &&
                 mea.Y > OptionBitmapLocation.Y && mea.Y < OptionBitmapLocation.Y + OptionBitmapSize.Height)
            {
                // The option, setting and user tests need HasOptionMenu, the same condition as
                // their drawing.
                if (!bIsMouseOverOption)
                {
                    bIsMouseOverClose = false;
                    bIsMouseOverMax = false;
                    bIsMouseOverMin = false;
                    bIsMouseOverOption = true;
                    bIsMouseOverSetting = false;
                    bIsMouseOverUser = false;
                    bIsMouseOverTitle = false;
                    bIsMouseOverBorder = false;
                    this.Cursor = Cursors.Hand;
                    redraw = true;
                }
            }
            else if (bHasOptionMenu && mea.X > SettingBitmapLocation.X && mea.X < SettingBitmapLocation.X + SettingBitmapSize.Width &&
                mea.Y > SettingBitmapLocation.Y && mea.Y < SettingBitmapLocation.Y + SettingBitmapSize.Height)
            {
                if (!bIsMouseOverSetting)
                {
                    bIsMouseOverClose = false;
                    bIsMouseOverMax = false;
                    bIsMouseOverMin = false;
                    bIsMouseOverOption = false;
                    bIsMouseOverSetting = true;
                    bIsMouseOverUser = false;
                    bIsMouseOverTitle = false;
                    bIsMouseOverBorder = false;
                    this.Cursor = Cursors.Hand;
                    redraw = true;
                }
            }
            else if (bHasOptionMenu && mea.X > UserBitmapLocation.X && mea.X < UserBitmapLocation.X + UserBitmapSize.Width &&
               mea.Y > UserBitmapLocation.Y && mea.Y < UserBitmapLocation.Y + UserBitmapSize.Height)
            {
                if (!bIsMouseOverUser)
                {
                    bIsMouseOverClose = false;
                    bIsMouseOverMax = false;
                    bIsMouseOverMin = false;
                    bIsMouseOverOption = false;
                    bIsMouseOverSetting = false;
                    bIsMouseOverUser = true;
                    bIsMouseOverTitle = false;
                    bIsMouseOverBorder = false;
                    this.Cursor = Cursors.Hand;
                    redraw = true;
                }
            }
            else if (mea.Y < 4 || mea.X < 4 || mea.Y > this.Height - 4 || mea.X > this.Width - 4)
            {
                // Resize cursors show only on a Sizable form in the Normal state, and corners are
                // tested before edges. For example, at (2,2) or within 4 px of the bottom-right
                // corner the cursor is SizeNWSE; at (Width-2, 2) it is SizeNESW.
                if (this._formborderstyle == FormBorderStyle.Sizable && this._windowstate == FormWindowState.Normal)
                {
                    if ((mea.Y < 4 && mea.X < 4) || (mea.Y > this.Height - 4 && mea.X > this.Width - 4))
                    {
                        this.Cursor = Cursors.SizeNWSE;
                    }
                    else if ((mea.Y < 4 && mea.X > this.Width - 4) || (mea.X < 4 && mea.Y > this.Height - 4))
                    {
                        this.Cursor = Cursors.SizeNESW;
                    }
                    else if (mea.Y < 4 || mea.Y > this.Height - 4)
                    {
                        this.Cursor = Cursors.SizeNS;
                    }
                    else
                    {
                        this.Cursor = Cursors.SizeWE;
                    }
                }
                // The border flag is set even on fixed or maximized forms. MoveWindows then
                // decides what a drag does.
                bIsMouseOverClose = false;
                bIsMouseOverMax = false;
                bIsMouseOverMin = false;
                bIsMouseOverOption = false;
                bIsMouseOverSetting = false;
                bIsMouseOverUser = false;
                bIsMouseOverTitle = false;
                bIsMouseOverBorder = true;
                // While the button is held, moving in the band hands the gesture to MoveWindows.
                if (bIsMouseDown)
                {
                    //重新计算窗体尺寸
                    MoveWindows(mea);
                }
            }
            else if (TitleRectangle.Contains(new Point(mea.X, mea.Y)) && TitleClickable)
            {
                // Resets a resize cursor left over from the border band.
                if (_formborderstyle == FormBorderStyle.Sizable && this._windowstate == FormWindowState.Normal)
                {
                    this.Cursor = Cursors.Default;
                }
                // The first move into the title only marks it and repaints. Later moves with the
                // button down start a drag through MoveWindows.
                if (!bIsMouseOverTitle)
                {
                    bIsMouseOverClose = false;
                    bIsMouseOverMax = false;
                    bIsMouseOverMin = false;
                    bIsMouseOverOption = false;
                    bIsMouseOverSetting = false;
                    bIsMouseOverUser = false;
                    bIsMouseOverTitle = true;
                    bIsMouseOverBorder = false;
                    redraw = true;
                }
                else if (bIsMouseDown)
                {
                    //重新计算窗体尺寸
                    MoveWindows(mea);
                }
            }
            else
            {
                // A repaint is requested only when leaving close, title or border. All flags are
                // then cleared and the cursor reset.
                if (bIsMouseOverClose || bIsMouseOverTitle || bIsMouseOverBorder)
                {
                    redraw = true;
                }
                bIsMouseOverClose = false;
                bIsMouseOverMax = false;
                bIsMouseOverMin = false;
                bIsMouseOverOption = false;
                bIsMouseOverSetting = false;
                bIsMouseOverUser = false;
                bIsMouseOverTitle = false;
                bIsMouseOverBorder = false;
                this.Cursor = Cursors.Default;
            }
            // A single Invalidate covers whichever branch changed a flag.
            if (redraw)
            {
                Invalidate();
            }
        }

        /// <summary>
        /// 鼠标按下事件
        /// </summary>
        /// <param name="mea">事件参数</param>
        protected override void  OnMouseDown(MouseEventArgs mea)
        {
            base.OnMouseDown(mea);
            // Stays true until OnMouseUp. The draw methods and MoveWindows read it.
            bIsMouseDown = true;
            // Refresh paints immediately so the pressed image appears as the button goes down.
            // Presses elsewhere cause no repaint.
            if ((bIsMouseOverClose || bIsMouseOverMax || bIsMouseOverMin || bIsMouseOverOption || bIsMouseOverSetting || bIsMouseOverUser))
            {
                this.Refresh();
            }
        }

        /// <summary>
        /// 移动窗体(方法能够实现Aero效果的拖动或者边框尺寸改变)
        /// </summary>
        /// <param name="mea"></param>
        protected void MoveWindows(MouseEventArgs mea)
        {
            // No drag or resize while the emulated maximize is active. This reads the hidden
            // property, so it reads _windowstate.
            if (WindowState == FormWindowState.Maximized)
            {
                return;
            }
            // On FixedDialog and Fixed3D forms, a left-button drag anywhere is released and sent
            // to the window as a WM_SYSCOMMAND (0x0112) with the code 0xF009.
            if (this._formborderstyle == FormBorderStyle.FixedDialog || this._formborderstyle == FormBorderStyle.Fixed3D)
            {
                if (mea.Button == MouseButtons.Left)
                {
                    Win32.ReleaseCapture();
                    Win32.SendMessage(this.Handle, 0x0112, 0xF009, 0);
                }
            }
            else
            {
                if (bIsMouseOverBorder)
                {
                    if (bIsMouseDown && mea.Button == MouseButtons.Left)
                    {
                        // id picks the edge or corner, testing corners first: 1 left, 2 right, 3
                        // top, 4 top-left, 5 top-right, 6 bottom, 7 bottom-left, 8 bottom-right.
                        // It is added to 0xF000 in the system command. For example, (2, 300) on a
                        // 600 px tall form gives id 1 and the code 0xF001.
                        int id = 0;
                        if (mea.Y < 4 && mea.X < 4)
                        {
                            id = 4;
                        }
                        else if (mea.Y > this.Height - 4 && mea.X > this.Width - 4)
                        {
                            id = 8;
                        }
                        else if (mea.Y < 4 && mea.X > this.Width - 4)
                        {
                            id = 5;
                        }
                        else if (mea.X < 4 && mea.Y > this.Height - 4)
                        {
                            id = 7;
                        }
                        else if (mea.X < 4)
                        {
                            id = 1;
                        }
                        else if (mea.X > this.Width - 4)
                        {
                            id = 2;
                        }
                        else if (mea.Y < 4)
                        {
                            id = 3;
                        }
                        else if (mea.Y > this.Height - 4)
                        {
                            id = 6;
                        }
                        // An id of 0 means the point passed none of the eight tests, and then
                        // nothing is sent.
                        if (id > 0)
                        {
                            //拖动边框
                            Win32.ReleaseCapture();
                            // Capture is released first so the window manager can take over the
                            // mouse for the size loop.
                            Win32.SendMessage(this.Handle, 0x112, 0xF000 + id, 0);
                        }
                    }
                }
                else
                {
                    // Outside the border band, which in practice means the title area, a
                    // left-button drag gets the same 0xF009 command used for fixed forms.
                    if (mea.Button == MouseButtons.Left)
                    {
                        Win32.ReleaseCapture();
                        Win32.SendMessage(this.Handle, 0x0112, 0xF009, 0);
                    }
                }
            }
        }

        /// <summary>
        /// 鼠标松开事件处理
        /// </summary>
        /// <param name="mea">事件参数</param>
        protected override void OnMouseUp(MouseEventArgs mea)
        {
            // Clears the pressed flag, then acts on the one hover flag set by the last move. A
            // release over nothing does nothing.
            base.OnMouseUp(mea);
            bIsMouseDown = false;
            if (bIsMouseOverClose)
            {
                // CloseClick subscribers run first, and Close() is called after them regardless.
                if (CloseClick != null)
                {
                    this.CloseClick(this, new EventArgs());
                }
                this.Close();
            }
            else if (bIsMouseOverMin)
            {
                if (MinClick != null)
                {
                    this.MinClick(this, new EventArgs());
                }
                // Goes through the hidden setter, so _windowstate becomes Minimized and the real
                // window minimizes. OnSizeChanged later resolves the state after restore.
                this.WindowState = FormWindowState.Minimized;
            }
            else if (bIsMouseOverMax)
            {
                if (MaxClick != null)
                {
                    this.MaxClick(this, new EventArgs());
                }
                // Toggle: restore when maximized, or when _windowstate still says Minimized
                // although the real window is back; otherwise maximize. _windowstate is written
                // directly, so base.WindowState stays Normal either way.
                if (_windowstate == FormWindowState.Maximized || (_windowstate == FormWindowState.Minimized && base.WindowState != FormWindowState.Minimized))
                {
                    // Returns to the bounds saved at the last maximize, or to the constructor's
                    // values if none was made.
                    this.Size = this.tmpFormSize;
                    this.Location = this.tmpLocaltion;
                    _windowstate = FormWindowState.Normal;
                }
                else
                {
                    // Example: with a 1920x1040 working area, the form goes to (0,0) at that size
                    // after its old bounds are saved.
                    _windowstate = FormWindowState.Maximized;
                    this.tmpFormSize = this.Size;
                    this.tmpLocaltion = this.Location;
                    this.Location = new Point(0, 0);
                    this.Size = Screen.PrimaryScreen.WorkingArea.Size;
                }
                // Refresh repaints at once so the max and restore images swap.
                this.Refresh();
            }
            else if (bIsMouseOverOption)
            {
                // The menu anchor is the option button's left edge, just below its image.
                ShowOptionMenu(new Point(OptionBitmapLocation.X, OptionBitmapLocation.Y + optionBitmap.Height));
            }
            else if (bIsMouseOverSetting)
            {
                // Setting and user clicks go to the virtual hooks below, which are empty here.
                ShowSetting();
            }
            else if (bIsMouseOverUser)
            {
                ShowUser();
            }
            else if (bIsMouseOverTitle)
            {
                // Title clicks only raise TitleClick; a title drag is handled in OnMouseMove.
                if (TitleClick != null)
                {
                    this.TitleClick(this, new EventArgs());
                }
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Runs after a restore from minimize. If the restored size equals the primary working
            // area, the window was in emulated maximize; otherwise it is Normal. A Normal window
            // that happens to have exactly that size is also classed as Maximized.
            if (this._windowstate == FormWindowState.Minimized && base.WindowState != FormWindowState.Minimized)
            {
                if (this.Size == Screen.PrimaryScreen.WorkingArea.Size)
                {
                    this._windowstate = FormWindowState.Maximized;
                }
                else
                {
                    this._windowstate = FormWindowState.Normal;
                }
            }
        }

        /// <summary>
        /// Called by OnMouseUp after a release over the user button. Empty by default.
        /// </summary>
        protected virtual void ShowUser()
        {

        }

        /// <summary>
        /// Called by OnMouseUp after a release over the setting button. Empty by default.
        /// </summary>
        protected virtual void ShowSetting()
        {

        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Rebuilds the window region on every resize, sized to the new bounds with zero corner
            // rounding, so the region always matches the full window rectangle.
            int hrgn = Win32.CreateRoundRectRgn(0, 0, this.Width, this.Height, 0, 0);
            Win32.SetWindowRgn(this.Handle, hrgn, true);
        }

        #endregion

        #region InitializeComponent
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer setup: a 284x262 client area and a Krypton border on all four sides with no
        /// rounding.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Font = new System.Drawing.Font("宋体", 10F);
            this.Name = "MainForm";
            this.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.StateCommon.Border.Rounding = 0;
            this.ResumeLayout(false);

        }
        #endregion

    }
}
