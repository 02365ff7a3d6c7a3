// SQLDBManager: runs SQL on one database (the local SQLite file, the exam server, or a given connection string).
// Values bind to @p0, @p1, ... in the SQL. A method opens the connection only if it is closed and then closes it
// again, so a connection opened by its owner stays open for it.
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using Mono.Data.Sqlite;

namespace TALVITOR.DBUtility
{
    /// <summary>
    /// Each instance wraps one DBConnect, and managers built on the same DBConnect share its open
    /// state and its Transaction, so a transaction begun through one of them is picked up by the
    /// commands of the others in CreateCommand.
    /// </summary>
    public class SQLDBManager
    {
        // True while a transaction begun by BeginTran holds a connection that BeginTran opened.
        private bool tranOpenedConnection;

        /// <summary>The local database.</summary>
        public SQLDBManager()
            : this(DatabaseType.SQLite)
        {
        }

        public SQLDBManager(DatabaseType slot)
        {
            // The local slot gets the DBConnect that knows the file and its script, so the first
            // Open creates the database; remote slots take their provider and connection string
            // from PubConstant, which falls back to the config file when none was built.
            if (slot == DatabaseType.SQLite)
            {
                Connect = new DBConnect(PubConstant.LocalDBFile, PubConstant.SchemaFile);
                Provider = DBProviderEnum.SQLite;
            }
            else
            {
                Provider = PubConstant.GetProvider(slot);
                Connect = new DBConnect(PubConstant.GetConnectionString(slot), Provider);
            }
        }

        public SQLDBManager(string connectionString, DBProviderEnum provider)
        {
            Provider = provider;
            Connect = new DBConnect(connectionString, provider);
        }

        /// <summary>Works on a connection that another helper owns.</summary>
        public SQLDBManager(DBConnect connect)
        {
            Connect = connect;
            // The provider is inferred from the connection's runtime type: anything but a
            // SqliteConnection counts as SQL Server, and that choice decides the ServerTime query,
            // the adapter type and how values are converted.
            Provider = connect.Connection is SqliteConnection ? DBProviderEnum.SQLite : DBProviderEnum.SQLClient;
        }

        public DBConnect Connect { get; private set; }

        public DBProviderEnum Provider { get; private set; }

        /// <summary>The database's clock, "yyyy-MM-dd HH:mm:ss".</summary>
        public string ServerTime
        {
            get
            {
                // Both queries give 19 characters in the same layout (style 120 of convert is
                // yyyy-mm-dd hh:mi:ss), so callers can parse either result the same way.
                string sql = Provider == DBProviderEnum.SQLite
                    ? "select strftime('%Y-%m-%d %H:%M:%S', 'now', 'localtime')"
                    : "select convert(varchar(19), getdate(), 120)";
                // Convert.ToString gives an empty string when the scalar is null.
                return Convert.ToString(ExecuteScalar(sql));
            }
        }

        public DataTable ExecuteDataTable(string sql, params object[] values)
        {
            // opened is true only when this call opened the connection, so a connection the caller
            // opened earlier, for example by BeginTran, stays open after the fill.
            bool opened = Connect.Open();
            try
            {
                using (DbCommand command = CreateCommand(sql, values))
                using (DbDataAdapter adapter = CreateAdapter(command))
                {
                    DataTable table = new DataTable();
                    adapter.Fill(table);
                    return table;
                }
            }
            finally
            {
                if (opened)
                {
                    Connect.Close();
                }
            }
        }

        public int ExecuteNonQuery(string sql, params object[] values)
        {
            bool opened = Connect.Open();
            try
            {
                using (DbCommand command = CreateCommand(sql, values))
                {
                    return command.ExecuteNonQuery();
                }
            }
            finally
            {
                if (opened)
                {
                    Connect.Close();
                }
            }
        }

        /// <summary>The first column of the first row, or null when there is no row.</summary>
        public object ExecuteScalar(string sql, params object[] values)
        {
            bool opened = Connect.Open();
            try
            {
                using (DbCommand command = CreateCommand(sql, values))
                {
                    return command.ExecuteScalar();
                }
            }
            finally
            {
                if (opened)
                {
                    Connect.Close();
                }
            }
        }

