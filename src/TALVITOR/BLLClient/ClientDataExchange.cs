// ClientDataExchange: the sync engine between the local database and the exam server. It downloads the base items
// (catalogue, question types, settings, hosts, districts, announcements...), a course's chapters, outlines and
// questions with their full details, uploads the local answer history, notes and error reports (each row once
// until it changes), and moves a member's practice data and papers between machines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using TALVITOR.DBUtility;
using TALVITOR.ExamClient;

namespace TALVITOR.BLLClient
{
    public class ClientDataExchange
    {
        /// <summary>Column of LoadCourseSubjectIdNeedDownloadByLocal holding the question's chapter.</summary>
        public static readonly string FieldChapterId = "ChapterId";

        /// <summary>Column of LoadCourseSubjectIdNeedDownloadByLocal: non-empty until the row's details are saved.</summary>
        public static readonly string FieldDownloadFullInfoFlag = "DownloadFullInfoFlag";

        // The full-detail columns of TestContent.
        private static readonly string[] FullInfoColumns =
        {
            "Content", "Options", "VoiceFile", "VoiceContent", "VoiceContentLen", "Image1", "Image2", "Image3",
            "Image4", "Image5", "Image6", "BestSummary", "BestContent", "AnswerSearch", "EntrustRole", "EntrustPeriod"
        };

        // Tables each base item copies from the server, and whether the local table is replaced whole (true) or
        // only gets the server's rows added or overwritten (the settings, which also hold the user's own).
        private static readonly Dictionary<string, KeyValuePair<string, bool>[]> BaseItemTables =
            new Dictionary<string, KeyValuePair<string, bool>[]>
            {
                { MessageIdentitys.BaseItemName_Subject, new[] { Table("CourseSubjectType", true), Table("SYS_DEPFORINDEXID", true), Table("Knowledge", true) } },
                { MessageIdentitys.BaseItemName_Course, new[] { Table("CourseClass", true), Table("Course", true), Table("app_type", true) } },
                { MessageIdentitys.BaseItemName_CusSetting, new[] { Table("CusSetting", false), Table("Host", true), Table("District", true),
                    Table("Message", true), Table("PhotoAd", true), Table("ui_setting_image", true) } }
            };

        // Upload signatures: the sent values of a row as one text, so a row is sent again only when it changed.
        private const string HistorySignature = "coalesce(h.MyAnswer,'')||'|'||coalesce(h.IsCorrect,'')||'|'||coalesce(h.AnswerDate,'')"
            + "||'|'||coalesce(h.TotalCount,'')||'|'||coalesce(h.WrongCount,'')||'|'||coalesce(h.IsCollect,'')||'|'||coalesce(h.IsRemember,'')";
        private const string NoteSignature = "coalesce(n.SubjectId,'')||'|'||coalesce(n.NoteText,'')||'|'||coalesce(n.ChangeDate,'')";
        private const string ErrorSignature = "coalesce(e.ErrorObject,'')||'|'||coalesce(e.ErrorText,'')||'|'||coalesce(e.ChangeDate,'')";

        private static readonly object columnLock = new object();
        private static readonly Dictionary<string, List<string>> localColumns = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);

        private readonly SQLDBManager local;
        private readonly SQLDBManager remote;
        private readonly string machineId;
        private bool remoteOpened;

        /// <summary>engine names the caller's side; the local database and the exam server are always the two ends.</summary>
        public ClientDataExchange(DatabaseType engine, string machineId)
            : this(machineId)
        {
        }

        public ClientDataExchange(string machineId)
        {
            local = new SQLDBManager();
            remote = new SQLDBManager(DatabaseType.ExamDB);
            this.machineId = machineId ?? string.Empty;
        }

        /// <summary>The local connection the sync writes on; open it to run a whole sync on one connection.</summary>
        public DBConnect Connect
        {
            get { return local.Connect; }
        }

        #region Base items

        /// <summary>Opens the server for a base-item download; false when it cannot be reached.</summary>
        public bool BeginDownload()
        {
            return OpenRemote();
        }

        public void EndDownload()
        {
            CloseRemote();
        }

        /// <summary>The server's base items: ItemId, ChangeDate (null = nothing to offer), ImportDate.</summary>
        public DataTable LoadRemoteBaseItemChangeList()
        {
            return remote.ExecuteDataTable("select ItemId, ChangeDate, ImportDate from BaseItem order by ItemId");
        }

        /// <summary>The base items this client knows: ItemId, ItemName, ChangeDate (null = never downloaded).</summary>
        public DataTable LoadLocalBaseItemChangeList()
        {
            return local.ExecuteDataTable("select ItemId, ItemName, ChangeDate from BaseItem order by ItemId");
        }

        /// <summary>
        /// Copies a base item's tables from the server and records remoteDate as its local change date, all in one
        /// local transaction. Every download is a full copy, so isUpdate and localDate change nothing.
        /// </summary>
        public void DownloadBaseItem(string itemName, bool isUpdate, string localDate, string remoteDate)
        {
            DBCommandItemCollection items = new DBCommandItemCollection();
            KeyValuePair<string, bool>[] tables;
            if (BaseItemTables.TryGetValue(itemName ?? string.Empty, out tables))
            {
                foreach (KeyValuePair<string, bool> table in tables)
                {
                    if (table.Value)
                    {
                        items.Add("delete from " + table.Key);
                    }
                    AddCopy(items, table.Key, remote.ExecuteDataTable("select * from " + table.Key));
                }
            }
            items.Add("update BaseItem set ChangeDate=@p0 where ItemName=@p1", remoteDate, itemName);
            local.ExecuteCommandItems(items);
        }

