// TrendIcons: the up / down / level icons beside the "latest mock exam" line on the main form.
// They are blank placeholders.
using System.Drawing;

namespace TALVITOR.ExamClient
{
    public static class TrendIcons
    {
        public static readonly Image Icon_Trend_Up = new Bitmap(16, 16);
        public static readonly Image Icon_Trend_Down = new Bitmap(16, 16);
        public static readonly Image Icon_Trend = new Bitmap(16, 16);
    }
}
