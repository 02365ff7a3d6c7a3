/*
 * Shows a borderless about window whose shape follows its background image: each pixel of a given
 * key color is cut out of the window's Region. The constructor hands the designer-set background
 * to SetBackgroundBitmap, which sizes the form to the bitmap and builds the region from
 * one-pixel-high runs of the other pixels. OnPaintBackground draws that bitmap at the origin. A
 * home-page label shows the ABOUT_LINK setting and opens it on click, and a small label closes the
 * window.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TALVITOR.ExamClient.Forms;
using TALVITOR.BLLClient;
using TALVITOR.Utility;
using ComponentFactory.Krypton.Toolkit;

namespace TALVITOR.ExamClient
{
    public class frmAbout : BaseDialogForm
    {

        #region variable
        private System.ComponentModel.IContainer components = null;
        private KryptonLabel lblClose;
        private KryptonLabel lblHomePage;
        /// <summary>
        /// Sizes and shapes the form and is painted by OnPaintBackground; set by
        /// SetBackgroundBitmap.
        /// </summary>
        private Bitmap BackgroundBitmap;
        #endregion

        #region init
        public frmAbout()
        {
            InitializeComponent();
            // Must run after InitializeComponent, which assigns BackgroundImage. Pixels of the
            // given color become holes in the window.
            SetBackgroundBitmap((Bitmap)this.BackgroundImage, Color.FromArgb(255,0,255));
            CusSettingHelper helper = new CusSettingHelper();
            string link = helper.GetValue("ABOUT_LINK");
            // An empty setting hides the label instead of showing its placeholder text.
            if (link.Length > 0)
            {
                this.lblHomePage.Text = link;
            }
            else
            {
                this.lblHomePage.Visible = false;    
            }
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
            this.lblClose = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblHomePage = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.SuspendLayout();
            // 
            // lblClose
            // 
            this.lblClose.AutoSize = false;
            this.lblClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClose.Location = new System.Drawing.Point(416, 3);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(20, 22);
            this.lblClose.StateCommon.ShortText.Color1 = System.Drawing.Color.LightBlue;
            this.lblClose.TabIndex = 0;
            this.lblClose.Values.Text = "X";
            this.lblClose.Paint += new System.Windows.Forms.PaintEventHandler(this.lblClose_Paint);
            this.lblClose.Click += new System.EventHandler(this.lblClose_Click);
            this.lblClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblClose_MouseDown);
            this.lblClose.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblClose_MouseUp);
            // 
            // lblHomePage
            // 
            this.lblHomePage.AutoSize = false;
            this.lblHomePage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblHomePage.Location = new System.Drawing.Point(136, 221);
            this.lblHomePage.Name = "lblHomePage";
            this.lblHomePage.Size = new System.Drawing.Size(169, 22);
            this.lblHomePage.StateCommon.ShortText.Color1 = System.Drawing.Color.White;
            this.lblHomePage.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.lblHomePage.TabIndex = 33;
            this.lblHomePage.Values.Text = "HomePage";
            this.lblHomePage.Click += new System.EventHandler(this.lblHomePage_Click);
            // 
            // frmAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            // Not scaled with the font: the window takes the background bitmap's size, so scaled labels would
            // leave it (the close mark among them) wherever the font is larger than the design's.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BackgroundImage = Properties.Resources.aboutus;
            this.ClientSize = new System.Drawing.Size(444, 290);
            this.Controls.Add(this.lblHomePage);
            this.Controls.Add(this.lblClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.StateCommon.Border.Rounding = 0;
            this.Text = "About";
            this.ResumeLayout(false);
        }
        #endregion

        #region protect method
        /// <summary>
        /// Paints the background through an offscreen copy of BackgroundBitmap, drawn at the
        /// top-left with no scaling; the window Region already clips away the keyed pixels.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pea)
        {
            Graphics grfx = pea.Graphics;
            grfx.PageUnit = GraphicsUnit.Pixel;
            Graphics grfxImage;
            Bitmap bitmapImage = new Bitmap(BackgroundBitmap.Width, BackgroundBitmap.Height);
            grfxImage = Graphics.FromImage(bitmapImage);
            if (BackgroundBitmap != null)
            {
                grfxImage.DrawImage(BackgroundBitmap, 0, 0, BackgroundBitmap.Width, BackgroundBitmap.Height);
            }
            grfx.DrawImage(bitmapImage, 0, 0);

        }
        #endregion

        #region public method
        /// <summary>
        /// Loads the image from a file and applies it the same way as the private overload: resize
        /// the form to the image, then reshape it.
        /// </summary>
        public void SetBackgroundBitmap(string strFilename, Color transparencyColor)
        {
            BackgroundBitmap = new Bitmap(strFilename);
            this.Width = BackgroundBitmap.Width;
            this.Height = BackgroundBitmap.Height;
            this.Region = BitmapToRegion(BackgroundBitmap, transparencyColor);
        }
        #endregion

        #region private method
        private void SetBackgroundBitmap(Bitmap BackgroundBitmap, Color transparencyColor)
        {
            this.BackgroundBitmap = BackgroundBitmap;
            this.Width = BackgroundBitmap.Width;
            this.Height = BackgroundBitmap.Height;
            this.Region = BitmapToRegion(BackgroundBitmap, transparencyColor);
        }
       
        /// <summary>
        /// The path is only needed to build the region, so it is released right after.
        /// </summary>
        private Region BitmapToRegion(Bitmap bitmap,Color transparencyColor)
        {
            System.Drawing.Drawing2D.GraphicsPath path = CalculateControlGraphicsPath(bitmap, transparencyColor);
            Region region = new Region(path);
            path.Dispose();
            return region;
        }
        /// <summary>
        /// Builds the window outline row by row: each horizontal run of pixels not equal to
        /// transparencyColor becomes a rectangle one pixel high.
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath CalculateControlGraphicsPath(Bitmap bitmap,Color transparencyColor)
        {
            GraphicsUnit gu = GraphicsUnit.Pixel;
            RectangleF rectF = bitmap.GetBounds(ref gu);
            Rectangle rect = new Rectangle((int)rectF.Left, (int)rectF.Top, (int)rectF.Width, (int)rectF.Height);

            // Packs the color into the A, R, G, B int layout that Format32bppArgb pixels have when
            // copied as ints, so each pixel is matched with one integer compare. A pixel with the
            // same RGB but a different alpha does not match.
            int transparencyArgb = transparencyColor.A << 24
                                        | transparencyColor.R << 16
                                        | transparencyColor.G << 8
                                        | transparencyColor.B;

            System.Drawing.Imaging.BitmapData bitmapData = bitmap.LockBits(rect,
                                                System.Drawing.Imaging.ImageLockMode.ReadOnly,
                                                System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            IntPtr intPtr = bitmapData.Scan0;
            int height = (int)rectF.Height;
            int width = (int)rectF.Width;
            // Stride is in bytes; dividing by 4 gives the number of ints per row for indexing.
            int stride = bitmapData.Stride / 4;
            int count = (width) * (height);
            int[] bitmapArray = new int[count];
            // The pixels are copied out so the bitmap can be unlocked before the scan.
            Marshal.Copy(intPtr, bitmapArray, 0, count);
            bitmap.UnlockBits(bitmapData);
            System.Drawing.Drawing2D.GraphicsPath backGp = new System.Drawing.Drawing2D.GraphicsPath();
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    if (bitmapArray[stride * y + x] != transparencyArgb)
                    {
                        // Example: a row of key, key, other, other, other, key gives one rectangle
                        // at x = 2 with width 3. The while loop leaves x on the key pixel, which
                        // the for step then skips.
                        int beginX = x;
                        while (x < width && bitmapArray[stride * y + x] != transparencyArgb)
                        {
                            x++;
                        }
                        backGp.AddRectangle(new System.Drawing.Rectangle(beginX, y, x - beginX, 1));
                    }
                }
            }
            return backGp;

        }
        #endregion

        private void lblClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void lblClose_MouseDown(object sender, MouseEventArgs e)
        {
            // Nudges the close label one pixel down while it is pressed; MouseUp moves it back.
            this.lblClose.Top += 1;
        }

        private void lblClose_MouseUp(object sender, MouseEventArgs e)
        {
            this.lblClose.Top -= 1;
        }

        /// <summary>
        /// Rereads ABOUT_LINK instead of using the label text and opens it with
        /// FileHelper.OpenHTML. An empty value opens nothing, and any exception is caught and
        /// ignored.
        /// </summary>
        private void lblHomePage_Click(object sender, EventArgs e)
        {
            try
            {
                CusSettingHelper helper = new CusSettingHelper();
                string link = helper.GetValue("ABOUT_LINK");
                if (link.Length > 0)
                {
                    FileHelper.OpenHTML(link);
                }
            }
            catch
            { 

            }
        }

        private void lblClose_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