        /// <summary>Copies the server's audit results of this machine's uploaded notes and error reports.</summary>
        public void DownloadWriteNoteAndErrorAuditStatus()
        {
            DBCommandItemCollection items = new DBCommandItemCollection();
            foreach (DataRow row in remote.ExecuteDataTable("select ClientNoteId, AuditStatus from UserNote where MachineId=@p0", machineId).Rows)
            {
                items.Add("update UploadLog set AuditStatus=@p0 where ItemType='note' and ItemId=@p1", row["AuditStatus"], row["ClientNoteId"]);
            }
            foreach (DataRow row in remote.ExecuteDataTable("select SubjectId, AuditStatus from UserSubjectError where MachineId=@p0", machineId).Rows)
            {
                items.Add("update UploadLog set AuditStatus=@p0 where ItemType='error' and ItemId=@p1", row["AuditStatus"], row["SubjectId"]);
            }
            if (items.Count > 0)
            {
                local.ExecuteCommandItems(items);
            }
        }

        #endregion

        #region Course sync

        /// <summary>True when the course has content for particular districts only.</summary>
        public bool CheckHadDistrictInCourse(int courseId)
        {
            return Count(remote, "select count(*) from Chapter where CourseId=@p0 and coalesce(District,'')<>''", courseId) > 0
                || Count(remote, "select count(*) from CourseOutline where CourseId=@p0 and coalesce(ExamPointClassroomCode,'')<>''", courseId) > 0;
        }

        /// <summary>True when the course has been downloaded whole once on this machine.</summary>
        public bool CheckHadCourseDownloadLog(int courseId)
        {
            return Count(local, "select count(*) from CourseDownload where CourseId=@p0 and DownloadDate is not null", courseId) > 0;
        }

        /// <summary>
        /// Ids (ChapterId) of the course's chapters for the district ("" = all) changed on the server since the last
        /// chapter sync, or all of them on rebuild. serverNow: the server's time, to record once they are saved.
        /// </summary>
        public DataTable LoadCourseChapterIdNeedDownload(int courseId, int type, string district, bool rebuild, out string serverNow)
        {
            serverNow = remote.ServerTime;
            string since = rebuild ? string.Empty : LocalCourseDate(courseId, "ChapterDate");
            List<object> values = new List<object> { courseId, district ?? string.Empty };
            return remote.ExecuteDataTable("select Id as ChapterId from Chapter where CourseId=@p0"
                + " and (@p1='' or coalesce(District,'')='' or District=@p1)" + Since("ChangeDate", since, values) + " order by Id",
                values.ToArray());
        }

        /// <summary>As LoadCourseChapterIdNeedDownload, for the course outline (OutlineId).</summary>
        public DataTable LoadCourseOutlineIdNeedDownload(int courseId, int type, string district, bool rebuild, out string serverNow)
        {
            serverNow = remote.ServerTime;
            string since = rebuild ? string.Empty : LocalCourseDate(courseId, "OutlineDate");
            district = district ?? string.Empty;
            List<object> values = new List<object> { courseId, district, district + "%" };
            return remote.ExecuteDataTable("select OutlineId from CourseOutline where CourseId=@p0"
                + " and (@p1='' or coalesce(ExamPointClassroomCode,'')='' or ExamPointClassroomCode like @p2)"
                + Since("ChangeDate", since, values) + " order by OutlineId", values.ToArray());
        }

        /// <summary>As LoadCourseChapterIdNeedDownload, for the questions (SubjectId).</summary>
        public DataTable LoadCourseSubjectIdNeedDownload(int courseId, int courseType, bool rebuild, string district, out string serverNow)
        {
            serverNow = remote.ServerTime;
            string since = rebuild ? string.Empty : LocalCourseDate(courseId, "SubjectDate");
            List<object> values = new List<object> { courseId, district ?? string.Empty };
            return remote.ExecuteDataTable("select s.SubjectId from Subject s left join Chapter c on c.Id=s.ChapterId"
                + " where s.CourseId=@p0 and (@p1='' or coalesce(c.District,'')='' or c.District=@p1)"
                + Since("s.ChangeDate", since, values) + " order by s.SubjectId", values.ToArray());
        }

        /// <summary>Removes the course's local chapters (before a rebuild).</summary>
        public void ClearLocalChapter(int courseId, DataTable serverIds)
        {
            local.ExecuteNonQuery("delete from Chapter where CourseId=@p0", courseId);
        }

        /// <summary>Removes the course's local outline (before a rebuild).</summary>
        public void ClearLocalOutline(int courseId, DataTable serverIds)
        {
            local.ExecuteNonQuery("delete from CourseOutline where CourseId=@p0", courseId);
        }

