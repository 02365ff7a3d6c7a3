// DBProviderEnum: the ADO.NET provider of a connection: System.Data.SqlClient or Mono.Data.Sqlite.
namespace TALVITOR.DBUtility
{
    public enum DBProviderEnum
    {
        SQLClient,
        SQLite
    }
}
