// ExamTests: mock exams as a user takes them from module 2 (SimulationListPanel) of the free sample course 1001:
// the lists, creating a paper and a chapter exam, the timed exam, submitting and reviewing, practice, view and retake,
// deleting; then the rules they rest on: the counts a paper is drawn with, the score, the time limit, a failed build.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using TALVITOR.ExamClient;
using TALVITOR.ExamClient.Forms;
using TALVITOR.ExamClient.Paper;
using Xunit;

namespace ExamClient.Tests
{
    /// <summary>
    /// Putting this class in the "Database" collection makes xUnit run its tests one after another
    /// with the other classes of that collection, such as HomePageTests, instead of in parallel.
    /// </summary>
    [Collection("Database")]
    public class ExamTests
    {
        /// <summary>
        /// An assertion that fails inside an act runs in a timer tick within a dialog's modal loop,
        /// not in the test body. Answer catches it and keeps only the first one here, and Done
        /// rethrows it.
        /// </summary>
        private Exception failure;
        /// <summary>
        /// Every form handed to a non-null act, in the order it arrived. xUnit creates a new
        /// instance for each test, so the list starts empty each time. The timed-exam test reads
        /// opened.Single() after the exam has closed to check its clock.
        /// </summary>
        private readonly List<Form> opened = new List<Form>();

        [Fact]
        public void ModuleTwoListsThePapersNotTakenAndTaken()
        {
            // With a null act, Answer gives Yes to every message box and OK to every other form
            // without acting on it.
            using (TestEnv env = Enter())
            using (new Dialogs(Answer(null)))
            {
                // 卷甲 stays untaken. 卷乙 gets an ExamDate through Taken, so each list below should
                // hold exactly one paper.
                int open = Paper(env, "卷甲");
                Taken(env, Paper(env, "卷乙"));
                SimulationListPanel panel = Module2(env);
                // grid is the untaken list and gridExamed the taken list. They are toggled by
                // chkDo and chkUndo.
                KryptonDataGridView grid = TestEnv.Field<KryptonDataGridView>(panel, "grid");
                KryptonDataGridView examed = TestEnv.Field<KryptonDataGridView>(panel, "gridExamed");
                Assert.True(grid.Visible);
                Assert.Equal(new[] { "卷甲" }, Column(grid, "cpapername"));
                // The hidden ipaperid column carries the paper id, which the grid's button
                // handlers work from.
                Assert.Equal(open, Convert.ToInt32(grid["ipaperid", 0].Value));

                // The pump gives the panel time to swap which grid is visible after the check
                // button changes.
                TestEnv.Field<KryptonCheckButton>(panel, "chkUndo").Checked = true;
                TestEnv.Pump(100);
                Assert.True(examed.Visible);
                Assert.False(grid.Visible);
                Assert.Equal(new[] { "卷乙" }, Column(examed, "cpapername1"));

                // Coming back to the module keeps the taken tab's list (D24).
                Module2(env);
                // Module2 switches away to module 1 and back, so this shows the taken tab survived
                // a real re-entry.
                Assert.True(examed.Visible);
                Assert.Equal(new[] { "卷乙" }, Column(examed, "cpapername1"));

                // The exam chapter row lists its chapter exam, and creating a paper is only offered course-wide.
                TestEnv.Field<KryptonCheckButton>(panel, "chkDo").Checked = true;
                // 10014 is the exam chapter. Its check button in tlChapterList carries that id as
                // Tag.
                Chapter(panel, 10014);
                // On a chapter row the first tab's caption reads 未练习 instead of its course-wide
                // caption.
                Assert.Equal("未练习", TestEnv.Field<KryptonCheckButton>(panel, "chkDo").Text);
                Assert.False(TestEnv.Field<Control>(panel, "btnCreatePaper").Visible);
                Assert.Equal(new[] { "章节测试" }, Column(grid, "cpapername"));
            }
        }

