// SubjectFileDownloader: fills a course on this machine in one go (chapters, outline, questions and their full
// details), the way the client installs a course package, reporting its progress through DownloaderStatusChanged.
// The stand-in server keeps no package files, so the package is read from the server's rows of the course.
using System;
using System.Collections.Generic;
using System.Data;
using TALVITOR.DBUtility;
using TALVITOR.ExamClient.Forms;

namespace TALVITOR.BLLClient
{
    public class SubjectFileDownloader
    {
        // Event Type codes (DownloaderMessageEventArgs).
        private const int DownloadStart = 0;
        private const int DownloadProgress = 1;
        private const int Downloaded = 2;
        private const int InstallStart = 10;
        private const int InstallProgress = 11;
        private const int ChaptersReady = 12;

        public event DownloaderMessageEventHandler DownloaderStatusChanged;

        /// <summary>
        /// Replaces the course's local content with the server's for the district ("" = all) and records the course
        /// as synced. False when nothing was done: the server offers nothing for the course, or the download failed
        /// (the local content is then left as it was).
        /// </summary>
        public bool DownloadCourseFile(int courseId, int courseType, string district)
        {
            int total;
            int chapterCount;
            try
            {
                ClientDataExchange cde = new ClientDataExchange(string.Empty);
                string serverNow;
                DataTable chapters = cde.LoadCourseChapterIdNeedDownload(courseId, courseType + 10, district, true, out serverNow);
                DataTable outlines = cde.LoadCourseOutlineIdNeedDownload(courseId, courseType + 10, district, true, out serverNow);
                DataTable subjects = cde.LoadCourseSubjectIdNeedDownload(courseId, courseType, true, district, out serverNow);
                chapterCount = chapters.Rows.Count;
                total = chapters.Rows.Count + outlines.Rows.Count + subjects.Rows.Count;
                if (total == 0)
                {
                    return false;
                }

                Raise(DownloadStart, total);
                DBCommandItemCollection items = new DBCommandItemCollection();
                cde.AddClearCourse(items, courseId);
                cde.DownloadCourseChapter(chapters, ref items);
                Raise(DownloadProgress, chapters.Rows.Count);
                cde.DownloadCourseOutline(outlines, ref items);
                Raise(DownloadProgress, outlines.Rows.Count);
                cde.DownloadCourseSubjectSimple(courseId, subjects, ref items);
                List<int> ids = new List<int>();
                foreach (DataRow row in subjects.Rows)
                {
                    ids.Add(Convert.ToInt32(row["SubjectId"]));
                }
                for (int first = 0; first < ids.Count; first += 200)
                {
                    DataTable details = cde.DownloadCourseSubjectFromServer(courseId, ids.GetRange(first, Math.Min(200, ids.Count - first)));
                    details.Columns.Add("Level", typeof(string));
                    foreach (DataRow row in details.Rows)
                    {
                        row["Level"] = "1";
                    }
                    cde.AddCopy(items, "TestContent", details);
                }
                Raise(DownloadProgress, subjects.Rows.Count);
                Raise(Downloaded, total);

                Raise(InstallStart, total);
                cde.UpdateCourseChapterChangeDate(courseId, serverNow, ref items);
                cde.UpdateCourseOutlineChangeDate(courseId, serverNow, ref items);
                cde.UpdateCourseSubjectChangeDate(courseId, serverNow, ref items);
                cde.AddDownloadLog(items, courseId, serverNow);
                cde.ExecuteDBCommandItems(items);
            }
            catch
            {
                return false;
            }
            Raise(InstallProgress, total);
            Raise(ChaptersReady, chapterCount);
            return true;
        }

        private void Raise(int type, int value)
        {
            DownloaderMessageEventHandler handler = DownloaderStatusChanged;
            if (handler != null)
            {
                handler(this, new DownloaderMessageEventArgs(type, value));
            }
        }
    }
}
