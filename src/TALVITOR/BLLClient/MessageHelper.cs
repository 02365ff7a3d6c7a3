// MessageHelper: the announcements and photo ads that rotate on the main window.
using System.Data;
using TALVITOR.DBUtility;

namespace TALVITOR.BLLClient
{
    public class MessageHelper
    {
        private readonly SQLDBManager db = new SQLDBManager();

        /// <summary>Seconds each announcement stays.</summary>
        public int GetMessageShowPeriod()
        {
            return 10;
        }

        /// <summary>Seconds each photo ad stays.</summary>
        public int GetPhotoADShowPeriod()
        {
            return 15;
        }

        /// <summary>The announcements for a course and for all courses: CourseId (0 = all), MsgText (encrypted), HtmlPath.</summary>
        public DataTable LoadMessage(int courseId)
        {
            return db.ExecuteDataTable("select CourseId, MsgText, HtmlPath from Message where CourseId in (0, @p0) order by MsgId", courseId);
        }

        /// <summary>The photo ads in order, read by position: [3] the link (encrypted), [5] the image.</summary>
        public DataTable LoadPhotoAd()
        {
            return db.ExecuteDataTable("select AdId, AdName, OrderNo, LinkUrl, ChangeDate, Image from PhotoAd order by OrderNo, AdId");
        }
    }
}