        /// <summary>
        /// The act fills frmCreatePaper's advanced options: a name, only the chapter whose node
        /// text contains 第一章, and chkType2 cleared. Then it confirms the dialog.
        /// </summary>
        [Fact]
        public void CreatePaperWithChosenTypesAndChapters()
        {
            using (TestEnv env = Enter())
            using (Dialogs d = new Dialogs(Answer(f =>
            {
                // btnAdvance_Click has to run before the chapter tree and type boxes are used.
                if (f is frmCreatePaper)
                {
                    TestEnv.Field<KryptonTextBox>(f, "txtPaperName").Text = "第一章练兵";
                    TestEnv.Call(f, "btnAdvance_Click", null, EventArgs.Empty);
                    TestEnv.Field<KryptonRadioButton>(f, "rgSelectSome").Checked = true;
                    TreeView tree = TestEnv.Field<TreeView>(f, "tlChapter");
                    tree.Nodes.Cast<TreeNode>().Single(n => n.Text.Contains("第一章")).Checked = true;
                    TestEnv.Field<KryptonCheckBox>(f, "chkType2").Checked = false;
                    TestEnv.Call(f, "btnEnter_Click", null, EventArgs.Empty);
                }
                else if (f is frmCreatePaperSuccess)
                {
                    // Cancelling the success dialog declines the offer to start, which is why no
                    // frmSimulationExam is seen below.
                    f.DialogResult = DialogResult.Cancel;
                }
            })))
            {
                SimulationListPanel panel = Module2(env);
                // No paper exists yet, so the untaken grid starts hidden.
                Assert.False(TestEnv.Field<KryptonDataGridView>(panel, "grid").Visible);
                // The link label's click is raised through OnClick, as a user's click would raise
                // it.
                TestEnv.Call(TestEnv.Field<KryptonLinkLabel>(panel, "btnCreatePaper"), "OnClick", EventArgs.Empty);
                // A warning is shown first, and only btnContinue goes on to frmCreatePaper.
                Assert.True(TestEnv.Field<Control>(panel, "picWarning").Visible);
                TestEnv.Field<KryptonButton>(panel, "btnContinue").PerformClick();
                // Pumping lets the Answer timers act on the modal dialogs. Done then rethrows any
                // assertion that failed inside them.
                TestEnv.Pump(200);
                Done();

                // Seen holds one record per window, starting with its type name and containing its
                // text, so the new paper's name must appear in the success dialog.
                Assert.Contains(d.Seen, s => s.StartsWith("frmCreatePaperSuccess") && s.Contains("第一章练兵"));
                Assert.False(d.Saw("frmSimulationExam"));
                Assert.Equal(new[] { "第一章练兵" }, Column(TestEnv.Field<KryptonDataGridView>(panel, "grid"), "cpapername"));
                // Chapter one without its true/false question: two single choices and the multiple choice.
                Assert.Equal(new long[] { 100101, 100102, 100103 }, Subjects(env, "select SubjectId from PaperDetail order by SubjectId"));
            }
        }

        /// <summary>
        /// Two runs through the chapter row. The first builds and submits the chapter exam. The
        /// second finds the paper, offers btnContinue and reopens it. Finally the chapter is closed
        /// to free users.
        /// </summary>
        [Fact]
        public void ChapterExamIsBuiltTakenAndContinued()
        {
            using (TestEnv env = Enter())
            using (Dialogs d = new Dialogs(Answer(f =>
            {
                // A hidden btnContinue means no chapter paper exists yet, so this is the build
                // case.
                if (f is frmCreateChapterPaper && !TestEnv.Field<KryptonButton>(f, "btnContinue").Visible)
                {
                    // The dialog proposes 15 minutes for a chapter exam, unlike the 30 of a course
                    // paper.
                    Assert.Equal("15", TestEnv.Field<KryptonTextBox>(f, "txtTime").Text);
                    TestEnv.Call(f, "btnEnter_Click", null, EventArgs.Empty);
                }
                else if (f is frmCreateChapterPaper)
                {
                    TestEnv.Field<KryptonButton>(f, "btnContinue").PerformClick();
                }
                else if (f is frmSimulationExam && TestEnv.Field<int>(f, "_opType") == 0)
                {
                    frmSimulationExam exam = (frmSimulationExam)f;
                    Assert.Equal("15分钟", Text(exam, "lblTime"));
                    // The exam chapter holds only 100109 and 100110, and the chapter exam draws
                    // both.
                    Assert.Equal(new[] { 100109, 100110 }, Items(exam).Select(i => i.SubjectId));
                    // Option 0 on 100109 is saved as "A.", which the continued run expects to find
                    // again.
                    Choose(exam, 100109, 0);
                    TestEnv.Call(exam, "btnSumit_Click", null, EventArgs.Empty);
                }
                else if (f is frmSimulationExam)
                {
                    // Continued (opType 3): the saved answer is back, the clock runs, and a submit stops it (D18).
                    frmSimulationExam exam = (frmSimulationExam)f;
                    Assert.Equal("A.", Items(exam).First(i => i.SubjectId == 100109).MyAnswer);
                    // The single saved answer counts as one finished question.
                    Assert.Equal("1题", Text(exam, "lblFinishCount"));
                    Assert.True(TestEnv.Field<Timer>(exam, "timer").Enabled);
                    TestEnv.Call(exam, "btnSumit_Click", null, EventArgs.Empty);
                    Assert.False(TestEnv.Field<Timer>(exam, "timer").Enabled);
                }
                else if (f is frmCompletePaper)
                {
                    f.DialogResult = DialogResult.Cancel;
                }
            })))
            {
                // After each click on coplist, the opened dialogs run to completion before the
                // database is checked.
                SimulationListPanel panel = Module2(env);
                Chapter(panel, 10014);
                ClickGrid(panel, "grid", "coplist", 0);
                Done();
                // The first submit has dated the chapter paper.
                Assert.Equal(1L, env.Scalar("select count(*) from Paper where ChapterId = 10014 and ExamDate is not null"));

                ClickGrid(panel, "grid", "coplist", 0);
                Done();
                Assert.True(d.Saw("创建新试卷"));
                // Continuing reuses the existing paper. A second click builds nothing new.
                Assert.Equal(1L, env.Scalar("select count(*) from Paper"));

                // A chapter closed to free users says so, with the title as title (D3).
                env.Local.ExecuteNonQuery("update Chapter set AllowTest = 0 where Id = 10014");
                // With AllowTest cleared, the same click now stops at a message box instead of the
                // create dialog.
                ClickGrid(panel, "grid", "coplist", 0);
                // The record reads as window type, title and text joined by colons.
                Assert.True(d.Saw("MessageBoxForm:参加考试失败:本章节暂不提供"));
            }
        }

