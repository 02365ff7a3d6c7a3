// CusSettingHelper: the client's settings (one key/value table), the district and server host the user chose,
// the host and district lists, clearing the downloaded data, and the machine id kept in the program folder.
using System;
using System.Data;
using System.IO;
using TALVITOR.DBUtility;
using TALVITOR.Utility;

namespace TALVITOR.BLLClient
{
    public class CusSettingHelper
    {
        /// <summary>The setting that holds the district the user chose ("" = all).</summary>
        private const string DistrictKey = "district";

        /// <summary>The setting that holds the HostCode of the server the user chose ("" = automatic).</summary>
        private const string HostKey = "host";

        private const string MachineIdFile = "machineid.txt";

        private readonly SQLDBManager db;

        public CusSettingHelper()
        {
            db = new SQLDBManager();
        }

        /// <summary>Works on a connection another helper owns.</summary>
        public CusSettingHelper(DBConnect connect)
        {
            db = new SQLDBManager(connect);
        }

        public DBConnect Connect
        {
            get { return db.Connect; }
        }

        /// <summary>The value of a setting, "" when it is missing.</summary>
        public string GetValue(string key)
        {
            return TypeConvert.ToString(db.ExecuteScalar("select Value from CusSetting where Name = @p0", key));
        }

        public void SetValue(string key, string value)
        {
            db.ExecuteNonQuery("insert or replace into CusSetting (Name, Value) values (@p0, @p1)", key, value ?? string.Empty);
        }

        /// <summary>The value of a setting, "" when it is missing.</summary>
        public static string GetSettingValue(string key)
        {
            return new CusSettingHelper().GetValue(key);
        }

        public string GetDistrict()
        {
            return GetValue(DistrictKey);
        }

        public void SetDistrict(string name)
        {
            SetValue(DistrictKey, name);
        }

        public DataTable LoadDistrictList()
        {
            return db.ExecuteDataTable("select DistrictName from District order by OrderNo, DistrictName");
        }

        /// <summary>The server the user chose; false when none was chosen (or it is no longer in the list).</summary>
        public bool GetHost(ref string host, ref string port, ref string user, ref string pwd)
        {
            string code = GetValue(HostKey);
            if (code.Length == 0)
            {
                return false;
            }
            DataTable table = db.ExecuteDataTable("select HostAddress, DbPort, Username, DbUserPassword from Host where HostCode = @p0", code);
            if (table.Rows.Count == 0)
            {
                return false;
            }
            DataRow row = table.Rows[0];
            host = TypeConvert.ToString(row["HostAddress"]);
            port = TypeConvert.ToString(row["DbPort"]);
            user = TypeConvert.ToString(row["Username"]);
            pwd = TypeConvert.ToString(row["DbUserPassword"]);
            return true;
        }

        public DataTable LoadHostList()
        {
            return db.ExecuteDataTable("select HostName, HostCode, HostAddress, DbPort, Username, DbUserPassword from Host order by HostName");
        }

        /// <summary>Chooses a server by its HostCode; "" = choose automatically.</summary>
        public void SetHost(string hostCode)
        {
            SetValue(HostKey, hostCode);
        }

        /// <summary>
        /// Clears the downloaded course content, so each course is downloaded again when entered. The user's answers,
        /// notes, papers, settings and serial codes stay.
        /// </summary>
        public void ClearDBData()
        {
            DBCommandItemCollection items = new DBCommandItemCollection();
            items.Add("delete from TestContent");
            items.Add("delete from Subject");
            items.Add("delete from Chapter");
            items.Add("delete from CourseOutline");
            items.Add("delete from CourseDownload");
            db.ExecuteCommandItems(items);
        }

        /// <summary>The machine id saved in the program folder, "" when none was saved.</summary>
        public static string GetMacFromConfigFile()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, MachineIdFile);
            return File.Exists(file) ? File.ReadAllText(file).Trim() : string.Empty;
        }

        public static void SetMacToConfigFile(string machineId)
        {
            File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, MachineIdFile), machineId ?? string.Empty);
        }
    }
}
