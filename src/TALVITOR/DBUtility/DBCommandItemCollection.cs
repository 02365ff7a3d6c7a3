// DBCommandItemCollection: a queue of SQL commands that SQLDBManager.ExecuteCommandItems runs in one transaction.
using System.Collections;
using System.Collections.Generic;

namespace TALVITOR.DBUtility
{
    /// <summary>One queued command: SQL text whose @p0, @p1, ... take Values in order.</summary>
    public class DBCommandItem
    {
        public DBCommandItem(string sql, object[] values)
        {
            Sql = sql;
            Values = values ?? new object[0];
        }

        public string Sql { get; private set; }

        public object[] Values { get; private set; }
    }

    public class DBCommandItemCollection : IEnumerable<DBCommandItem>
    {
        private readonly List<DBCommandItem> items = new List<DBCommandItem>();

        public int Count
        {
            get { return items.Count; }
        }

        public void Add(string sql, params object[] values)
        {
            items.Add(new DBCommandItem(sql, values));
        }

        public void Clear()
        {
            items.Clear();
        }

        public IEnumerator<DBCommandItem> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}