        /// <summary>
        /// Eight questions of the course paper 卷甲, spread over seven type grids on the answer card.
        /// </summary>
        [Fact]
        public void TimedExamShowsTheCardTypeCountsNavigationAndClock()
        {
            using (TestEnv env = Enter())
            using (new Dialogs(Answer(f =>
            {
                // Only the exam is acted on. Any other form falls through to the close at the end
                // of Answer.
                frmSimulationExam exam = f as frmSimulationExam;
                if (exam == null)
                    return;
                // The card holds one DataGridView named Grid_0 to Grid_6 per question type.
                Control card = TestEnv.Field<Control>(exam, "panSubjectList");
                // Reading the seven grids in type order must give the numbers 1 to 8 once each, so
                // numbering runs on across types.
                Assert.Equal(Enumerable.Range(1, 8), Enumerable.Range(0, 7).SelectMany(t => Numbers((DataGridView)card.Controls["Grid_" + t])));
                // Type buttons read "(answered/total题)": 0 of the 2 single choices at first.
                Assert.Equal("单项选择题(0/2题)", TypeButton(exam, 0).Text);
                // A course paper gets 30 minutes, shown as hh:mm:ss.
                Assert.Equal("00:30:00", Text(exam, "lblTimeBalance"));

                // Answering one question moves three counters: the type button to 1/2, finished to
                // 1, and undone to 8 − 1 = 7.
                Choose(exam, 100101, 0);
                Assert.Equal("单项选择题(1/2题)", TypeButton(exam, 0).Text);
                Assert.Equal("1题", Text(exam, "lblFinishCount"));
                Assert.Equal("7题", Text(exam, "lblUndoCount"));
                // The answered question's cell on the card turns DeepSkyBlue.
                Assert.Equal(System.Drawing.Color.DeepSkyBlue, ((DataGridView)card.Controls["Grid_0"])[0, 0].Style.BackColor);

                SubjectShowPanel view = TestEnv.Field<SubjectShowPanel>(exam, "subjectShowPanel1");
                // Checking type button 2 jumps the view to that type's first question, 100104.
                TypeButton(exam, 2).Checked = true;
                Assert.Equal(100104, view.GetCurSubjectInPanelView().SubjectId);
                // A click on the single cell of Grid_6 jumps to the last question, 100108.
                TestEnv.Call(exam, "grid_CellContentClick", card.Controls["Grid_6"], new DataGridViewCellEventArgs(0, 0));
                Assert.Equal(100108, view.GetCurSubjectInPanelView().SubjectId);

                // More than a second of pumping lets the running clock move off its starting
                // value.
                TestEnv.Pump(1300);
                Assert.NotEqual("00:30:00", Text(exam, "lblTimeBalance"));
                // Leaving without submitting is checked below.
                TestEnv.Call(exam, "btnExit_Click", null, EventArgs.Empty);
            })))
            {
                // Paper builds 卷甲 through frmCreatePaper before the module opens, so the grid
                // already lists it.
                int paperId = Paper(env, "卷甲");
                SimulationListPanel panel = Module2(env);
                ClickGrid(panel, "grid", "coplist", 0);
                Done();
                // Leaving unsubmitted stops the clock and keeps the paper untaken (D18).
                Assert.False(TestEnv.Field<Timer>(opened.Single(), "timer").Enabled);
                // An untaken paper keeps a null ExamDate, so it stays on the untaken list.
                Assert.Equal(DBNull.Value, env.Scalar("select ExamDate from Paper where PaperId = @p0", paperId));
            }
        }