        /// <summary>Removes the course's local questions and their details (before a rebuild).</summary>
        public void ClearLocalSubject(int courseId, DataTable serverIds)
        {
            DBCommandItemCollection items = new DBCommandItemCollection();
            items.Add("delete from TestContent where SubjectId in (select SubjectId from Subject where CourseId=@p0)", courseId);
            items.Add("delete from Subject where CourseId=@p0", courseId);
            local.ExecuteCommandItems(items);
        }

        /// <summary>Queues the saving of the chapters listed (ChapterId, or fileid) from the server.</summary>
        public void DownloadCourseChapter(DataTable ids, ref DBCommandItemCollection items)
        {
            foreach (int id in IdList(ids, "ChapterId"))
            {
                DownloadCourseChapter(id, ref items);
            }
        }

        /// <summary>Queues the saving of one chapter from the server.</summary>
        public void DownloadCourseChapter(int chapterId, ref DBCommandItemCollection items)
        {
            AddCopy(items, "Chapter", remote.ExecuteDataTable("select * from Chapter where Id=@p0", chapterId));
        }

        /// <summary>Queues the saving of the outline entries listed (OutlineId, or fileid) from the server.</summary>
        public void DownloadCourseOutline(DataTable ids, ref DBCommandItemCollection items)
        {
            foreach (int id in IdList(ids, "OutlineId"))
            {
                DownloadCourseOutline(id, ref items);
            }
        }

        /// <summary>Queues the saving of one outline entry from the server.</summary>
        public void DownloadCourseOutline(int outlineId, ref DBCommandItemCollection items)
        {
            AddCopy(items, "CourseOutline", remote.ExecuteDataTable("select * from CourseOutline where OutlineId=@p0", outlineId));
        }

        /// <summary>
        /// Queues the saving of the questions listed (SubjectId) from the server. Their full details are marked as
        /// still to fetch (TestContent Level '').
        /// </summary>
        public void DownloadCourseSubjectSimple(int courseId, DataTable ids, ref DBCommandItemCollection items)
        {
            List<int> list = IdList(ids, "SubjectId");
            for (int first = 0; first < list.Count; first += 200)
            {
                List<int> part = list.GetRange(first, Math.Min(200, list.Count - first));
                List<object> values = new List<object> { courseId };
                values.AddRange(part.ConvertAll(id => (object)id));
                AddCopy(items, "Subject", remote.ExecuteDataTable("select * from Subject where CourseId=@p0 and SubjectId in ("
                    + ParameterList(1, part.Count) + ")", values.ToArray()));
            }
            foreach (int id in list)
            {
                items.Add("insert or replace into TestContent (SubjectId, Level) values (@p0, '')", id);
            }
        }

        public void UpdateCourseChapterChangeDate(int courseId, string serverNow, ref DBCommandItemCollection items)
        {
            AddCourseDate(items, courseId, "ChapterDate", serverNow);
        }

        public void UpdateCourseOutlineChangeDate(int courseId, string serverNow, ref DBCommandItemCollection items)
        {
            AddCourseDate(items, courseId, "OutlineDate", serverNow);
        }

        public void UpdateCourseSubjectChangeDate(int courseId, string serverNow, ref DBCommandItemCollection items)
        {
            AddCourseDate(items, courseId, "SubjectDate", serverNow);
        }

        /// <summary>Runs queued commands on the local database in one transaction.</summary>
        public void ExecuteDBCommandItems(DBCommandItemCollection items)
        {
            local.ExecuteCommandItems(items);
        }

        /// <summary>Records that the course was synced whole and checked against the server now.</summary>
        public void UpdateCourseItemDeleteDate(int courseId, bool subjectToo)
        {
            DBCommandItemCollection items = new DBCommandItemCollection();
            AddDownloadLog(items, courseId, remote.ServerTime);
            local.ExecuteCommandItems(items);
        }

        /// <summary>True when the course has local chapters, outline entries or questions the server no longer has.</summary>
        public bool CheckHadDeleteCourseItemInServer(int courseId, int courseType, bool subjectToo)
        {
            return BuildDeleteCommands(courseId).Count > 0;
        }

        /// <summary>Removes the course's local chapters, outline entries and questions the server no longer has.</summary>
        public void ClearCourseItemNotInServer(int courseId, int courseType, bool subjectToo)
        {
            DBCommandItemCollection items = BuildDeleteCommands(courseId);
            AddDownloadLog(items, courseId, remote.ServerTime);
            local.ExecuteCommandItems(items);
        }

        /// <summary>True when some local question of the course still lacks its full details.</summary>
        public bool NeedDownloadFullSubjectInfo(int courseId)
        {
            return Count(local, "select count(*) from Subject s left join TestContent t on t.SubjectId=s.SubjectId"
                + " where s.CourseId=@p0 and coalesce(t.Level,'')=''", courseId) > 0;
        }

