// CourseHelperTests: the local helpers on a fresh database: the catalogue, a chapter's questions, answers in the
// wrong book and favourites, a paper built and submitted, the course grant, and settings.
using System;
using System.Data;
using System.IO;
using TALVITOR.BLLClient;
using TALVITOR.DBUtility;
using TALVITOR.Utility;
using Xunit;

namespace ExamClient.Tests
{
    /// <summary>
    /// Sharing the "Database" collection keeps xUnit from running these tests in parallel with the
    /// other classes in it, because each constructor rewrites the static PubConstant paths.
    /// </summary>
    [Collection("Database")]
    public class CourseHelperTests : IDisposable
    {
        /// <summary>
        /// This is a temporary folder unique to each test instance, since xUnit builds a new
        /// instance per test. It holds the database file and is deleted in Dispose.
        /// </summary>
        private readonly string folder;
        /// <summary>
        /// This manager seeds the fixture rows here and the serial code in the grant test.
        /// </summary>
        private readonly SQLDBManager db;

        // Course 1 is free, 2 and 3 are paid; course 1 has chapter 10 with sub-chapter 11 and three questions.
        public CourseHelperTests()
        {
            // The Guid in "N" form is 32 hex digits without dashes, so separate tests and runs do
            // not share a database file.
            folder = Path.Combine(Path.GetTempPath(), "h4ch-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // LocalDBFile points at a file that does not yet exist, so the first SQLDBManager
            // builds a fresh database from SchemaFile and each test starts from empty tables.
            PubConstant.LocalDBFile = Path.Combine(folder, "ExamClient.db");
            // The schema script is read from the Data folder beside the test binaries.
            PubConstant.SchemaFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "ExamClient.sql");
            db = new SQLDBManager();
            // Class 1 is top level (ParentId 0), and classes 2 and 3 are its sub-classes, used as
            // SubClassId below.
            db.ExecuteNonQuery("insert into CourseClass (ClassId, ParentId, ClassName) values (1, 0, '会计'), (2, 1, '初级'), (3, 1, '中级')");
            // Course 1 has FactPrice 0. It is the only course LoadMyFullCourseList returns and the
            // one GetCourseGrant gives 0. The Pinyin prefix 'zj' matches courses 2 and 3.
            db.ExecuteNonQuery("insert into Course (CourseId, ClassId, SubClassId, CourseName, Pinyin, FactPrice) values"
                + " (1, 1, 2, '初级会计实务', 'cjkjsw', 0), (2, 1, 3, '中级财务管理', 'zjcwgl', 100), (3, 1, 3, '中级经济法', 'zjjjf', 100)");
            // Type scores stored under CourseId 0 still reach course 1's questions: type 0 (single
            // choice) scores 1 and type 1 scores 2, as the sj_score checks show.
            db.ExecuteNonQuery("insert into CourseSubjectType (CourseId, SubjectType, TypeName, Score) values (0, 0, '单选题', 1), (0, 1, '复选题', 2)");
            // Chain holds the chapter's ancestors and itself between commas, so like '%,10,%'
            // matches both chapter 10 and sub-chapter 11.
            db.ExecuteNonQuery("insert into Chapter (Id, CourseId, ParentId, ChapterName, Chain) values"
                + " (10, 1, 0, '第一章', ',10,'), (11, 1, 10, '第一节', ',10,11,')");
            // Titles and answers are stored DES-encrypted. Question 100 is type 1 with answer
            // "A.C."; questions 101 and 102 are type 0 with answer "B.", and 102 sits in
            // sub-chapter 11.
            db.ExecuteNonQuery("insert into Subject (SubjectId, CourseId, ChapterId, SubjectType, Title, Answer, OrderNo) values"
                + " (100, 1, 10, 1, @p0, @p1, 1), (101, 1, 10, 0, @p2, @p3, 2), (102, 1, 11, 0, @p4, @p3, 1)",
                DESEncrypt.Encrypt("题一"), DESEncrypt.Encrypt("A.C."), DESEncrypt.Encrypt("题二"), DESEncrypt.Encrypt("B."), DESEncrypt.Encrypt("题三"));
        }