        [Fact]
        public void SubmitShowsTheResultThenReviewsAndListsThePaperAsTaken()
        {
            // Captured from the result dialog, which opens while btnSumit_Click is still running.
            string result = null;
            using (TestEnv env = Enter())
            using (Dialogs d = new Dialogs(Answer(f =>
            {
                frmSimulationExam exam = f as frmSimulationExam;
                // This branch runs in a nested tick while the exam waits in its submit.
                // btnEnter_Click on the result dialog leads to the taken list asserted at the end.
                if (f is frmCompletePaper)
                {
                    result = Text(f, "lblScore");
                    TestEnv.Call(f, "btnEnter_Click", null, EventArgs.Empty);
                }
                if (exam == null)
                    return;
                // Only 100101 is answered right, and it is worth 2 points.
                Choose(exam, 100101, 0);
                TestEnv.Call(exam, "btnSumit_Click", null, EventArgs.Empty);
                // After a submit the exam stays open in review: submit disabled and answers shown.
                Assert.False(TestEnv.Field<KryptonButton>(exam, "btnSumit").Enabled);
                Assert.True(TestEnv.Field<SubjectShowPanel>(exam, "subjectShowPanel1").ShowAnswer);
                TestEnv.Call(exam, "btnExit_Click", null, EventArgs.Empty);
            })))
            {
                int paperId = Paper(env, "卷甲");
                SimulationListPanel panel = Module2(env);
                ClickGrid(panel, "grid", "coplist", 0);
                Done();

                // Submitting first asks for confirmation, which Answer gives as Yes.
                Assert.True(d.Saw("MessageBoxForm:试卷提交:已结束答题吗？"));
                Assert.Equal("2分", result);
                // The score shown (2分) is also stored on the paper.
                Assert.Equal(2m, Convert.ToDecimal(env.Scalar("select Score from Paper where PaperId = @p0", paperId)));
                Assert.True(TestEnv.Field<KryptonCheckButton>(panel, "chkUndo").Checked);
                Assert.Equal(new[] { "卷甲" }, Column(TestEnv.Field<KryptonDataGridView>(panel, "gridExamed"), "cpapername1"));
            }
        }

        [Fact]
        public void TakenPaperIsPractisedViewedAndRetaken()
        {
            // One entry per exam window: time label / question count / answer of 100101 or "-"
            // when it is absent / submit enabled.
            List<string> modes = new List<string>();
            using (TestEnv env = Enter())
            using (new Dialogs(Answer(f =>
            {
                frmSimulationExam exam = f as frmSimulationExam;
                if (exam == null)
                    return;
                SubjectShowItem first = Items(exam).FirstOrDefault(i => i.SubjectId == 100101);
                modes.Add(Text(exam, "lblTimeBalance") + "/" + Items(exam).Count() + "/" + (first == null ? "-" : first.MyAnswer)
                    + "/" + TestEnv.Field<KryptonButton>(exam, "btnSumit").Enabled);
                // _opType 1 is the practice opened from gcError.
                if (TestEnv.Field<int>(exam, "_opType") == 1)
                {
                    // Practice is scored on screen but not saved.
                    Choose(exam, 100102, 1);
                    TestEnv.Call(exam, "btnSumit_Click", null, EventArgs.Empty);
                }
            })))
            {
                int paperId = Paper(env, "卷甲");
                // Taken leaves 100101 right with "A." and the seven others wrong with no answer.
                Taken(env, paperId);
                SimulationListPanel panel = Module2(env);
                // The three actions live on the taken list, so it is shown first.
                TestEnv.Field<KryptonCheckButton>(panel, "chkUndo").Checked = true;
                TestEnv.Pump(100);
                // The three columns open practice of wrong questions, view with answers, and
                // retake. Their exams come in this order.
                ClickGrid(panel, "gridExamed", "gcError", 0);
                ClickGrid(panel, "gridExamed", "gcShowAnswer", 0);
                ClickGrid(panel, "gridExamed", "dataGridViewButtonColumn1", 0);
                Done();

                // Practice shows the 7 wrong questions, so 100101 is absent ("-"), with no clock.
                // View shows all 8 with the saved "A." and submit off. Retake restarts the 30
                // minutes with empty answers.
                Assert.Equal(new[] { "练习模式/7/-/True", "练习模式/8/A./False", "00:30:00/8//True" }, modes);
                // Taken left MyAnswer null for 100102, so null here means the practice answer and
                // submit wrote nothing.
                Assert.Equal(DBNull.Value, env.Scalar("select MyAnswer from PaperDetail where PaperId = @p0 and SubjectId = 100102", paperId));
            }
        }

