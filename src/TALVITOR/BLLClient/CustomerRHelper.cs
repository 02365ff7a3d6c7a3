// CustomerRHelper: members on the exam server (register, log in, check, edit) and the server's mock-exam log.
// Passwords are kept as a salted SHA-256 hash, never in plain text.
using System;
using System.Data;
using System.Security.Cryptography;
using System.Text;
using TALVITOR.DBUtility;

namespace TALVITOR.BLLClient
{
    public class CustomerRHelper
    {
        /// <summary>CreateNewCustomer: the name is taken.</summary>
        public const int NameTaken = -1;
        /// <summary>CreateNewCustomer / EditCustomer: the e-mail address belongs to another member.</summary>
        public const int EmailTaken = -2;
        /// <summary>CreateNewCustomer / EditCustomer: the phone number belongs to another member.</summary>
        public const int PhoneTaken = -3;
        /// <summary>CustomerLogin: no member has that name or e-mail address.</summary>
        public const int UnknownMember = -1;
        /// <summary>CustomerLogin: the password does not match.</summary>
        public const int WrongPassword = -2;

        private readonly SQLDBManager db = new SQLDBManager(DatabaseType.ExamDB);

        /// <summary>The server's clock, "yyyy-MM-dd HH:mm:ss".</summary>
        public string ServerTime
        {
            get { return new SerialCodeRHelper().GetServerTime(); }
        }

        /// <summary>
        /// Registers a member. Returns the new member id, or NameTaken, EmailTaken, PhoneTaken (an empty phone is
        /// never taken), or 0 when the name or password is empty.
        /// </summary>
        public int CreateNewCustomer(string name, string pwd, string email, string phone, string district, string machineId)
        {
            name = (name ?? string.Empty).Trim();
            email = (email ?? string.Empty).Trim();
            phone = (phone ?? string.Empty).Trim();
            if (name.Length == 0 || string.IsNullOrEmpty(pwd))
            {
                return 0;
            }
            if (ExistsCusName(name))
            {
                return NameTaken;
            }
            if (email.Length > 0 && CheckEmail(email))
            {
                return EmailTaken;
            }
            if (phone.Length > 0 && ExistsPhone(phone, 0))
            {
                return PhoneTaken;
            }
            string salt = Guid.NewGuid().ToString("N");
            db.ExecuteNonQuery("insert into Customer (Name, PasswordSalt, PasswordHash, EMail, Telephone, Country, IsTemporary, MachineId, AddTime)"
                + " values (@p0, @p1, @p2, @p3, @p4, @p5, 0, @p6, @p7)",
                name, salt, HashPassword(salt, pwd), email, phone, district ?? string.Empty, machineId ?? string.Empty, Now());
            return Convert.ToInt32(db.ExecuteScalar("select CustomerId from Customer where lower(Name)=lower(@p0)", name));
        }

        /// <summary>
        /// Logs a member in by name or e-mail address. Returns the member id, or UnknownMember / WrongPassword.
        /// </summary>
        public int CustomerLogin(string name, string pwd)
        {
            name = (name ?? string.Empty).Trim();
            DataTable tbl = db.ExecuteDataTable("select CustomerId, PasswordSalt, PasswordHash from Customer"
                + " where lower(Name)=lower(@p0) or (EMail<>'' and lower(EMail)=lower(@p0)) order by CustomerId", name);
            if (tbl.Rows.Count == 0)
            {
                return UnknownMember;
            }
            foreach (DataRow row in tbl.Rows)
            {
                if (PasswordMatches(row, pwd))
                {
                    return Convert.ToInt32(row["CustomerId"]);
                }
            }
            return WrongPassword;
        }

        /// <summary>True when a member already has this name (case is ignored).</summary>
        public bool ExistsCusName(string name)
        {
            return Count("select count(*) from Customer where lower(Name)=lower(@p0)", (name ?? string.Empty).Trim()) > 0;
        }

        /// <summary>True when a member already uses this e-mail address (case is ignored).</summary>
        public bool CheckEmail(string email)
        {
            return Count("select count(*) from Customer where lower(EMail)=lower(@p0)", (email ?? string.Empty).Trim()) > 0;
        }

