// UserNoteRHelper: everyone's notes on a question, as the exam server holds them (uploaded by the clients).
using System;
using System.Data;
using TALVITOR.DBUtility;

namespace TALVITOR.BLLClient
{
    public class UserNoteRHelper
    {
        // UserNote.AuditStatus of a note the server's audit rejected.
        private const int AuditRejected = 2;

        /// <summary>
        /// One page (1-based) of the notes other machines wrote on a question, newest first: id, dchangedate,
        /// cnotetext. This machine's own notes are left out (the client lists them from its own database), and so
        /// are notes the server's audit rejected. pageCount is the number of pages (0 when there is no note).
        /// </summary>
        public DataTable SearchUserNote(int subjectId, string machineId, int pageSize, int pageIndex, out int pageCount)
        {
            SQLDBManager db = new SQLDBManager(DatabaseType.ExamDB);
            DataTable all = db.ExecuteDataTable("select NoteId as id, ChangeDate as dchangedate, NoteText as cnotetext from UserNote"
                + " where SubjectId=@p0 and MachineId<>@p1 and coalesce(AuditStatus,0)<>@p2 order by ChangeDate desc, NoteId desc",
                subjectId, machineId ?? string.Empty, AuditRejected);
            if (pageSize <= 0)
            {
                pageSize = 1;
            }
            pageCount = (all.Rows.Count + pageSize - 1) / pageSize;
            DataTable page = all.Clone();
            int first = (Math.Max(pageIndex, 1) - 1) * pageSize;
            for (int i = first; i < all.Rows.Count && i < first + pageSize; i++)
            {
                page.ImportRow(all.Rows[i]);
            }
            return page;
        }
    }
}
