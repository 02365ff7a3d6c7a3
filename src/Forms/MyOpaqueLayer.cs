/*
 * Paints its whole client area in BackColor, optionally blended with an alpha value, so it can be
 * laid over other controls as a tinted layer. The window gets an extended transparent style and
 * the Opaque control style, so WinForms does not erase the background and OnPaint draws
 * everything. Setting Alpha or TransparentBG calls Invalidate, so the new look appears on the next
 * paint.
 */
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace TALVITOR.ExamClient.Forms
{
    [ToolboxBitmap(typeof(MyOpaqueLayer))]
    public class MyOpaqueLayer : Control
    {
        /// <summary>
        /// When true, OnPaint blends BackColor with _alpha; when false it paints BackColor
        /// unchanged.
        /// </summary>
        private bool _transparentBG;
        /// <summary>
        /// Alpha channel passed to Color.FromArgb, which accepts only 0–255; any other value makes
        /// OnPaint throw while TransparentBG is true.
        /// </summary>
        private int _alpha;
        private Container components;

        /// <summary>
        /// Defaults to alpha 125 with the transparent background on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MyOpaqueLayer() : this(125, true)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MyOpaqueLayer(int Alpha, bool showLoadingImage)
        {
            this._transparentBG = true;
            this._alpha = 125;
            this.components = new Container();
            // Opaque skips the background erase, leaving OnPaint as the only thing that draws the
            // area.
            base.SetStyle(ControlStyles.Opaque, true);
            base.CreateControl();
            // The Alpha argument replaces the 125 default set above.
            this._alpha = Alpha;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnPaint(PaintEventArgs e)
        {
            Pen pen;
            SolidBrush brush;
            if (this._transparentBG)
            {
                // For example, alpha 125 gives a fill about half opaque, so whatever lies beneath
                // shows through.
                Color color = Color.FromArgb(this._alpha, this.BackColor);
                pen = new Pen(color, 0f);
                brush = new SolidBrush(color);
            }
            else
            {
                pen = new Pen(this.BackColor, 0f);
                brush = new SolidBrush(this.BackColor);
            }
            base.OnPaint(e);
            float width = this.Size.Width;
            float height = this.Size.Height;
            // Outline and fill both start at the origin and span the full Size; a zero-width pen
            // draws a one-pixel outline.
            e.Graphics.DrawRectangle(pen, 0f, 0f, width, height);
            e.Graphics.FillRectangle(brush, 0f, 0f, width, height);
        }

        protected override CreateParams CreateParams
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                CreateParams createParams = base.CreateParams;
                // 0x20 is the Win32 WS_EX_TRANSPARENT extended style, which has windows beneath
                // painted first, so the blended fill lands on top of them.
                createParams.ExStyle |= 0x20;
                return createParams;
            }
        }

        [Description("是否使用透明,默认为True")]
        [Category("myOpaqueLayer")]
        public bool TransparentBG
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._transparentBG;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._transparentBG = value;
                base.Invalidate();
            }
        }

        [Category("myOpaqueLayer")]
        [Description("设置透明度")]
        public int Alpha
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._alpha;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._alpha = value;
                base.Invalidate();
            }
        }
    }
}