        /// <summary>
        /// The member's profile: name, telephone, country (the district text), email, istemporary. No row when the
        /// account is gone.
        /// </summary>
        public DataTable LoadCustomerInfo(int userId)
        {
            return db.ExecuteDataTable("select Name as name, Telephone as telephone, Country as country, EMail as email,"
                + " IsTemporary as istemporary from Customer where CustomerId=@p0", userId);
        }

        /// <summary>True when the password is the member's.</summary>
        public bool VerifyCustomer(int userId, string pwd)
        {
            DataTable tbl = db.ExecuteDataTable("select PasswordSalt, PasswordHash from Customer where CustomerId=@p0", userId);
            return tbl.Rows.Count > 0 && PasswordMatches(tbl.Rows[0], pwd);
        }

        /// <summary>
        /// Saves the member's phone, e-mail and district. Returns the rows changed, or EmailTaken / PhoneTaken when
        /// another member has that address or number.
        /// </summary>
        public int EditCustomer(int userId, string phone, string email, string district)
        {
            phone = (phone ?? string.Empty).Trim();
            email = (email ?? string.Empty).Trim();
            if (email.Length > 0 && Count("select count(*) from Customer where lower(EMail)=lower(@p0) and CustomerId<>@p1", email, userId) > 0)
            {
                return EmailTaken;
            }
            if (phone.Length > 0 && ExistsPhone(phone, userId))
            {
                return PhoneTaken;
            }
            return db.ExecuteNonQuery("update Customer set Telephone=@p0, EMail=@p1, Country=@p2 where CustomerId=@p3",
                phone, email, district ?? string.Empty, userId);
        }

        /// <summary>Sets a new password. Returns the rows changed.</summary>
        public int ChangePassword(int userId, string newPwd)
        {
            string salt = Guid.NewGuid().ToString("N");
            return db.ExecuteNonQuery("update Customer set PasswordSalt=@p0, PasswordHash=@p1 where CustomerId=@p2",
                salt, HashPassword(salt, newPwd), userId);
        }

        /// <summary>
        /// Sets a new password for a forgotten one, only when the name and the e-mail address belong to one member.
        /// Returns the member id, or 0 when they do not.
        /// </summary>
        public int ResetPasswordByEMail(string name, string email, string newPwd)
        {
            object id = db.ExecuteScalar("select CustomerId from Customer where lower(Name)=lower(@p0) and EMail<>'' and lower(EMail)=lower(@p1)",
                (name ?? string.Empty).Trim(), (email ?? string.Empty).Trim());
            if (id == null || id == DBNull.Value)
            {
                return 0;
            }
            int userId = Convert.ToInt32(id);
            return ChangePassword(userId, newPwd) > 0 ? userId : 0;
        }

        /// <summary>
        /// The mock-exam records of a course subclass, newest first: RecordId. filter is an optional extra
        /// condition written by the caller.
        /// </summary>
        public DataTable LoadSimulationLog(int subClassId, string filter)
        {
            string sql = "select RecordId from SimulationLog where SubClassId=@p0";
            if (!string.IsNullOrEmpty(filter))
            {
                sql += " and (" + filter + ")";
            }
            return db.ExecuteDataTable(sql + " order by AddTime desc, RecordId desc", subClassId);
        }

        /// <summary>One mock-exam record: AddTime, UserName, CardName, ResultPoint, PassPoint.</summary>
        public DataTable LoadSimulationLog(long id)
        {
            return db.ExecuteDataTable("select AddTime, UserName, CardName, ResultPoint, PassPoint from SimulationLog where RecordId=@p0", id);
        }

        private bool ExistsPhone(string phone, int exceptUserId)
        {
            return Count("select count(*) from Customer where Telephone=@p0 and CustomerId<>@p1", phone, exceptUserId) > 0;
        }

        private int Count(string sql, params object[] values)
        {
            return Convert.ToInt32(db.ExecuteScalar(sql, values));
        }

        private static bool PasswordMatches(DataRow row, string pwd)
        {
            string salt = Convert.ToString(row["PasswordSalt"]);
            return string.Equals(Convert.ToString(row["PasswordHash"]), HashPassword(salt, pwd), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>SHA-256 of salt + password (UTF-8), as lower-case hex.</summary>
        private static string HashPassword(string salt, string pwd)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(salt + (pwd ?? string.Empty)));
                StringBuilder sb = new StringBuilder(hash.Length * 2);
                foreach (byte b in hash)
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }

        private static string Now()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }
    }
}