        /// <summary>
        /// Runs the commands in one transaction: all of them or, when one fails, none (the error is rethrown).
        /// Inside a transaction begun earlier on this connection they join that one, and its owner decides.
        /// </summary>
        public void ExecuteCommandItems(DBCommandItemCollection items)
        {
            bool opened = Connect.Open();
            DbTransaction own = null;
            try
            {
                // Only when no transaction is pending does this method begin and own one;
                // otherwise each command joins the pending one through CreateCommand, and
                // committing or rolling back is left to whoever began it.
                if (Connect.Transaction == null)
                {
                    own = Connect.Connection.BeginTransaction();
                    // Stored on Connect so that CreateCommand binds every queued command to this
                    // transaction.
                    Connect.Transaction = own;
                }
                // Commands run in queue order, and the first one that throws stops the rest; an
                // empty collection commits an empty transaction.
                foreach (DBCommandItem item in items)
                {
                    using (DbCommand command = CreateCommand(item.Sql, item.Values))
                    {
                        command.ExecuteNonQuery();
                    }
                }
                if (own != null)
                {
                    own.Commit();
                }
            }
            catch
            {
                if (own != null)
                {
                    // Only a transaction this call began is rolled back; a joined one is left to
                    // its owner, who still gets the rethrown error.
                    own.Rollback();
                }
                throw;
            }
            finally
            {
                if (own != null)
                {
                    own.Dispose();
                    // Cleared so that later commands on this connection are not bound to a
                    // finished transaction, and so that Close does not dispose it again.
                    Connect.Transaction = null;
                }
                if (opened)
                {
                    Connect.Close();
                }
            }
        }

        public void BeginTran()
        {
            // Remembers whether BeginTran opened the connection, so EndTran closes it only then.
            // CommitTran or RollbackTran must follow, and calls made in between through any
            // manager sharing Connect run inside this transaction.
            tranOpenedConnection = Connect.Open();
            Connect.Transaction = Connect.Connection.BeginTransaction();
        }

        public void CommitTran()
        {
            EndTran(true);
        }

        public void RollbackTran()
        {
            EndTran(false);
        }

        /// <summary>The literal of a boolean in SQL, "1" or "0" on both providers.</summary>
        public string GetBooleanValueInSql(bool value)
        {
            return value ? "1" : "0";
        }

        private void EndTran(bool commit)
        {
            DbTransaction transaction = Connect.Transaction;
            if (transaction == null)
            {
                // With no pending transaction, Commit and Rollback return without effect, as with
                // a second call or a call made without BeginTran.
                return;
            }
            try
            {
                if (commit)
                {
                    transaction.Commit();
                }
                else
                {
                    transaction.Rollback();
                }
            }
            finally
            {
                // The finally runs even when Commit or Rollback throws, so the transaction is
                // released and the connection closed if BeginTran opened it, while the error still
                // reaches the caller.
                transaction.Dispose();
                Connect.Transaction = null;
                if (tranOpenedConnection)
                {
                    tranOpenedConnection = false;
                    Connect.Close();
                }
            }
        }

        private DbCommand CreateCommand(string sql, object[] values)
        {
            DbCommand command = Connect.Connection.CreateCommand();
            command.CommandText = sql;
            // The current transaction, or null when there is none, is attached, which is what
            // makes every method run inside a pending transaction.
            command.Transaction = Connect.Transaction;
            if (values != null)
            {
                for (int i = 0; i < values.Length; i++)
                {
                    DbParameter parameter = command.CreateParameter();
                    // Names follow position: values {5, "a"} bind as @p0 = 5 and @p1 = "a".
                    parameter.ParameterName = "@p" + i;
                    parameter.Value = ToDbValue(values[i]);
                    command.Parameters.Add(parameter);
                }
            }
            return command;
        }

        private DbDataAdapter CreateAdapter(DbCommand command)
        {
            if (Provider == DBProviderEnum.SQLite)
            {
                return new SqliteDataAdapter((SqliteCommand)command);
            }
            return new SqlDataAdapter((SqlCommand)command);
        }

        // SQLite keeps dates as "yyyy-MM-dd HH:mm:ss" text, booleans as 1/0 and decimals as numbers.
        private object ToDbValue(object value)
        {
            if (value == null)
            {
                // null becomes DBNull.Value for both providers, because ADO.NET takes a parameter
                // whose Value is null as having no value rather than as SQL NULL.
                return DBNull.Value;
            }
            if (Provider != DBProviderEnum.SQLite)
            {
                return value;
            }
            if (value is DateTime)
            {
                // The invariant culture keeps the separators the same whatever the current culture
                // is; the text has ServerTime's layout and sorts as text in date order.
                return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
            if (value is bool)
            {
                return (bool)value ? 1 : 0;
            }
            if (value is decimal)
            {
                return (double)(decimal)value;
            }
            return value;
        }
    }
}