        /// <summary>
        /// The course's local questions still lacking their full details: SubjectId, Level (''), the detail columns
        /// (empty, filled by the caller), FieldChapterId and FieldDownloadFullInfoFlag ("1" until saved).
        /// </summary>
        public DataTable LoadCourseSubjectIdNeedDownloadByLocal(int courseId)
        {
            DataTable source = local.ExecuteDataTable("select s.SubjectId, s.ChapterId from Subject s left join TestContent t on t.SubjectId=s.SubjectId"
                + " where s.CourseId=@p0 and coalesce(t.Level,'')='' order by s.ChapterId, s.SubjectId", courseId);
            DataTable result = new DataTable("TestContent");
            result.Columns.Add("SubjectId", typeof(int));
            result.Columns.Add("Level", typeof(string));
            foreach (string column in FullInfoColumns)
            {
                result.Columns.Add(column, typeof(object));
            }
            result.Columns.Add(FieldChapterId, typeof(int));
            result.Columns.Add(FieldDownloadFullInfoFlag, typeof(string));
            foreach (DataRow row in source.Rows)
            {
                DataRow add = result.NewRow();
                add["SubjectId"] = Convert.ToInt32(row["SubjectId"]);
                add["Level"] = string.Empty;
                add[FieldChapterId] = row["ChapterId"] == DBNull.Value ? 0 : Convert.ToInt32(row["ChapterId"]);
                add[FieldDownloadFullInfoFlag] = "1";
                result.Rows.Add(add);
            }
            return result;
        }

        /// <summary>
        /// The full details of the listed questions of the course: SubjectId and the detail columns (empty where the
        /// server has none). An empty list gives an empty table.
        /// </summary>
        public DataTable DownloadCourseSubjectFromServer(int courseId, List<int> ids)
        {
            StringBuilder sql = new StringBuilder("select s.SubjectId");
            foreach (string column in FullInfoColumns)
            {
                sql.Append(", t.").Append(column);
            }
            sql.Append(" from Subject s left join TestContent t on t.SubjectId=s.SubjectId where s.CourseId=@p0 and ");
            List<object> values = new List<object> { courseId };
            if (ids == null || ids.Count == 0)
            {
                sql.Append("1=0");
            }
            else
            {
                sql.Append("s.SubjectId in (").Append(ParameterList(1, ids.Count)).Append(")");
                values.AddRange(ids.ConvertAll(id => (object)id));
            }
            return remote.ExecuteDataTable(sql.ToString(), values.ToArray());
        }

        /// <summary>Queues the saving of one question's full details (a row of LoadCourseSubjectIdNeedDownloadByLocal).</summary>
        public void DownloadCourseSubject(DataRow row, ref DBCommandItemCollection items, bool complete)
        {
            AddCopy(items, "TestContent", row.Table.Columns, new DataRow[] { row });
        }

        /// <summary>Runs one SQL statement on the local database.</summary>
        public void ExecuteNonQuery(string sql)
        {
            local.ExecuteNonQuery(sql);
        }

        /// <summary>Per chapter, the local questions still lacking their full details: ichapterid, cchaptername, icount.</summary>
        public DataTable LoadClassCountOfNeedDownloadFullSubjectInfo(int courseId)
        {
            return local.ExecuteDataTable("select s.ChapterId as ichapterid, max(c.ChapterName) as cchaptername, count(*) as icount"
                + " from Subject s left join TestContent t on t.SubjectId=s.SubjectId left join Chapter c on c.Id=s.ChapterId"
                + " where s.CourseId=@p0 and coalesce(t.Level,'')='' group by s.ChapterId order by s.ChapterId", courseId);
        }

        #endregion

        #region Background upload

        /// <summary>
        /// True when there is something to send and the server is reachable (it stays open until EndUpload). Without
        /// a machine id nothing is sent, as the server files every upload under the machine that sent it.
        /// </summary>
        public bool BeginUpload()
        {
            if (machineId.Length == 0)
            {
                return false;
            }
            if (LoadPendingHistory().Rows.Count == 0 && LoadPendingNotes().Rows.Count == 0 && LoadPendingErrors().Rows.Count == 0)
            {
                return false;
            }
            return OpenRemote();
        }

        /// <summary>Sends the answer history, notes and error reports that are new or changed since they were last sent.</summary>
        public void UploadTaskToServer()
        {
            int userId = LoginInformation.LoginUserId > 0 ? LoginInformation.LoginUserId : 0;
            UploadHistoryRows(LoadPendingHistory(), userId, machineId);

            DataTable notes = LoadPendingNotes();
            if (notes.Rows.Count > 0)
            {
                DBCommandItemCollection items = new DBCommandItemCollection();
                foreach (DataRow row in notes.Rows)
                {
                    items.Add("delete from UserNote where MachineId=@p0 and ClientNoteId=@p1", machineId, row["NoteId"]);
                    items.Add("insert into UserNote (MachineId, ClientNoteId, UserId, SubjectId, NoteText, ChangeDate, AuditStatus)"
                        + " values (@p0, @p1, @p2, @p3, @p4, @p5, 0)",
                        machineId, row["NoteId"], userId, row["SubjectId"], row["NoteText"], row["ChangeDate"]);
                }
                remote.ExecuteCommandItems(items);
                MarkSent("note", notes, "NoteId");
            }

            DataTable errors = LoadPendingErrors();
            if (errors.Rows.Count > 0)
            {
                DBCommandItemCollection items = new DBCommandItemCollection();
                foreach (DataRow row in errors.Rows)
                {
                    items.Add("delete from UserSubjectError where MachineId=@p0 and SubjectId=@p1", machineId, row["SubjectId"]);
                    items.Add("insert into UserSubjectError (MachineId, SubjectId, UserId, ErrorObject, ErrorText, ChangeDate, AuditStatus)"
                        + " values (@p0, @p1, @p2, @p3, @p4, @p5, 0)",
                        machineId, row["SubjectId"], userId, row["ErrorObject"], row["ErrorText"], row["ChangeDate"]);
                }
                remote.ExecuteCommandItems(items);
                MarkSent("error", errors, "SubjectId");
            }
        }

