// TypeConvert: tolerant conversions of database cells, settings and control values.
// null, DBNull and text that does not parse give the fallback value.
using System;
using System.Drawing;
using System.Globalization;
using System.IO;

namespace TALVITOR.Utility
{
    public static class TypeConvert
    {
        /// <summary>
        /// Date parts for DateDiff; n = minutes.
        /// </summary>
        public enum DatePartEnum
        {
            n
        }

        private static bool IsEmpty(object value)
        {
            return value == null || value == DBNull.Value;
        }

        public static int ToInt(object value)
        {
            return ToInt(value, 0);
        }

        public static int ToInt(object value, int def)
        {
            long result = ToLng(value, def);
            return result < int.MinValue || result > int.MaxValue ? def : (int)result;
        }

        public static long ToLng(object value)
        {
            return ToLng(value, 0);
        }

        private static long ToLng(object value, long def)
        {
            if (IsEmpty(value))
            {
                return def;
            }
            string text = value as string;
            if (text == null)
            {
                try
                {
                    return Convert.ToInt64(value, CultureInfo.InvariantCulture);
                }
                catch
                {
                    text = value.ToString();
                }
            }
            text = text.Trim();
            long l;
            if (long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out l))
            {
                return l;
            }
            decimal d;
            if (decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out d)
                && d >= long.MinValue && d <= long.MaxValue)
            {
                return (long)d;
            }
            return def;
        }

        public static decimal ToDecimal(object value)
        {
            return ToDecimal(value, 0M);
        }

        public static decimal ToDecimal(object value, decimal def)
        {
            if (IsEmpty(value))
            {
                return def;
            }
            if (!(value is string))
            {
                try
                {
                    return Convert.ToDecimal(value, CultureInfo.InvariantCulture);
                }
                catch
                {
                }
            }
            decimal d;
            return decimal.TryParse(value.ToString().Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : def;
        }

        public static string ToString(object value)
        {
            return IsEmpty(value) ? string.Empty : value.ToString();
        }

        /// <summary>
        /// true for a bool true, a non-zero number, or the text "true"/"1"; false otherwise.
        /// </summary>
        public static bool ToBool(object value)
        {
            if (IsEmpty(value))
            {
                return false;
            }
            if (value is bool)
            {
                return (bool)value;
            }
            bool b;
            if (bool.TryParse(value.ToString().Trim(), out b))
            {
                return b;
            }
            return ToDecimal(value, 0M) != 0M;
        }

        /// <summary>
        /// The date, or DateTime.MinValue (year 1) when the value is empty or not a date.
        /// </summary>
        public static DateTime ToDate(object value)
        {
            if (IsEmpty(value))
            {
                return DateTime.MinValue;
            }
            if (value is DateTime)
            {
                return (DateTime)value;
            }
            string text = value.ToString().Trim();
            DateTime d;
            if (DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)
                || DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out d))
            {
                return d;
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// "yyyy-MM-dd HH:mm:ss", which sorts as text in time order; "" when not a date.
        /// </summary>
        public static string ToDateTimeString(object value)
        {
            DateTime d = ToDate(value);
            return d == DateTime.MinValue ? string.Empty : d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Whole date parts from one date to another (negative when "to" is earlier); 0 when either is not a date.
        /// </summary>
        public static int DateDiff(DatePartEnum part, string from, string to)
        {
            DateTime d1 = ToDate(from), d2 = ToDate(to);
            if (d1 == DateTime.MinValue || d2 == DateTime.MinValue)
            {
                return 0;
            }
            return (int)(d2 - d1).TotalMinutes;
        }

        /// <summary>
        /// Seconds as "HH:mm:ss"; the hours are not wrapped at 24.
        /// </summary>
        public static string ToTimeDescript(int seconds)
        {
            if (seconds < 0)
            {
                seconds = 0;
            }
            return string.Format("{0:00}:{1:00}:{2:00}", seconds / 3600, seconds / 60 % 60, seconds % 60);
        }

        /// <summary>
        /// An image decoded from the bytes, or null when they are empty or not an image.
        /// </summary>
        public static Image BytetoImage(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0)
            {
                return null;
            }
            try
            {
                using (MemoryStream ms = new MemoryStream(bytes))
                using (Image img = Image.FromStream(ms))
                {
                    // A copy, so the image does not depend on the stream being kept open.
                    return new Bitmap(img);
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Decrypts a stored text cell; "" for null/DBNull.
        /// </summary>
        public static string DecryptToString(object value)
        {
            return IsEmpty(value) ? string.Empty : DESEncrypt.DecryptToString(value.ToString());
        }
    }
}