        [Fact]
        public void DeletePaperFromEitherList()
        {
            using (TestEnv env = Enter())
            using (Dialogs d = new Dialogs(Answer(null)))
            {
                // One paper per list, so each delete empties its grid.
                Paper(env, "卷甲");
                Taken(env, Paper(env, "卷乙"));
                SimulationListPanel panel = Module2(env);
                // The confirmation names the paper. Answer(null) accepts it with Yes.
                ClickGrid(panel, "grid", "gcDrop", 0);
                Assert.True(d.Saw("确定要删除试卷：“卷甲”吗？"));
                // Removing the only untaken paper hides its grid.
                Assert.False(TestEnv.Field<KryptonDataGridView>(panel, "grid").Visible);

                TestEnv.Field<KryptonCheckButton>(panel, "chkUndo").Checked = true;
                TestEnv.Pump(100);
                // dataGridViewButtonColumn2 is the taken list's delete.
                ClickGrid(panel, "gridExamed", "dataGridViewButtonColumn2", 0);
                Assert.Empty(Column(TestEnv.Field<KryptonDataGridView>(panel, "gridExamed"), "cpapername1"));
                Assert.Equal(0L, env.Scalar("select count(*) from Paper"));
                // Deleting a paper also removes its PaperDetail rows.
                Assert.Equal(0L, env.Scalar("select count(*) from PaperDetail"));
            }
        }