        public void EndUpload()
        {
            CloseRemote();
        }

        #endregion

        #region Member data (upload / download between machines)

        /// <summary>
        /// Sends the whole local answer history to the member's account (clearServerFirst: drop what the account holds
        /// first) and records the time as setting LastUploadDataTime_&lt;courseId&gt;.
        /// </summary>
        public void UploadSubjectHistory(int userId, int courseId, bool clearServerFirst, string machineId)
        {
            Guard("上传练习记录失败", userId, delegate
            {
                DataTable rows = local.ExecuteDataTable(HistorySelect(false));
                if (clearServerFirst)
                {
                    remote.ExecuteNonQuery("delete from UserSubjectHistory where UserId=@p0", userId);
                }
                UploadHistoryRows(rows, userId, machineId ?? this.machineId);
                SaveSetting("LastUploadDataTime_" + courseId.ToString(CultureInfo.InvariantCulture), Now());
            });
        }

        /// <summary>
        /// Sends the local mock papers (except those that came from the server) to the member's account
        /// (clearServerFirst: drop the account's papers first) and records the time as LastUploadDataTime_&lt;courseId&gt;.
        /// </summary>
        public void UploadSimulationPaper(int userId, int courseId, bool clearServerFirst, string machineId)
        {
            Guard("上传模拟试卷失败", userId, delegate
            {
                string machine = machineId ?? this.machineId;
                const string own = " where PaperId not in (select PaperId from PaperImport)";
                DataTable papers = local.ExecuteDataTable("select * from Paper" + own);
                DataTable details = local.ExecuteDataTable("select * from PaperDetail" + own);
                DBCommandItemCollection items = new DBCommandItemCollection();
                if (clearServerFirst)
                {
                    items.Add("delete from UserPaperDetail where exists (select 1 from UserPaper p where p.MachineId=UserPaperDetail.MachineId"
                        + " and p.PaperId=UserPaperDetail.PaperId and p.UserId=@p0)", userId);
                    items.Add("delete from UserPaper where UserId=@p0", userId);
                }
                foreach (DataRow row in papers.Rows)
                {
                    items.Add("delete from UserPaperDetail where MachineId=@p0 and PaperId=@p1", machine, row["PaperId"]);
                    items.Add("delete from UserPaper where MachineId=@p0 and PaperId=@p1", machine, row["PaperId"]);
                    items.Add("insert into UserPaper (MachineId, PaperId, UserId, CourseId, ChapterId, PaperName, TotalScore, Minutes, Score,"
                        + " UseSeconds, CreateDate, ExamDate) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11)",
                        machine, row["PaperId"], userId, row["CourseId"], row["ChapterId"], row["PaperName"], row["TotalScore"],
                        row["Minutes"], row["Score"], row["UseSeconds"], row["CreateDate"], row["ExamDate"]);
                }
                foreach (DataRow row in details.Rows)
                {
                    items.Add("insert into UserPaperDetail (MachineId, PaperId, SubjectId, SubjectType, OrderNo, Score, MyAnswer, IsCorrect, GetScore)"
                        + " values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)",
                        machine, row["PaperId"], row["SubjectId"], row["SubjectType"], row["OrderNo"], row["Score"], row["MyAnswer"],
                        row["IsCorrect"], row["GetScore"]);
                }
                remote.ExecuteCommandItems(items);
                SaveSetting("LastUploadDataTime_" + courseId.ToString(CultureInfo.InvariantCulture), Now());
            });
        }

        /// <summary>
        /// Takes the member's answer history from the server (answer dates from..to, "" = open) into the local one,
        /// where the server's answer is newer. Records the time as setting LastDownloadDataTime.
        /// </summary>
        public void DownloadSubjectHistory(int userId, string from, string to)
        {
            Guard("下载练习记录失败", userId, delegate
            {
                List<object> values = new List<object> { userId };
                string sql = "select SubjectId, MyAnswer, IsCorrect, AnswerDate, TotalCount, WrongCount, IsCollect, IsRemember"
                    + " from UserSubjectHistory where UserId=@p0" + DateRange("AnswerDate", from, to, values)
                    + " order by SubjectId, AnswerDate";
                // Ordered by date within a question, so the newest row of each question comes last and wins.
                Dictionary<int, DataRow> newest = new Dictionary<int, DataRow>();
                foreach (DataRow row in remote.ExecuteDataTable(sql, values.ToArray()).Rows)
                {
                    newest[Convert.ToInt32(row["SubjectId"])] = row;
                }
                DBCommandItemCollection items = new DBCommandItemCollection();
                foreach (DataRow row in newest.Values)
                {
                    items.Add("insert or ignore into SubjectHistory (SubjectId) values (@p0)", row["SubjectId"]);
                    items.Add("update SubjectHistory set MyAnswer=@p1, IsCorrect=@p2, AnswerDate=@p3, TotalCount=@p4, WrongCount=@p5,"
                        + " IsCollect=@p6, IsRemember=@p7, ChangeDate=@p8 where SubjectId=@p0 and (AnswerDate is null or AnswerDate<@p3)",
                        row["SubjectId"], row["MyAnswer"], row["IsCorrect"], row["AnswerDate"], row["TotalCount"], row["WrongCount"],
                        row["IsCollect"], row["IsRemember"], Now());
                }
                items.Add("insert or replace into CusSetting (Name, Value) values (@p0, @p1)", "LastDownloadDataTime", Now());
                local.ExecuteCommandItems(items);
            });
        }

