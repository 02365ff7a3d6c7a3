// DBConnect: one database connection that helpers share. Open() tells whether this call opened it, so only the
// code that opened a connection closes it. The local database is created from its script on first open.
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using Mono.Data.Sqlite;

namespace TALVITOR.DBUtility
{
    public class DBConnect
    {
        private static readonly object createLock = new object();

        // Set for the local database: the file to create and the script that creates it.
        private readonly string localFile;
        private readonly string schemaFile;

        static DBConnect()
        {
            SqlServerFunctions.Register();
        }

        public DBConnect(string connectionString, DBProviderEnum provider)
        {
            if (provider == DBProviderEnum.SQLite)
            {
                Connection = new SqliteConnection(connectionString);
            }
            else
            {
                Connection = new SqlConnection(connectionString);
            }
        }

        internal DBConnect(string localFile, string schemaFile)
            : this(PubConstant.GetConnectionString(DatabaseType.SQLite), DBProviderEnum.SQLite)
        {
            this.localFile = localFile;
            this.schemaFile = schemaFile;
        }

        public DbConnection Connection { get; private set; }

        public DbTransaction Transaction { get; set; }

        public ConnectionState State
        {
            get { return Connection.State; }
        }

        /// <summary>Opens the connection if it is not open; true only if this call opened it.</summary>
        public bool Open()
        {
            if (Connection.State == ConnectionState.Open)
            {
                return false;
            }
            if (Connection.State != ConnectionState.Closed)
            {
                Connection.Close();
            }
            if (localFile != null)
            {
                CreateLocalDatabase(localFile, schemaFile);
            }
            Connection.Open();
            return true;
        }

        public void Close()
        {
            if (Transaction != null)
            {
                Transaction.Dispose();
                Transaction = null;
            }
            Connection.Close();
        }

        /// <summary>
        /// Creates the database file from the script when it is missing. The script runs on a temporary file that
        /// is moved into place only once it has run whole.
        /// </summary>
        private static void CreateLocalDatabase(string file, string script)
        {
            lock (createLock)
            {
                if (File.Exists(file))
                {
                    return;
                }
                string sql = File.ReadAllText(script);
                string folder = Path.GetDirectoryName(Path.GetFullPath(file));
                Directory.CreateDirectory(folder);
                string temp = file + ".new";
                File.Delete(temp);
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                builder["Data Source"] = temp;
                builder["Version"] = "3";
                try
                {
                    using (SqliteConnection connection = new SqliteConnection(builder.ConnectionString))
                    {
                        connection.Open();
                        using (SqliteTransaction transaction = connection.BeginTransaction())
                        using (SqliteCommand command = connection.CreateCommand())
                        {
                            command.Transaction = transaction;
                            command.CommandText = sql;
                            command.ExecuteNonQuery();
                            transaction.Commit();
                        }
                    }
                    File.Move(temp, file);
                }
                finally
                {
                    File.Delete(temp);
                }
            }
        }
    }
}