        /// <summary>
        /// An IOException while deleting is swallowed, so a file still held open only leaves the
        /// temp folder behind instead of failing the test.
        /// </summary>
        public void Dispose()
        {
            try
            {
                Directory.Delete(folder, true);
            }
            catch (IOException)
            {
            }
        }

        [Fact]
        public void CatalogueByClassSubclassAndSearchText()
        {
            CourseHelper helper = new CourseHelper();
            Assert.Equal(new[] { 1 }, Ids(helper.LoadClassList(), "ClassId"));
            Assert.Equal(new[] { 2, 3 }, Ids(helper.LoadSubClassList(1), "SubClassId"));
            // Sub-class 3 holds courses 2 and 3.
            Assert.Equal(new[] { 2, 3 }, Ids(helper.LoadFullCourseList(1, 3), "courseId"));
            // Sub-class 0 applies no sub-class filter and yields all three courses of class 1.
            Assert.Equal(new[] { 1, 2, 3 }, Ids(helper.LoadCourseList(1, 0), "courseId"));
            DataTable found = helper.LoadCourseList("zj");
            Assert.Equal(new[] { 2, 3 }, Ids(found, "courseId"));
            // hadbuy is 0 for paid course 2, which has no serial code.
            Assert.Equal(0, TypeConvert.ToInt(found.Rows[0]["hadbuy"]));
            Assert.Equal(new[] { 1 }, Ids(helper.LoadCourseList("实务"), "courseId"));
            Assert.Equal(new[] { 1 }, Ids(helper.LoadMyFullCourseList(), "courseId"));
        }

        [Fact]
        public void ChapterQuestionsHaveTheColumnsTheQuestionPanelReads()
        {
            // Filtering on chapter 10 alone leaves out question 102 from sub-chapter 11.
            DataTable list = new CourseHelper().LoadSubjectIdList("chapterId=10 and ispublic=1 ");
            // Rows come type 0 first: 101 precedes 100 although 100 has the lower OrderNo.
            Assert.Equal(new[] { 101, 100 }, Ids(list, "sj_id"));
            Assert.Equal(new[] { 0, 1 }, Ids(list, "sj_type"));
            // sj_good still holds the encrypted answer; decrypting row 0 (question 101) gives
            // "B.".
            Assert.Equal("B.", VariableHelper.DecryptToString(list.Rows[0]["sj_good"]));
            Assert.Equal(1m, TypeConvert.ToDecimal(list.Rows[0]["sj_score"]));
            Assert.Equal(2m, TypeConvert.ToDecimal(list.Rows[1]["sj_score"]));
        }