        /// <summary>
        /// Takes the member's mock papers that this machine lacks (made elsewhere, or before the local data was
        /// cleared; created from..to, "" = open) from the server, each once. Records the time as LastDownloadDataTime.
        /// </summary>
        public void DownloadSimulationPaperHistory(int userId, string from, string to)
        {
            Guard("下载模拟试卷失败", userId, delegate
            {
                List<object> values = new List<object> { userId };
                DataTable papers = remote.ExecuteDataTable("select * from UserPaper where UserId=@p0"
                    + DateRange("CreateDate", from, to, values) + " order by CreateDate, PaperId", values.ToArray());
                foreach (DataRow paper in papers.Rows)
                {
                    string machine = Convert.ToString(paper["MachineId"]);
                    int remoteId = Convert.ToInt32(paper["PaperId"]);
                    if ((machine == machineId && Count(local, "select count(*) from Paper where PaperId=@p0", remoteId) > 0)
                        || Count(local, "select count(*) from PaperImport where MachineId=@p0 and RemotePaperId=@p1", machine, remoteId) > 0)
                    {
                        continue;
                    }
                    DataTable details = remote.ExecuteDataTable("select * from UserPaperDetail where MachineId=@p0 and PaperId=@p1", machine, remoteId);
                    local.BeginTran();
                    try
                    {
                        local.ExecuteNonQuery("insert into Paper (CourseId, ChapterId, PaperName, TotalScore, Minutes, Score, UseSeconds, CreateDate, ExamDate)"
                            + " values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)",
                            paper["CourseId"], paper["ChapterId"], paper["PaperName"], paper["TotalScore"], paper["Minutes"], paper["Score"],
                            paper["UseSeconds"], paper["CreateDate"], paper["ExamDate"]);
                        object paperId = local.ExecuteScalar("select last_insert_rowid()");
                        foreach (DataRow row in details.Rows)
                        {
                            local.ExecuteNonQuery("insert into PaperDetail (PaperId, SubjectId, SubjectType, OrderNo, Score, MyAnswer, IsCorrect, GetScore)"
                                + " values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
                                paperId, row["SubjectId"], row["SubjectType"], row["OrderNo"], row["Score"], row["MyAnswer"], row["IsCorrect"], row["GetScore"]);
                        }
                        local.ExecuteNonQuery("insert into PaperImport (MachineId, RemotePaperId, PaperId) values (@p0, @p1, @p2)", machine, remoteId, paperId);
                        local.CommitTran();
                    }
                    catch
                    {
                        local.RollbackTran();
                        throw;
                    }
                }
                SaveSetting("LastDownloadDataTime", Now());
            });
        }

        /// <summary>
        /// Takes the logged-in member's notes that this machine lacks from the server (they count as sent already).
        /// Records the time as LastDownloadDataTime.
        /// </summary>
        public void DownloadWriteNoteHistory()
        {
            Guard("下载笔记失败", LoginInformation.LoginUserId, delegate
            {
                DataTable notes = remote.ExecuteDataTable("select MachineId, ClientNoteId, SubjectId, NoteText, ChangeDate from UserNote"
                    + " where UserId=@p0 order by ChangeDate, NoteId", LoginInformation.LoginUserId);
                foreach (DataRow note in notes.Rows)
                {
                    if ((Convert.ToString(note["MachineId"]) == machineId
                            && Count(local, "select count(*) from SubjectNote where NoteId=@p0", note["ClientNoteId"]) > 0)
                        || Count(local, "select count(*) from SubjectNote where SubjectId=@p0 and NoteText=@p1", note["SubjectId"], note["NoteText"]) > 0)
                    {
                        continue;
                    }
                    local.BeginTran();
                    try
                    {
                        local.ExecuteNonQuery("insert into SubjectNote (SubjectId, NoteText, ChangeDate) values (@p0, @p1, @p2)",
                            note["SubjectId"], note["NoteText"], note["ChangeDate"]);
                        local.ExecuteNonQuery("insert or replace into UploadLog (ItemType, ItemId, Signature) select 'note', n.NoteId, "
                            + NoteSignature + " from SubjectNote n where n.NoteId=last_insert_rowid()");
                        local.CommitTran();
                    }
                    catch
                    {
                        local.RollbackTran();
                        throw;
                    }
                }
                SaveSetting("LastDownloadDataTime", Now());
            });
        }