        [Fact]
        public void PaperDrawsTheCourseCountPerChosenTypeAndNoQuestionTwice()
        {
            using (TestEnv env = Enter())
            using (new Dialogs(Answer(null)))
            {
                // Eight single choices for the six a paper takes, so they are drawn at random.
                env.Local.ExecuteNonQuery("update CourseSubjectType set Num = 6 where CourseId = 1001 and SubjectType = 0");
                // Ids 100201 to 100206 are added to chapter 10011 with OrderNo 11 to 16.
                for (int i = 1; i <= 6; i++)
                {
                    env.Local.ExecuteNonQuery("insert into Subject (SubjectId, CourseId, ChapterId, SubjectType, Answer, OrderNo)"
                        + " values (@p0, 1001, 10011, 0, 'A.', @p1)", 100200 + i, 10 + i);
                }
                // Five builds, because one random draw could pass by luck.
                for (int n = 0; n < 5; n++)
                {
                    // The create dialog is driven without being shown. btnEnter_Click builds the
                    // paper and sets PaperId.
                    frmCreatePaper create = new frmCreatePaper(1001);
                    // One type box is cleared, so the drawn types below lack one type.
                    TestEnv.Field<KryptonCheckBox>(create, "chkType4").Checked = false;
                    TestEnv.Call(create, "btnEnter_Click", null, EventArgs.Empty);
                    Assert.NotEqual(0, create.PaperId);
                    DataTable rows = env.Local.ExecuteDataTable("select SubjectId, SubjectType from PaperDetail where PaperId = @p0", create.PaperId);
                    // Equal row and distinct-id counts mean no question appears twice in a paper.
                    Assert.Equal(rows.Rows.Count, rows.Rows.Cast<DataRow>().Select(r => r["SubjectId"]).Distinct().Count());
                    // The course's rule: six single choices, one of each other type; 单字题 (5) unchosen; none from the exam chapter.
                    Assert.Equal("0,0,0,0,0,0,1,2,3,4,6", string.Join(",", rows.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["SubjectType"])).OrderBy(t => t)));
                    // 100109 and 100110 are the exam chapter's questions.
                    Assert.DoesNotContain(rows.Rows.Cast<DataRow>(), r => Convert.ToInt32(r["SubjectId"]) >= 100109 && Convert.ToInt32(r["SubjectId"]) <= 100110);
                }
            }
        }

        [Fact]
        public void SubmittedPaperScoresRightAnswersAndNothingForWrongOrUnanswered()
        {
            using (TestEnv env = Enter())
            using (new Dialogs(Answer(f =>
            {
                // Cancelling the result dialog ends the submit without further steps.
                frmSimulationExam exam = f as frmSimulationExam;
                if (f is frmCompletePaper)
                    f.DialogResult = DialogResult.Cancel;
                if (exam == null)
                    return;
                Choose(exam, 100101, 0);        // right: A
                Choose(exam, 100102, 0);        // wrong: B is right
                Choose(exam, 100103, 0, 1, 2);  // right: A.B.C.
                Choose(exam, 100104, 0);        // wrong: × is right
                TestEnv.Call(exam, "btnSumit_Click", null, EventArgs.Empty);
            })))
            {
                int paperId = Paper(env, "卷甲");
                ClickGrid(Module2(env), "grid", "coplist", 0);
                Done();

                // 2 for 100101 plus 3 for 100103 gives 5. Wrong answers add 0.
                Assert.Equal(5m, Convert.ToDecimal(env.Scalar("select Score from Paper where PaperId = @p0", paperId)));
                // ifnull turns an unanswered question's null into "", so the fifth row reads
                // "100105:False:0:".
                DataTable rows = env.Local.ExecuteDataTable("select SubjectId, IsCorrect, GetScore, ifnull(MyAnswer, '') as MyAnswer from PaperDetail"
                    + " where PaperId = @p0 order by SubjectId", paperId);
                // Only the first five rows are compared. A wrong answer is still stored: "A." on
                // 100102 and option 0 "√" on 100104.
                Assert.Equal(new[] { "100101:True:2:A.", "100102:False:0:A.", "100103:True:3:A.B.C.", "100104:False:0:√", "100105:False:0:" },
                    rows.Rows.Cast<DataRow>().Take(5).Select(r => r["SubjectId"] + ":" + Convert.ToBoolean(r["IsCorrect"]) + ":"
                        + Convert.ToDecimal(r["GetScore"]).ToString("0.#") + ":" + r["MyAnswer"]));
            }
        }

        [Fact]
        public void ExamSubmitsItselfWhenTheTimeIsUp()
        {
            // The time label just before the last second runs out.
            string balance = null;
            using (TestEnv env = Enter())
            using (Dialogs d = new Dialogs(Answer(f =>
            {
                frmSimulationExam exam = f as frmSimulationExam;
                if (f is frmCompletePaper)
                    f.DialogResult = DialogResult.Cancel;
                if (exam == null)
                    return;
                Choose(exam, 100101, 0);
                // The real clock is stopped so that only the test's ticks count, each one second.
                TestEnv.Field<Timer>(exam, "timer").Enabled = false;
                // 59 ticks against the 60 seconds of Minutes = 1 leave 60 − 59 = 1, shown as
                // 00:00:01.
                for (int s = 1; s < 60; s++)
                    TestEnv.Call(exam, "timer_Tick", null, EventArgs.Empty);
                balance = Text(exam, "lblTimeBalance");
                // Nothing is submitted before zero.
                Assert.Equal(DBNull.Value, env.Scalar("select ExamDate from Paper"));
                // The 60th tick reaches zero and submits without asking. The result window is
                // titled 考试完成.
                TestEnv.Call(exam, "timer_Tick", null, EventArgs.Empty);
            })))
            {
                int paperId = Paper(env, "卷甲");
                // The update has no filter, which is fine here because only one paper exists.
                env.Local.ExecuteNonQuery("update Paper set Minutes = 1");
                SimulationListPanel panel = Module2(env);
                ClickGrid(panel, "grid", "coplist", 0);
                Done();

                Assert.Equal("00:00:01", balance);
                Assert.True(d.Saw("frmCompletePaper:考试完成:"));
                Assert.Equal(2m, Convert.ToDecimal(env.Scalar("select Score from Paper where PaperId = @p0", paperId)));
                // UseSeconds records the full 60 seconds used.
                Assert.Equal(60, Convert.ToInt32(env.Scalar("select UseSeconds from Paper where PaperId = @p0", paperId)));
                // As with a manual submit, the panel switches to the taken list.
                Assert.True(TestEnv.Field<KryptonCheckButton>(panel, "chkUndo").Checked);
            }
        }

        [Fact]
        public void ExamWhoseSubmitFailsWhenTheTimeIsUpSaysSo()
        {
            using (TestEnv env = Enter())
            using (Dialogs d = new Dialogs(Answer(f =>
            {
                frmSimulationExam exam = f as frmSimulationExam;
                if (exam == null)
                    return;
                TestEnv.Field<Timer>(exam, "timer").Enabled = false;
                // 60 ticks: the last reaches zero and triggers the automatic submit.
                for (int s = 1; s <= 60; s++)
                    TestEnv.Call(exam, "timer_Tick", null, EventArgs.Empty);
            })))
            {
                Paper(env, "卷甲");
                env.Local.ExecuteNonQuery("update Paper set Minutes = 1");
                // The SQLite trigger aborts any update that sets Score, so the submit's save
                // fails.
                env.Local.ExecuteNonQuery("create trigger NoSubmit before update of Score on Paper begin select raise(abort, 'full'); end");
                ClickGrid(Module2(env), "grid", "coplist", 0);
                Done();

                Assert.True(d.Saw("MessageBoxForm:试卷提交:试卷提交失败"));
                // The paper stays untaken after the failure.
                Assert.Equal(DBNull.Value, env.Scalar("select ExamDate from Paper"));
            }
        }

        [Fact]
        public void FailedBuildStartsNoExam()
        {
            using (TestEnv env = Enter())
            using (Dialogs d = new Dialogs(Answer(f =>
            {
                // Both create dialogs are confirmed as a user would do.
                if (f is frmCreatePaper || f is frmCreateChapterPaper)
                    TestEnv.Call(f, "btnEnter_Click", null, EventArgs.Empty);
            })))
            {
                // Every insert into Paper is aborted, so both the course-wide and the chapter
                // build fail.
                env.Local.ExecuteNonQuery("create trigger NoPaper before insert on Paper begin select raise(abort, 'full'); end");
                SimulationListPanel panel = Module2(env);
                // The course-wide path: the link, the warning, then btnContinue.
                TestEnv.Call(TestEnv.Field<KryptonLinkLabel>(panel, "btnCreatePaper"), "OnClick", EventArgs.Empty);
                TestEnv.Field<KryptonButton>(panel, "btnContinue").PerformClick();
                // The chapter path goes through the chapter row's coplist button.
                Chapter(panel, 10014);
                ClickGrid(panel, "grid", "coplist", 0);
                Done();

                Assert.True(d.Saw("MessageBoxForm:系统提示:试卷生成失败"));
                Assert.True(d.Saw("MessageBoxForm:创建试卷:创建试题失败"));
                // A failed build opens neither the success dialog nor an exam.
                Assert.False(d.Saw("frmCreatePaperSuccess") || d.Saw("frmSimulationExam"));
            }
        }

        // ---- how a user gets there ----

        /// <summary>The sample course entered, its login prompt and download message answered.</summary>
        private static TestEnv Enter()
        {
            TestEnv env = new TestEnv();
            // The OK answerer covers only the setup. Each test then installs its own Dialogs.
            using (new Dialogs(DialogResult.OK))
            {
                env.SyncBaseData();
                env.EnterCourse(1001);
            }
            return env;
        }

        /// <summary>
        /// Module 1 is checked first so that checking module 2 is a change even when module 2 was
        /// already showing. That makes a return to the module go through its switch again.
        /// </summary>
        private static SimulationListPanel Module2(TestEnv env)
        {
            ((KryptonCheckButton)env.Main.Controls.Find("kryptonCheckButton1", true).Single()).Checked = true;
            ((KryptonCheckButton)env.Main.Controls.Find("kryptonCheckButton2", true).Single()).Checked = true;
            TestEnv.Pump(100);
            // The panel is the same instance across calls, read from frmMain's field.
            return TestEnv.Field<SimulationListPanel>(env.Main, "panSimulationList");
        }

        private static void Chapter(SimulationListPanel panel, int chapterId)
        {
            Control list = TestEnv.Field<Control>(panel, "tlChapterList");
            // Single throws when no button, or more than one, carries the chapter id.
            list.Controls.OfType<KryptonCheckButton>().Single(b => Convert.ToInt32(b.Tag) == chapterId).Checked = true;
            TestEnv.Pump(100);
        }

        /// <summary>A click on a button cell, as the grid reports it: the cell becomes current, then CellContentClick.</summary>
        private static void ClickGrid(SimulationListPanel panel, string gridName, string column, int row)
        {
            DataGridView grid = TestEnv.Field<DataGridView>(panel, gridName);
            // CurrentCell is set before the handler runs, as a real click sets it.
            grid.CurrentCell = grid[column, row];
            // The handler is called directly with the column's index. Cell content clicks do not
            // fire by setting CurrentCell.
            TestEnv.Call(panel, gridName + "_CellContentClick", grid, new DataGridViewCellEventArgs(grid.Columns[column].Index, row));
            TestEnv.Pump(100);
        }

        /// <summary>A paper of the course's default kind, made by the program's create dialog.</summary>
        private static int Paper(TestEnv env, string name)
        {
            // No option is changed, so the course's default types and counts apply.
            frmCreatePaper create = new frmCreatePaper(1001);
            TestEnv.Field<KryptonTextBox>(create, "txtPaperName").Text = name;
            TestEnv.Call(create, "btnEnter_Click", null, EventArgs.Empty);
            // PaperId stays 0 when the build fails.
            Assert.NotEqual(0, create.PaperId);
            return create.PaperId;
        }

        /// <summary>Marks a paper taken: 100101 answered right (2 points), the rest wrong.</summary>
        private static void Taken(TestEnv env, int paperId)
        {
            // Score 2 matches the one right answer below.
            env.Local.ExecuteNonQuery("update Paper set ExamDate = @p1, Score = 2 where PaperId = @p0", paperId, DateTime.Now);
            // The comparison stores 1 for 100101 and 0 for the rest. The case has no else, so the
            // other questions keep a null MyAnswer.
            env.Local.ExecuteNonQuery("update PaperDetail set IsCorrect = (SubjectId = 100101), MyAnswer = case SubjectId when 100101 then 'A.' end"
                + " where PaperId = @p0", paperId);
        }

        private static IEnumerable<SubjectShowItem> Items(frmSimulationExam exam)
        {
            // Items whose SubjectType is None are left out, so counts and lookups see only
            // questions.
            return TestEnv.Field<SubjectShowPanel>(exam, "subjectShowPanel1").subjectList.Items.Cast<SubjectShowItem>()
                .Where(i => i.SubjectType != TALVITOR.Entity.SubjectType.None);
        }

        /// <summary>Clicks answer buttons of a question, as a user picks options.</summary>
        private static void Choose(frmSimulationExam exam, int subjectId, params int[] options)
        {
            // Options are indexed from 0 in lstAnswer: 0 is A, or √ on a true/false question.
            // Checking several selects several for a multiple choice.
            SubjectShowItem item = Items(exam).Single(i => i.SubjectId == subjectId);
            foreach (int o in options)
                ((KryptonCheckButton)TestEnv.Field<List<Control>>(item, "lstAnswer")[o]).Checked = true;
        }

        private static KryptonCheckButton TypeButton(frmSimulationExam exam, int type)
        {
            // Each type button's Tag holds its type index as a boxed int.
            return TestEnv.Field<KryptonCheckSet>(exam, "kryptonCheckSet1").CheckButtons.Cast<KryptonCheckButton>().Single(b => (int)b.Tag == type);
        }

        private static string Text(Form f, string label)
        {
            return TestEnv.Field<Control>(f, label).Text;
        }

        private static IEnumerable<int> Numbers(DataGridView grid)
        {
            // Cells are read row by row. Empty cells, null or DBNull, are skipped, so only
            // question numbers remain.
            return grid.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>())
                .Where(c => c.Value != null && c.Value != DBNull.Value).Select(c => Convert.ToInt32(c.Value));
        }

        private static string[] Column(DataGridView grid, string column)
        {
            // Convert.ToString gives "" for a null cell. An empty grid gives an empty array.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToArray();
        }

        private static long[] Subjects(TestEnv env, string sql)
        {
            // Only the first column of each row is read, as a long.
            return env.Local.ExecuteDataTable(sql).Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r[0])).ToArray();
        }

        /// <summary>
        /// The answerer for the Dialogs: message boxes get Yes; a form is acted on once it has loaded (act may close it
        /// and may open further modal windows), and closed if act left it open. Failures are kept for Done.
        /// </summary>
        private Func<Form, DialogResult> Answer(Action<Form> act)
        {
            // Message boxes are answered at once. Other forms are acted on later by a 50 ms timer,
            // and None is returned for them.
            return f =>
            {
                if (f.GetType().Name == "MessageBoxForm")
                    return DialogResult.Yes;
                if (act == null)
                    return DialogResult.OK;
                // Recorded before acting, so a test can still inspect the form after it closed.
                opened.Add(f);
                Timer wait = new Timer { Interval = 50 };
                int ticks = 0;
                wait.Tick += delegate
                {
                    // An exam is acted on once its load has finished (the tool bar shows last).
                    if (f is frmSimulationExam && !f.IsDisposed && !TestEnv.Field<Control>(f, "panTools").Visible && ++ticks < 200)
                        return;
                    wait.Stop();
                    wait.Dispose();
                    try
                    {
                        if (!f.IsDisposed)
                            act(f);
                    }
                    catch (Exception ex)
                    {
                        // Only the first failure is kept, since later ones often follow from it.
                        failure = failure ?? ex;
                    }
                    // A form the act left open with no result is closed, so its modal loop ends
                    // and the test goes on.
                    if (!f.IsDisposed && f.Visible && f.DialogResult == DialogResult.None)
                        f.Close();
                };
                wait.Start();
                return DialogResult.None;
            };
        }

        private void Done()
        {
            // The pump lets pending ticks finish before the check.
            TestEnv.Pump(100);
            if (failure != null)
                throw new Exception("in a dialog", failure);
        }
    }
}
