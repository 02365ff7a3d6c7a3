/*
 * Lays out a scrolling grid of course tiles from a DataTable and, in the my-course mode, places an
 * add-course picture after the last tile. LoadCourseList walks the rows, picks or paints a tile
 * image, and hands each row to BuildByCourseItem. BuildByCourseItem reuses the child control at
 * the same index or creates a new one, then positions it by row and column. Tiles left over from a
 * longer earlier list are hidden rather than removed. Because tile slots are matched to Controls
 * indexes, the add-course picture is taken out before a load or re-layout and appended afterwards;
 * when a tile raises AfterRemoveMyCourseItem, the remaining tiles are re-laid and the picture is
 * placed again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using TALVITOR.Utility;

namespace TALVITOR.ExamClient.Forms
{
    public class BuyCoursePanel : UserControl
    {
        /// <summary>
        /// Number of tiles built by the last load, lowered by one for each tile removed;
        /// GetAddCourseLocation uses it as the slot for the add-course picture.
        /// </summary>
        private int _itemcount = 0;
        /// <summary>
        /// Columns in the grid. Every row/column split divides by it, so it must be at least 1.
        /// </summary>
        private int _colCount = 3;
        /// <summary>
        /// The last table and mode passed to LoadCourseList, kept so RefreshCourseList can rebuild
        /// the same grid.
        /// </summary>
        private DataTable _tblCourseList = null;
        private bool _isShowInMyCourse = false;
        /// <summary>
        /// Created on first use by BuildAddCourseItem and reused after that. It is removed before
        /// each reload or re-layout so it never takes a tile slot.
        /// </summary>
        private PictureBox picAddCourse;
        private System.ComponentModel.IContainer components = null;

        public BuyCoursePanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Changing this does not move existing tiles; the new count takes effect at the next
        /// LoadCourseList or RefreshCourseList.
        /// </summary>
        [DefaultValue(3)]
        public int ColumnCount
        {
            get
            {
                return (_colCount);
            }
            set
            {
                _colCount = value;
            }
        }

        /// <summary>
        /// Hidden from the designer. Counts the tiles built, not the rows in the table, and drops
        /// by one for each removed tile.
        /// </summary>
        [Browsable(false)]

        public int CourseCount
        {
            get
            {
                return (_itemcount);
            }
        }

        /// <summary>
        /// Each row must have courseImage, courseName, courseId, retailprice, factprice, hadbuy and
        /// allowTest columns.
        /// </summary>
        public void LoadCourseList(DataTable tblCourseList, bool isShowInMyCourse)
        {
            // Take the picture out first so that Controls[i] holds the i-th tile, which
            // BuildByCourseItem relies on when it reuses children.
            if (picAddCourse != null &&
                this.Controls.Contains(picAddCourse))
            {
                this.Controls.Remove(picAddCourse);
            }

            // Pre-incremented at each call, so the first row gets slot 0 and after the loop index
            // is the last slot used; with no rows it stays -1.
            int index = -1;
             _itemcount = 0;
            foreach(DataRow row in tblCourseList.Rows)
            {
                Image img = null;
                // A row without a stored image gets a random built-in placeholder with the course
                // name painted onto it; any other row decodes its bytes.
                if (row["courseImage"] == DBNull.Value)
                {
                    // A new Random per row seeds from the clock, so rows built in quick succession
                    // often get the same placeholder out of coursetitle0..coursetitle4 (Next's upper bound 5
                    // is exclusive).
                    Random r = new Random();
                    int n = r.Next(0, 5);
                    img = (Image)Properties.Resources.ResourceManager.GetObject("coursetitle" + n.ToString());
                    DrawImageText(img, TypeConvert.ToString(row["courseName"]));
                }
                else
                {
                    img = TypeConvert.BytetoImage((byte[])row["courseImage"]);
                }
                BuyCourseItem ctl = BuildByCourseItem(TypeConvert.ToInt(row["courseId"]), TypeConvert.ToString(row["courseName"]),
                    img, TypeConvert.ToInt(row["retailprice"]), TypeConvert.ToInt(row["factprice"]), TypeConvert.ToInt(row["hadbuy"]), TypeConvert.ToBool(row["allowTest"]), ++index);
                if (ctl != null)
                {
                    ctl.IsShowInMyCoursePanel = isShowInMyCourse;
                    _itemcount++;
                }
            }

            // Hide the children past the last slot used. For example, 5 tiles from an earlier load
            // and 3 rows now leaves slots 3 and 4 hidden; with no rows every child is hidden.
            // Hidden tiles stay in Controls and are reused by later loads.
            for (int i = this.Controls.Count - 1; i > index; i--)
            {
                this.Controls[i].Visible = false;
            }
            // The add-course picture goes after the tiles, at slot _itemcount.
            if(isShowInMyCourse)
            {
                BuildAddCourseItem();
            }

            _tblCourseList = tblCourseList;
            _isShowInMyCourse = isShowInMyCourse;
        }

        /// <summary>
        /// Paints cellText in white, centred, onto img itself, inside a box 4 pixels narrower and
        /// 29 pixels shorter than the image. It starts at 14-point bold and shrinks until
        /// MeasureString reports that every character fits.
        /// </summary>
        private void DrawImageText(Image img, string cellText)
        {
            using (StringFormat drawFormat = new StringFormat(StringFormatFlags.NoClip))
            {
                // dummyFormat keeps the default alignment for measuring, while drawFormat gets
                // centred alignment for drawing.
                using (StringFormat dummyFormat = new StringFormat(drawFormat.FormatFlags))
                {
                    drawFormat.Alignment = StringAlignment.Center;
                    drawFormat.LineAlignment = StringAlignment.Center;
                    float sz = 14f;
                    Font font = new Font("微软雅黑", sz, FontStyle.Bold);
                    int width = img.Width - 4;
                    int height = img.Height - 29;

                    int chars = 0;
                    int linesfilled = 0;
                    using (Graphics imageGraphics = Graphics.FromImage(img))
                    {
                        imageGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                        imageGraphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                        imageGraphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        // chars receives how many characters of cellText fit the box at this font
                        // size.
                        imageGraphics.MeasureString(cellText, font, new SizeF(width, height), dummyFormat, out chars, out linesfilled);
                        if (chars < cellText.Length)
                        {
                            // keep shrinking font until all of it fits.
                            while (chars < cellText.Length && font.Size >= 8.0f)
                            {
                                font = new Font(font.FontFamily, font.Size - 2, FontStyle.Bold);
                                imageGraphics.MeasureString(cellText, font, new SizeF(width, height), dummyFormat, out chars, out linesfilled);
                                if (chars >= cellText.Length)
                                {
                                    break; // we are done here, don't exit the using, we still need to paint.
                                }
                            }
                        }
                        drawFormat.FormatFlags = dummyFormat.FormatFlags;
                        // Draw stuff
                        imageGraphics.DrawString(cellText, font, new SolidBrush(Color.White), new RectangleF(2, 4, width, height + 5), drawFormat);
                        imageGraphics.Flush();
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds from the last table and mode; does nothing before the first LoadCourseList.
        /// </summary>
        public void RefreshCourseList()
        {
            if(_tblCourseList != null)
            {
                LoadCourseList(_tblCourseList, _isShowInMyCourse);
            }
        }

        /// <summary>
        /// Fills slot index. It reuses the existing child there, or creates a new tile when
        /// Controls has fewer children, then sets the tile's data and position.
        /// </summary>
        private BuyCourseItem BuildByCourseItem(int courseId, string courseName, Image courseImage, int retailprice, int factprice, int hadbuy, bool allowTest, int index)
        {
            BuyCourseItem ctl = null;

            bool isNew = false;
            if(this.Controls.Count > index)
            {
                ctl = this.Controls[index] as BuyCourseItem;
            }
            else
            {
                ctl = new BuyCourseItem();
                isNew = true;
            }
            
            ctl.CourseId = courseId;
            ctl.CourseName = courseName;
            ctl.CourseImage = courseImage;
            ctl.RetailPrice = retailprice;
            ctl.TotalPrice = factprice;
            ctl.HadBuy = hadbuy;
            ctl.AllowTest = allowTest;

            // Placement is row-major. With 3 columns, index 4 gives row 1, column 1, so a 330-wide
            // tile lands at x = 10 + 1*335 = 345 and y = 10 + (Height + 10), before scroll
            // offsets.
            int row = index / _colCount;
            int col = index % _colCount;

            // One column stretches the tile to the panel's width; more columns use a fixed width
            // of 330 pixels.
            if (_colCount == 1)
            {
                ctl.Width = this.Width;
            }
            else
            {
                ctl.Width = 330;
            }

            // Scroll offsets are subtracted because AutoScroll child locations are relative to the
            // visible area; without them tiles placed while scrolled would drift.
            ctl.Location = new Point(10 + col * (ctl.Width+5) - this.HorizontalScroll.Value, 10 + row * (ctl.Height + 10) - this.VerticalScroll.Value);
            
            // A new tile is added and gets the removal handler once. A reused slot may have been
            // hidden by an earlier, shorter load, so it is shown again.
            if (isNew)
            {
                this.Controls.Add(ctl);
                ctl.AfterRemoveMyCourseItem += new EventHandler(ctl_AfterRemoveMyCourseItem);
            }
            else
            {
                ctl.Visible = true;
            }
            return (ctl);
        }

        /// <summary>
        /// Handles a tile's removal: drops the tile from Controls, re-lays each visible child by
        /// its new index with the same grid rule as BuildByCourseItem, lowers the count and places
        /// the add-course picture again. Any exception inside is caught and discarded.
        /// </summary>
        void ctl_AfterRemoveMyCourseItem(object sender, EventArgs e)
        {
            try
            {
                BuyCourseItem ctl = sender as BuyCourseItem;
                if (ctl != null)
                {
                    // The picture is taken out before re-layout so it does not occupy a tile
                    // index.
                    if(picAddCourse != null &&
                        this.Controls.Contains(picAddCourse))
                    {
                        this.Controls.Remove(picAddCourse);
                    }

                    // After removing the tile, remaining visible children are re-laid by their new
                    // position; scroll offsets are applied here as in BuildByCourseItem.
                    this.Controls.Remove(ctl);
                    for (int i = 0; i < this.Controls.Count; i++)
                    {
                        // Hidden children keep their old locations; a later load moves them when
                        // it reuses their slots.
                        if (this.Controls[i].Visible)
                        {
                            Control tmpctl = this.Controls[i];
                            int row = i / _colCount;
                            int col = i % _colCount;

                            if (_colCount == 1)
                            {
                                tmpctl.Width = this.Width;
                            }
                            else
                            {
                                tmpctl.Width = 330;
                            }

                            tmpctl.Location = new System.Drawing.Point(10 + col * (tmpctl.Width + 5) - this.HorizontalScroll.Value, 10 + row * (tmpctl.Height + 10) - this.VerticalScroll.Value);
                        }
                    }
                    _itemcount--;
                    // Places the picture at the slot freed by the lowered count.
                    BuildAddCourseItem();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Raised with this panel as sender when the add-course picture is clicked; with no handler
        /// attached the click does nothing.
        /// </summary>
        public event EventHandler AddCourse;
        /// <summary>
        /// Creates the picture and wires its handlers only on first use, so repeated calls do not
        /// stack handlers. Each call repositions the picture and appends it as the last child in
        /// Controls.
        /// </summary>
        private void BuildAddCourseItem()
        {
            if(picAddCourse == null)
            {
                picAddCourse = new PictureBox();
                picAddCourse.BackColor = Color.Transparent;
                picAddCourse.Cursor = Cursors.Hand;
                picAddCourse.Image = global::TALVITOR.ExamClient.Properties.Resources.addcourse0;
                picAddCourse.Location = new Point(26, 23);
                picAddCourse.Name = "picAddCourse";
                picAddCourse.Size = new Size(111, 111);
                picAddCourse.TabStop = false;
                picAddCourse.MouseLeave += new EventHandler(picAddCourse_MouseLeave);
                picAddCourse.Click += new EventHandler(picAddCourse_Click);
                picAddCourse.MouseEnter += new EventHandler(picAddCourse_MouseEnter);
                picAddCourse.MouseDown += new MouseEventHandler(picAddCourse_MouseDown);
                picAddCourse.MouseUp += new MouseEventHandler(picAddCourse_MouseUp);
            }

            picAddCourse.Location = GetAddCourseLocation();
            picAddCourse.Visible = true;
            this.Controls.Add(picAddCourse);
        }

        /// <summary>
        /// Returns slot _itemcount of the grid under the tile rule. With no tiles it returns (10,
        /// 10) without scroll offsets; otherwise the row height comes from Controls[0]. Example: 3
        /// tiles in 3 columns gives row 1, column 0, so (10, 10 + first tile height + 10) before
        /// scroll.
        /// </summary>
        private Point GetAddCourseLocation()
        {
            int index = _itemcount;
            int row = index / _colCount;
            int col = index % _colCount;
            int width = 0;

            if (_colCount == 1)
            {
                width = this.Width;
            }
            else
            {
                width = 330;
            }

            if (index == 0)
            {
                return new Point(10, 10);
            }
            else
            {
                return new Point(10 + col * (width + 5) - this.HorizontalScroll.Value, 10 + row * (this.Controls[0].Height + 10) - this.VerticalScroll.Value);
            }
        }

        private void picAddCourse_Click(object sender, EventArgs e)
        {
            if(AddCourse != null)
            {
                AddCourse(this, e);
            }
        }

        /// <summary>
        /// Hover and release show addcourse2, pressing shows addcourse1, and leaving restores
        /// addcourse0, which gives the picture a pressed look.
        /// </summary>
        private void picAddCourse_MouseEnter(object sender, EventArgs e)
        {
            picAddCourse.Image = global::TALVITOR.ExamClient.Properties.Resources.addcourse2;
        }

        private void picAddCourse_MouseLeave(object sender, EventArgs e)
        {
            picAddCourse.Image = global::TALVITOR.ExamClient.Properties.Resources.addcourse0;
        }

        private void picAddCourse_MouseUp(object sender, MouseEventArgs e)
        {
            picAddCourse.Image = global::TALVITOR.ExamClient.Properties.Resources.addcourse2;
        }

        private void picAddCourse_MouseDown(object sender, MouseEventArgs e)
        {
            picAddCourse.Image = global::TALVITOR.ExamClient.Properties.Resources.addcourse1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoScroll lets the grid extend past the panel, and it supplies the scroll values read
        /// during layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "BuyCoursePanel";
            this.Size = new System.Drawing.Size(392, 383);
            this.ResumeLayout(false);
        }
    }
}