        [Fact]
        public void AnswersShowInTheWrongBookAndFavourites()
        {
            CourseHelper helper = new CourseHelper();
            // Question 102 is answered wrongly and marked wrong once, while 101 is answered right
            // and added to the favourites.
            helper.UpdateSubjectMyAnswerAndDate(102, "A.", false);
            helper.DoAddWrongSubjectCount(102);
            helper.UpdateSubjectMyAnswerAndDate(101, "B.", true);
            helper.DoCollectSubject(101);

            // The chapter list of the wrong book counts sub-chapters' questions; the grid takes the chapter and its
            // sub-chapters (filters as SelectSubjectPanel builds them).
            DataTable chapters = helper.LoadCourseChapter(1, -1, 1, "ibasesubject=0");
            // Keying the table on gcchapterid lets Rows.Find fetch chapter 10 directly.
            chapters.PrimaryKey = new[] { chapters.Columns["gcchapterid"] };
            // The count of 1 comes from question 102 in sub-chapter 11, the only wrong question.
            Assert.Equal(1, TypeConvert.ToInt(chapters.Rows.Find(10)["count"]));
            DataTable chain = helper.LoadCourseChapter(1, -1, false, "(chchains like '%,10,%')");
            Assert.Equal(new[] { 10, 11 }, Ids(chain, "ChapterID"));
            DataTable wrong = helper.LoadSubjectNameAndDateAndChapterList(
                "tplayed.ctype='0' and (gcchapterid.gcchapterid in (10,11)) and iwrong>0");
            Assert.Equal(new[] { 102 }, Ids(wrong, "isubjectid"));
            // The wrong-book row carries the sub-chapter's own name, not chapter 10's.
            Assert.Equal("第一节", wrong.Rows[0]["gcchaptername"]);
            Assert.Equal(1, TypeConvert.ToInt(wrong.Rows[0]["iwrong"]));

            DataTable favourites = helper.LoadSubjectNameAndDateAndChapterList(
                "tplayed.ctype='0' and gcchapterid.igcurseid=1 and iscollection=" + helper.GetBooleanValueInSql(true));
            Assert.Equal(new[] { 101 }, Ids(favourites, "isubjectid"));
            // csubjectname comes from the type rows: question 101 is type 0.
            Assert.Equal("单选题", favourites.Rows[0]["csubjectname"]);

            DataTable withAnswers = helper.LoadSubjectIdListAndMyAnswer("chapterId=11", string.Empty);
            Assert.Equal("A.", withAnswers.Rows[0]["ds_students_answer"]);
            // ds_istrue keeps the false recorded with the wrong answer "A.".
            Assert.False(TypeConvert.ToBool(withAnswers.Rows[0]["ds_istrue"]));

            // Answering right clears the wrong mark; deleting from the favourites clears the flag.
            helper.DoDeleteWrongSubject(102, false);
            helper.DoDeleteCollectSubject(101);
            Assert.Empty(helper.LoadSubjectNameAndDateAndChapterList("gcchapterid.igcurseid=1 and iwrong>0").Rows);
            Assert.Empty(helper.LoadSubjectNameAndDateAndChapterList("gcchapterid.igcurseid=1 and iscollection=1").Rows);
        }

        [Fact]
        public void PaperIsBuiltAndSubmittedWithItsScore()
        {
            CourseHelper helper = new CourseHelper();
            int total = 100;
            // total is passed by ref and overwritten with the full score of the matching
            // questions: 2 for the type-1 question plus 1 each for the two type-0 questions gives
            // 4.
            DataTable counts = helper.CalcSubjectCountForBeforeBuildPaper(1, ref total, "s.SubjectType in (0,1)");
            Assert.Equal(4, total);
            // All three questions sit in ordinary chapters 10 and 11, so the pool holds them all.
            DataTable pool = helper.LoadSubjectIdListForBuildPaper(1, "ChapterID in (10,11) and (Chapter.ChapterType<>1)");
            Assert.Equal(3, pool.Rows.Count);

            // Clone copies the pool's columns without rows. row[0] is the subject type, used to
            // look up that type's totalscore in counts.
            DataTable drawn = pool.Clone();
            drawn.Columns.Add("totalscore", typeof(decimal));
            foreach (DataRow row in pool.Rows)
            {
                decimal typeTotal = TypeConvert.ToDecimal(counts.Select("subjecttype=" + row[0])[0]["totalscore"]);
                drawn.Rows.Add(row[0], row[1], typeTotal);
            }
            // The 30 passed here comes back as balance_second after submitting.
            int paperId = helper.BuildNewPaper(1, total, 30, helper.BuildNewPaperName(1), drawn);
            Assert.True(paperId > 0);
            Assert.Equal(new[] { paperId }, Ids(helper.LoadPaperList(1, false), "ipaperid"));

            DataTable details = helper.LoadPaperDetail(paperId, 0);
            // Details are ordered by type: two type-0 questions, then the type-1 question.
            Assert.Equal(new[] { 0, 0, 1 }, Ids(details, "sj_type"));
            details.Columns.Add("ds_students_answer", typeof(string));
            details.Columns.Add("ok", typeof(bool));
            details.Columns.Add("score", typeof(decimal));
            // This simulates answers: type-0 questions get their decrypted correct answer and 1
            // point each (2 in all), and the type-1 question gets "A.", marked wrong with 0
            // points.
            foreach (DataRow row in details.Rows)
            {
                bool right = TypeConvert.ToInt(row["sj_type"]) == 0;
                row["ds_students_answer"] = right ? VariableHelper.DecryptToString(row["sj_good"]) : "A.";
                row["ok"] = right;
                row["score"] = right ? TypeConvert.ToDecimal(row["sj_score"]) : 0m;
            }
            // Submitting with score 2 and 600 seconds used moves the paper from the unsubmitted
            // list to the submitted list.
            helper.SumitPaper(paperId, 2m, 600, details);

            DataRow info = helper.LoadPaperInfo(paperId).Rows[0];
            Assert.Equal(2m, TypeConvert.ToDecimal(info["score"]));
            Assert.Equal(600, TypeConvert.ToInt(info["use_second"]));
            Assert.Equal(30, TypeConvert.ToInt(info["balance_second"]));
            Assert.Empty(helper.LoadPaperList(1, false).Rows);
            Assert.Single(helper.LoadPaperList(1, true).Rows);
            // Reloading with 2 returns the answers stored at submission.
            DataTable review = helper.LoadPaperDetail(paperId, 2);
            Assert.Equal("A.", review.Select("sj_type=1")[0]["ds_students_answer"]);
            Assert.False(TypeConvert.ToBool(review.Select("sj_type=1")[0]["ok"]));
        }

