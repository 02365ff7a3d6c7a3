/*
 * A modal dialog that reads the CUSTOMER_HOMEPAGE customer setting in its constructor and shows it
 * as the document of an embedded browser, with one button that closes it.
 */
namespace TALVITOR.ExamClient.SerialCode
{
    using TALVITOR.BLLClient;
    using TALVITOR.ExamClient.Forms;
    using ComponentFactory.Krypton.Toolkit;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmShowBankText : BaseDialogForm
    {
        /// <summary>
        /// This holds designer-created components, and Dispose releases it only when disposing is
        /// true and it is not null.
        /// </summary>
        private IContainer components = null;
        private KryptonButton btnEnter;
        private WebBrowser wb;

        [DebuggerNonUserCode, GeneratedCode("System.Windows.Forms", "4.0.0.0")]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        public frmShowBankText()
        {
            this.InitializeComponent();
            try
            {
                CusSettingHelper helper = new CusSettingHelper();
                string str = helper.GetValue("CUSTOMER_HOMEPAGE");
                // An empty setting leaves the browser with no document. A null value throws on
                // Length, and the empty catch also leaves it blank.
                if (str.Length > 0)
                {
                    // Text without "HTML_MARKER" has every "LINE_BREAK" replaced by
                    // "HTML_LINE_BREAK" before display, and other text is shown unchanged.
                    if (str.IndexOf("HTML_MARKER") == -1)
                    {
                        this.wb.DocumentText = str.Replace("LINE_BREAK", "HTML_LINE_BREAK");
                    }
                    else
                    {
                        this.wb.DocumentText = str;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// This closes the dialog without setting a DialogResult.
        /// </summary>
        private void btnEnter_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        [DebuggerStepThrough, GeneratedCode("System.Windows.Forms", "4.0.0.0")]
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(TALVITOR.ExamClient.SerialCode.frmShowBankText));
            this.wb = new WebBrowser();
            this.btnEnter = new KryptonButton();
            base.SuspendLayout();
            this.wb.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            this.wb.Location = new Point(5, 0x27);
            this.wb.MinimumSize = new Size(20, 20);
            this.wb.Name = "wb";
            this.wb.Size = new Size(0x23e, 0x189);
            this.wb.TabIndex = 0;
            this.btnEnter.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnEnter.Location = new Point(0x1f5, 0x1b7);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.OverrideDefault.Back.Color1 = Color.FromArgb(0x52, 0xae, 0xe4);
            this.btnEnter.OverrideDefault.Back.Color2 = Color.FromArgb(0x1b, 0x81, 0xcc);
            this.btnEnter.Size = new Size(0x45, 0x18);
            this.btnEnter.StateCommon.Back.Color1 = Color.FromArgb(0x52, 0xae, 0xe4);
            this.btnEnter.StateCommon.Back.Color2 = Color.FromArgb(0x1b, 0x81, 0xcc);
            this.btnEnter.StateCommon.Border.Color1 = Color.FromArgb(0x1b, 0x81, 0xcc);
            this.btnEnter.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnEnter.StateCommon.Content.ShortText.Color1 = Color.White;
            this.btnEnter.StateTracking.Border.Color1 = Color.FromArgb(0x1b, 0x81, 0xcc);
            this.btnEnter.StateTracking.Border.Color2 = Color.FromArgb(0x1b, 0x81, 0xcc);
            this.btnEnter.StateTracking.Border.Draw = InheritBool.True;
            this.btnEnter.StateTracking.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnEnter.TabIndex = 30;
            this.btnEnter.Values.Text = "确定";
            this.btnEnter.Click += new EventHandler(this.btnEnter_Click);
            base.BackColor = Color.FromArgb(0x40, 0x9d, 0xd3);
            base.ClientSize = new Size(0x246, 0x1db);
            base.Controls.Add(this.wb);
            base.Controls.Add(this.btnEnter);
            base.DrawBottom = false;
            base.Font = new Font("微软雅黑", 11f);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmShowBankText";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            base.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            base.StateCommon.Border.Rounding = 2;
            this.Text = "信息";
            base.ResumeLayout(false);
        }
    }
}
