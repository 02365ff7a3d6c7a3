// SqlServerFunctions: SQL Server functions that the program's SQL uses, registered on SQLite connections.
using System;
using Mono.Data.Sqlite;

namespace TALVITOR.DBUtility
{
    internal static class SqlServerFunctions
    {
        private static bool registered;

        /// <summary>Registers the functions once; SQLite connections opened afterwards have them.</summary>
        public static void Register()
        {
            if (registered)
            {
                return;
            }
            SqliteFunction.RegisterFunction(typeof(LenFunction));
            registered = true;
        }

        /// <summary>len(text): the length without trailing spaces, as SQL Server counts it; null stays null.</summary>
        [SqliteFunction(Name = "len", Arguments = 1, FuncType = FunctionType.Scalar)]
        private class LenFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args[0] == null || args[0] is DBNull)
                {
                    return DBNull.Value;
                }
                return Convert.ToString(args[0]).TrimEnd(' ').Length;
            }
        }
    }
}
