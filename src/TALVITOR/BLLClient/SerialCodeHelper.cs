// SerialCodeHelper: the licence check of a course on this machine, from the local course list and the serial
// codes the server issued to this machine. It reads what is stored; nothing here can grant a course.
using System;
using System.Data;
using TALVITOR.DBUtility;
using TALVITOR.Utility;

namespace TALVITOR.BLLClient
{
    public class SerialCodeHelper
    {
        private const int GrantFree = 0;
        private const int GrantStandard = 1;
        private const int GrantAdvanced = 2;
        private const int GrantNotApplied = -1;
        private const int GrantExpired = -2;

        private readonly SQLDBManager db = new SQLDBManager();

        /// <summary>
        /// 0 free course, 1 standard, 2 advanced, -1 no serial code for the course on this machine (or no such course),
        /// -2 the serial code has expired.
        /// </summary>
        public int GetCourseGrant(int courseId, string machineId)
        {
            object price = db.ExecuteScalar("select FactPrice from Course where CourseId = @p0", courseId);
            if (price == null)
            {
                return GrantNotApplied;
            }
            if (TypeConvert.ToDecimal(price) == 0)
            {
                return GrantFree;
            }
            DataTable code = db.ExecuteDataTable("select Grant, EndDate from SerialCode where CourseId = @p0 and MachineId = @p1",
                courseId, machineId ?? string.Empty);
            if (code.Rows.Count == 0)
            {
                return GrantNotApplied;
            }
            DataRow row = code.Rows[0];
            if (row["EndDate"] != DBNull.Value && TypeConvert.ToDate(row["EndDate"]).Date < DateTime.Today)
            {
                return GrantExpired;
            }
            return TypeConvert.ToInt(row["Grant"]) == GrantAdvanced ? GrantAdvanced : GrantStandard;
        }

        /// <summary>The last valid day (yyyy-MM-dd) of the course's serial code on this machine, "" when none is set.</summary>
        public string CheckSerialCode(int courseId, string machineId)
        {
            object end = db.ExecuteScalar("select EndDate from SerialCode where CourseId = @p0 and MachineId = @p1",
                courseId, machineId ?? string.Empty);
            return end == null || end == DBNull.Value ? string.Empty : TypeConvert.ToDate(end).ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
