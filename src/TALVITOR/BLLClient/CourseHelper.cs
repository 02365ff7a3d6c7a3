// CourseHelper: the local business layer over the client's SQLite database: the course catalogue, chapters,
// outlines, questions, the user's answers, wrong book and favourites, notes, error reports and papers.
// Where fragments handed in by the screens name the aliases and columns of the queries below
// (tsubject, gsubject, tplayed, gcchapterid; Chapter, s), so those names are part of this class's contract.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using TALVITOR.DBUtility;
using TALVITOR.Utility;

namespace TALVITOR.BLLClient
{
    public class CourseHelper
    {
        /// <summary>The district code of chapters meant for every district.</summary>
        public const string DefaultDistrictCode = "";

        // Questions with the aliases the list filters use: tsubject (the question), gsubject (its type, order,
        // type name and score), gcchapterid (its chapter) and tplayed (the user's history, null if never answered).
        private const string SubjectListFrom =
            " from (select SubjectId as isubjectid, CourseId as icourseid, ChapterId as ichapterid, ChapterId as chapterId,"
            + " IsPublic as ispublic, IsPublic as bStatisticType, Title as ctitle, Answer as canswer from Subject) tsubject"
            + " join (select s.SubjectId as gsubjectid, s.SubjectType as ctype, s.OrderNo as iorder,"
            + " coalesce(nullif(t.TypeName, ''), d.TypeName) as csubjectname,"
            + " cast(coalesce(nullif(s.Score, 0), nullif(t.Score, 0), nullif(d.Score, 0), 1) as real) as nscore from Subject s"
            + " left join CourseSubjectType t on t.CourseId = s.CourseId and t.SubjectType = s.SubjectType"
            + " left join CourseSubjectType d on d.CourseId = 0 and d.SubjectType = s.SubjectType) gsubject"
            + " on gsubject.gsubjectid = tsubject.isubjectid"
            + " left join (select Id as gcchapterid, CourseId as igcurseid, ChapterName as gcchaptername, Chain as chchains,"
            + " District as cdistrict from Chapter) gcchapterid on gcchapterid.gcchapterid = tsubject.ichapterid"
            + " left join (select SubjectId as psubjectid, '0' as ctype, MyAnswer as cmyanswer, IsCorrect as bcorrect,"
            + " AnswerDate as danswerdate, TotalCount as itotalcount, WrongCount as iwrong, IsCollect as iscollection,"
            + " IsRemember as iskeep, ChangeDate as dchangedate from SubjectHistory) tplayed on tplayed.psubjectid = tsubject.isubjectid";

        private const string SubjectListOrder = "gsubject.ctype, gsubject.iorder, tsubject.isubjectid";

        // The score of one question: its own, else its type's in the course, else the type's default, else 1.
        private const string SubjectScore =
            "cast(coalesce(nullif(s.Score, 0), nullif(t.Score, 0), nullif(d.Score, 0), 1) as real)";

        private const string SubjectScoreJoin =
            " left join CourseSubjectType t on t.CourseId = s.CourseId and t.SubjectType = s.SubjectType"
            + " left join CourseSubjectType d on d.CourseId = 0 and d.SubjectType = s.SubjectType";

        private const string CourseListSelect =
            "select c.CourseId as courseId, c.CourseName as courseName, c.CourseImage as courseImage, c.RetailPrice as retailprice,"
            + " c.FactPrice as factprice, cast(case when c.FactPrice = 0 or exists (select 1 from SerialCode k where k.CourseId = c.CourseId)"
            + " then 1 else 0 end as integer) as hadbuy, c.AllowTest as allowTest from Course c";

        private readonly SQLDBManager db;

        public CourseHelper()
        {
            db = new SQLDBManager();
        }

        /// <summary>Works on a connection another helper owns.</summary>
        public CourseHelper(DBConnect connect)
        {
            db = new SQLDBManager(connect);
        }

        public DBConnect Connect
        {
            get { return db.Connect; }
        }

        #region SQL plumbing

        public void BeginTran()
        {
            db.BeginTran();
        }

        public void CommitTran()
        {
            db.CommitTran();
        }

        public void RollbackTran()
        {
            db.RollbackTran();
        }

        public void ExecuteNonQuery(string sql)
        {
            db.ExecuteNonQuery(sql);
        }

