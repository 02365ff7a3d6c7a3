// VariableHelper: decrypts the texts the server stores encrypted (questions, answers, links).
using System;
using TALVITOR.Utility;

namespace TALVITOR.DBUtility
{
    public static class VariableHelper
    {
        /// <summary>
        /// The plain text of a stored value: null and DBNull give "", text that is not encrypted comes back as it is.
        /// </summary>
        public static string DecryptToString(object value)
        {
            if (value == null || value is DBNull)
            {
                return string.Empty;
            }
            return DESEncrypt.DecryptToString(value.ToString());
        }
    }
}
