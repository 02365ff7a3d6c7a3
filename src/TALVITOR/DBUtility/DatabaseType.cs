// DatabaseType: which database a connection goes to. SQLite is the local database; SqlServer, ExamDB and
// SQLServerDB name the remote exam server; SystemDB is the slot used to probe a host.
namespace TALVITOR.DBUtility
{
    public enum DatabaseType
    {
        SQLite,
        SqlServer,
        ExamDB,
        SystemDB,
        SQLServerDB
    }
}