        public bool ExistCol(string table, string column)
        {
            foreach (char ch in table)
            {
                if (!char.IsLetterOrDigit(ch) && ch != '_')
                {
                    throw new ArgumentException("table");
                }
            }
            foreach (DataRow row in db.ExecuteDataTable("pragma table_info(" + table + ")").Rows)
            {
                if (string.Equals(TypeConvert.ToString(row["name"]), column, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        public string GetBooleanValueInSql(bool value)
        {
            return db.GetBooleanValueInSql(value);
        }

        /// <summary>A date literal to compare with the stored dates, e.g. '2024-03-01'.</summary>
        public string GetDateFilterInSql(string date)
        {
            DateTime value = DateTime.Parse(date, CultureInfo.InvariantCulture);
            return "'" + value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "'";
        }

        #endregion

        #region Catalogue

        public DataTable LoadClassList()
        {
            return db.ExecuteDataTable("select ClassId, ClassName from CourseClass where ParentId = 0 order by OrderNo, ClassId");
        }

        public DataTable LoadSubClassList(int parentClassId)
        {
            return db.ExecuteDataTable("select ClassId as SubClassId, ClassName as SubClassName from CourseClass"
                + " where ParentId = @p0 order by OrderNo, ClassId", parentClassId);
        }

        /// <summary>The rows of an image table: app_type (apptypeid, FileContent) or ui_setting_image.</summary>
        public DataTable LoadTableImageList(string table)
        {
            ImageKeyColumn(table);
            return db.ExecuteDataTable("select * from " + table);
        }

        /// <summary>The image stored under key, or null.</summary>
        public byte[] GetTableImage(string table, string key)
        {
            object value = db.ExecuteScalar("select FileContent from " + table + " where " + ImageKeyColumn(table) + " = @p0", key);
            return value as byte[];
        }

        /// <summary>The courses on this machine (those whose chapters were downloaded).</summary>
        public DataTable LoadMyFullCourseList()
        {
            return db.ExecuteDataTable(CourseListSelect
                + " where exists (select 1 from Chapter h where h.CourseId = c.CourseId) order by c.OrderNo, c.CourseId");
        }

        /// <summary>The courses of a class; subClassId 0 = all its subclasses.</summary>
        public DataTable LoadFullCourseList(int parentClassId, int subClassId)
        {
            return db.ExecuteDataTable(CourseListSelect
                + " where c.ClassId = @p0 and (@p1 = 0 or c.SubClassId = @p1) order by c.OrderNo, c.CourseId", parentClassId, subClassId);
        }

        public DataTable LoadCourseList(int parentClassId, int subClassId)
        {
            return LoadFullCourseList(parentClassId, subClassId);
        }

        /// <summary>The courses whose name or pinyin initials contain the text.</summary>
        public DataTable LoadCourseList(string nameOrPinyin)
        {
            string pattern = "%" + (nameOrPinyin ?? string.Empty).Trim() + "%";
            return db.ExecuteDataTable(CourseListSelect
                + " where c.CourseName like @p0 or c.Pinyin like @p0 order by c.OrderNo, c.CourseId", pattern);
        }

        /// <summary>Takes a course off this machine: its downloaded content goes; answers, notes and papers stay.</summary>
        public void RemoveItemFromMyCourse(int courseId)
        {
            DBCommandItemCollection items = new DBCommandItemCollection();
            items.Add("delete from TestContent where SubjectId in (select SubjectId from Subject where CourseId = @p0)", courseId);
            items.Add("delete from Subject where CourseId = @p0", courseId);
            items.Add("delete from Chapter where CourseId = @p0", courseId);
            items.Add("delete from CourseOutline where CourseId = @p0", courseId);
            items.Add("delete from CourseDownload where CourseId = @p0", courseId);
            db.ExecuteCommandItems(items);
        }

        /// <summary>The subclass of the first of my courses, or 0.</summary>
        public int GetMyDefaultSubClassId()
        {
            return TypeConvert.ToInt(db.ExecuteScalar("select c.SubClassId from Course c"
                + " where exists (select 1 from Chapter h where h.CourseId = c.CourseId) order by c.OrderNo, c.CourseId limit 1"));
        }

        public string GetCourseName(int courseId)
        {
            return TypeConvert.ToString(db.ExecuteScalar("select CourseName from Course where CourseId = @p0", courseId));
        }

        /// <summary>The course's caption of each question type, indexed by SubjectType ("" = the usual name).</summary>
        public void LoadCourseSubjectTypeList(int courseId, ref List<string> names)
        {
            if (names == null)
            {
                names = new List<string>();
            }
            names.Clear();
            foreach (DataRow row in db.ExecuteDataTable("select SubjectType, TypeName from CourseSubjectType"
                + " where CourseId = @p0 and SubjectType >= 0 order by SubjectType", courseId).Rows)
            {
                int type = TypeConvert.ToInt(row["SubjectType"]);
                while (names.Count <= type)
                {
                    names.Add(string.Empty);
                }
                names[type] = TypeConvert.ToString(row["TypeName"]);
            }
        }

        /// <summary>The default score of each question type: key (object)(int)SubjectType.</summary>
        public Hashtable LoadSubjectDefaultScore()
        {
            Hashtable scores = new Hashtable();
            foreach (DataRow row in db.ExecuteDataTable("select SubjectType, Score from CourseSubjectType where CourseId = 0").Rows)
            {
                scores[TypeConvert.ToInt(row["SubjectType"])] = TypeConvert.ToDecimal(row["Score"]);
            }
            return scores;
        }

        /// <summary>The course's caption of a question type, else the default caption, else "".</summary>
        public string GetSubjectTypeNameInCourse(int courseId, int subjectType)
        {
            return TypeConvert.ToString(db.ExecuteScalar("select TypeName from CourseSubjectType"
                + " where CourseId in (@p0, 0) and SubjectType = @p1 and ifnull(TypeName, '') <> '' order by CourseId desc limit 1",
                courseId, subjectType));
        }

        #endregion

        #region Progress

        /// <summary>The daily goal (questions a day), 0 = none.</summary>
        public int GetPlanTestCountOneday(int courseId)
        {
            return TypeConvert.ToInt(db.ExecuteScalar("select PlanCount from MyCourse where CourseId = @p0", courseId));
        }

        public void SetPlanTestCountOneday(int courseId, int count)
        {
            EnsureMyCourse(courseId);
            db.ExecuteNonQuery("update MyCourse set PlanCount = @p1 where CourseId = @p0", courseId, count);
        }

        /// <summary>The course's questions last answered on the day (yyyy-MM-dd).</summary>
        public int GetTestCountInTotay(int courseId, string day)
        {
            return TypeConvert.ToInt(db.ExecuteScalar("select count(*) from SubjectHistory h join Subject s on s.SubjectId = h.SubjectId"
                + " where s.CourseId = @p0 and substr(h.AnswerDate, 1, 10) = @p1", courseId, day));
        }

        /// <summary>done = the course's questions answered, right = those whose last answer was right.</summary>
        public void GetDoSubjectCorrectRate(int courseId, int courseType, ref int done, ref int right)
        {
            DataTable table = db.ExecuteDataTable("select count(*) as done, ifnull(sum(case when h.IsCorrect = 1 then 1 else 0 end), 0) as okcount"
                + " from SubjectHistory h join Subject s on s.SubjectId = h.SubjectId"
                + " where s.CourseId = @p0 and h.TotalCount > 0", courseId);
            done = TypeConvert.ToInt(table.Rows[0]["done"]);
            right = TypeConvert.ToInt(table.Rows[0]["okcount"]);
        }

        /// <summary>
        /// The review of the favourites along the Ebbinghaus curve: lstEbhs[i] (i 0..3) = favourites practised at
        /// least i+1 times, lstEbhs[4] = all favourites; complete = practised 4 times or more; days since the
        /// first of them was answered.
        /// </summary>
        public void LoadMyDoneResultOfSubjectByCollect(int courseId, int courseType, out int days, out int complete, out int total, out List<int> lstEbhs)
        {
            DataTable table = db.ExecuteDataTable("select h.TotalCount, h.AnswerDate from SubjectHistory h join Subject s on s.SubjectId = h.SubjectId"
                + " where s.CourseId = @p0 and h.IsCollect = 1", courseId);
            lstEbhs = new List<int> { 0, 0, 0, 0, table.Rows.Count };
            total = table.Rows.Count;
            complete = 0;
            DateTime first = DateTime.MaxValue;
            foreach (DataRow row in table.Rows)
            {
                int count = TypeConvert.ToInt(row["TotalCount"]);
                for (int i = 0; i < 4; i++)
                {
                    if (count >= i + 1)
                    {
                        lstEbhs[i]++;
                    }
                }
                if (count >= 4)
                {
                    complete++;
                }
                if (row["AnswerDate"] != DBNull.Value && TypeConvert.ToDate(row["AnswerDate"]) < first)
                {
                    first = TypeConvert.ToDate(row["AnswerDate"]);
                }
            }
            days = first == DateTime.MaxValue ? 0 : (DateTime.Today - first.Date).Days;
        }

        #endregion

        #region Chapters and districts

        public bool ExistDistrictInCourse(int courseId)
        {
            return TypeConvert.ToInt(db.ExecuteScalar("select count(*) from Chapter where CourseId = @p0 and ifnull(District, '') <> ''", courseId)) > 0;
        }

        public bool ExistDistrictInCourseOutline(int courseId)
        {
            return TypeConvert.ToInt(db.ExecuteScalar("select count(*) from CourseOutline"
                + " where CourseId = @p0 and ifnull(ExamPointClassroomCode, '') <> ''", courseId)) > 0;
        }

        /// <summary>
        /// The chapters of a course with, in count/cnt, how many of their questions (sub-chapters included) are in a
        /// list: listType 1 (or 12) answered wrong, 2 (or 11) favourites, 3 remembered. 11 and 12 give the columns
        /// of the community list. tier comes back as pintid. filter is a condition on the returned columns.
        /// </summary>
        public DataTable LoadCourseChapter(int courseId, int tier, int listType, string filter)
        {
            string condition;
            switch (listType)
            {
                case 1:
                case 12:
                    condition = "h.WrongCount > 0";
                    break;
                case 2:
                case 11:
                    condition = "h.IsCollect = 1";
                    break;
                case 3:
                    condition = "h.IsRemember = 1";
                    break;
                default:
                    condition = "h.TotalCount > 0";
                    break;
            }
            string columns = listType >= 11
                ? "ichapterid as iChapterId, cChapterName, cnt, cChapterCode, iFatherId, nChapterLevel, cDistrictCode"
                : "gcchapterid, gcchaptername, cnt as count, pintid, ichapterid, cdistrict, ibasesubject";
            string sql = "select " + columns + " from (select c.Id as gcchapterid, c.Id as ichapterid, c.ChapterName as gcchaptername,"
                + " c.ChapterName as cChapterName, c.ParentId as iFatherId, c.Chain as cChapterCode, length(c.Chain) as nChapterLevel,"
                + " c.District as cdistrict, c.District as cDistrictCode, 0 as ibasesubject, @p1 as pintid, c.OrderNo,"
                + " (select count(*) from Subject s join Chapter sc on sc.Id = s.ChapterId join SubjectHistory h on h.SubjectId = s.SubjectId"
                + " where (sc.Id = c.Id or sc.Chain like '%,' || c.Id || ',%') and " + condition + ") as cnt"
                + " from Chapter c where c.CourseId = @p0)"
                + Where(filter, "OrderNo, gcchapterid");
            return db.ExecuteDataTable(sql, courseId, tier);
        }

        /// <summary>
        /// The chapters of a course: ChapterID, ParentID, ChapterName and, when withCount, STCount (its questions) and
        /// TestNumber (the exam chapters in it, itself included). The filter is a condition (a leading "and" is
        /// allowed) on the derived table Chapter (ChapterType, chchains, IntegratedCityCode, [Targets], ...); its {0}
        /// stands for "not an exam chapter".
        /// </summary>
        public DataTable LoadCourseChapter(int courseId, int tier, bool withCount, string filter)
        {
            string sql = "select Chapter.ChapterID, Chapter.ParentID, Chapter.ChapterName, Chapter.STCount, Chapter.TestNumber"
                + " from (select c.Id as ChapterID, c.ParentId as ParentID, c.ChapterName, c.ChapterType, c.Chain as chchains, c.OrderNo,"
                + " c.District as IntegratedCityCode,"
                + " case when ifnull(c.District, '') = '' then -1 else -cast(c.District as integer) end as Targets,"
                + (withCount
                    ? " (select count(*) from Subject s where s.ChapterId = c.Id) as STCount,"
                    + " (select count(*) from Chapter e where e.CourseId = c.CourseId and e.ChapterType = 1"
                    + " and (e.Id = c.Id or e.Chain like '%,' || c.Id || ',%')) as TestNumber"
                    : " 0 as STCount, 0 as TestNumber")
                + " from Chapter c where c.CourseId = @p0) Chapter"
                + Where((filter ?? string.Empty).Replace("{0}", "(Chapter.ChapterType <> 1)"), "Chapter.OrderNo, Chapter.ChapterID");
            return db.ExecuteDataTable(sql, courseId);
        }

        /// <summary>A free user may take this exam chapter.</summary>
        public bool GetChapterAllowTestFlag(int chapterId)
        {
            return TypeConvert.ToBool(db.ExecuteScalar("select AllowTest from Chapter where Id = @p0", chapterId));
        }

        /// <summary>The time of an exam chapter in minutes, 0 = not set.</summary>
        public int GetExamTimeOfChapter(int chapterId)
        {
            return TypeConvert.ToInt(db.ExecuteScalar("select ExamMinutes from Chapter where Id = @p0", chapterId));
        }

        /// <summary>The latest paper drawn from an exam chapter, or 0.</summary>
        public int GetPaperIdFromChapterId(int chapterId)
        {
            return TypeConvert.ToInt(db.ExecuteScalar("select max(PaperId) from Paper where ChapterId = @p0", chapterId));
        }

        #endregion

        #region Outline and knowledge

        /// <summary>The outline of a course; andWhere starts with "and" (ExamPointClassroomCode, ...).</summary>
        public DataTable LoadCourseOutlineList(int courseId, string andWhere)
        {
            return db.ExecuteDataTable("select OutlineId, TitleNo, TitleName, PointRate, FileType, IsTry from CourseOutline"
                + " where CourseId = @p0 " + andWhere + " order by TitleNo, OutlineId", courseId);
        }

        /// <summary>The content of outline rows; andWhere starts with "and" (OutlineId=n, IsTry, ...).</summary>
        public DataTable LoadCourseOutlineData(string andWhere)
        {
            return db.ExecuteDataTable("select FileType, FileContent, Content from CourseOutline where 1 = 1 " + andWhere);
        }

        public DataTable LoadKnowledge()
        {
            return db.ExecuteDataTable("select Name, Url from Knowledge order by OrderNo, KnowledgeId");
        }

        #endregion

        #region Question lists

        /// <summary>sj_id, sj_type, sj_good, sj_score of the questions the filter picks, grouped by type.</summary>
        public DataTable LoadSubjectIdList(string filter)
        {
            return LoadSubjectIdList(filter, string.Empty);
        }

        public DataTable LoadSubjectIdList(string filter, string sort)
        {
            return db.ExecuteDataTable("select tsubject.isubjectid as sj_id, gsubject.ctype as sj_type, tsubject.canswer as sj_good,"
                + " gsubject.nscore as sj_score" + SubjectListFrom + Where(filter, SortOrDefault(sort)));
        }

        /// <summary>The same with the last answer: ds_students_answer and ds_istrue (null if never answered).</summary>
        public DataTable LoadSubjectIdListAndMyAnswer(string filter, string sort)
        {
            return db.ExecuteDataTable("select tsubject.isubjectid as sj_id, gsubject.ctype as sj_type, tsubject.canswer as sj_good,"
                + " gsubject.nscore as sj_score, tplayed.cmyanswer as ds_students_answer, tplayed.bcorrect as ds_istrue"
                + SubjectListFrom + Where(filter, SortOrDefault(sort)));
        }

        /// <summary>One question with the user's flags; no row when it is not here.</summary>
        public DataTable LoadSubjuectInfo(int subjectId)
        {
            return db.ExecuteDataTable("select s.SubjectId, s.SubjectType, s.Title, s.Question, s.Answer, s.AnswerCount, s.Description,"
                + " s.Score, t.TypeName as SubjectTypeTitle, h.IsRemember, h.IsCollect from Subject s"
                + " left join CourseSubjectType t on t.CourseId = s.CourseId and t.SubjectType = s.SubjectType"
                + " left join SubjectHistory h on h.SubjectId = s.SubjectId where s.SubjectId = @p0", subjectId);
        }

        /// <summary>The text of my latest note on a question, or "".</summary>
        public string GetSubjectMyNotetext(int subjectId)
        {
            return TypeConvert.ToString(db.ExecuteScalar("select NoteText from SubjectNote where SubjectId = @p0"
                + " order by ChangeDate desc, NoteId desc limit 1", subjectId));
        }

        /// <summary>The wrong book / favourites grid: the questions with a history that the filter picks.</summary>
        public DataTable LoadSubjectNameAndDateAndChapterList(string filter)
        {
            return db.ExecuteDataTable("select tsubject.isubjectid, tsubject.ctitle, gcchapterid.gcchaptername, gsubject.csubjectname,"
                + " tplayed.danswerdate, tplayed.iwrong, gcchapterid.gcchapterid" + SubjectListFrom
                + Where(filter, SubjectListOrder));
        }

        /// <summary>The community list: showType 0 favourites, 1 questions answered wrong.</summary>
        public DataTable LoadCommunitySubjectList(int showType, string filter)
        {
            string sql = "select iSubjectId, ccontext, ctext, cChapterName, csubjectname, dchangedate, cstatus, iChapterId"
                + " from (select s.SubjectId as iSubjectId, s.CourseId as iCourseId, s.ChapterId as iChapterId, s.IsPublic as bStatisticType,"
                + " s.Title as ccontext, cast(s.OrderNo as text) as ctext, c.ChapterName as cChapterName,"
                + " coalesce(nullif(t.TypeName, ''), d.TypeName) as csubjectname,"
                + " h.ChangeDate as dchangedate, case when h.IsCorrect = 1 then '正确' when h.IsCorrect = 0 then '错误' else '' end as cstatus,"
                + " h.IsCollect as bcollect, h.WrongCount as nwrong from Subject s join SubjectHistory h on h.SubjectId = s.SubjectId"
                + " left join Chapter c on c.Id = s.ChapterId" + SubjectScoreJoin + ")"
                + " where " + (showType == 0 ? "bcollect = 1" : "nwrong > 0");
            string condition, order;
            SplitFilter(filter, out condition, out order);
            return db.ExecuteDataTable(sql + (condition.Length > 0 ? " and (" + condition + ")" : string.Empty)
                + (order.Length > 0 ? " " + order : " order by iSubjectId"));
        }

        /// <summary>Runs the search dialog's own SELECT (on DT_CourseSubject / DT_SysSymbol).</summary>
        public DataTable LoadSubjectListForSearch(string sql)
        {
            return db.ExecuteDataTable(sql);
        }

        /// <summary>The given columns of the questions (QuestionTypeID = SubjectType) that whereOrderBy picks.</summary>
        public DataTable LoadSubjectListForQuickView(string whereOrderBy, string columns)
        {
            return db.ExecuteDataTable("select " + columns + " from (select s.*, s.SubjectType as QuestionTypeID from Subject s)"
                + Where(whereOrderBy, string.Empty));
        }

        #endregion

        #region Answers, wrong book, favourites

        /// <summary>Records an answer: the answer, right or wrong, the date, and one more time answered.</summary>
        public void UpdateSubjectMyAnswerAndDate(int subjectId, string myAnswer, bool isCorrect)
        {
            EnsureHistory(subjectId);
            db.ExecuteNonQuery("update SubjectHistory set MyAnswer = @p1, IsCorrect = @p2, AnswerDate = @p3,"
                + " TotalCount = ifnull(TotalCount, 0) + 1 where SubjectId = @p0", subjectId, myAnswer ?? string.Empty, isCorrect, DateTime.Now);
        }

        public void DoAddWrongSubjectCount(int subjectId)
        {
            EnsureHistory(subjectId);
            db.ExecuteNonQuery("update SubjectHistory set WrongCount = ifnull(WrongCount, 0) + 1, ChangeDate = @p1 where SubjectId = @p0",
                subjectId, DateTime.Now);
        }

        /// <summary>Takes a question out of the wrong book (its counts are cleared).</summary>
        public void DoDeleteWrongSubject(int subjectId)
        {
            DoDeleteWrongSubject(subjectId, true);
        }

        /// <summary>Clears the wrong count; clearAnswerCount also clears the times answered.</summary>
        public void DoDeleteWrongSubject(int subjectId, bool clearAnswerCount)
        {
            db.ExecuteNonQuery("update SubjectHistory set WrongCount = 0, ChangeDate = @p1"
                + (clearAnswerCount ? ", TotalCount = 0" : string.Empty) + " where SubjectId = @p0", subjectId, DateTime.Now);
        }

        public void DoCollectSubject(int subjectId)
        {
            SetFlag(subjectId, "IsCollect", true);
        }

        public void DoDeleteCollectSubject(int subjectId)
        {
            SetFlag(subjectId, "IsCollect", false);
        }

        public void DoRememberSubject(int subjectId)
        {
            SetFlag(subjectId, "IsRemember", true);
        }

        public void DoCancelRememberSubject(int subjectId)
        {
            SetFlag(subjectId, "IsRemember", false);
        }

        /// <summary>Clears my last answers to the course's questions.</summary>
        public void ClearSubjectMyAnswer(int courseId)
        {
            db.ExecuteNonQuery("update SubjectHistory set MyAnswer = null, IsCorrect = null"
                + " where SubjectId in (select SubjectId from Subject where CourseId = @p0)", courseId);
        }

        /// <summary>Clears my last answers to the questions of a chapter and its sub-chapters.</summary>
        public void ClearSubjectMyAnswer(int courseId, int chapterId)
        {
            db.ExecuteNonQuery("update SubjectHistory set MyAnswer = null, IsCorrect = null where SubjectId in"
                + " (select s.SubjectId from Subject s join Chapter c on c.Id = s.ChapterId where s.CourseId = @p0"
                + " and (c.Id = @p1 or c.Chain like '%,' || @p1 || ',%'))", courseId, chapterId);
        }

        #endregion

        #region Practice state

        /// <summary>The practice mode last used in the course (1 single, 0 list), or def.</summary>
        public int GetCourseTestMode(int courseId, int def)
        {
            object value = db.ExecuteScalar("select TestMode from MyCourse where CourseId = @p0", courseId);
            return value == null || value == DBNull.Value ? def : TypeConvert.ToInt(value);
        }

        public void UpdateCourseTestMode(int courseId, int mode)
        {
            EnsureMyCourse(courseId);
            db.ExecuteNonQuery("update MyCourse set TestMode = @p1 where CourseId = @p0", courseId, mode);
        }

        /// <summary>The chapter practised last in the course, or 0.</summary>
        public int GetCourseTestSelectChapter(int courseId)
        {
            return TypeConvert.ToInt(db.ExecuteScalar("select LastChapterId from MyCourse where CourseId = @p0", courseId));
        }

        public void UpdateCourseTestState(int courseId, int chapterId, int mode, int subjectId)
        {
            EnsureMyCourse(courseId);
            db.ExecuteNonQuery("update MyCourse set LastChapterId = @p1, TestMode = @p2, LastSubjectId = @p3 where CourseId = @p0",
                courseId, chapterId, mode, subjectId);
        }

        #endregion

        #region Notes and error reports

        /// <summary>My error report on a question: errorobject (0 stem, 1 options), errortext.</summary>
        public DataTable LoadSubjectError(int subjectId)
        {
            return db.ExecuteDataTable("select ErrorObject as errorobject, ErrorText as errortext from SubjectError where SubjectId = @p0", subjectId);
        }

        /// <summary>Writes my error report on a question, replacing the earlier one.</summary>
        public void WriteSubjectError(int subjectId, int errorObject, string text)
        {
            db.ExecuteNonQuery("insert or replace into SubjectError (SubjectId, ErrorObject, ErrorText, ChangeDate) values (@p0, @p1, @p2, @p3)",
                subjectId, errorObject, text ?? string.Empty, DateTime.Now);
        }

        /// <summary>My notes on a question, newest first: id, dchangedate, cnotetext.</summary>
        public DataTable LoadMySubjectNoteList(int subjectId)
        {
            return db.ExecuteDataTable("select NoteId as id, ChangeDate as dchangedate, NoteText as cnotetext from SubjectNote"
                + " where SubjectId = @p0 order by ChangeDate desc, NoteId desc", subjectId);
        }

        public void WriteSubjectNote(int subjectId, string text)
        {
            db.ExecuteNonQuery("insert into SubjectNote (SubjectId, NoteText, ChangeDate) values (@p0, @p1, @p2)",
                subjectId, text ?? string.Empty, DateTime.Now);
        }

        public void ModifySubjectNote(long noteId, string text)
        {
            db.ExecuteNonQuery("update SubjectNote set NoteText = @p1, ChangeDate = @p2 where NoteId = @p0", noteId, text ?? string.Empty, DateTime.Now);
        }

        #endregion

        #region Papers

        /// <summary>A name for the next paper of the course: "模拟试卷" and its number.</summary>
        public string BuildNewPaperName(int courseId)
        {
            int count = TypeConvert.ToInt(db.ExecuteScalar("select count(*) from Paper where CourseId = @p0 and ChapterId = 0", courseId));
            return "模拟试卷" + (count + 1).ToString();
        }

        /// <summary>
        /// The course's paper rule: total score, minutes, and per question type (index = SubjectType) the score of one
        /// question and the number of questions. 0/0 when the course has no rule.
        /// </summary>
        public void GetSubjectTypesOfPaper(int courseId, out decimal score, out int minutes, out List<decimal> scores, out List<int> counts)
        {
            score = 0;
            minutes = 0;
            scores = new List<decimal>();
            counts = new List<int>();
            DataTable course = db.ExecuteDataTable("select PaperScore, PaperMinutes from Course where CourseId = @p0", courseId);
            if (course.Rows.Count > 0)
            {
                score = TypeConvert.ToDecimal(course.Rows[0]["PaperScore"]);
                minutes = TypeConvert.ToInt(course.Rows[0]["PaperMinutes"]);
            }
            foreach (DataRow row in db.ExecuteDataTable("select SubjectType, Score, Num from CourseSubjectType"
                + " where CourseId = @p0 and SubjectType >= 0 order by SubjectType", courseId).Rows)
            {
                int type = TypeConvert.ToInt(row["SubjectType"]);
                while (scores.Count <= type)
                {
                    scores.Add(0);
                    counts.Add(0);
                }
                scores[type] = TypeConvert.ToDecimal(row["Score"]);
                counts[type] = TypeConvert.ToInt(row["Num"]);
            }
        }

        public bool ExistsSubjectTypeInCourse(int courseId, int subjectType)
        {
            return TypeConvert.ToInt(db.ExecuteScalar("select count(*) from Subject where CourseId = @p0 and SubjectType = @p1",
                courseId, subjectType)) > 0;
        }

        /// <summary>
        /// How many questions of each type a paper draws (subjecttype, num, totalscore) from the questions the where
        /// picks (aliases s and Chapter). With a paper rule, each type with questions gets the rule's number; without,
        /// the questions are shared out so the paper comes as near totalScore as whole questions allow. totalScore is
        /// set to the paper's real total.
        /// </summary>
        public DataTable CalcSubjectCountForBeforeBuildPaper(int courseId, ref int totalScore, string where)
        {
            DataTable available = db.ExecuteDataTable("select s.SubjectType as subjecttype, count(*) as n,"
                + " max(ifnull(t.Num, 0)) as rulenum, max(" + SubjectScore + ") as score"
                + " from Subject s join Chapter on Chapter.Id = s.ChapterId" + SubjectScoreJoin
                + " where s.CourseId = @p0" + AndWhere(where) + " group by s.SubjectType order by s.SubjectType", courseId);
            DataTable result = new DataTable();
            result.Columns.Add("subjecttype", typeof(int));
            result.Columns.Add("num", typeof(int));
            result.Columns.Add("totalscore", typeof(decimal));

            bool hasRule = false;
            decimal all = 0;
            foreach (DataRow row in available.Rows)
            {
                hasRule |= TypeConvert.ToInt(row["rulenum"]) > 0;
                all += TypeConvert.ToInt(row["n"]) * TypeConvert.ToDecimal(row["score"]);
            }
            decimal sum = 0;
            foreach (DataRow row in available.Rows)
            {
                int n = TypeConvert.ToInt(row["n"]);
                decimal one = TypeConvert.ToDecimal(row["score"]);
                int num;
                if (hasRule)
                {
                    num = TypeConvert.ToInt(row["rulenum"]);
                }
                else if (all <= totalScore)
                {
                    num = n;
                }
                else
                {
                    num = (int)Math.Floor(n * totalScore / all);
                }
                if (num <= 0)
                {
                    continue;
                }
                result.Rows.Add(TypeConvert.ToInt(row["subjecttype"]), num, num * one);
                sum += num * one;
            }
            totalScore = (int)Math.Round(sum);
            return result;
        }

        /// <summary>The questions a paper may draw from: [0] subjecttype, [1] subjectid.</summary>
        public DataTable LoadSubjectIdListForBuildPaper(int courseId, string where)
        {
            return db.ExecuteDataTable("select s.SubjectType as subjecttype, s.SubjectId as subjectid"
                + " from Subject s join Chapter on Chapter.Id = s.ChapterId where s.CourseId = @p0" + AndWhere(where)
                + " order by s.SubjectType, s.OrderNo, s.SubjectId", courseId);
        }

        /// <summary>
        /// Stores a paper drawn by the caller: subjects rows (subjecttype, subjectid, totalscore = the type's share of
        /// the paper). Returns the paper id, 0 when it could not be stored.
        /// </summary>
        public int BuildNewPaper(int courseId, int totalScore, int minutes, string name, DataTable subjects)
        {
            Dictionary<int, int> perType = new Dictionary<int, int>();
            foreach (DataRow row in subjects.Rows)
            {
                int type = TypeConvert.ToInt(row[0]);
                perType[type] = perType.ContainsKey(type) ? perType[type] + 1 : 1;
            }
            List<object[]> details = new List<object[]>();
            foreach (DataRow row in subjects.Rows)
            {
                int type = TypeConvert.ToInt(row[0]);
                decimal score = Math.Round(TypeConvert.ToDecimal(row[2]) / perType[type], 2);
                details.Add(new object[] { TypeConvert.ToInt(row[1]), type, score });
            }
            return StorePaper(courseId, 0, totalScore, minutes, name, details);
        }

        /// <summary>Stores a paper of all the questions of an exam chapter, by type, shuffled within each type if asked.</summary>
        public int BuildNewPaper(int courseId, int minutes, string name, int chapterId, bool randomSort)
        {
            DataTable table = db.ExecuteDataTable("select s.SubjectId, s.SubjectType, " + SubjectScore + " as score from Subject s"
                + SubjectScoreJoin + " where s.CourseId = @p0 and s.ChapterId = @p1 order by s.SubjectType, "
                + (randomSort ? "random()" : "s.OrderNo, s.SubjectId"), courseId, chapterId);
            List<object[]> details = new List<object[]>();
            decimal total = 0;
            foreach (DataRow row in table.Rows)
            {
                decimal score = TypeConvert.ToDecimal(row["score"]);
                details.Add(new object[] { TypeConvert.ToInt(row["SubjectId"]), TypeConvert.ToInt(row["SubjectType"]), score });
                total += score;
            }
            return StorePaper(courseId, chapterId, total, minutes, name, details);
        }

        /// <summary>The course's papers (any chapter), taken or not: cpapername, itotalscore, dcreatedate, ipaperid.</summary>
        public DataTable LoadPaperList(int courseId, bool examed)
        {
            return db.ExecuteDataTable("select PaperName as cpapername, TotalScore as itotalscore, CreateDate as dcreatedate, PaperId as ipaperid"
                + " from Paper where CourseId = @p0 and ExamDate is " + (examed ? "not null" : "null") + " order by PaperId desc", courseId);
        }

        /// <summary>
        /// The exam chapters of a chapter (itself and its sub-chapters): not examed, the chapters (cpapername = the
        /// chapter's name, ipaperid = the chapter's id); examed, the papers taken that were drawn from them.
        /// </summary>
        public DataTable LoadPaperListOfChapter(int courseId, int chapterId, bool examed)
        {
            const string examChapters = " c.CourseId = @p0 and c.ChapterType = 1 and (c.Id = @p1 or c.Chain like '%,' || @p1 || ',%')";
            if (!examed)
            {
                return db.ExecuteDataTable("select c.ChapterName as cpapername, c.Id as ipaperid from Chapter c where"
                    + examChapters + " order by c.OrderNo, c.Id", courseId, chapterId);
            }
            return db.ExecuteDataTable("select p.PaperName as cpapername, p.PaperId as ipaperid from Paper p join Chapter c on c.Id = p.ChapterId"
                + " where" + examChapters + " and p.ExamDate is not null order by p.PaperId desc", courseId, chapterId);
        }

        public void DeletePaper(int paperId)
        {
            DBCommandItemCollection items = new DBCommandItemCollection();
            items.Add("delete from PaperDetail where PaperId = @p0", paperId);
            items.Add("delete from Paper where PaperId = @p0", paperId);
            db.ExecuteCommandItems(items);
        }

        /// <summary>name, total_score, balance_second (the minutes allowed), score, use_second.</summary>
        public DataTable LoadPaperInfo(int paperId)
        {
            return db.ExecuteDataTable("select PaperName as name, TotalScore as total_score, Minutes as balance_second, Score as score,"
                + " UseSeconds as use_second from Paper where PaperId = @p0", paperId);
        }

        /// <summary>
        /// The questions of a paper by type: sj_id, sj_type, sj_good, sj_score. opType 0 (exam) starts blank; 1 (practice)
        /// gives the questions answered wrong, blank; 2 and 3 add the saved answers (ds_students_answer, ds_istrue, ok).
        /// </summary>
        public DataTable LoadPaperDetail(int paperId, int opType)
        {
            bool withAnswers = opType >= 2;
            return db.ExecuteDataTable("select d.SubjectId as sj_id, d.SubjectType as sj_type, s.Answer as sj_good, d.Score as sj_score"
                + (withAnswers ? ", d.MyAnswer as ds_students_answer, d.IsCorrect as ds_istrue, d.IsCorrect as ok" : string.Empty)
                + " from PaperDetail d left join Subject s on s.SubjectId = d.SubjectId where d.PaperId = @p0"
                + (opType == 1 ? " and ifnull(d.IsCorrect, 0) = 0" : string.Empty)
                + " order by d.SubjectType, d.OrderNo", paperId);
        }

        /// <summary>Saves a submitted paper: its score and time, and per question (sj_id) the answer, ok and score.</summary>
        public void SumitPaper(int paperId, decimal score, int usedSeconds, DataTable details)
        {
            DBCommandItemCollection items = new DBCommandItemCollection();
            items.Add("update Paper set Score = @p1, UseSeconds = @p2, ExamDate = @p3 where PaperId = @p0", paperId, score, usedSeconds, DateTime.Now);
            foreach (DataRow row in details.Rows)
            {
                items.Add("update PaperDetail set MyAnswer = @p2, IsCorrect = @p3, GetScore = @p4 where PaperId = @p0 and SubjectId = @p1",
                    paperId, TypeConvert.ToInt(row["sj_id"]), TypeConvert.ToString(row["ds_students_answer"]),
                    TypeConvert.ToBool(row["ok"]), TypeConvert.ToDecimal(row["score"]));
            }
            db.ExecuteCommandItems(items);
        }

        #endregion

        // details: { subjectId, subjectType, score } in paper order.
        private int StorePaper(int courseId, int chapterId, decimal totalScore, int minutes, string name, List<object[]> details)
        {
            if (details.Count == 0)
            {
                return 0;
            }
            db.BeginTran();
            try
            {
                db.ExecuteNonQuery("insert into Paper (CourseId, ChapterId, PaperName, TotalScore, Minutes, Score, UseSeconds, CreateDate)"
                    + " values (@p0, @p1, @p2, @p3, @p4, 0, 0, @p5)", courseId, chapterId, name ?? string.Empty, totalScore, minutes, DateTime.Now);
                int paperId = TypeConvert.ToInt(db.ExecuteScalar("select last_insert_rowid()"));
                for (int i = 0; i < details.Count; i++)
                {
                    db.ExecuteNonQuery("insert into PaperDetail (PaperId, SubjectId, SubjectType, OrderNo, Score) values (@p0, @p1, @p2, @p3, @p4)",
                        paperId, details[i][0], details[i][1], i + 1, details[i][2]);
                }
                db.CommitTran();
                return paperId;
            }
            catch
            {
                db.RollbackTran();
                return 0;
            }
        }

        private void EnsureHistory(int subjectId)
        {
            db.ExecuteNonQuery("insert or ignore into SubjectHistory (SubjectId) values (@p0)", subjectId);
        }

        private void EnsureMyCourse(int courseId)
        {
            db.ExecuteNonQuery("insert or ignore into MyCourse (CourseId) values (@p0)", courseId);
        }

        private void SetFlag(int subjectId, string column, bool value)
        {
            EnsureHistory(subjectId);
            db.ExecuteNonQuery("update SubjectHistory set " + column + " = @p1, ChangeDate = @p2 where SubjectId = @p0", subjectId, value, DateTime.Now);
        }

        private static string ImageKeyColumn(string table)
        {
            switch (table)
            {
                case "app_type":
                    return "apptypeid";
                case "ui_setting_image":
                    return "ImageKey";
                default:
                    throw new ArgumentException("Not an image table: " + table);
            }
        }

        private static string SortOrDefault(string sort)
        {
            return string.IsNullOrEmpty(sort) ? SubjectListOrder : sort;
        }

        // " and (where)" for a where that may be empty or start with "and".
        private static string AndWhere(string where)
        {
            string condition, order;
            SplitFilter(where, out condition, out order);
            return condition.Length > 0 ? " and (" + condition + ")" : string.Empty;
        }

        /// <summary>
        /// " where filter" (a leading "and" dropped) and " order by defaultOrder" unless the filter has its own order by.
        /// </summary>
        private static string Where(string filter, string defaultOrder)
        {
            string condition, order;
            SplitFilter(filter, out condition, out order);
            if (order.Length == 0 && defaultOrder.Length > 0)
            {
                order = "order by " + defaultOrder;
            }
            return (condition.Length > 0 ? " where " + condition : string.Empty) + (order.Length > 0 ? " " + order : string.Empty);
        }

        // A where fragment split into its condition (a leading "and" dropped) and its own "order by ..." part.
        private static void SplitFilter(string filter, out string condition, out string order)
        {
            string text = (filter ?? string.Empty).Trim();
            if (text.StartsWith("and ", StringComparison.OrdinalIgnoreCase))
            {
                text = text.Substring(4).Trim();
            }
            int orderAt = text.IndexOf("order by", StringComparison.OrdinalIgnoreCase);
            condition = orderAt >= 0 ? text.Substring(0, orderAt).Trim() : text;
            order = orderAt >= 0 ? text.Substring(orderAt).Trim() : string.Empty;
        }
    }
}
