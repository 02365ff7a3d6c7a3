/*
 * Turns a Krypton form into a borderless dialog that draws its own title bar, caption buttons and
 * title text, and handles moving, resizing, minimizing and maximizing itself. The constructor sets
 * the base border style to none, loads the normal button images and hooks a one-time Paint handler
 * that fixes the title hit area from the width at first paint. Each background paint places the
 * close, maximize, minimize and option buttons from the right edge and stores their positions.
 * Mouse moves hit-test against those stored positions and set one hover flag at a time, and mouse
 * down and up use the flags to pick pressed images and raise the click events. Maximize is tracked
 * in its own field while the base window stays normal, with the earlier size and location saved
 * for the way back. Dragging on the title or on the 4-pixel border hands the move or size to the
 * system through a system-command message, sent after mouse capture is released.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using ComponentFactory.Krypton.Toolkit;

namespace TALVITOR.ExamClient.Forms
{
    /// <summary>
    /// 自绘标题栏的对话框基类
    /// </summary>
    public class BaseDialogForm : KryptonForm
    {
        #region 变量
        /// <summary>
        /// close button bitmap
        /// </summary>
        private Bitmap closeBitmap;
        /// <summary>
        /// minimize button bitmap
        /// </summary>
        private Bitmap minBitmap;
        /// <summary>
        /// maximize button bitmap
        /// </summary>
        private Bitmap maxBitmap;
        /// <summary>
        /// menu button bitmap
        /// </summary>
        private Bitmap optionBitmap;

        /// <summary>
        /// close button location
        /// </summary>
        private Point CloseBitmapLocation;
        /// <summary>
        /// close button size
        /// </summary>
        private Size CloseBitmapSize;
        /// <summary>
        /// minimize button location
        /// </summary>
        private Point MinBitmapLocation;
        /// <summary>
        /// minimize button size
        /// </summary>
        private Size MinBitmapSize;
        /// <summary>
        /// maximize button location
        /// </summary>
        private Point MaxBitmapLocation;
        /// <summary>
        /// maximize button size
        /// </summary>
        private Size MaxBitmapSize;
        /// <summary>
        /// menu button location
        /// </summary>
        private Point OptionBitmapLocation;
        /// <summary>
        /// menu button size
        /// </summary>
        private Size OptionBitmapSize;
        /// <summary>
        /// the rectangle for the title
        /// </summary>
        private Rectangle RealTitleRectangle;
        /// <summary>
        /// 可移动区域
        /// </summary>
        private Rectangle WorkAreaRectangle;

        /// <summary>
        /// normal title color
        /// </summary>
        private Color normalTitleColor;
        /// <summary>
        /// hover title color
        /// </summary>
        private Color hoverTitleColor;

        /// <summary>
        /// normal title font
        /// </summary>
        private Font normalTitleFont;
        /// <summary>
        /// hover title font
        /// </summary>
        private Font hoverTitleFont;

        /// <summary>
        /// mouse position in close button(or not)
        /// </summary>
        private bool bIsMouseOverClose;
        /// <summary>
        /// mouse position in minimize button(or not)
        /// </summary>
        private bool bIsMouseOverMin;
        /// <summary>
        /// mouse position in maximize button(or not)
        /// </summary>
        private bool bIsMouseOverMax;
        /// <summary>
        /// mouse position in menu button(or not)
        /// </summary>
        private bool bIsMouseOverOption;
        /// <summary>
        /// mouse position in border(or not)
        /// </summary>
        private bool bIsMouseOverBorder;
        /// <summary>
        /// mouse position in title(or not)
        /// </summary>
        private bool bIsMouseOverTitle;
        /// <summary>
        /// mouse down button(or not)
        /// </summary>
        protected bool bIsMouseDown;
        /// <summary>
        /// 顶部图标
        /// </summary>
        protected Image imgTop;
        /// <summary>
        /// 标题左侧小图标
        /// </summary>
        protected Image imgTitle;

        /// <summary>
        /// 窗体大小临时变量
        /// </summary>
        private Size tmpFormSize;
        /// <summary>
        /// 窗体位置临时变量
        /// </summary>
        private Point tmpLocaltion;
        #endregion

        #region [DllImport("user32.dll", EntryPoint = "SetWindowPos")]
        /// <summary>
        /// Win32 SetWindowPos import; its only caller here is ShowBound, which passes the form's
        /// handle and the values it is given.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetWindowPos")]
        public static extern long SetWindowPos(IntPtr hwnd, int hWndInsertAfter, int X, int y, int cx, int cy, int wFlagslong);
        #endregion

        #region 新增成员【DrawTitle、DrawBotton、DrawCloseBox】

        /// <summary>
        /// Backing field for DrawTitle; the constructor sets it to true to match the DefaultValue
        /// attribute, and both the background paint and DrawText read it.
        /// </summary>
        private bool bDrawTitle;
        /// <summary>
        /// 绘制标题栏
        /// </summary>
        [DefaultValue(true)]
        public bool DrawTitle
        {
            get { return bDrawTitle; }
            set { bDrawTitle = value; }
        }

        private bool bDrawBottom;
        /// <summary>
        /// 绘制底部
        /// </summary>
        [DefaultValue(true)]
        public bool DrawBottom
        {
            get { return bDrawBottom; }
            set { bDrawBottom = value; }
        }

        /// <summary>
        /// Backing field for DrawCloseBox; when false the close button is neither painted nor
        /// hit-tested in OnMouseMove, so it cannot be hovered or clicked.
        /// </summary>
        private bool bDrawCloseButton;
        /// <summary>
        /// 绘制关闭按钮
        /// </summary>
        [DefaultValue(true)]
        public bool DrawCloseBox
        {
            get { return bDrawCloseButton; }
            set { bDrawCloseButton = value; }
        }

        /// <summary>
        /// Backing field for HasOptionMenu, false unless set. When true the option button is
        /// painted and hit-tested, and releasing the mouse on it calls ShowOptionMenu.
        /// </summary>
        private bool bHasOptionMenu;
        /// <summary>
        /// 是否有选项菜单
        /// </summary>
        [DefaultValue(false)]
        public bool HasOptionMenu
        {
            get { return bHasOptionMenu; }
            set { bHasOptionMenu = value; }
        }

        /// <summary>
        /// 窗体状态
        /// </summary>
        public new FormWindowState WindowState
        {
            // Returns the tracked state, not the base window's, so a form maximized by this class
            // reads Maximized although its base window is Normal. Because the property is declared
            // with new, code holding the form as a plain Form reads and writes the base value
            // instead and bypasses all of this.
            get { return _windowstate; }
            set
            {
                // The old state is kept so that only a change from Maximized to Normal restores
                // the saved size and location; Normal to Normal or Minimized to Normal leave size
                // and place alone.
                FormWindowState oldState = _windowstate;
                _windowstate = value;
                if (value == FormWindowState.Maximized)
                {
                    // Maximize is emulated: the base window stays Normal and the form is moved to
                    // the origin and sized to the primary screen's working area. The current size
                    // and place are saved first so a later change to Normal can put them back; a
                    // 400x300 form at (100,80) is saved, moved to (0,0) and grown to the working
                    // area.
                    base.WindowState = FormWindowState.Normal;
                    tmpFormSize = Size;
                    tmpLocaltion = Location;
                    Location = new Point(0, 0);
                    Size = Screen.PrimaryScreen.WorkingArea.Size;
                }
                else
                {
                    if (oldState == FormWindowState.Maximized)
                        if (value == FormWindowState.Normal)
                        {
                            Size = tmpFormSize;
                            Location = tmpLocaltion;
                        }
                    // Normal and Minimized are passed to the base window as well; Minimized leaves
                    // the saved size and place untouched.
                    base.WindowState = value;
                }
            }
        }

        private FormWindowState _windowstate;
        private FormBorderStyle _formborderstyle;

        /// <summary>
        /// 窗体边框
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new FormBorderStyle FormBorderStyle
        {
            // Only the tracked value is returned; the base border style stays None as set in the
            // constructor, and this value is what OnMouseMove and MoveWindows consult for resize
            // cursors and for whether the form may be resized.
            get { return _formborderstyle; }
            set
            {
                _formborderstyle = value;
                // Fixed single and fixed dialog styles switch off the minimize and maximize hit
                // tests. Setting any other style afterwards does not turn them back on, so a
                // caller has to set MinClickable and MaxClickable again.
                if (_formborderstyle == FormBorderStyle.FixedDialog || _formborderstyle == FormBorderStyle.FixedSingle)
                {
                    MinClickable = false;
                    MaxClickable = false;
                }
            }
        }
        #endregion

        #region 新增成员【TitleRectangle、TitleClickable、CloseCLickable、MinCLickable、MaxClickable、EnableSelectionRectangle】
        /// <summary>
        /// the rectangle for the title
        /// </summary>
        public Rectangle TitleRectangle;
        /// <summary>
        /// 是否能够拖动标题栏
        /// </summary>
        public bool TitleClickable;
        /// <summary>
        /// 是否有关闭按钮并能够按下
        /// </summary>
        public bool CloseClickable;
        /// <summary>
        /// 是否有最小化按钮并能够按下
        /// </summary>
        public bool MinClickable;
        /// <summary>
        /// 是否有最大化按钮并能够按下
        /// </summary>
        public bool MaxClickable;
        /// <summary>
        /// enable the focus rectangle when click on the titlebar
        /// </summary>
        public bool EnableSelectionRectangle;
        #endregion

        #region 消息【CloseClick、MaxClick、MinClick、TitleClick】
        /// <summary>
        /// Close button click event
        /// </summary>
        public event EventHandler CloseClick;
        /// <summary>
        /// Maximize button click event
        /// </summary>
        public event EventHandler MaxClick;
        /// <summary>
        /// Minimize button click event
        /// </summary>
        public event EventHandler MinClick;
        /// <summary>
        /// Titlebar click event
        /// </summary>
        public event EventHandler TitleClick;
        #endregion

        #region 构造函数
        /// <summary>
        /// Order matters: the button bitmaps must be loaded before the first paint, because the
        /// drawing and hit-test code use their sizes, and the base border must be None before the
        /// title bar is drawn by hand.
        /// </summary>
        public BaseDialogForm()
        {
            //Set the color and the font
            normalTitleColor = Color.White;
            hoverTitleColor = Color.FromArgb(255, 0, 0);

            // Both title fonts are 12 pixels, bold; with the pixel unit the title does not scale
            // with the display's DPI setting.
            normalTitleFont = new Font("微软雅黑", 12, FontStyle.Bold, GraphicsUnit.Pixel);
            hoverTitleFont = new Font("微软雅黑", 12, FontStyle.Bold, GraphicsUnit.Pixel);

            //自定义的属性
            bDrawTitle = true;
            // These defaults match the DefaultValue attributes on DrawTitle, DrawBottom and
            // DrawCloseBox. The border style field is set directly, so the FormBorderStyle setter
            // does not run and the minimize and maximize hit tests stay enabled.
            bDrawBottom = true;
            bDrawCloseButton = true;
            _formborderstyle = FormBorderStyle.Sizable;
            TitleClickable = true;
            CloseClickable = true;
            MinClickable = true;
            MaxClickable = true;
            EnableSelectionRectangle = true;

            //change the borderstyle to none
            base.FormBorderStyle = FormBorderStyle.None;
            //set the window state as minimized and not show the control box
            FormWindowState tmpState = WindowState;
            // The base window is minimized while ShowIcon and ControlBox are cleared and double
            // buffering is turned on. It is then returned to the state read from the tracked
            // WindowState, which is still Normal here because the field holds its default.
            base.WindowState = FormWindowState.Minimized;
            ShowIcon = false;
            ControlBox = false;
            DoubleBuffered = true;
            //set the window state to original
            base.WindowState = tmpState;

            //load the png
            SetFromButtonBitmap(TALVITOR.ExamClient.Properties.Resources.btn_close_normal, TALVITOR.ExamClient.Properties.Resources.btn_mini_normal, TALVITOR.ExamClient.Properties.Resources.btn_max_normal, TALVITOR.ExamClient.Properties.Resources.btn_option_normal, Color.FromArgb(255, 0, 255));

            //保存窗体原始大小
            tmpFormSize = Size;
            // Seeds the saved size and place with the initial values, so a restore that comes
            // before any maximize still has real numbers to use.
            tmpLocaltion = Location;

            // With UserPaint and AllPaintingInWmPaint the form paints itself and draws its
            // background during the paint message; double buffering builds the title bar and
            // button images off screen, which avoids flicker on every hover repaint.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);//native double buffer

            // Square corners, matching the rectangular window region set in OnResize.
            StateCommon.Border.Rounding = 0;

            Paint += BaseDialogForm_Paint;
        }

        /// <summary>
        /// Cleared at the first Paint event so CalculateMouseRectangles runs once per form.
        /// </summary>
        private bool isfirstshow = true;

        /// <summary>
        /// The title hit area is computed from the width at the first paint and is not recomputed
        /// on resize, so TitleRectangle keeps that first width until a derived class calls
        /// CalculateMouseRectangles again.
        /// </summary>
        private void BaseDialogForm_Paint(object sender, PaintEventArgs e)
        {
            if (isfirstshow)
            {
                isfirstshow = false;
                CalculateMouseRectangles(e.Graphics);
            }
        }
        #endregion

        #region  OnPaintBackground重绘背景
        protected override void OnPaintBackground(PaintEventArgs pea)
        {
            // Any exception raised while drawing the top bar, buttons or title is caught and
            // dropped, so the rest of that paint is skipped instead of the exception propagating.
            try
            {
                base.OnPaintBackground(pea);

                Graphics grfx = pea.Graphics;

                grfx.PageUnit = GraphicsUnit.Pixel;

                // The top bar and client fill are drawn when the title is on, or when there is no
                // background image to show instead.
                if (bDrawTitle || BackgroundImage == null)
                {
                    Image imgTop0 = null;
                    if (imgTop == null)
                    {
                        // A derived form may set imgTop to replace the default bar; the bar's
                        // height sets where the client fill begins.
                        imgTop0 = TALVITOR.ExamClient.Properties.Resources.top_bar;
                    }
                    else
                    {
                        imgTop0 = imgTop;
                    }
                    int topHeight = imgTop0.Height;
                    // The fill starts below the bar and leaves one pixel on the left, right and
                    // bottom, where the base background shows as a thin frame. With Width 400,
                    // Height 300 and a 30-pixel bar it is a 398x269 rectangle at (1,30).
                    grfx.FillRectangle(new SolidBrush(Color.FromArgb(238, 249, 251)),
                        new Rectangle(1, topHeight, Width - 2, Height - topHeight - 1));
                    //背景色
                    grfx.DrawImage(imgTop0, new Rectangle(0, 0, Width, topHeight));
                }
                // draw the minmaxclose Bitmaps
                if (MaximizeBox || MinimizeBox)
                {
                    // Both the minimize and maximize buttons are drawn when either box is enabled;
                    // hit testing, however, checks MinimizeBox and MaximizeBox separately.
                    DrawMinButton(grfx);
                    DrawMaxButton(grfx);
                }

                if (bHasOptionMenu)
                {
                    // Drawing a button also stores its location, which OnMouseMove uses for hit
                    // testing until the next paint.
                    DrawOptionButton(grfx);
                }

                if (bDrawCloseButton)
                {
                    DrawCloseButton(grfx);
                }

                // draw the text
                DrawText(grfx);
            }
            catch
            {
            }
        }
        #endregion

        #region 公共属性
        /// <summary>
        /// normal title color
        /// </summary>
        public Color NormalTitleColor
        {
            get { return normalTitleColor; }
            // Each setter repaints so that a new color or font shows at once.
            set { normalTitleColor = value; Invalidate(); }
        }
        /// <summary>
        /// hover title color
        /// </summary>
        public Color HoverTitleColor
        {
            get { return hoverTitleColor; }
            set { hoverTitleColor = value; Invalidate(); }
        }
        /// <summary>
        /// normal title font
        /// </summary>
        public Font NormalTitleFont
        {
            get { return normalTitleFont; }
            set { normalTitleFont = value; Invalidate(); }
        }
        /// <summary>
        /// hover title font
        /// </summary>
        public Font HoverTitleFont
        {
            get { return hoverTitleFont; }
            set { hoverTitleFont = value; Invalidate(); }
        }
        #endregion

        #region 绘制区域
        /// <summary>
        /// 绘制区域
        /// </summary>
        /// <param name="left"></param>
        /// <param name="top"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        void ShowBound(int left, int top, int width, int height)
        {
            // Reading Handle on a disposed form throws, so the call is skipped once the form is
            // disposed.
            if (!IsDisposed)
            {
                SetWindowPos(Handle, -1, left, top, width, height, 16);
            }
        }
        #endregion

        #region 绘制非客户区
        /// <summary>
        /// Declared with new, so it runs only when called through a BaseDialogForm reference. It
        /// replaces WorkAreaRectangle with the working area that Screen.GetWorkingArea picks for
        /// the current rectangle, then repaints and shows the form.
        /// </summary>
        public new void Show()
        {
            //转换为屏幕工作区
            WorkAreaRectangle = Screen.GetWorkingArea(WorkAreaRectangle);
            Invalidate();
            base.Show();
        }
        #endregion

        #region 设置和绘制按钮及按钮的大小
        /// <summary>
        /// SetFromButtonBitmap set the bitmap and their size for all the bitmaps  
        /// </summary>
        /// <param name="closeBmp">close button bitmap</param>
        /// <param name="minBmp">minimize button bitmap</param>
        /// <param name="maxBmp">maximize button bitmap</param>
        /// <param name="transparencyColor">the transparency color of the bitmaps</param>
        private void SetFromButtonBitmap(Bitmap closeBmp, Bitmap minBmp, Bitmap maxBmp, Bitmap optionBmp, Color transparencyColor)
        {
            // The normal images are kept in fields because their sizes drive the layout: every
            // button's position is computed from these widths, so changing one image shifts its
            // neighbours.
            closeBitmap = closeBmp;
            minBitmap = minBmp;
            maxBitmap = maxBmp;
            optionBitmap = optionBmp;

            // Pixels of the key color become transparent in the normal images only; the hover and
            // pressed images returned by GetButtonBitmap are drawn as loaded.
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
        /// Cache of button images by state name, filled lazily by GetButtonBitmap so that each
        /// image is fetched once per form.
        /// </summary>
        Hashtable htButtons;

        /// <summary>
        /// 获取按钮对应的图片，如果已加载，则从集合中获取，否则从Resources中加载
        /// </summary>
        /// <param name="btnname"></param>
        /// <returns></returns>
        private Bitmap GetButtonBitmap(string btnname)
        {
            Bitmap bitmap = null;
            // On the first call the table is created empty, so the lookup is skipped and the image
            // is loaded.
            if (htButtons == null)
            {
                htButtons = new Hashtable();
            }
            else
            {
                if (htButtons.Contains(btnname))
                {
                    return htButtons[btnname] as Bitmap;
                }
            }
            // Names are a button name plus an optional state, such as Close, Close-Hover or
            // Close-Click. Plain names return the images set by SetFromButtonBitmap; the others
            // come from the resources.
            switch (btnname)
            {
                case "Close":
                    bitmap = closeBitmap;
                    break;
                case "Close-Click":
                    bitmap = TALVITOR.ExamClient.Properties.Resources.btn_close_down;
                    break;
                case "Close-Hover":
                    bitmap = TALVITOR.ExamClient.Properties.Resources.btn_close_highlight;
                    break;
                case "Max":
                    bitmap = maxBitmap;
                    break;
                case "Max-Click":
                    bitmap = TALVITOR.ExamClient.Properties.Resources.btn_max_down;
                    break;
                case "Max-Hover":
                    bitmap = TALVITOR.ExamClient.Properties.Resources.btn_max_highlight;
                    break;
                case "Min":
                    bitmap = minBitmap;
                    break;
                case "Min-Hover":
                    bitmap = TALVITOR.ExamClient.Properties.Resources.btn_mini_highlight;
                    break;
                case "Min-Click":
                    bitmap = TALVITOR.ExamClient.Properties.Resources.btn_mini_down;
                    break;
                case "Restore":
                    // restore down button
                    bitmap = TALVITOR.ExamClient.Properties.Resources.btn_restore_normal;
                    break;
                case "Restore-Hover":
                    bitmap = TALVITOR.ExamClient.Properties.Resources.btn_restore_highlight;
                    break;
                case "Restore-Click":
                    bitmap = TALVITOR.ExamClient.Properties.Resources.btn_restore_down;
                    break;
                case "Option":
                    bitmap = optionBitmap;
                    break;
                case "Option-Click":
                    bitmap = TALVITOR.ExamClient.Properties.Resources.btn_option_down;
                    break;
                case "Option-Hover":
                    bitmap = TALVITOR.ExamClient.Properties.Resources.btn_option_highlight;
                    break;
                // An unknown name leaves bitmap null, and that null is cached and returned like
                // any other entry.
                default:
                    break;
            }
            // Add cannot meet a duplicate here, because the name was either just found missing or
            // the table is new.
            htButtons.Add(btnname, bitmap);
            return bitmap;
        }

        /// <summary>
        /// DrawCloseButton
        /// </summary>
        /// <param name="grfx">the Graphics object of the form</param>
        private void DrawCloseButton(Graphics grfx)
        {
            if (closeBitmap != null)
            {
                // calculate the close button location with respect to the
                // current width/height of the form
                CloseBitmapLocation = new Point(Width - CloseBitmapSize.Width - 1, 1);

                Rectangle dest = new Rectangle(CloseBitmapLocation, CloseBitmapSize);
                Rectangle src = new Rectangle(new Point(0, 0), CloseBitmapSize);

                Bitmap theBitmap = null;

                // The pressed image needs both hover and mouse down; a press held elsewhere leaves
                // the normal image.
                if (bIsMouseOverClose)
                {
                    if (bIsMouseDown)
                    {
                        theBitmap = GetButtonBitmap("Close-Click");
                    }
                    else
                    {
                        theBitmap = GetButtonBitmap("Close-Hover");
                    }
                }
                else
                {
                    theBitmap = GetButtonBitmap("Close");
                }

                // Source and destination are the same size, so the image is drawn unscaled.
                grfx.DrawImage(theBitmap, dest, src, GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// DrawMinButton
        /// </summary>
        /// <param name="grfx">the Graphics object of the form</param>
        private void DrawMinButton(Graphics grfx)
        {
            if (minBitmap != null)
            {
                // calculate the minimize button location with respect to the
                // current width/height of the form
                MinBitmapLocation = new Point(Width -
                                             CloseBitmapSize.Width -
                                             MaxBitmapSize.Width -
                                             MinBitmapSize.Width - 1, 1);

                // Min sits left of max, which sits left of close: with Width 400 and three 30-wide
                // images it starts at 400-30-30-30-1 = 309. The max width is counted even when
                // MaximizeBox is off.
                Rectangle dest = new Rectangle(MinBitmapLocation, MinBitmapSize);
                Rectangle src = new Rectangle(new Point(0, 0), MinBitmapSize);

                Bitmap theBitmap = null;

                if (bIsMouseOverMin)
                {
                    if (bIsMouseDown)
                    {
                        theBitmap = GetButtonBitmap("Min-Click");
                    }
                    else
                    {
                        theBitmap = GetButtonBitmap("Min-Hover");
                    }
                }
                else
                {
                    theBitmap = GetButtonBitmap("Min");
                }

                grfx.DrawImage(theBitmap, dest, src, GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// DrawMaxButton
        /// </summary>
        /// <param name="grfx">the Graphics object of the form</param>
        private void DrawMaxButton(Graphics grfx)
        {
            if (maxBitmap != null)
            {
                // calculate the maximize button location with respect to the
                // current width/height of the form
                MaxBitmapLocation = new Point(Width -
                                             CloseBitmapSize.Width -
                                             MaxBitmapSize.Width - 1, 1);

                // Max starts at Width minus the close and max widths minus 1, which is 339 for
                // Width 400 and 30-wide images.
                Rectangle dest = new Rectangle(MaxBitmapLocation, MaxBitmapSize);
                Rectangle src = new Rectangle(new Point(0, 0), MaxBitmapSize);

                Bitmap theBitmap = null;

                // The tracked state picks the image set: Normal shows the maximize images, and any
                // other state, Minimized included, shows the restore images.
                if (WindowState == FormWindowState.Normal)
                {
                    if (bIsMouseOverMax)
                    {
                        if (bIsMouseDown)
                        {
                            theBitmap = GetButtonBitmap("Max-Click");
                        }
                        else
                        {
                            theBitmap = GetButtonBitmap("Max-Hover");
                        }
                    }
                    else
                    {
                        theBitmap = GetButtonBitmap("Max");
                    }
                }
                else
                {
                    if (bIsMouseOverMax)
                    {
                        if (bIsMouseDown)
                        {
                            theBitmap = GetButtonBitmap("Restore-Click");
                        }
                        else
                        {
                            theBitmap = GetButtonBitmap("Restore-Hover");
                        }
                    }
                    else
                    {
                        theBitmap = GetButtonBitmap("Restore");
                    }
                }

                grfx.DrawImage(theBitmap, dest, src, GraphicsUnit.Pixel);
            }
        }

        private void DrawOptionButton(Graphics grfx)
        {
            if (optionBitmap != null)
            {
                // calculate the menu button location with respect to the
                // current width/height of the form
                int posX = Width - CloseBitmapSize.Width - OptionBitmapSize.Width - 1;
                if (MaximizeBox || MinimizeBox)
                {
                    posX = posX - MaxBitmapSize.Width - MinBitmapSize.Width;
                }
                OptionBitmapLocation = new Point(posX, 1);

                Rectangle dest = new Rectangle(OptionBitmapLocation, OptionBitmapSize);
                Rectangle src = new Rectangle(new Point(0, 0), OptionBitmapSize);

                Bitmap theBitmap = null;

                if (bIsMouseOverOption)
                {
                    if (bIsMouseDown)
                    {
                        theBitmap = GetButtonBitmap("Option-Click");
                    }
                    else
                    {
                        theBitmap = GetButtonBitmap("Option-Hover");
                    }
                }
                else
                {
                    theBitmap = GetButtonBitmap("Option");
                }

                grfx.DrawImage(theBitmap, dest, src, GraphicsUnit.Pixel);
            }
        }
        #endregion

        #region 设置标题
        /// <summary>
        /// DrawText
        /// </summary>
        /// <param name="grfx">the Graphics object of the form</param>
        protected void DrawText(Graphics grfx)
        {
            // Left edge for the optional title image, which is drawn at (8,5) at its own size and
            // moves leftx past it.
            int leftx = 8;
            if (imgTitle != null)
            {
                grfx.DrawImage(imgTitle, new System.Drawing.Rectangle(leftx, 5, imgTitle.Width, imgTitle.Height));
                leftx += imgTitle.Width + 1;
            }
            if (bDrawTitle)
            {
                // Nothing is drawn for an empty title. The text is one line, centred vertically
                // and cut with an ellipsis when it does not fit the 200-by-25 box.
                if (Text != null && Text.Length > 0)
                {
                    StringFormat format = new StringFormat();
                    format.Alignment = StringAlignment.Near;
                    format.LineAlignment = StringAlignment.Center;
                    format.FormatFlags = StringFormatFlags.NoWrap;
                    format.Trimming = StringTrimming.EllipsisCharacter;
                    // ShowIcon is false after the constructor, so the icon is drawn only if a
                    // derived form turns it back on; the text box then starts at x 24 instead of
                    // 8.
                    if (ShowIcon)
                    {
                        grfx.DrawImage(Icon.ToBitmap(), new Rectangle(leftx, 10, 16, 16));
                        leftx += 10;
                    }
                    grfx.DrawString(Text, // string of text
                             normalTitleFont, // font
                        new SolidBrush(normalTitleColor),
                        new RectangleF(ShowIcon ? 24 : 8, 8, 200, 25),
                        format);
                }
            }
        }

        /// <summary>
        /// set the rectangles for title
        /// </summary>
        /// <param name="grfx">the Graphics object</param>
        protected void CalculateMouseRectangles(Graphics grfx)
        {
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;

            // The title hit area runs from x 5 to 40 pixels short of the right edge and 200 pixels
            // down from y 1: with Width 400 it is (5,1,360,200). OnMouseMove tests it after the
            // buttons and the border strip, so those take precedence where they overlap.
            TitleRectangle = new Rectangle(5, 1, Width - 40, 200);

            grfx.MeasureString(Text, hoverTitleFont, TitleRectangle.Width, format);

            RealTitleRectangle = new Rectangle(
                        TitleRectangle.Left,
                        TitleRectangle.Top,
                        TitleRectangle.Width, TitleRectangle.Height);

            // RealTitleRectangle is a copy grown by 2 pixels at the top and bottom, for example
            // (5,-1,360,204).
            RealTitleRectangle.Inflate(0, 2);
        }
        #endregion

        #region 虚拟函数
        /// <summary>
        /// Called when the mouse is released over the option button, with the point just below that
        /// button in form coordinates; the base does nothing, so a derived form overrides it to
        /// show its menu.
        /// </summary>
        protected virtual void ShowOptionMenu(Point showLocation)
        {

        }
        #endregion

        #region OnMouseEnter
        /// <summary>
        /// OnMouseEnter is overriden to handle the when the mouse enters the form
        /// </summary>
        /// <param name="ea">Event Argument</param>
        protected override void OnMouseEnter(EventArgs ea)
        {
            // Repaints on entry so that the button images match the hover flags as soon as the
            // mouse returns.
            base.OnMouseEnter(ea);

            Invalidate();
        }
        #endregion

        #region OnMouseLeave
        /// <summary>
        /// OnMouseLeave is overriden to handle the when the mouse leaves the form
        /// </summary>
        /// <param name="ea">Event Argument</param>
        protected override void OnMouseLeave(EventArgs ea)
        {
            base.OnMouseLeave(ea);
            // Clearing every hover flag on leave stops OnMouseUp from acting on a button the mouse
            // has left; bIsMouseDown is left as it is.
            bIsMouseOverClose = false;
            bIsMouseOverTitle = false;
            bIsMouseOverMin = false;
            bIsMouseOverMax = false;
            bIsMouseOverOption = false;
            bIsMouseOverBorder = false;
            Cursor = Cursors.Default;
            Invalidate();
        }
        #endregion

        #region OnMouseMove
        /// <summary>
        /// OnMouseMove is overriden to handle the movement of Mouse within form.
        /// </summary>
        /// <param name="mea">mouse event argument</param>
        protected override void OnMouseMove(MouseEventArgs mea)
        {
            base.OnMouseMove(mea);
            // Only a change of hover target repaints; moving within the same button keeps its flag
            // set and skips Invalidate.
            bool bInvalidateNeeded = false;
            // check the mouse position in on Close Button or not
            if ((mea.X > CloseBitmapLocation.X && mea.X < CloseBitmapLocation.X + CloseBitmapSize.Width
                && mea.Y > CloseBitmapLocation.Y && mea.Y < CloseBitmapLocation.Y + CloseBitmapSize.Height) && CloseClickable && bDrawCloseButton)
            {
                // Bounds are strict, so a button's own edge pixels count as outside it. Close is
                // tested first, then min, max and option, and all of them come before the border
                // strip and the title.
                if (!bIsMouseOverClose)
                {
                    bIsMouseOverClose = true;
                    bIsMouseOverMax = false;
                    bIsMouseOverMin = false;
                    bIsMouseOverOption = false;
                    bIsMouseOverTitle = false;
                    bIsMouseOverBorder = false;
                    Cursor = Cursors.Hand;
                    bInvalidateNeeded = true;
                }
            }
            else if ((mea.X > MinBitmapLocation.X && mea.X < MinBitmapLocation.X + MinBitmapSize.Width
                  && mea.Y > MinBitmapLocation.Y && mea.Y < MinBitmapLocation.Y + MinBitmapSize.Height) && MinClickable && MinimizeBox)
            {
                // check the mouse position in on Minimize Button or not
                if (!bIsMouseOverMin)
                {
                    bIsMouseOverClose = false;
                    bIsMouseOverMax = false;
                    bIsMouseOverMin = true;
                    bIsMouseOverOption = false;
                    bIsMouseOverTitle = false;
                    bIsMouseOverBorder = false;
                    Cursor = Cursors.Hand;
                    bInvalidateNeeded = true;
                }
            }
            else if ((mea.X > MaxBitmapLocation.X && mea.X < MaxBitmapLocation.X + MaxBitmapSize.Width
                  && mea.Y > MaxBitmapLocation.Y && mea.Y < MaxBitmapLocation.Y + MaxBitmapSize.Height) && MaxClickable && MaximizeBox)
            {
                // check the mouse position in on Maximize Button or not
                if (!bIsMouseOverMax)
                {
                    bIsMouseOverClose = false;
                    bIsMouseOverMax = true;
                    bIsMouseOverMin = false;
                    bIsMouseOverOption = false;
                    bIsMouseOverTitle = false;
                    bIsMouseOverBorder = false;
                    // change the cursor
                    Cursor = Cursors.Hand;
                    bInvalidateNeeded = true;
                }
            }
            else if ((bHasOptionMenu && mea.X > OptionBitmapLocation.X && mea.X < OptionBitmapLocation.X + OptionBitmapSize.Width
                  && mea.Y > OptionBitmapLocation.Y && mea.Y < OptionBitmapLocation.Y + OptionBitmapSize.Height))
            {
                // check the mouse position in on menu Button or not
                if (!bIsMouseOverOption)
                {
                    bIsMouseOverClose = false;
                    bIsMouseOverMax = false;
                    bIsMouseOverMin = false;
                    bIsMouseOverOption = true;
                    bIsMouseOverTitle = false;
                    bIsMouseOverBorder = false;
                    // change the cursor
                    Cursor = Cursors.Hand;
                    bInvalidateNeeded = true;
                }
            }
            else if (mea.Y < 4 || mea.X < 4 || mea.Y > Height - 4 || mea.X > Width - 4)
            {
                // The 4-pixel strip along each edge acts as the resize border. Resize cursors
                // appear only for a sizable form in the Normal tracked state, but the border flag
                // is set in every case. Corners are checked first: top-left and bottom-right give
                // the NWSE cursor, top-right and bottom-left NESW; with Height 300, y 297 is in
                // the strip because 297 > 296.
                if (_formborderstyle == FormBorderStyle.Sizable && _windowstate == FormWindowState.Normal)
                {
                    // check the mouse position in on the form border area or not 
                    // change the cursor 
                    if ((mea.Y < 4 && mea.X < 4) || (mea.Y > Height - 4 && mea.X > Width - 4))
                    {
                        Cursor = Cursors.SizeNWSE;
                    }
                    else if ((mea.Y < 4 && mea.X > Width - 4) || (mea.X < 4 && mea.Y > Height - 4))
                    {
                        Cursor = Cursors.SizeNESW;
                    }
                    else if (mea.Y < 4 || mea.Y > Height - 4)
                    {
                        Cursor = Cursors.SizeNS;
                    }
                    else
                    {
                        Cursor = Cursors.SizeWE;
                    }
                }
                bIsMouseOverClose = false;
                bIsMouseOverMax = false;
                bIsMouseOverMin = false;
                bIsMouseOverOption = false;
                bIsMouseOverTitle = false;
                bIsMouseOverBorder = true;

                //是否可拖动
                if (bIsMouseDown)
                {
                    // While the button is held, any move inside the strip hands over to
                    // MoveWindows, which starts the system's size or move loop.
                    MoveWindows(mea);
                }
            }
            else if (TitleRectangle.Contains(new Point(mea.X, mea.Y)) && TitleClickable)
            {
                // Over the title the cursor returns to the default arrow, so a resize cursor left
                // over from the border does not stay.
                if (_formborderstyle == FormBorderStyle.Sizable && _windowstate == FormWindowState.Normal)
                {
                    Cursor = Cursors.Default;
                }

                // check the mouse position in on the title or not
                if (!bIsMouseOverTitle)
                {
                    bIsMouseOverClose = false;
                    bIsMouseOverMax = false;
                    bIsMouseOverMin = false;
                    bIsMouseOverOption = false;
                    bIsMouseOverTitle = true;
                    bIsMouseOverBorder = false;
                    bInvalidateNeeded = true;
                }
                else if (bIsMouseDown)
                {
                    // The first move onto the title only marks it as hovered; dragging starts on a
                    // later move with the button still down.
                    MoveWindows(mea);
                }
            }
            else
            {
                // Leaving the close button, title or border repaints; all flags are then cleared
                // and the cursor reset.
                if (bIsMouseOverClose || bIsMouseOverTitle || bIsMouseOverBorder)
                {
                    bInvalidateNeeded = true;
                }

                bIsMouseOverClose = false;
                bIsMouseOverMax = false;
                bIsMouseOverMin = false;
                bIsMouseOverOption = false;
                bIsMouseOverTitle = false;
                bIsMouseOverBorder = false;
                Cursor = Cursors.Default;
            }

            if (bInvalidateNeeded)
            {
                Invalidate();
            }
        }
        #endregion

        #region OnMouseDown
        /// <summary>
        /// OnMouseDown is overriden to move the form by dragging. 
        /// </summary>
        /// <param name="mea">mouse event argument</param>
        protected override void OnMouseDown(MouseEventArgs mea)
        {
            base.OnMouseDown(mea);
            // The flag stays set until OnMouseUp; the drawing code and MoveWindows both read it.
            bIsMouseDown = true;

            if (bIsMouseOverClose || bIsMouseOverMax
                || bIsMouseOverMin || bIsMouseOverOption)
            {
                // Refresh paints at once instead of waiting, so the pressed image appears as soon
                // as the button goes down.
                Refresh();
            }
        }
        #endregion

        #region MoveWindows
        /// <summary>
        /// MoveWindows is added to move the form according to mouse dragging.
        /// </summary>
        /// <param name="mea">mouse event argument</param>
        protected void MoveWindows(MouseEventArgs mea)
        {
            // Reads the tracked state, so a form maximized by this class can be neither dragged
            // nor resized.
            if (WindowState == FormWindowState.Maximized)
            {
                //最大化窗体不允许移动
                return;
            }

            // The fixed dialog and 3D styles never resize: a left drag anywhere, the border
            // included, moves the form instead.
            if (_formborderstyle == FormBorderStyle.FixedDialog || _formborderstyle == FormBorderStyle.Fixed3D)
            {
                //窗体不允许改变大小
                if (mea.Button == MouseButtons.Left)
                {
                    // Capture is released before the message so the system can take the mouse for
                    // its own move loop; 274 is the system-command message noted below.
                    Win32.ReleaseCapture();
                    Win32.SendMessage(Handle, 274, 0xF009, 0);
                }
                return;
            }

            // Otherwise a drag in the border strip resizes and any other drag moves;
            // bIsMouseOverBorder comes from the latest OnMouseMove.
            if (bIsMouseOverBorder)
            {
                // Resize the form
                if (bIsMouseDown && mea.Button == MouseButtons.Left)
                {
                    // direct picks the edge or corner with the same 4-pixel tests as OnMouseMove,
                    // corners first: left 1, right 2, top 3, top-left 4, top-right 5, bottom 6,
                    // bottom-left 7, bottom-right 8. It is added to 0xF000, so a drag from the
                    // bottom-right corner sends 0xF008.
                    int direct = 0;
                    if (mea.Y < 4 && mea.X < 4)
                    {
                        direct = 4;
                    }
                    else if (mea.Y > Height - 4 && mea.X > Width - 4)
                    {
                        direct = 8;
                    }
                    else if (mea.Y < 4 && mea.X > Width - 4)
                    {
                        direct = 5;
                    }
                    else if (mea.X < 4 && mea.Y > Height - 4)
                    {
                        direct = 7;
                    }
                    else if (mea.X < 4)
                    {
                        direct = 1;
                    }
                    else if (mea.X > Width - 4)
                    {
                        direct = 2;
                    }
                    else if (mea.Y < 4)
                    {
                        direct = 3;
                    }
                    else if (mea.Y > Height - 4)
                    {
                        direct = 6;
                    }
                    //WM_SYSCOMMAND
                    if (direct > 0)
                    {
                        // direct stays 0 only when the point is no longer in the strip, and then
                        // no message is sent.
                        Win32.ReleaseCapture();
                        //SC_SIZE | WMSZ_
                        Win32.SendMessage(Handle, 274, 0xF000 + direct, 0);

                    }
                }
            }
            // the mouse position in titlebar
            else
            {
                // move the form
                if (mea.Button == MouseButtons.Left)
                {
                    // A title drag releases capture and sends the same move command as the
                    // fixed-style case above.
                    Win32.ReleaseCapture();
                    Win32.SendMessage(Handle, 274, 0xF009, 0);
                }
            }
        }
        #endregion

        #region OnMouseUp
        /// <summary>
        /// OnMouseUp is used to override the default behaviour.
        /// </summary>
        /// <param name="mea">MouseEventArgs</param>
        protected override void OnMouseUp(MouseEventArgs mea)
        {
            base.OnMouseUp(mea);
            // The press ends here whichever branch runs. Each branch acts on the hover flag last
            // set by OnMouseMove, so a release away from every button and the title does nothing.
            bIsMouseDown = false;
            if (bIsMouseOverClose)
            {
                // the close button has been released: raise CloseClick and close the form
                if (CloseClick != null)
                {
                    // Close is called after the subscribers run, whatever they do.
                    CloseClick(this, new EventArgs());
                }
                Close();
            }
            else if (bIsMouseOverMin)
            {
                // the minimize button has been released: raise MinClick and minimize the form
                if (MinClick != null)
                {
                    // MinClick runs before the window is minimized.
                    MinClick(this, new EventArgs());
                }
                // This sets the base window only, so the tracked state is kept for when the
                // window is restored.
                base.WindowState = FormWindowState.Minimized;
            }
            else if (bIsMouseOverMax)
            {
                // the maximize button has been released: raise MaxClick and toggle the size
                if (MaxClick != null)
                {
                    MaxClick(this, new EventArgs());
                }
                // Toggles on the tracked state directly, without the WindowState setter, so the
                // base window state is not touched. Going to maximized saves the size and place
                // first; coming back restores them, so a 400x300 form at (100,80) returns there.
                if (_windowstate == FormWindowState.Maximized)//判断窗体是否为最大化
                {
                    //增加对于最大化属性的支持
                    Size = tmpFormSize;
                    Location = tmpLocaltion;
                    _windowstate = FormWindowState.Normal;
                }
                else
                {
                    _windowstate = FormWindowState.Maximized;
                    tmpFormSize = this.Size;
                    tmpLocaltion = this.Location;
                    Location = new Point(0, 0);
                    Size = Screen.PrimaryScreen.WorkingArea.Size;
                }
            }
            else if (bIsMouseOverOption)
            {
                // The menu point is the button's bottom-left corner: with the option button at
                // (279,1) and a 30-high image it is (279,31).
                ShowOptionMenu(new Point(OptionBitmapLocation.X, OptionBitmapLocation.Y + optionBitmap.Height));
            }
            else if (bIsMouseOverTitle)
            {
                // Check whether the mouse button has been released or not when over the titlebar.
                if (TitleClick != null)
                {
                    // Raised only when the release happens while the title flag is set, which
                    // needs at least one earlier move onto the title.
                    TitleClick(this, new EventArgs());
                }
            }
        }
        #endregion

        #region OnResize
        /// <summary>
        /// OnResize is overriden to set the window region
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The window region is rebuilt on every resize to cover the whole form with
            // zero-radius corners, so the visible window follows the new size.
            int hRgn = Win32.CreateRoundRectRgn(0, 0, Width, Height, 0, 0);
            Win32.SetWindowRgn(this.Handle, hRgn, true);
        }
        #endregion



        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseDialogForm));
            this.SuspendLayout();
            // 
            // BaseDialogForm
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(157)))), ((int)(((byte)(211)))));
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BaseDialogForm";
            this.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)));
            this.StateCommon.Border.Rounding = 0;
            this.ResumeLayout(false);

        }

        #endregion
    }
}