        [Fact]
        public void GrantFollowsTheLocalSerialCodes()
        {
            // This serial code for course 3 on machine M1 expired yesterday.
            db.ExecuteNonQuery("insert into SerialCode (CourseId, MachineId, SerialCode, Grant, EndDate) values (3, 'M1', 'X', 1, @p0)",
                DateTime.Today.AddDays(-1));
            SerialCodeHelper helper = new SerialCodeHelper();
            // Grant values: 0 for a free course, -1 for a paid course with no code for that
            // machine, and -2 for a code whose EndDate has passed. M2 gets -1 because the code
            // belongs to M1.
            Assert.Equal(0, helper.GetCourseGrant(1, "M1"));
            Assert.Equal(-1, helper.GetCourseGrant(2, "M1"));
            Assert.Equal(-2, helper.GetCourseGrant(3, "M1"));
            Assert.Equal(-1, helper.GetCourseGrant(3, "M2"));
            // CheckSerialCode returns the end date as yyyy-MM-dd, or an empty string when the
            // course has no code.
            Assert.Equal(DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd"), helper.CheckSerialCode(3, "M1"));
            Assert.Equal(string.Empty, helper.CheckSerialCode(2, "M1"));
        }

        [Fact]
        public void SettingIsWrittenAndReadBack()
        {
            CusSettingHelper settings = new CusSettingHelper();
            // An unset name reads as an empty string. The second SetValue replaces the first, and
            // the static reader sees the new value.
            Assert.Equal(string.Empty, settings.GetValue("SubjectFontName"));
            settings.SetValue("SubjectFontName", "宋体");
            settings.SetValue("SubjectFontName", "黑体");
            Assert.Equal("黑体", CusSettingHelper.GetSettingValue("SubjectFontName"));
            // SetDistrict stores its value under the name "district".
            settings.SetDistrict("上海");
            Assert.Equal("上海", CusSettingHelper.GetSettingValue("district"));
        }

        /// <summary>
        /// Reads one column of every row as an int in row order, so the assertions check order as
        /// well as membership.
        /// </summary>
        private static int[] Ids(DataTable table, string column)
        {
            int[] ids = new int[table.Rows.Count];
            for (int i = 0; i < ids.Length; i++)
            {
                ids[i] = TypeConvert.ToInt(table.Rows[i][column]);
            }
            return ids;
        }
    }
}