        #endregion

        #region Helpers shared with SubjectFileDownloader

        /// <summary>Queues copies of server rows into a local table, for the columns both have (a row with the same key is replaced).</summary>
        internal void AddCopy(DBCommandItemCollection items, string table, DataTable rows)
        {
            AddCopy(items, table, rows.Columns, rows.Rows);
        }

        private void AddCopy(DBCommandItemCollection items, string table, DataColumnCollection rowColumns, IEnumerable rows)
        {
            List<string> columns = new List<string>();
            foreach (string column in LocalColumns(table))
            {
                if (rowColumns.Contains(column))
                {
                    columns.Add(column);
                }
            }
            if (columns.Count == 0)
            {
                return;
            }
            string sql = "insert or replace into " + table + " (" + string.Join(", ", columns.ToArray()) + ") values ("
                + ParameterList(0, columns.Count) + ")";
            foreach (DataRow row in rows)
            {
                object[] values = new object[columns.Count];
                for (int i = 0; i < columns.Count; i++)
                {
                    values[i] = row[columns[i]];
                }
                items.Add(sql, values);
            }
        }

        /// <summary>Queues the removal of a course's local content (a package replaces the course whole).</summary>
        internal void AddClearCourse(DBCommandItemCollection items, int courseId)
        {
            items.Add("delete from TestContent where SubjectId in (select SubjectId from Subject where CourseId=@p0)", courseId);
            items.Add("delete from Subject where CourseId=@p0", courseId);
            items.Add("delete from CourseOutline where CourseId=@p0", courseId);
            items.Add("delete from Chapter where CourseId=@p0", courseId);
        }

        /// <summary>Queues the record that the course was synced whole at serverNow.</summary>
        internal void AddDownloadLog(DBCommandItemCollection items, int courseId, string serverNow)
        {
            items.Add("insert or ignore into CourseDownload (CourseId) values (@p0)", courseId);
            items.Add("update CourseDownload set DeleteDate=@p1, DownloadDate=@p1 where CourseId=@p0", courseId, serverNow);
        }

        #endregion

        #region Private helpers

        private static KeyValuePair<string, bool> Table(string name, bool replaceAll)
        {
            return new KeyValuePair<string, bool>(name, replaceAll);
        }

        private bool OpenRemote()
        {
            try
            {
                remoteOpened = remote.Connect.Open() || remoteOpened;
                return true;
            }
            catch
            {
                return false;
            }
        }

        private void CloseRemote()
        {
            if (remoteOpened)
            {
                remoteOpened = false;
                remote.Connect.Close();
            }
        }

        private List<string> LocalColumns(string table)
        {
            lock (columnLock)
            {
                List<string> columns;
                if (!localColumns.TryGetValue(table, out columns))
                {
                    columns = new List<string>();
                    foreach (DataRow row in local.ExecuteDataTable("pragma table_info(" + table + ")").Rows)
                    {
                        columns.Add(Convert.ToString(row["name"]));
                    }
                    localColumns[table] = columns;
                }
                return columns;
            }
        }

        // The course's last sync date of one kind ("" when never), as stored.
        private string LocalCourseDate(int courseId, string column)
        {
            object value = local.ExecuteScalar("select cast(" + column + " as text) from CourseDownload where CourseId=@p0", courseId);
            return value == null || value == DBNull.Value ? string.Empty : Convert.ToString(value);
        }

        // "and column>since" when there is a date (its value added), else nothing.
        private static string Since(string column, string since, List<object> values)
        {
            if (since.Length == 0)
            {
                return string.Empty;
            }
            values.Add(since);
            return " and " + column + ">@p" + (values.Count - 1);
        }

        private static void AddCourseDate(DBCommandItemCollection items, int courseId, string column, string serverNow)
        {
            items.Add("insert or ignore into CourseDownload (CourseId) values (@p0)", courseId);
            items.Add("update CourseDownload set " + column + "=@p1 where CourseId=@p0", courseId, serverNow);
        }

        // Local chapters, outline entries and questions of the course that the server no longer has.
        private DBCommandItemCollection BuildDeleteCommands(int courseId)
        {
            DBCommandItemCollection items = new DBCommandItemCollection();
            AddMissing(items, courseId, "select Id from Chapter where CourseId=@p0", "delete from Chapter where Id=@p0");
            AddMissing(items, courseId, "select OutlineId from CourseOutline where CourseId=@p0", "delete from CourseOutline where OutlineId=@p0");
            foreach (int id in Missing(courseId, "select SubjectId from Subject where CourseId=@p0"))
            {
                items.Add("delete from TestContent where SubjectId=@p0", id);
                items.Add("delete from Subject where SubjectId=@p0", id);
            }
            return items;
        }

        private void AddMissing(DBCommandItemCollection items, int courseId, string select, string delete)
        {
            foreach (int id in Missing(courseId, select))
            {
                items.Add(delete, id);
            }
        }

        // Ids the select finds locally but not on the server.
        private List<int> Missing(int courseId, string select)
        {
            HashSet<int> server = new HashSet<int>(IdList(remote.ExecuteDataTable(select, courseId), null));
            return IdList(local.ExecuteDataTable(select, courseId), null).FindAll(id => !server.Contains(id));
        }

