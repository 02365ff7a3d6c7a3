/*
 * Shows a borderless splash form cut to the shape of its background picture. The constructor loads
 * skins\logo.png when that file exists, otherwise it reuses the designer background, and passes
 * either one to SetBackgroundBitmap with magenta as the see-through colour. SetBackgroundBitmap
 * resizes the form to the bitmap and builds its Region from CalculateControlGraphicsPath. That
 * method adds a one-pixel-high rectangle for each run of non-magenta pixels in every row, so
 * magenta areas are cut out of the window. OnPaintBackground then draws the stored bitmap instead
 * of the default fill.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;

using TALVITOR.Utility;

namespace TALVITOR.ExamClient
{
    public class frmLogo : Form
    {
        #region Methods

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLogo));
            this.SuspendLayout();
            // 
            // frmLogo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(553, 303);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmLogo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "在线考试";
            this.ResumeLayout(false);

        }

        public frmLogo()
        {
            InitializeComponent();

            //背景图片
            if (File.Exists(FileHelper.GetFullFileName(@".\skins\logo.png")))
            {
                this.SetBackgroundBitmap(FileHelper.GetFullFileName(@".\skins\logo.png"), Color.FromArgb(255, 0, 255));
            }
            else
            {
                this.SetBackgroundBitmap((Bitmap)this.BackgroundImage, Color.FromArgb(255, 0, 255));
            }
        }

        /// <summary>
        /// Draws the bitmap onto an off-screen copy, then puts that copy on the form at 0,0. Both
        /// temporary objects are disposed on each paint.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pea)
        {
            Graphics gfx = pea.Graphics;
            gfx.PageUnit = GraphicsUnit.Pixel;
            Bitmap dbm = new Bitmap(BackgroundBitmap.Width, BackgroundBitmap.Height);
            Graphics dbGraphics;
            dbGraphics = Graphics.FromImage(dbm);
            if (BackgroundBitmap != null) { dbGraphics.DrawImage(BackgroundBitmap, 0, 0, BackgroundBitmap.Width, BackgroundBitmap.Height); }
            gfx.DrawImage(dbm, 0, 0);
            dbGraphics.Dispose();
            dbm.Dispose();
        }

        /// <summary>
        /// The loaded bitmap is kept in BackgroundBitmap so OnPaintBackground can draw it later.
        /// </summary>
        public void SetBackgroundBitmap(string strFilename, Color transparencyColor)
        {
            BackgroundBitmap = new Bitmap(strFilename);
            this.Width = BackgroundBitmap.Width;
            this.Height = BackgroundBitmap.Height;
            this.Region = BitmapToRegion(BackgroundBitmap, transparencyColor);
        }

        private void SetBackgroundBitmap(Bitmap BackgroundBitmap, Color transparencyColor)
        {
            this.BackgroundBitmap = BackgroundBitmap;
            this.Width = BackgroundBitmap.Width;
            this.Height = BackgroundBitmap.Height;
            this.Region = BitmapToRegion(BackgroundBitmap, transparencyColor);
        }

        private Region BitmapToRegion(Bitmap bitmap, Color transparencyColor)
        {
            // The path is needed only to build the Region, so it is disposed as soon as the Region
            // exists.
            GraphicsPath gp = CalculateControlGraphicsPath(bitmap, transparencyColor);
            Region r = new Region(gp);
            gp.Dispose();
            return r;
        }

        private GraphicsPath CalculateControlGraphicsPath(Bitmap bitmap, Color transparencyColor)
        {
            GraphicsUnit graphicsUnit = GraphicsUnit.Pixel;
            RectangleF bitmapRectangleF = bitmap.GetBounds(ref graphicsUnit);
            Rectangle bitmapRectangle = new Rectangle((int)bitmapRectangleF.Left, (int)bitmapRectangleF.Top, (int)bitmapRectangleF.Width, (int)bitmapRectangleF.Height);

            // Packs the colour into the same signed 32-bit ARGB layout as the copied pixels.
            // Magenta with alpha 255 becomes a negative int that compares equal to matching pixel
            // values.
            int transparencyArgb32bpp = transparencyColor.A << 24 | transparencyColor.R << 16 | transparencyColor.G << 8 | transparencyColor.B;
            // Locking as Format32bppArgb hands back every pixel as one int, whatever format the
            // bitmap is stored in.
            System.Drawing.Imaging.BitmapData bitmapData = bitmap.LockBits(bitmapRectangle, System.Drawing.Imaging.ImageLockMode.ReadOnly,System.Drawing.Imaging.PixelFormat.Format32bppArgb);

            IntPtr pBitmapPixels = bitmapData.Scan0;
            int bitmapHeight = (int)bitmapRectangleF.Height;
            int bitmapWidth = (int)bitmapRectangleF.Width;
            int scanWidth = bitmapData.Stride / 4; // Stride / 4 means Width in 32bppArgb data
            int pixelsCount = bitmapWidth * bitmapHeight;

            int[] bitmapPixels = new int[pixelsCount];

            Marshal.Copy(pBitmapPixels, bitmapPixels, 0, pixelsCount);
            bitmap.UnlockBits(bitmapData);

            GraphicsPath gp = new GraphicsPath();
            for (int y = 0; y < bitmapHeight; y++)
            {
                for (int x = 0; x < bitmapWidth; x++)
                {
                    // Example: in a row where pixels 0–2 and 10 are magenta and 3–9 are not, the
                    // inner loop starts at 3, stops at 10 and adds rectangle (3, y, 7, 1). The
                    // outer x++ then steps past pixel 10, which is already known to be
                    // transparent.
                    if (bitmapPixels[scanWidth * y + x] != transparencyArgb32bpp)
                    {
                        int currentX = x;
                        for (; x < bitmapWidth && bitmapPixels[scanWidth * y + x] != transparencyArgb32bpp; x++)
                        {
                        }

                        gp.AddRectangle(new Rectangle(currentX, y, x - currentX, 1));
                    }
                }
            }
            return gp;
        }
        #endregion Methods 

        #region  Fields And Propertys (2)

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Set by either SetBackgroundBitmap overload and read on every background paint.
        /// </summary>
        private Bitmap BackgroundBitmap;
                
        #endregion
    }
}
