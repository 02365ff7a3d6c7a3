/*
 * Shows a modal dialog that lists the districts returned by CusSettingHelper.LoadDistrictList,
 * optionally preceded by one extra entry, and saves the confirmed choice through SetDistrict. The
 * constructor builds the controls and then fills the list. The Enter button, or a double-click on
 * a selected row, records the choice in SelectedDistrict, maps the extra entry to an empty string
 * and closes with DialogResult.OK. Callers read SelectedDistrict after ShowDialog returns OK.
 */
using ComponentFactory.Krypton.Toolkit;
using TALVITOR.BLLClient;
using TALVITOR.ExamClient.Forms;
using TALVITOR.Utility;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace TALVITOR.ExamClient.Subject {
    public class frmSelectDistrict : BaseDialogForm {
        private IContainer components;
        private KryptonLabel kryptonLabel2;
        private KryptonPanel kryptonPanel2;
        private KryptonListBox tlList;
        private KryptonButton btnClose;
        private KryptonButton btnEnter;
        private CusSettingHelper dalExchange;
        private DataTable tblDistrict;
        private string _selectedDistrict;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent() {
            tlList = new KryptonListBox();
            kryptonPanel2 = new KryptonPanel();
            kryptonLabel2 = new KryptonLabel();
            btnClose = new KryptonButton();
            btnEnter = new KryptonButton();
            ((ISupportInitialize)kryptonPanel2).BeginInit();
            SuspendLayout();

            tlList.Location = new Point(17, 73);
            tlList.Name = PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(29624);
            tlList.Size = new Size(268, 239);
            tlList.TabIndex = 15;
            tlList.MouseDoubleClick += tlList_MouseDoubleClick;
            tlList.DoubleClick += tlList_DoubleClick;

            kryptonPanel2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            kryptonPanel2.Location = new Point(17, 320);
            kryptonPanel2.Name = PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(744);
            kryptonPanel2.Size = new Size(274, 2);
            kryptonPanel2.TabIndex = 14;

            kryptonLabel2.Location = new Point(12, 49);
            kryptonLabel2.Name = PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(926);
            kryptonLabel2.Size = new Size(60, 18);
            kryptonLabel2.StateCommon.ShortText.Font = new Font(PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(0), 9F, FontStyle.Bold, GraphicsUnit.Point, 134);
            kryptonLabel2.TabIndex = 6;
            kryptonLabel2.Values.Text = PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(29640);

            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new Point(199, 337);
            btnClose.Name = PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(1014);
            btnClose.OverrideDefault.Back.Image = Properties.Resources.button_02;
            btnClose.OverrideDefault.Border.Color1 = Color.White;
            btnClose.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.All;
            btnClose.Size = new Size(91, 29);
            btnClose.StateCommon.Back.Image = Properties.Resources.button_02;
            btnClose.StateCommon.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
            btnClose.StateCommon.Border.Color1 = Color.White;
            btnClose.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            btnClose.StateCommon.Border.Rounding = 3;
            btnClose.StateCommon.Content.ShortText.Color1 = Color.White;
            btnClose.StateCommon.Content.ShortText.Font = new Font(PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(1034), 10F);
            btnClose.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            btnClose.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            btnClose.StatePressed.Back.Image = Properties.Resources.button_02_active;
            btnClose.StatePressed.Border.Color1 = Color.White;
            btnClose.StatePressed.Border.DrawBorders = PaletteDrawBorders.All;
            btnClose.StateTracking.Back.Image = Properties.Resources.button_02_hover;
            btnClose.StateTracking.Border.Color1 = Color.White;
            btnClose.StateTracking.Border.DrawBorders = PaletteDrawBorders.All;
            btnClose.TabIndex = 82;
            btnClose.Values.Text = PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(26724);

            btnEnter.DialogResult = DialogResult.None;
            btnEnter.Location = new Point(89, 337);
            btnEnter.Name = PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(14550);
            btnEnter.OverrideDefault.Back.Image = Properties.Resources.button_01;
            btnEnter.OverrideDefault.Border.Color1 = Color.White;
            btnEnter.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.All;
            btnEnter.Size = new Size(91, 29);
            btnEnter.StateCommon.Back.Image = Properties.Resources.button_01;
            btnEnter.StateCommon.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
            btnEnter.StateCommon.Border.Color1 = Color.White;
            btnEnter.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            btnEnter.StateCommon.Border.Rounding = 3;
            btnEnter.StateCommon.Content.ShortText.Color1 = Color.White;
            btnEnter.StateCommon.Content.ShortText.Font = new Font(PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(1034), 10F);
            btnEnter.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            btnEnter.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            btnEnter.StatePressed.Back.Image = Properties.Resources.button_01_active;
            btnEnter.StatePressed.Border.Color1 = Color.White;
            btnEnter.StatePressed.Border.DrawBorders = PaletteDrawBorders.All;
            btnEnter.StateTracking.Back.Image = Properties.Resources.button_01_hover;
            btnEnter.StateTracking.Border.Color1 = Color.White;
            btnEnter.StateTracking.Border.DrawBorders = PaletteDrawBorders.All;
            btnEnter.TabIndex = 81;
            btnEnter.Values.Text = PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(1092);
            btnEnter.Click += btnEnter_Click;

            BackColor = Color.FromArgb(0, 120, 180);
            ClientSize = new Size(307, 378);
            Controls.Add(btnClose);
            Controls.Add(btnEnter);
            Controls.Add(kryptonLabel2);
            Controls.Add(tlList);
            Controls.Add(kryptonPanel2);
            Font = new Font(PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(0), 11F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(29652);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            base.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            base.StateCommon.Border.Rounding = 0;
            Text = PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(29690);
            ((ISupportInitialize)kryptonPanel2).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        public string SelectedDistrict {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _selectedDistrict; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public frmSelectDistrict(bool hadAllDistrict) {
            // Starts empty, so SelectedDistrict stays empty if the dialog is cancelled or loading
            // fails.
            _selectedDistrict = string.Empty;
            InitializeComponent();

            // A load failure is reported in a message box and the form still opens, possibly with
            // an empty or partial list.
            try {
                dalExchange = new CusSettingHelper();
                _init(hadAllDistrict);
            } catch (Exception ex) {
                AppFun.ShowErrorMessage(ex.Message, Text);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void _init(bool hadAllDistrict) {
            tblDistrict = dalExchange.LoadDistrictList();
            // The extra entry is added before the table rows, so it sits at index 0.
            if (hadAllDistrict) {
                tlList.Items.Add(PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(1664));
            }

            foreach (DataRow dr in tblDistrict.Rows) {
                tlList.Items.Add(TypeConvert.ToString(dr[PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(29702)]));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnEnter_Click(object sender, EventArgs e) {
            try {
                if (tlList.SelectedIndex >= 0) {
                    _selectedDistrict = tlList.SelectedItem.ToString();
                    // The extra entry added in _init is turned into an empty string, both in
                    // SelectedDistrict and in the saved setting.
                    if (_selectedDistrict == PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(1664)) {
                        _selectedDistrict = string.Empty;
                    }

                    // The setting is saved only on this path, so cancelling the dialog leaves it
                    // unchanged.
                    dalExchange.SetDistrict(_selectedDistrict);
                    DialogResult = DialogResult.OK;
                    Close();
                } else {
                    AppFun.ShowErrorMessage(PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(29720), Text);
                }
            } catch {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void tlList_MouseDoubleClick(object sender, MouseEventArgs e) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void tlList_DoubleClick(object sender, EventArgs e) {
            // Double-clicking with no selected row does nothing, so the Enter button's error
            // message is not shown.
            if (tlList.SelectedIndex >= 0) {
                btnEnter.PerformClick();
            }
        }
    }
}
