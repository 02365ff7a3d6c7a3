// DBUtilityTests: the local database layer: who closes a shared connection, all-or-nothing command batches,
// the database created from its script, and decrypting stored texts.
using System;
using System.Data;
using System.IO;
using TALVITOR.DBUtility;
using TALVITOR.Utility;
using Xunit;

namespace ExamClient.Tests
{
    /// <summary>
    /// Shares the "Database" collection so these tests do not run in parallel with others that
    /// rewrite the static PubConstant paths.
    /// </summary>
    [Collection("Database")]
    public class DBUtilityTests : IDisposable
    {
        private readonly string folder;

        public DBUtilityTests()
        {
            folder = Path.Combine(Path.GetTempPath(), "h4db-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The database path lies in a new folder, so the file does not exist until a manager
            // is created.
            PubConstant.LocalDBFile = Path.Combine(folder, "ExamClient.db");
            PubConstant.SchemaFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "ExamClient.sql");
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
        public void MissingDatabaseIsCreatedFromTheScript()
        {
            Assert.False(File.Exists(PubConstant.LocalDBFile));
            SQLDBManager db = new SQLDBManager();
            // Counts come back as long. The empty CusSetting table shows the database was just
            // created.
            Assert.Equal(0L, db.ExecuteScalar("select count(*) from CusSetting"));
            Assert.True(File.Exists(PubConstant.LocalDBFile));
            // A second table from the script exists as well, not just CusSetting.
            Assert.Equal(1L, db.ExecuteScalar("select count(*) from sqlite_master where name = 'DT_CourseSubject'"));
        }

        [Fact]
        public void ConnectionIsClosedOnlyByWhoOpenedIt()
        {
            SQLDBManager owner = new SQLDBManager();
            // Open reports true only when it actually opened the connection, and false when the
            // connection was already open.
            Assert.True(owner.Connect.Open());
            Assert.False(owner.Connect.Open());
            // The borrower works on the owner's open connection and leaves it open after its
            // commands.
            SQLDBManager borrower = new SQLDBManager(owner.Connect);
            borrower.ExecuteNonQuery("insert into CusSetting (Name, Value) values (@p0, @p1)", "a", "1");
            Assert.Equal("1", borrower.ExecuteScalar("select Value from CusSetting where Name = @p0", "a"));
            Assert.Equal(ConnectionState.Open, owner.Connect.State);
            owner.Connect.Close();
            Assert.Equal(ConnectionState.Closed, owner.Connect.State);

            // A manager that opens the connection itself closes it again.
            borrower.ExecuteScalar("select count(*) from CusSetting");
            Assert.Equal(ConnectionState.Closed, owner.Connect.State);
        }

        [Fact]
        public void CommandItemsAreRolledBackWholeWhenOneFails()
        {
            SQLDBManager db = new SQLDBManager();
            DBCommandItemCollection items = new DBCommandItemCollection();
            // The first insert is valid, but the failing second command rolls it back, so the
            // count stays 0.
            items.Add("insert into CusSetting (Name, Value) values (@p0, @p1)", "first", "1");
            items.Add("insert into NoSuchTable (x) values (1)");
            Assert.ThrowsAny<Exception>(() => db.ExecuteCommandItems(items));
            Assert.Equal(0L, db.ExecuteScalar("select count(*) from CusSetting"));

            items.Clear();
            items.Add("insert into CusSetting (Name, Value) values (@p0, @p1)", "first", "1");
            items.Add("insert into CusSetting (Name, Value) values (@p0, @p1)", "second", "2");
            db.ExecuteCommandItems(items);
            Assert.Equal(2L, db.ExecuteScalar("select count(*) from CusSetting"));
        }

        [Fact]
        public void LenCountsLikeSqlServer()
        {
            // len skips trailing spaces as SQL Server does: 'ab  ' counts 2.
            Assert.Equal(2L, new SQLDBManager().ExecuteScalar("select len('ab  ')"));
        }

        [Fact]
        public void StoredTextsDecrypt()
        {
            Assert.Equal("第一题", VariableHelper.DecryptToString(DESEncrypt.Encrypt("第一题")));
            // Text that is not encrypted comes back unchanged, and DBNull becomes an empty string.
            Assert.Equal("plain", VariableHelper.DecryptToString("plain"));
            Assert.Equal(string.Empty, VariableHelper.DecryptToString(DBNull.Value));
        }
    }
}