        // The ids in the named column (or in "fileid", or the first column).
        private static List<int> IdList(DataTable table, string column)
        {
            List<int> ids = new List<int>();
            if (table == null)
            {
                return ids;
            }
            int index = column != null && table.Columns.Contains(column) ? table.Columns.IndexOf(column)
                : table.Columns.Contains("fileid") ? table.Columns.IndexOf("fileid") : 0;
            foreach (DataRow row in table.Rows)
            {
                if (row[index] != DBNull.Value)
                {
                    ids.Add(Convert.ToInt32(row[index]));
                }
            }
            return ids;
        }

        private static string ParameterList(int first, int count)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < count; i++)
            {
                sb.Append(i > 0 ? ", @p" : "@p").Append(first + i);
            }
            return sb.ToString();
        }

        private static int Count(SQLDBManager db, string sql, params object[] values)
        {
            return Convert.ToInt32(db.ExecuteScalar(sql, values));
        }

        // The local answer history with its upload signature; pendingOnly: only rows new or changed since last sent.
        private static string HistorySelect(bool pendingOnly)
        {
            string sql = "select h.SubjectId, h.MyAnswer, h.IsCorrect, h.AnswerDate, h.TotalCount, h.WrongCount, h.IsCollect, h.IsRemember, "
                + HistorySignature + " as Signature from SubjectHistory h";
            if (pendingOnly)
            {
                sql += " left join UploadLog u on u.ItemType='history' and u.ItemId=h.SubjectId where u.Signature is null or u.Signature<>" + HistorySignature;
            }
            return sql;
        }

        private DataTable LoadPendingHistory()
        {
            return local.ExecuteDataTable(HistorySelect(true));
        }

        private DataTable LoadPendingNotes()
        {
            return local.ExecuteDataTable("select n.NoteId, n.SubjectId, n.NoteText, n.ChangeDate, " + NoteSignature + " as Signature"
                + " from SubjectNote n left join UploadLog u on u.ItemType='note' and u.ItemId=n.NoteId"
                + " where u.Signature is null or u.Signature<>" + NoteSignature);
        }

        private DataTable LoadPendingErrors()
        {
            return local.ExecuteDataTable("select e.SubjectId, e.ErrorObject, e.ErrorText, e.ChangeDate, " + ErrorSignature + " as Signature"
                + " from SubjectError e left join UploadLog u on u.ItemType='error' and u.ItemId=e.SubjectId"
                + " where u.Signature is null or u.Signature<>" + ErrorSignature);
        }

        // Sends history rows (SubjectId ... Signature) under this machine and user, then marks them sent.
        private void UploadHistoryRows(DataTable rows, int userId, string machine)
        {
            if (rows.Rows.Count == 0)
            {
                return;
            }
            DBCommandItemCollection items = new DBCommandItemCollection();
            string uploadDate = Now();
            foreach (DataRow row in rows.Rows)
            {
                items.Add("delete from UserSubjectHistory where MachineId=@p0 and SubjectId=@p1", machine, row["SubjectId"]);
                items.Add("insert into UserSubjectHistory (MachineId, SubjectId, UserId, MyAnswer, IsCorrect, AnswerDate, TotalCount, WrongCount,"
                    + " IsCollect, IsRemember, UploadDate) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10)",
                    machine, row["SubjectId"], userId, row["MyAnswer"], row["IsCorrect"], row["AnswerDate"], row["TotalCount"],
                    row["WrongCount"], row["IsCollect"], row["IsRemember"], uploadDate);
            }
            remote.ExecuteCommandItems(items);
            if (machine == machineId)
            {
                MarkSent("history", rows, "SubjectId");
            }
        }

        // Records the sent signature of each row, so it is not sent again until it changes.
        private void MarkSent(string itemType, DataTable rows, string keyColumn)
        {
            DBCommandItemCollection items = new DBCommandItemCollection();
            foreach (DataRow row in rows.Rows)
            {
                items.Add("insert or replace into UploadLog (ItemType, ItemId, Signature) values (@p0, @p1, @p2)",
                    itemType, row[keyColumn], row["Signature"]);
            }
            local.ExecuteCommandItems(items);
        }

        // A date condition on column for from..to ("" = open), adding their values.
        private static string DateRange(string column, string from, string to, List<object> values)
        {
            string sql = string.Empty;
            if (!string.IsNullOrEmpty(from))
            {
                sql += " and " + column + ">=@p" + values.Count;
                values.Add(from);
            }
            if (!string.IsNullOrEmpty(to))
            {
                sql += " and " + column + "<=@p" + values.Count;
                values.Add(to);
            }
            return sql;
        }

        private void SaveSetting(string name, string value)
        {
            local.ExecuteNonQuery("insert or replace into CusSetting (Name, Value) values (@p0, @p1)", name, value);
        }

        // Runs a member-data transfer: refuses without a member, and turns a failure into a readable message.
        private static void Guard(string what, int userId, Action action)
        {
            if (userId <= 0)
            {
                throw new InvalidOperationException(what + "：请先登录。");
            }
            try
            {
                action();
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(what + "：" + ex.Message, ex);
            }
        }

        private static string Now()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
