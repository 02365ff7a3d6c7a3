// CLLine: a thin divider line (its BackColor is the line), used between the sub-class buttons.
using System.Windows.Forms;

namespace TALVITOR.ExamClient.Forms
{
    public class CLLine : Control
    {
        public CLLine()
        {
            TabStop = false;
        }
    }
}
