/*
 * Lets the user choose the font size, font family, text and background colours for questions, plus
 * a next-question mode and a download checkbox, and previews the result on a sample label. The
 * constructor fills the font list from the installed families and loads current values from the
 * static Program settings and from a CusSettingHelper store. Font, size and colour changes all
 * call ChangeFontStyle to rebuild the preview. The chosen colours live only in each colour
 * button's StateCommon.Back.Color1, which both the preview and the save path read. On confirm,
 * values are written back to the store and to Program, and the dialog closes with OK.
 */
using TALVITOR.ExamClient.Forms;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace TALVITOR.ExamClient.Subject
{
    /// <summary>
    /// 科目字体参数设置
    /// </summary>
    public class frmSetSubjectFont : TALVITOR.ExamClient.Forms.BaseDialogForm
    {
        private System.ComponentModel.IContainer components = null;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonTrackBar tbFontSize;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnBackColor;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnForeColor;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox cmbFont;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel2;
        private System.Windows.Forms.Label lblShow;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton imovenextsubjecttype0;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton imovenextsubjecttype2;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton imovenextsubjecttype1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnClose;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnEnter;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnDefault;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox idownloadsubject;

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
            this.imovenextsubjecttype2 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.imovenextsubjecttype1 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.imovenextsubjecttype0 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonPanel2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.lblShow = new System.Windows.Forms.Label();
            this.cmbFont = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.btnBackColor = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.btnForeColor = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.tbFontSize = new ComponentFactory.Krypton.Toolkit.KryptonTrackBar();
            this.btnClose = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnEnter = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnDefault = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.idownloadsubject = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFont)).BeginInit();
            this.SuspendLayout();
            // 
            // imovenextsubjecttype2
            // 
            this.imovenextsubjecttype2.Location = new System.Drawing.Point(296, 249);
            this.imovenextsubjecttype2.Name = "imovenextsubjecttype2";
            this.imovenextsubjecttype2.Size = new System.Drawing.Size(122, 20);
            this.imovenextsubjecttype2.TabIndex = 30;
            this.imovenextsubjecttype2.Values.Text = "方式三";
            // 
            // imovenextsubjecttype1
            // 
            this.imovenextsubjecttype1.Location = new System.Drawing.Point(168, 249);
            this.imovenextsubjecttype1.Name = "imovenextsubjecttype1";
            this.imovenextsubjecttype1.Size = new System.Drawing.Size(122, 20);
            this.imovenextsubjecttype1.TabIndex = 29;
            this.imovenextsubjecttype1.Values.Text = "方式二";
            // 
            // imovenextsubjecttype0
            // 
            this.imovenextsubjecttype0.Checked = true;
            this.imovenextsubjecttype0.Location = new System.Drawing.Point(45, 249);
            this.imovenextsubjecttype0.Name = "imovenextsubjecttype0";
            this.imovenextsubjecttype0.Size = new System.Drawing.Size(122, 20);
            this.imovenextsubjecttype0.TabIndex = 28;
            this.imovenextsubjecttype0.Values.Text = "方式一";
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new System.Drawing.Point(21, 223);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(172, 20);
            this.kryptonLabel5.TabIndex = 27;
            this.kryptonLabel5.Values.Text = "切换下一题方式：";
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Location = new System.Drawing.Point(24, 283);
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.Size = new System.Drawing.Size(416, 2);
            this.kryptonPanel2.TabIndex = 26;
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.Location = new System.Drawing.Point(245, 59);
            this.kryptonGroup1.Name = "kryptonGroup1";
            // 
            // kryptonGroup1.Panel
            // 
            this.kryptonGroup1.Panel.Controls.Add(this.lblShow);
            this.kryptonGroup1.Size = new System.Drawing.Size(175, 149);
            this.kryptonGroup1.TabIndex = 24;
            // 
            // lblShow
            // 
            this.lblShow.BackColor = System.Drawing.Color.White;
            this.lblShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShow.Location = new System.Drawing.Point(0, 0);
            this.lblShow.Name = "lblShow";
            this.lblShow.Size = new System.Drawing.Size(173, 147);
            this.lblShow.TabIndex = 0;
            this.lblShow.Text = "示例文字";
            this.lblShow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbFont
            // 
            this.cmbFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFont.DropDownWidth = 132;
            this.cmbFont.Location = new System.Drawing.Point(87, 187);
            this.cmbFont.Name = "cmbFont";
            this.cmbFont.Size = new System.Drawing.Size(132, 21);
            this.cmbFont.TabIndex = 22;
            this.cmbFont.SelectedIndexChanged += new System.EventHandler(this.cmbFont_SelectedIndexChanged);
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(21, 188);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(60, 20);
            this.kryptonLabel4.TabIndex = 21;
            this.kryptonLabel4.Values.Text = "字体：";
            // 
            // btnBackColor
            // 
            this.btnBackColor.Location = new System.Drawing.Point(87, 141);
            this.btnBackColor.Name = "btnBackColor";
            this.btnBackColor.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.btnBackColor.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.btnBackColor.Size = new System.Drawing.Size(132, 25);
            this.btnBackColor.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.btnBackColor.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.btnBackColor.TabIndex = 20;
            this.btnBackColor.Values.Text = "";
            this.btnBackColor.Click += new System.EventHandler(this.btnBackColor_Click);
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(21, 146);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(60, 20);
            this.kryptonLabel3.TabIndex = 19;
            this.kryptonLabel3.Values.Text = "背景色：";
            // 
            // btnForeColor
            // 
            this.btnForeColor.Location = new System.Drawing.Point(87, 99);
            this.btnForeColor.Name = "btnForeColor";
            this.btnForeColor.OverrideDefault.Back.Color1 = System.Drawing.Color.Black;
            this.btnForeColor.OverrideDefault.Back.Color2 = System.Drawing.Color.Black;
            this.btnForeColor.Size = new System.Drawing.Size(132, 25);
            this.btnForeColor.StateCommon.Back.Color1 = System.Drawing.Color.Black;
            this.btnForeColor.StateCommon.Back.Color2 = System.Drawing.Color.Black;
            this.btnForeColor.TabIndex = 18;
            this.btnForeColor.Values.Text = "";
            this.btnForeColor.Click += new System.EventHandler(this.btnForeColor_Click);
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(21, 104);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(60, 20);
            this.kryptonLabel2.TabIndex = 17;
            this.kryptonLabel2.Values.Text = "字体色：";
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(21, 59);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(60, 20);
            this.kryptonLabel1.TabIndex = 16;
            this.kryptonLabel1.Values.Text = "字号：";
            // 
            // tbFontSize
            // 
            this.tbFontSize.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundList;
            this.tbFontSize.DrawBackground = true;
            this.tbFontSize.Location = new System.Drawing.Point(87, 59);
            this.tbFontSize.Maximum = 20;
            this.tbFontSize.Minimum = 9;
            this.tbFontSize.Name = "tbFontSize";
            this.tbFontSize.Size = new System.Drawing.Size(132, 27);
            this.tbFontSize.TabIndex = 15;
            this.tbFontSize.Value = 9;
            this.tbFontSize.ValueChanged += new System.EventHandler(this.tbFontSize_ValueChanged);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(332, 293);
            this.btnClose.Name = "btnClose";
            this.btnClose.OverrideDefault.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnClose.OverrideDefault.Border.Color1 = System.Drawing.Color.White;
            this.btnClose.OverrideDefault.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnClose.Size = new System.Drawing.Size(91, 29);
            this.btnClose.StateCommon.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnClose.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.btnClose.StateCommon.Border.Color1 = System.Drawing.Color.White;
            this.btnClose.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnClose.StateCommon.Border.Rounding = 3;
            this.btnClose.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.btnClose.StateCommon.Content.ShortText.Font = new System.Drawing.Font("宋体", 10F);
            this.btnClose.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnClose.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnClose.StatePressed.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02_active;
            this.btnClose.StatePressed.Border.Color1 = System.Drawing.Color.White;
            this.btnClose.StatePressed.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnClose.StateTracking.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02_hover;
            this.btnClose.StateTracking.Border.Color1 = System.Drawing.Color.White;
            this.btnClose.StateTracking.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnClose.TabIndex = 84;
            this.btnClose.Values.Text = "取消";
            // 
            // btnEnter
            // 
            this.btnEnter.Location = new System.Drawing.Point(222, 293);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.OverrideDefault.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01;
            this.btnEnter.OverrideDefault.Border.Color1 = System.Drawing.Color.White;
            this.btnEnter.OverrideDefault.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnEnter.Size = new System.Drawing.Size(91, 29);
            this.btnEnter.StateCommon.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01;
            this.btnEnter.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.btnEnter.StateCommon.Border.Color1 = System.Drawing.Color.White;
            this.btnEnter.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnEnter.StateCommon.Border.Rounding = 3;
            this.btnEnter.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.btnEnter.StateCommon.Content.ShortText.Font = new System.Drawing.Font("宋体", 10F);
            this.btnEnter.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnEnter.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnEnter.StatePressed.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01_active;
            this.btnEnter.StatePressed.Border.Color1 = System.Drawing.Color.White;
            this.btnEnter.StatePressed.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnEnter.StateTracking.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01_hover;
            this.btnEnter.StateTracking.Border.Color1 = System.Drawing.Color.White;
            this.btnEnter.StateTracking.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnEnter.TabIndex = 83;
            this.btnEnter.Values.Text = "确定";
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new System.Drawing.Point(21, 293);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.OverrideDefault.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnDefault.OverrideDefault.Border.Color1 = System.Drawing.Color.White;
            this.btnDefault.OverrideDefault.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnDefault.Size = new System.Drawing.Size(122, 29);
            this.btnDefault.StateCommon.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnDefault.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.btnDefault.StateCommon.Border.Color1 = System.Drawing.Color.White;
            this.btnDefault.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnDefault.StateCommon.Border.Rounding = 3;
            this.btnDefault.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.btnDefault.StateCommon.Content.ShortText.Font = new System.Drawing.Font("宋体", 10F);
            this.btnDefault.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnDefault.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnDefault.StatePressed.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02_active;
            this.btnDefault.StatePressed.Border.Color1 = System.Drawing.Color.White;
            this.btnDefault.StatePressed.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnDefault.StateTracking.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02_hover;
            this.btnDefault.StateTracking.Border.Color1 = System.Drawing.Color.White;
            this.btnDefault.StateTracking.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnDefault.TabIndex = 85;
            this.btnDefault.Values.Text = "恢复默认";
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // idownloadsubject
            // 
            this.idownloadsubject.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.idownloadsubject.Location = new System.Drawing.Point(296, 223);
            this.idownloadsubject.Name = "iDownloadSubject";
            this.idownloadsubject.Size = new System.Drawing.Size(111, 20);
            this.idownloadsubject.StateCommon.ShortText.Color1 = System.Drawing.Color.Black;
            this.idownloadsubject.TabIndex = 92;
            this.idownloadsubject.Text = "下载试题";
            this.idownloadsubject.Values.Text = "下载试题";
            // 
            // frmSetSubjectFont
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(180)))));
            this.ClientSize = new System.Drawing.Size(454, 333);
            this.Controls.Add(this.idownloadsubject);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.kryptonLabel1);
            this.Controls.Add(this.tbFontSize);
            this.Controls.Add(this.imovenextsubjecttype2);
            this.Controls.Add(this.kryptonLabel2);
            this.Controls.Add(this.imovenextsubjecttype1);
            this.Controls.Add(this.btnForeColor);
            this.Controls.Add(this.imovenextsubjecttype0);
            this.Controls.Add(this.kryptonLabel3);
            this.Controls.Add(this.kryptonLabel5);
            this.Controls.Add(this.btnBackColor);
            this.Controls.Add(this.kryptonPanel2);
            this.Controls.Add(this.kryptonLabel4);
            this.Controls.Add(this.kryptonGroup1);
            this.Controls.Add(this.cmbFont);
            this.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 11F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSetSubjectFont";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.StateCommon.Border.Rounding = 0;
            this.Text = "字体设置";
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
            this.kryptonGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbFont)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public frmSetSubjectFont()
        {
            InitializeComponent();
            // Any failure while loading shows the message, and the controls not yet loaded keep
            // their designer defaults.
            try
            {
                InstalledFontCollection col = new InstalledFontCollection();
                foreach (FontFamily ff in col.Families)
                {
                    cmbFont.Items.Add(ff.Name);
                }

                // The cast truncates a fractional size, so 10.5 points shows as 10 on the
                // trackbar.
                tbFontSize.Value = (int)Program.SubjectFont.Size;

                cmbFont.Text = Program.SubjectFont.Name;

                // All four properties are set so the button shows the colour in both its normal
                // and default states; Color1 of StateCommon is the one read back later.
                btnBackColor.StateCommon.Back.Color1 =
                btnBackColor.StateCommon.Back.Color2 =
                btnBackColor.OverrideDefault.Back.Color1 =
                btnBackColor.OverrideDefault.Back.Color2 = Program.SubjectBackColor;

                btnForeColor.StateCommon.Back.Color1 =
                btnForeColor.StateCommon.Back.Color2 =
                btnForeColor.OverrideDefault.Back.Color1 = 
                btnForeColor.OverrideDefault.Back.Color2 = Program.SubjectForeColor;

                // Setting the colours raises no handler, so the preview must be refreshed
                // explicitly to pick them up.
                ChangeFontStyle();


                {
                    var bh = new BLLClient.CusSettingHelper();
                    // Only the stored string "1" checks the box; any other value leaves it
                    // unchecked.
                    this.idownloadsubject.Checked = bh.GetValue("iDownloadSubject") == "1";

                    // The loaded mode is kept in the field so btnEnter_Click can skip rewriting an
                    // unchanged value; any value other than 0, 1 or 2 falls to the first option.
                    imovenextsubjecttype = Utility.TypeConvert.ToInt(bh.GetValue("MoveNextSubjectType"), -1);
                    switch (imovenextsubjecttype)
                    {
                        case 0:
                            imovenextsubjecttype0.Checked = true;
                            break;
                        case 1:
                            imovenextsubjecttype1.Checked = true;
                            break;
                        case 2:
                            imovenextsubjecttype2.Checked = true;
                            break;
                        default:
                            imovenextsubjecttype0.Checked = true;
                            break;
                    }
                }





            }
            catch (System.Exception ex)
            {
                AppFun.ShowErrorMessage(ex.Message, this.Text);
            }
        }

        /// <summary>
        /// The mode read from the settings store in the constructor, or -1 if loading failed before
        /// that point.
        /// </summary>
        int imovenextsubjecttype = -1;

        private void btnEnter_Click(object sender, EventArgs e)
        {
            try
            {
               


                var bh = new BLLClient.CusSettingHelper();

                int n = 0;
                // The third mode is assumed whenever neither of the first two radio buttons is
                // checked.
                if(this.imovenextsubjecttype0.Checked)
                {
                    n = 0;
                }
                else if (this.imovenextsubjecttype1.Checked)
                {
                    n = 1;
                }
                else
                {
                    n = 2;
                }

                // If the store held 1 and the second option is still checked, n is 1 and nothing
                // is written; a stored value of -1 shown as the first option gives n = 0, which
                // differs and is saved.
                if (imovenextsubjecttype != n)
                    bh.SetValue("MoveNextSubjectType", n + "");

                // The download flag is written on every confirm, as "1" or "0".
                bh.SetValue("iDownloadSubject", this.idownloadsubject.Checked ? "1" : "0");

                // Font settings are saved only when a font name is selected; colours are stored as
                // ARGB integers, so white becomes "-1" and black "-16777216".
                if (cmbFont.Text.Length > 0)
                {
                    bh.SetValue("SubjectFontName", cmbFont.Text);
                    bh.SetValue("SubjectFontSize", tbFontSize.Value.ToString());
                    bh.SetValue("SubjectBackColor", btnBackColor.StateCommon.Back.Color1.ToArgb().ToString());
                    bh.SetValue("SubjectForeColor", btnForeColor.StateCommon.Back.Color1.ToArgb().ToString());
                    // Program takes the preview label's font and colours, which ChangeFontStyle
                    // built from these same controls.
                    Program.SubjectFont = lblShow.Font;
                    Program.SubjectBackColor = lblShow.BackColor;
                    Program.SubjectForeColor = lblShow.ForeColor;
                }
                // The mode is applied in memory even when the font settings were skipped.
                Program.MoveNextSubjectType = n;
            }
            catch (System.Exception ex)
            {
                AppFun.ShowErrorMessage(ex.Message, this.Text);
                // On failure the dialog stays open and DialogResult is left unset.
                return;
            }

            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            // Only the controls are reset here; nothing reaches the store until 确定 is pressed.
            SetDefaultFont();
            AppFun.ShowInformationMessage("设置成功，次日登录时生效。", 1);
        }

        private void SetDefaultFont()
        {
            // 13 lies inside the trackbar's range of 9 to 20.
            tbFontSize.Value = 13;
            cmbFont.Text = "宋体";

            btnBackColor.StateCommon.Back.Color1 =
                btnBackColor.StateCommon.Back.Color2 =
                btnBackColor.OverrideDefault.Back.Color1 =
                 btnBackColor.OverrideDefault.Back.Color2 = Color.White; ;

            btnForeColor.StateCommon.Back.Color1 =
                btnForeColor.StateCommon.Back.Color2 =
                btnForeColor.OverrideDefault.Back.Color1 =
                btnForeColor.OverrideDefault.Back.Color2 = Color.Black;

            ChangeFontStyle();
        }

        /// <summary>
        /// Rebuilds the preview from the current controls and swallows any exception, so a failed
        /// font build leaves the previous preview in place.
        /// </summary>
        private void ChangeFontStyle()
        {
            try
            {
                // An empty font name falls back to 宋体 so a Font can still be built.
                string strFont = cmbFont.Text.Length == 0 ? "宋体" : cmbFont.Text;
                Font font = new Font(strFont, tbFontSize.Value);
                lblShow.Font = font;
                lblShow.BackColor = btnBackColor.StateCommon.Back.Color1;
                lblShow.ForeColor = btnForeColor.StateCommon.Back.Color1;
            }
            catch { }
        }

        private void tbFontSize_ValueChanged(object sender, EventArgs e)
        {
            // Each trackbar step rebuilds the preview font at the new size.
            ChangeFontStyle();
        }

        private void btnForeColor_Click(object sender, EventArgs e)
        {
            // The dialog does not start from the current colour; Cancel leaves the button and the
            // preview unchanged.
            ColorDialog dlg = new ColorDialog();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                btnForeColor.StateCommon.Back.Color1 =
                           btnForeColor.StateCommon.Back.Color2 =
                           btnForeColor.OverrideDefault.Back.Color1 =
                             btnForeColor.OverrideDefault.Back.Color2 = dlg.Color;
                ChangeFontStyle();
            }
        }

        private void btnBackColor_Click(object sender, EventArgs e)
        {
            // Same flow as the text colour button, applied to the background colour.
            ColorDialog dlg = new ColorDialog();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                btnBackColor.StateCommon.Back.Color1 =
                    btnBackColor.StateCommon.Back.Color2 =
                    btnBackColor.OverrideDefault.Back.Color1 =
                    btnBackColor.OverrideDefault.Back.Color2 = dlg.Color;
                ChangeFontStyle();
            }
        }

        private void cmbFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking another family rebuilds the preview at the current size.
            ChangeFontStyle();
        }
    }
}
