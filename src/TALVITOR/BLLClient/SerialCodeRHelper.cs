// SerialCodeRHelper: the exam server's licence and version calls. The server's clock doubles as the client's
// connectivity probe. The licence part is a stand-in: it has issued no serial code, so it refuses every serial
// code and every trial request (there is no key and no way past it).
using TALVITOR.DBUtility;

namespace TALVITOR.BLLClient
{
    public class SerialCodeRHelper
    {
        /// <summary>Returned when the server refuses a registration.</summary>
        public const int Refused = -1;

        /// <summary>
        /// Reads the server's clock. Throws when the server cannot be reached (a missing server file, with the
        /// SQLite stand-in), which is what the caller's online check relies on.
        /// </summary>
        public string GetServerTime()
        {
            SQLDBManager db = new SQLDBManager(DatabaseType.ExamDB);
            bool opened = db.Connect.Open();
            try
            {
                return db.ServerTime;
            }
            finally
            {
                if (opened)
                {
                    db.Connect.Close();
                }
            }
        }

        /// <summary>
        /// The release date of the newest client, from the server setting "VersionDate"; DBNull when unset.
        /// </summary>
        public object GetVersionDate()
        {
            SQLDBManager db = new SQLDBManager(DatabaseType.ExamDB);
            object value = db.ExecuteScalar("select SetValue from ServerSetting where SetKey=@p0", "VersionDate");
            return value ?? System.DBNull.Value;
        }

        /// <summary>
        /// Registers a course serial code for this machine. The stand-in issues no codes, so the answer is always
        /// Refused once the server has been reached; an unreachable server throws.
        /// </summary>
        public int RegisterSerialCode(int courseId, string machineId, string code)
        {
            GetServerTime();
            return Refused;
        }

        /// <summary>
        /// Asks for a trial of a course on this machine. The stand-in grants no trials: always Refused once the
        /// server has been reached; an unreachable server throws.
        /// </summary>
        public int TryRegister(int courseId, string machineId)
        {
            GetServerTime();
            return Refused;
        }
    }
}
