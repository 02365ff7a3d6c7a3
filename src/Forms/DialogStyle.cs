// DialogStyle: the look of the image buttons and captions that the dialogs added to the project
// share (the same palette values the existing dialogs set one by one).
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using TALVITOR.ExamClient.Properties;

namespace TALVITOR.ExamClient.Forms
{
    internal static class DialogStyle
    {
        /// <summary>The fixed blue-framed dialog frame with the given caption and client size.</summary>
        public static void SetForm(BaseDialogForm form, string text, int width, int height)
        {
            form.BackColor = Color.FromArgb(0, 120, 180);
            form.ClientSize = new Size(width, height);
            form.Font = new Font("宋体", 11f);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.ShowInTaskbar = false;
            form.StartPosition = FormStartPosition.CenterParent;
            form.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            form.StateCommon.Border.Rounding = 0;
            form.Text = text;
        }

        /// <summary>A 91x29 button at (x, y); primary = the blue 确定 look, otherwise the grey one.</summary>
        public static void SetButton(KryptonButton btn, string text, int x, int y, bool primary)
        {
            btn.Location = new Point(x, y);
            btn.Size = new Size(91, 29);
            btn.Values.Text = text;
            // The colour shows where the button image leaves the background bare.
            btn.StateCommon.Back.Color1 = primary ? Color.FromArgb(0, 120, 180) : Color.Gray;
            btn.StateCommon.Back.Image = primary ? Resources.button_01 : Resources.button_02;
            btn.StateCommon.Back.ImageStyle = PaletteImageStyle.Stretch;
            btn.StateCommon.Border.Color1 = Color.White;
            btn.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            btn.StateCommon.Border.Rounding = 3;
            btn.StateCommon.Content.ShortText.Color1 = Color.White;
            btn.StateCommon.Content.ShortText.Font = new Font("宋体", 10f);
            btn.StateTracking.Back.Image = primary ? Resources.button_01_hover : Resources.button_02_hover;
            btn.StatePressed.Back.Image = primary ? Resources.button_01_active : Resources.button_02_active;
        }

        /// <summary>A caption at (x, y) in the dialogs' teal text.</summary>
        public static void SetLabel(KryptonLabel lbl, string text, int x, int y)
        {
            lbl.Location = new Point(x, y);
            lbl.AutoSize = true;
            // Transparent, so the dialog's light body shows through instead of the form's blue BackColor.
            lbl.BackColor = Color.Transparent;
            lbl.Values.Text = text;
            lbl.StateCommon.ShortText.Color1 = Color.FromArgb(23, 141, 172);
            lbl.StateCommon.ShortText.Font = new Font("宋体", 10f);
        }
    }
}
