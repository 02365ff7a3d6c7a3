// PubConstant: where the databases are. The local SQLite file and its schema script live in the program folder;
// the remote slots hold the connection strings built for the exam server (defaults from App.config appSettings).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;

namespace TALVITOR.DBUtility
{
    public static class PubConstant
    {
        /// <summary>File name of the exam server's database.</summary>
        public const string DBNAME_EXAM = "examserver.db";

        /// <summary>The local database file; created from SchemaFile when missing.</summary>
        public static string LocalDBFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ExamClient.db");

        /// <summary>The script that creates the local database.</summary>
        public static string SchemaFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "ExamClient.sql");

        private static readonly object slotLock = new object();
        private static readonly Dictionary<DatabaseType, KeyValuePair<string, DBProviderEnum>> slots =
            new Dictionary<DatabaseType, KeyValuePair<string, DBProviderEnum>>();

        /// <summary>
        /// The connection string of a slot: SQLite gives the local file; the remote slots give what
        /// BuildDBConnectionString built for them, or the App.config server when nothing was built.
        /// </summary>
        public static string GetConnectionString(DatabaseType slot)
        {
            if (slot == DatabaseType.SQLite)
            {
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                builder["Data Source"] = LocalDBFile;
                builder["Version"] = "3";
                return builder.ConnectionString;
            }
            return GetSlot(slot).Key;
        }

        public static DBProviderEnum GetProvider(DatabaseType slot)
        {
            if (slot == DatabaseType.SQLite)
            {
                return DBProviderEnum.SQLite;
            }
            return GetSlot(slot).Value;
        }

        /// <summary>
        /// Builds and keeps the connection string of a remote slot. For SQLite, host is the folder of the server
        /// database (relative to the program folder) and a missing file fails on Open.
        /// </summary>
        public static void BuildDBConnectionString(DatabaseType slot, DBProviderEnum provider, string dbName, string host, int port, string user, string pwd)
        {
            string connectionString = BuildConnectionString(provider, dbName, host, port, user, pwd);
            lock (slotLock)
            {
                slots[SlotKey(slot)] = new KeyValuePair<string, DBProviderEnum>(connectionString, provider);
            }
        }

        /// <summary>The machine number and span count of the remote settings, plain text from App.config.</summary>
        public static void GetRemoteEncryptSettings(out string machineNo, out int maxSpanCount)
        {
            machineNo = ConfigurationManager.AppSettings["RemoteMachineNo"] ?? string.Empty;
            if (!int.TryParse(ConfigurationManager.AppSettings["RemoteMaxSpanCount"], out maxSpanCount))
            {
                maxSpanCount = 0;
            }
        }

        // SqlServer and SQLServerDB name the same server as ExamDB; SystemDB is the host probe.
        private static DatabaseType SlotKey(DatabaseType slot)
        {
            return slot == DatabaseType.SystemDB ? DatabaseType.SystemDB : DatabaseType.ExamDB;
        }

        private static KeyValuePair<string, DBProviderEnum> GetSlot(DatabaseType slot)
        {
            lock (slotLock)
            {
                KeyValuePair<string, DBProviderEnum> value;
                if (slots.TryGetValue(SlotKey(slot), out value))
                {
                    return value;
                }
            }
            string machineNo;
            int maxSpanCount;
            GetRemoteEncryptSettings(out machineNo, out maxSpanCount);
            string host, user, pwd;
            DBProviderEnum provider;
            int port;
            ServerParaHelper.GetDBConnectParas(machineNo, maxSpanCount, slot, out host, out provider, out user, out pwd, out port);
            return new KeyValuePair<string, DBProviderEnum>(BuildConnectionString(provider, DBNAME_EXAM, host, port, user, pwd), provider);
        }

        private static string BuildConnectionString(DBProviderEnum provider, string dbName, string host, int port, string user, string pwd)
        {
            if (provider == DBProviderEnum.SQLite)
            {
                string folder = (host ?? string.Empty).Replace('\\', Path.DirectorySeparatorChar);
                folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder);
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                builder["Data Source"] = Path.GetFullPath(Path.Combine(folder, dbName));
                builder["Version"] = "3";
                builder["FailIfMissing"] = "True";
                return builder.ConnectionString;
            }
            SqlConnectionStringBuilder sql = new SqlConnectionStringBuilder();
            sql.DataSource = port > 0 ? host + "," + port : host;
            sql.InitialCatalog = dbName;
            sql.UserID = user ?? string.Empty;
            sql.Password = pwd ?? string.Empty;
            return sql.ConnectionString;
        }
    }
}
