// ServerSyncTests: the exam server stand-in (stubs/examserver) with ClientDataExchange and the remote helpers:
// a course sync and its file-package form, and a member stored with a hashed password.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;
using TALVITOR.BLLClient;
using TALVITOR.DBUtility;
using TALVITOR.ExamClient.Forms;
using TALVITOR.Utility;
using Xunit;

namespace ExamClient.Tests
{
    /// <summary>
    /// Runs the client's sync and member code against a server SQLite database built from the
    /// schema and sample scripts, then checks the results in a separate local database through
    /// Scalar. The constructor creates both databases in a new temp folder and points the static
    /// PubConstant settings at them, so each test reads and writes there, and Dispose deletes that
    /// folder. Tests in the Database collection run one at a time, not in parallel.
    /// </summary>
    [Collection("Database")]
    public class ServerSyncTests : IDisposable
    {
        private readonly string folder;
        private readonly SQLDBManager server;
        private readonly SQLDBManager local;

        // A fresh server database built from the stand-in's scripts, and a fresh local database, in a temp folder.
        public ServerSyncTests()
        {
            string repo = RepoRoot();
            // A GUID in the folder name gives each test instance its own directory, so test
            // instances do not share database files.
            folder = Path.Combine(Path.GetTempPath(), "h5sync-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string serverFile = Path.Combine(folder, PubConstant.DBNAME_EXAM);
            server = new SQLDBManager("Data Source=" + serverFile + ";Version=3", DBProviderEnum.SQLite);
            // Both scripts run as one batch, with the schema first, so the sample rows are
            // inserted after their tables exist.
            server.ExecuteNonQuery(File.ReadAllText(Path.Combine(repo, "stubs", "examserver", "schema.sql"))
                + File.ReadAllText(Path.Combine(repo, "stubs", "examserver", "sample.sql")));
            // Builds the exam connection from the same folder and file name that serverFile uses.
            PubConstant.BuildDBConnectionString(DatabaseType.ExamDB, DBProviderEnum.SQLite, PubConstant.DBNAME_EXAM, folder, 0, "", "");
            PubConstant.SchemaFile = Path.Combine(repo, "src", "Data", "ExamClient.sql");
            PubConstant.LocalDBFile = Path.Combine(folder, "ExamClient.db");
            // The local manager is created only after SchemaFile and LocalDBFile are set above.
            local = new SQLDBManager();
            // LoginUserId is static, so each test resets it to 0 before it runs.
            LoginInformation.LoginUserId = 0;
        }

        public void Dispose()
        {
            try
            {
                // An IOException, such as a file still held open, leaves the folder behind instead
                // of failing the test.
                Directory.Delete(folder, true);
            }
            catch (IOException)
            {
            }
        }

        [Fact]
        public void CourseSyncFillsChaptersQuestionsAndDetailsThenHasNothingNew()
        {
            ClientDataExchange cde = new ClientDataExchange(DatabaseType.SqlServer, "M1");
            string now;
            DBCommandItemCollection items = new DBCommandItemCollection();
            foreach (DataRow row in cde.LoadCourseChapterIdNeedDownload(1001, 10, "", false, out now).Rows)
            {
                cde.DownloadCourseChapter(Convert.ToInt32(row["ChapterId"]), ref items);
            }
            cde.UpdateCourseChapterChangeDate(1001, now, ref items);
            cde.DownloadCourseSubjectSimple(1001, cde.LoadCourseSubjectIdNeedDownload(1001, 0, false, "", out now), ref items);
            cde.UpdateCourseSubjectChangeDate(1001, now, ref items);
            cde.ExecuteDBCommandItems(items);
            cde.UpdateCourseItemDeleteDate(1001, true);

            Assert.Equal(4L, Scalar("select count(*) from Chapter where CourseId=1001"));
            Assert.Equal(10L, Scalar("select count(*) from Subject where CourseId=1001"));
            Assert.True(cde.CheckHadCourseDownloadLog(1001));
            // After the change date is stored, the test expects a second query for changed
            // chapters to return no rows.
            Assert.Empty(cde.LoadCourseChapterIdNeedDownload(1001, 10, "", false, out now).Rows);

            // Full details, as the download workers and the writer do it.
            Assert.True(cde.NeedDownloadFullSubjectInfo(1001));
            DataTable pending = cde.LoadCourseSubjectIdNeedDownloadByLocal(1001);
            // With SubjectId as the primary key, Rows.Find can match each server row to its
            // pending local row.
            pending.PrimaryKey = new[] { pending.Columns["SubjectId"] };
            List<int> ids = new List<int>();
            foreach (DataRow row in pending.Rows)
            {
                ids.Add(Convert.ToInt32(row["SubjectId"]));
            }
            foreach (DataRow row in cde.DownloadCourseSubjectFromServer(1001, ids).Rows)
            {
                DataRow target = pending.Rows.Find(row["SubjectId"]);
                target["BestSummary"] = row["BestSummary"];
                // Level "1" is the value the file-downloader test counts, where all 10 subjects
                // must end with Level '1'.
                target["Level"] = "1";
                DBCommandItemCollection save = new DBCommandItemCollection();
                // Each subject is saved in its own batch as soon as its server row is merged.
                cde.DownloadCourseSubject(target, ref save, true);
                cde.ExecuteDBCommandItems(save);
            }
            Assert.False(cde.NeedDownloadFullSubjectInfo(1001));
            Assert.Equal(0L, Scalar("select count(*) from TestContent where BestSummary is null"));
        }

        [Fact]
        public void FileDownloaderFillsTheCourseAndReportsChaptersReady()
        {
            List<int> types = new List<int>();
            SubjectFileDownloader downloader = new SubjectFileDownloader();
            // Records every event type in order, so the final one can be checked.
            downloader.DownloaderStatusChanged += delegate(object sender, DownloaderMessageEventArgs e) { types.Add(e.Type); };

            Assert.True(downloader.DownloadCourseFile(1001, 0, ""));
            Assert.Equal(10L, Scalar("select count(*) from TestContent where Level='1'"));
            // The last reported event type must be 12.
            Assert.Equal(12, types[types.Count - 1]);
            // Course 9999 must make the call return false.
            Assert.False(downloader.DownloadCourseFile(9999, 0, ""));
        }

        [Fact]
        public void MemberRegistersAndLogsInAndWrongPasswordOrTakenNameIsRefused()
        {
            CustomerRHelper customers = new CustomerRHelper();
            int id = customers.CreateNewCustomer("tester", "secret", "tester@example.com", "", "北京", "M1");

            Assert.True(id > 0);
            Assert.Equal(id, customers.CustomerLogin("tester", "secret"));
            Assert.True(customers.CustomerLogin("tester", "Secret") <= 0);
            // "Tester" differs from the existing name only in case and is refused with -1, so the
            // name check ignores case.
            Assert.Equal(-1, customers.CreateNewCustomer("Tester", "other", "other@example.com", "", "", "M2"));
            // The LIKE search shows that the plain password does not appear anywhere in the stored
            // PasswordHash.
            Assert.Equal(0L, server.ExecuteScalar("select count(*) from Customer where PasswordHash like '%secret%'"));
        }

        private object Scalar(string sql)
        {
            return local.ExecuteScalar(sql);
        }

        private static string RepoRoot([CallerFilePath] string path = "")
        {
            // CallerFilePath gives the compile-time path of this file, and two levels up from
            // tests/ExamClient.Tests is the repository root.
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(path), "..", ".."));
        }
    }
}
