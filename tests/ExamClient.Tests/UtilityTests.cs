// UtilityTests: the conversion, path and encryption rules that the callers of TALVITOR.Utility rely on.
using System;
using System.IO;
using TALVITOR.Utility;
using Xunit;

namespace ExamClient.Tests
{
    public class UtilityTests
    {
        [Fact]
        public void ToDecimal_ReadsSettingTextAndFallsBackOnEmpty()
        {
            // frmMain reads MultiGuessDeductPoints with 0.5M as the default.
            Assert.Equal(0.5M, TypeConvert.ToDecimal("0.5", 0.5M));
            // The second argument is only a fallback, so parsable text wins over it: "0.25" gives
            // 0.25, not the 0.5 default.
            Assert.Equal(0.25M, TypeConvert.ToDecimal("0.25", 0.5M));
            Assert.Equal(0.5M, TypeConvert.ToDecimal("", 0.5M));
            // The overload without a default returns 0 for DBNull.
            Assert.Equal(0M, TypeConvert.ToDecimal(DBNull.Value));
        }

        [Fact]
        public void ToInt_GivesTheCallersDefaultForEmptyOrBadValues()
        {
            // Empty text, DBNull and non-numeric text each return whatever default the caller
            // passes.
            Assert.Equal(150, TypeConvert.ToInt("", 150));
            Assert.Equal(10, TypeConvert.ToInt(DBNull.Value, 10));
            Assert.Equal(-1, TypeConvert.ToInt("abc", -1));
            // Surrounding spaces are tolerated, so " 90 " gives 90 rather than the 150 default.
            Assert.Equal(90, TypeConvert.ToInt(" 90 ", 150));
            // Null with no default gives 0.
            Assert.Equal(0, TypeConvert.ToInt(null));
        }

        [Fact]
        public void ToBool_AcceptsBitsNumbersAndText()
        {
            Assert.True(TypeConvert.ToBool(1));
            Assert.True(TypeConvert.ToBool("True"));
            // Both bits and text are read, so "0" and DBNull count as false, while 1 and "True"
            // count as true.
            Assert.False(TypeConvert.ToBool("0"));
            Assert.False(TypeConvert.ToBool(DBNull.Value));
        }

        [Fact]
        public void ToDate_InvalidGivesYearAtMost1900()
        {
            // CheckAppVersion treats a year <= 1900 as "no server date".
            Assert.True(TypeConvert.ToDate("not a date").Year <= 1900);
            // DBNull is treated like unparsable text and also yields a year of 1900 or earlier.
            Assert.True(TypeConvert.ToDate(DBNull.Value).Year <= 1900);
            Assert.Equal(new DateTime(2024, 3, 5), TypeConvert.ToDate("2024-03-05"));
        }

        [Fact]
        public void ToDateTimeString_SortsAsTextInTimeOrder()
        {
            string earlier = TypeConvert.ToDateTimeString(new DateTime(2024, 9, 30, 23, 5, 0));
            string later = TypeConvert.ToDateTimeString("2024-10-01 8:00:00");
            Assert.Equal("2024-09-30 23:05:00", earlier);
            // The output is zero-padded in 24-hour form, so "8:00:00" becomes 08:00:00. Plain
            // string comparison then follows time order, with a late hour on one day sorting
            // before a morning hour on the next.
            Assert.True(earlier.CompareTo(later) < 0);
            Assert.Equal("", TypeConvert.ToDateTimeString(DBNull.Value));
        }

        [Fact]
        public void DateDiff_CountsMinutes()
        {
            // From 07:00:00 to 09:30:10 is 150 minutes and 10 seconds. The extra seconds do not
            // round the result up, so the count is exactly 150. Swapping the arguments gives a
            // negative count.
            Assert.Equal(150, TypeConvert.DateDiff(TypeConvert.DatePartEnum.n, "2024-03-05 07:00:00", "2024-03-05 09:30:10"));
            Assert.True(TypeConvert.DateDiff(TypeConvert.DatePartEnum.n, "2024-03-05 09:30:00", "2024-03-05 07:00:00") < 0);
        }

        [Fact]
        public void GetFullFileName_ResolvesBackslashPathUnderProgramFolder()
        {
            // A leading dot and backslash separators resolve under the program folder, joined with
            // the platform's own separators.
            string expected = Path.Combine(FileHelper.GetCurrentDirectory(), "skins", "logo.png");
            Assert.Equal(expected, FileHelper.GetFullFileName(@".\skins\logo.png"));
        }

        [Fact]
        public void DESEncrypt_RoundTripsAndPassesPlainTextThrough()
        {
            string plain = "下列哪项正确？A. 1+1=2";
            string cipher = DESEncrypt.Encrypt(plain);
            Assert.NotEqual(plain, cipher);
            Assert.Equal(plain, DESEncrypt.DecryptToString(cipher));
            Assert.Equal(plain, TypeConvert.DecryptToString(cipher));
            // Text that is not ciphertext comes back unchanged, so stored values can mix plain and
            // encrypted text.
            Assert.Equal("plain answer", DESEncrypt.DecryptToString("plain answer"));
            Assert.Equal("", TypeConvert.DecryptToString(DBNull.Value));
        }
    }
}
