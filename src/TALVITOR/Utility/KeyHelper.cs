// KeyHelper: KeyPress filter for number boxes; the rule is AppFun.ValidateNumeric's.
using System.Windows.Forms;
using TALVITOR.ExamClient;

namespace TALVITOR.Utility
{
    public static class KeyHelper
    {
        /// <summary>
        /// Lets only digits, backspace, Enter and, when allowed, one '-' and one '.' through.
        /// </summary>
        public static void ValidateNumeric(object sender, ref KeyPressEventArgs e, bool allowSign, bool allowPoint)
        {
            AppFun.ValidateNumeric(sender, ref e, allowSign, allowPoint);
        }
    }
}
