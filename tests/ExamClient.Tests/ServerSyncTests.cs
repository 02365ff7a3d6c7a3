// ServerSyncTests: the exam server stand-in (stubs/examserver) with the remote helpers and ClientDataExchange:
// base-data and course sync, answer upload, member registration and login, the licence refusal, going offline.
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
            folder = Path.Combine(Path.GetTempPath(), "h5sync-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string serverFile = Path.Combine(folder, PubConstant.DBNAME_EXAM);
            server = new SQLDBManager("Data Source=" + serverFile + ";Version=3", DBProviderEnum.SQLite);
            server.ExecuteNonQuery(File.ReadAllText(Path.Combine(repo, "stubs", "examserver", "schema.sql"))
                + File.ReadAllText(Path.Combine(repo, "stubs", "examserver", "sample.sql")));
            PubConstant.BuildDBConnectionString(DatabaseType.ExamDB, DBProviderEnum.SQLite, PubConstant.DBNAME_EXAM, folder, 0, "", "");
            PubConstant.SchemaFile = Path.Combine(repo, "src", "Data", "ExamClient.sql");
            PubConstant.LocalDBFile = Path.Combine(folder, "ExamClient.db");
            local = new SQLDBManager();
            LoginInformation.LoginUserId = 0;
        }

        public void Dispose()
        {
            try
            {
                Directory.Delete(folder, true);
            }
            catch (IOException)
            {
            }
        }

        [Fact]
        public void BaseDataSyncFillsTheCatalogueAndSettings()
        {
            ClientDataExchange cde = new ClientDataExchange(DatabaseType.SqlServer, "M1");
            Assert.True(cde.BeginDownload());
            DataTable remote = cde.LoadRemoteBaseItemChangeList();
            foreach (DataRow item in cde.LoadLocalBaseItemChangeList().Rows)
            {
                DataRow match = remote.Select("ItemId=" + item["ItemId"])[0];
                cde.DownloadBaseItem(item["ItemName"].ToString(), false, "", TypeConvert.ToDateTimeString(match["ChangeDate"]));
            }
            cde.EndDownload();

            Assert.Equal(2L, Scalar("select count(*) from Course"));
            Assert.Equal(7L, Scalar("select count(*) from CourseClass"));
            Assert.Equal("true", Scalar("select Value from CusSetting where Name='fileend'"));
            Assert.Equal(1L, Scalar("select count(*) from Host"));
            Assert.Equal(0L, Scalar("select count(*) from BaseItem where ChangeDate is null"));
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
            Assert.Empty(cde.LoadCourseChapterIdNeedDownload(1001, 10, "", false, out now).Rows);

            // Full details, as the download workers and the writer do it.
            Assert.True(cde.NeedDownloadFullSubjectInfo(1001));
            DataTable pending = cde.LoadCourseSubjectIdNeedDownloadByLocal(1001);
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
                target["Level"] = "1";
                DBCommandItemCollection save = new DBCommandItemCollection();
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
            downloader.DownloaderStatusChanged += delegate(object sender, DownloaderMessageEventArgs e) { types.Add(e.Type); };

            Assert.True(downloader.DownloadCourseFile(1001, 0, ""));
            Assert.Equal(10L, Scalar("select count(*) from TestContent where Level='1'"));
            Assert.Equal(12, types[types.Count - 1]);
            Assert.False(downloader.DownloadCourseFile(9999, 0, ""));
        }

        [Fact]
        public void RecordedAnswerReachesTheServerOnce()
        {
            new CourseHelper().UpdateSubjectMyAnswerAndDate(100101, "A.", true);
            ClientDataExchange cde = new ClientDataExchange(DatabaseType.SQLite, "M1");

            Assert.True(cde.BeginUpload());
            cde.UploadTaskToServer();
            cde.EndUpload();
            Assert.Equal("A.", server.ExecuteScalar("select MyAnswer from UserSubjectHistory where MachineId='M1' and SubjectId=100101"));

            server.ExecuteNonQuery("delete from UserSubjectHistory");
            Assert.False(cde.BeginUpload());
            cde.UploadTaskToServer();
            Assert.Equal(0L, server.ExecuteScalar("select count(*) from UserSubjectHistory"));
        }

        [Fact]
        public void MemberRegistersAndLogsInAndWrongPasswordOrTakenNameIsRefused()
        {
            CustomerRHelper customers = new CustomerRHelper();
            int id = customers.CreateNewCustomer("tester", "secret", "tester@example.com", "", "北京", "M1");

            Assert.True(id > 0);
            Assert.Equal(id, customers.CustomerLogin("tester", "secret"));
            Assert.True(customers.CustomerLogin("tester", "Secret") <= 0);
            Assert.Equal(-1, customers.CreateNewCustomer("Tester", "other", "other@example.com", "", "", "M2"));
            Assert.Equal(0L, server.ExecuteScalar("select count(*) from Customer where PasswordHash like '%secret%'"));
        }

        [Fact]
        public void SerialCodeAndTrialRegistrationAreRefused()
        {
            SerialCodeRHelper licence = new SerialCodeRHelper();

            Assert.True(licence.RegisterSerialCode(2001, "M1", "ABCD-EFGH-IJKL") <= 0);
            Assert.True(licence.TryRegister(2001, "M1") <= 0);
        }

        [Fact]
        public void ServerTimeThrowsWhenTheServerFileIsMissing()
        {
            string empty = Path.Combine(folder, "offline");
            Directory.CreateDirectory(empty);
            PubConstant.BuildDBConnectionString(DatabaseType.ExamDB, DBProviderEnum.SQLite, PubConstant.DBNAME_EXAM, empty, 0, "", "");

            Assert.ThrowsAny<Exception>(() => new SerialCodeRHelper().GetServerTime());
        }

        private object Scalar(string sql)
        {
            return local.ExecuteScalar(sql);
        }

        private static string RepoRoot([CallerFilePath] string path = "")
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(path), "..", ".."));
        }
    }
}
