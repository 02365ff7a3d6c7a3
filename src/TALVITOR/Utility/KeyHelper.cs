// KeyHelper: KeyPress filter for number boxes (the same rule as AppFun.ValidateNumeric).
using System.Windows.Forms;

namespace TALVITOR.Utility
{
    public static class KeyHelper
    {
        /// <summary>
        /// Lets only digits, backspace, Enter and, when allowed, one '-' and one '.' through.
        /// </summary>
        public static void ValidateNumeric(object sender, ref KeyPressEventArgs e, bool allowSign, bool allowPoint)
        {
            char c = e.KeyChar;
            TextBoxBase box = sender as TextBoxBase;
            string text = box != null ? box.Text : string.Empty;
            bool accept;
            if (c == '-')
            {
                accept = allowSign && text.IndexOf('-') == -1;
            }
            else if (c == '.')
            {
                accept = false;
                if (allowPoint)
                {
                    int pointIndex = text.IndexOf('.');
                    if (pointIndex == -1)
                    {
                        accept = true;
                    }
                    else if (box != null && pointIndex == box.SelectionStart)
                    {
                        // '.' typed just before the existing point moves the caret past it.
                        box.SelectionStart += 1;
                    }
                }
            }
            else
            {
                accept = c == '\b' || c == '\r' || (c >= '0' && c <= '9');
            }
            e.Handled = !accept;
        }
    }
}
