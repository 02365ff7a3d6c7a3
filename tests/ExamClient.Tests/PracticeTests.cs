// PracticeTests: the practice jobs of a course as a user runs them on the sample course 1001 — the practice centre
// (module 1), practising a chapter in TestPanel with its answer card, answering each question type, moving, answers
// shown, favourites, notes, error reports, filter, search, the result table, redo and the view tools — and the rules
// they rest on: grading per type, the multi-guess deduction, the wrong count, and paging at the ends.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using TALVITOR.Entity;
using TALVITOR.ExamClient;
using TALVITOR.ExamClient.Forms;
using Xunit;

namespace ExamClient.Tests
{
    /// <summary>
    /// Xunit does not run tests of the same collection in parallel, so these tests never touch the
    /// database that TestEnv works on at the same time.
    /// </summary>
    [Collection("Database")]
    public class PracticeTests
    {
        /// <summary>
        /// The expected counts follow from two answers: 100101 with A is right and 100102 with A is
        /// wrong. That gives (2/4) on the first chapter node and 1 right of 2 done, which is 50%.
        /// </summary>
        [Fact]
        public void PracticeCentreShowsMyProgressPerChapter()
        {
            // Each test builds its own TestEnv and a Dialogs scope whose default result is OK, and
            // disposes both at the end. Tests that must fill a particular dialog set the scope's
            // Answer instead.
            using (TestEnv env = new TestEnv())
            using (new Dialogs(DialogResult.OK))
            {
                // Starting chapter node 0 also leaves the practice centre panel of env.Main set
                // up, so the tree read below is the centre's tree and not the practice panel's
                // tree.
                TestPanel test = StartChapter(env, 0);
                MyCenterPanel center = TestEnv.Field<MyCenterPanel>(env.Main, "panMyCenter");
                CLTreeView tree = TestEnv.Field<CLTreeView>(center, "tlChapter");
                // This is read before anything is answered, so the answered count is 0.
                Assert.Equal("第一章 总论 (0/4)", tree.Nodes[0].Text);
                Answer(test, 100101, "A");
                Answer(test, 100102, "A");

                // The node texts are checked again only after lnkBack has hidden the practice
                // panel and shown the centre, because that return is where the counts are shown
                // refreshed.
                Click(TestEnv.Field<KryptonLinkLabel>(test, "lnkBack"));
                Assert.True(center.Visible);
                Assert.False(test.Visible);
                Assert.Equal("第一章 总论 (2/4)", tree.Nodes[0].Text);
                // The second chapter counts its section's question too.
                Assert.Equal("第二章 会计要素与会计等式 (0/4)", tree.Nodes[1].Text);
                // Selecting the node is what fills lblProcess. It shows 4 questions, 2 done and 1
                // right, and 1 / 2 gives the 50% rate.
                tree.SelectedNode = tree.Nodes[0];
                Assert.Equal("共 4 题，已做 2 题，答对 1 题，正确率 50%", TestEnv.Field<KryptonLabel>(center, "lblProcess").Text);
            }
        }

        /// <summary>
        /// Covers the answer card colours, resuming through lnkContinue, and the list mode being
        /// kept between practices.
        /// </summary>
        [Fact]
        public void ChapterPractiseResumesWhereIStoppedInTheModeIChoseWithItsAnswerCard()
        {
            using (TestEnv env = new TestEnv())
            using (new Dialogs(DialogResult.OK))
            {
                // Node 1 is the second chapter. Its stored chapter id is checked further down.
                TestPanel test = StartChapter(env, 1);
                SubjectShowPanel panel = test.SubjectShowPanel;
                // Single-question mode at first; the card has a grid per question type, captioned with the course's names.
                Assert.True(panel.IsSingleModule);
                // The card panel holds one captioned sub-panel per question type, named panel_
                // plus a suffix. Only suffixes 0 and 6 are checked here.
                KryptonPanel card = TestEnv.Field<KryptonPanel>(test, "panSubjectList");
                Assert.Equal("单项选择题", card.Controls["panel_0"].Controls[0].Text);
                Assert.Equal("猜词组题", card.Controls["panel_6"].Controls[0].Text);
                // The card numbers the questions of the list; its cells turn blue when right and red when wrong.
                // (The chapter filter's strings are empty in the code, so the list holds every question of the course.)
                int first = (int)panel.SubjectDataTable.Rows[0]["sj_id"], second = (int)panel.SubjectDataTable.Rows[1]["sj_id"];
                // Per the colours asserted just below, A is the right answer of the first question
                // and C is a wrong answer to the second.
                Answer(test, first, "A");
                Answer(test, second, "C");
                Assert.Equal(System.Drawing.Color.DeepSkyBlue, CardCell(test, first).Style.BackColor);
                Assert.Equal(System.Drawing.Color.FromArgb(223, 0, 36), CardCell(test, second).Style.BackColor);

                // Back in the practice centre, 继续上次练习 goes on in the same chapter at the last question answered.
                MyCenterPanel center = TestEnv.Field<MyCenterPanel>(env.Main, "panMyCenter");
                Click(TestEnv.Field<KryptonLinkLabel>(test, "lnkBack"));
                Click(TestEnv.Field<KryptonLinkLabel>(center, "lnkContinue"));
                Assert.True(test.Visible);
                // Scalar reads MyCourse directly, so this checks what was stored for course 1001
                // and not only what the panel shows.
                Assert.Equal(10012, Convert.ToInt32(env.Scalar("select LastChapterId from MyCourse where CourseId = 1001")));
                // The practice resumes at the last question answered, which is the second one, not
                // at the first question of the list.
                Assert.Equal(second, panel.GetCurSubjectInPanelView().SubjectId);

                // The list mode shows every question at once, and it is kept for the next practice.
                Click(TestEnv.Field<KryptonLinkLabel>(test, "lnkSubjectMode"));
                Assert.False(panel.IsSingleModule);
                // In list mode every row of the table has a visible item, so the two counts must
                // match.
                Assert.Equal(panel.SubjectDataTable.Rows.Count, panel.subjectList.Items.Cast<SubjectShowItem>().Count(i => i.Visible));
                // Leaving and continuing again shows whether the list mode was stored, since
                // IsSingleModule would otherwise fall back to true.
                Click(TestEnv.Field<KryptonLinkLabel>(test, "lnkBack"));
                Click(TestEnv.Field<KryptonLinkLabel>(center, "lnkContinue"));
                Assert.False(panel.IsSingleModule);
            }
        }

        /// <summary>
        /// One answer per question type goes in through the UI, and then the stored SubjectHistory
        /// row of each question is checked.
        /// </summary>
        [Fact]
        public void AnswersOfEachTypeAreGradedSavedAndWrongOnesCounted()
        {
            using (TestEnv env = new TestEnv())
            using (new Dialogs(DialogResult.OK))
            {
                // Single-question mode is asserted first because Answer then opens each question
                // from the card and finishes it with 完成答题.
                TestPanel test = StartChapter(env, 0);
                Assert.True(test.SubjectShowPanel.IsSingleModule);
                Answer(test, 100101, "A");          // single, right
                Answer(test, 100102, "A");          // single, wrong (B)
                Answer(test, 100103, "ABC");        // multiple, right
                Answer(test, 100104, "错误");       // judge, right (×)
                Answer(test, 100105, "所有者权益"); // fill in, right
                Answer(test, 100106, "资产、负债、所有者权益、收入、费用和利润"); // memo, all key points
                Answer(test, 100107, "借");         // single character, wrong (贷)
                Answer(test, 100108, "AB");         // multi-guess, incomplete: wrong
                // Each entry holds the question id, the stored MyAnswer and whether it counts as
                // right. Choice answers are stored as letters each followed by a dot, for example
                // "ABC" becomes "A.B.C.", and the judge answer 错误 is stored as ×.
                foreach (var expected in new[] {
                    new object[] { 100101, "A.", true }, new object[] { 100102, "A.", false },
                    new object[] { 100103, "A.B.C.", true }, new object[] { 100104, "×", true },
                    new object[] { 100105, "所有者权益", true }, new object[] { 100106, "资产、负债、所有者权益、收入、费用和利润", true },
                    new object[] { 100107, "借", false }, new object[] { 100108, "A.B.", false } })
                {
                    // The query reads the local database with the question id bound to @p0.
                    // Rows[0] fails the test if no history row was written.
                    DataRow row = env.Local.ExecuteDataTable("select MyAnswer, IsCorrect, WrongCount from SubjectHistory where SubjectId = @p0", expected[0]).Rows[0];
                    Assert.Equal(expected[1], row["MyAnswer"]);
                    Assert.Equal((bool)expected[2], Convert.ToBoolean(row["IsCorrect"]));
                    // A single wrong answer sets WrongCount to 1, and a right one leaves it at 0.
                    Assert.Equal((bool)expected[2] ? 0 : 1, Convert.ToInt32(row["WrongCount"]));
                }
            }
        }

        /// <summary>
        /// Covers stepping with keys on the main form and with the pager buttons of the panel.
        /// </summary>
        [Fact]
        public void KeysAndPagerMoveThroughTheQuestions()
        {
            using (TestEnv env = new TestEnv())
            using (new Dialogs(DialogResult.OK))
            {
                TestPanel test = StartChapter(env, 0);
                SubjectShowPanel panel = test.SubjectShowPanel;
                DataRowCollection rows = panel.SubjectDataTable.Rows;
                // Rows.Find needs a primary key on the table, and the lookup is by sj_id. IndexOf
                // then turns the current item into its position, for example 0 for the first row.
                Func<int> shown = () => rows.IndexOf(rows.Find(panel.GetCurSubjectInPanelView().SubjectId));
                Assert.Equal(0, shown());
                // Single-question mode: the arrows and the keypad +/- step one question.
                KeyUp(env.Main, Keys.Right);
                Assert.Equal(1, shown());
                KeyUp(env.Main, Keys.Add);
                Assert.Equal(2, shown());
                KeyUp(env.Main, Keys.Subtract);
                KeyUp(env.Main, Keys.Left);
                Assert.Equal(0, shown());
                // The pager under the question: 最后题, 上一题, 第一题.
                Click(TestEnv.Field<KryptonButton>(panel, "btnMoveLast"));
                Assert.Equal(rows.Count - 1, shown());
                Click(TestEnv.Field<KryptonButton>(panel, "btnMovePre"));
                Assert.Equal(rows.Count - 2, shown());
                Click(TestEnv.Field<KryptonButton>(panel, "btnMoveFirst"));
                Assert.Equal(0, shown());
            }
        }

        /// <summary>
        /// Checks that an item's answer can be shown and hidden on its own, and that all items can
        /// be shown and hidden at once.
        /// </summary>
        [Fact]
        public void AnswersAreShownAndHiddenPerQuestionAndAll()
        {
            using (TestEnv env = new TestEnv())
            using (new Dialogs(DialogResult.OK))
            {
                // List mode is used so that every item is visible, which is what the checks over
                // all items need.
                TestPanel test = ListMode(StartChapter(env, 0));
                SubjectShowItem item = Item(test, 100102);
                KryptonButton show = Button(item, "btnShowAnswer");
                // Each click on the item's button flips its ShowAnswer flag, so two clicks bring
                // it back to hidden.
                Click(show);
                Assert.True(item.ShowAnswer);
                Click(show);
                Assert.False(item.ShowAnswer);

                KryptonLinkLabel all = TestEnv.Field<KryptonLinkLabel>(test, "lnkShowAllAnswer");
                // The link flips every item together and changes its own text. A second click
                // restores both the items and the text 全部显示.
                Click(all);
                Assert.All(test.SubjectShowPanel.subjectList.Items.Cast<SubjectShowItem>(), i => Assert.True(i.ShowAnswer));
                Assert.Equal("哪错哪对", all.Text);
                Click(all);
                Assert.All(test.SubjectShowPanel.subjectList.Items.Cast<SubjectShowItem>(), i => Assert.False(i.ShowAnswer));
                Assert.Equal("全部显示", all.Text);
            }
        }

        /// <summary>
        /// Collecting and uncollecting are checked both in SubjectHistory and in the button text.
        /// </summary>
        [Fact]
        public void QuestionIsCollectedAndUncollected()
        {
            using (TestEnv env = new TestEnv())
            using (new Dialogs(DialogResult.OK))
            {
                TestPanel test = StartChapter(env, 0);
                KryptonButton collect = Button(Item(test, 100101), "btnCollect");
                Assert.Equal("收藏本题", collect.Text);
                Click(collect);
                // The count is compared as a long, which is the type Scalar returns for count(*)
                // here. Collecting sets both IsCollect and IsRemember on the question's history
                // row.
                Assert.Equal(1L, env.Scalar("select count(*) from SubjectHistory where SubjectId = 100101 and IsCollect = 1 and IsRemember = 1"));
                Assert.Equal("重做本题", collect.Text);
                Click(collect);
                // Uncollecting clears both flags on that same row rather than removing it, so
                // exactly one row is still found.
                Assert.Equal(1L, env.Scalar("select count(*) from SubjectHistory where SubjectId = 100101 and IsCollect = 0 and IsRemember = 0"));
                Assert.Equal("收藏本题", collect.Text);
            }
        }

        /// <summary>
        /// Writes a note through the note dialog and then edits it through the same dialog.
        /// </summary>
        [Fact]
        public void MyNoteIsWrittenAndEdited()
        {
            using (TestEnv env = new TestEnv())
            using (Dialogs d = new Dialogs(DialogResult.OK))
            {
                TestPanel test = StartChapter(env, 0);
                SubjectShowItem item = Item(test, 100101);
                // Answer receives each dialog as it opens and returns its result. Note only fills
                // frmWriteNote and lets every other dialog return OK.
                d.Answer = f => Note(f, false, "核算和监督是会计的两项基本职能。");
                Click(Button(item, "btnWriteLog"));
                Assert.Equal("核算和监督是会计的两项基本职能。", item.MyNoteText);

                // Double-clicking my note in the list loads it for editing; 确定 then changes it.
                d.Answer = f => Note(f, true, "会计的基本职能：核算与监督，其余由此扩展。");
                // With editFirst set, the first note in the dialog's grid is loaded before the new
                // text is saved.
                Click(Button(item, "btnWriteLog"));
                Assert.Equal("会计的基本职能：核算与监督，其余由此扩展。", item.MyNoteText);
                // Exactly one SubjectNote row shows that the edit replaced the note instead of
                // adding a second one.
                Assert.Equal(1L, env.Scalar("select count(*) from SubjectNote where SubjectId = 100101"));
            }
        }

        /// <summary>
        /// Reports an error on question 100101 through frmWriteError and checks the row it saves.
        /// </summary>
        [Fact]
        public void ErrorInAQuestionIsReported()
        {
            using (TestEnv env = new TestEnv())
            using (Dialogs d = new Dialogs(DialogResult.OK))
            {
                TestPanel test = StartChapter(env, 0);
                SubjectShowItem item = Item(test, 100101);
                d.Answer = f =>
                {
                    // Any dialog other than the error form, such as a message box, just gets OK.
                    if (!(f is TALVITOR.ExamClient.Subject.frmWriteError)) return DialogResult.OK;
                    TestEnv.Field<KryptonRadioButton>(f, "rbErrorObject1").Checked = true;
                    TestEnv.Field<KryptonTextBox>(f, "txtErrorText").Text = "选项D的文字与教材不一致，请核对。";
                    // Clicking without the pump is what the tests do inside a dialog callback. The
                    // callback returns the form's own DialogResult, so whatever btnEnter set is
                    // passed back to the code that opened the form.
                    Click(TestEnv.Field<KryptonButton>(f, "btnEnter"), false);
                    return f.DialogResult;
                };
                Click(Button(item, "btnErrorRecovery"));
                DataRow row = env.Local.ExecuteDataTable("select ErrorObject, ErrorText from SubjectError where SubjectId = 100101").Rows[0];
                // Checking rbErrorObject1 is saved as ErrorObject 1.
                Assert.Equal(1, Convert.ToInt32(row["ErrorObject"]));
                Assert.Equal("选项D的文字与教材不一致，请核对。", row["ErrorText"]);
            }
        }

        /// <summary>
        /// Gives answers, filters the list through frmFilterSubject, and checks which questions
        /// stay visible.
        /// </summary>
        [Fact]
        public void ListIsFilteredByTypeAndResult()
        {
            using (TestEnv env = new TestEnv())
            using (Dialogs d = new Dialogs(DialogResult.OK))
            {
                TestPanel test = ListMode(StartChapter(env, 0));
                // 100101 is right and 100102 is wrong. 100104 with 正确 is also wrong, because its
                // right answer is 错误. The filter must drop the right answer and the judge
                // question, which is left only 100102.
                Answer(test, 100101, "A");
                Answer(test, 100102, "A");
                Answer(test, 100104, "正确");
                // Only the wrong answers among single and multiple choice.
                d.Answer = f =>
                {
                    if (!(f is TALVITOR.ExamClient.Subject.frmFilterSubject)) return DialogResult.OK;
                    TestEnv.Field<KryptonRadioButton>(f, "rbRange1").Checked = true;
                    TestEnv.Field<KryptonCheckBox>(f, "chkType2").Checked = false;
                    TestEnv.Field<KryptonCheckBox>(f, "chkType3").Checked = false;
                    TestEnv.Field<KryptonCheckBox>(f, "chkType4").Checked = false;
                    TestEnv.Field<KryptonCheckBox>(f, "chkType5").Checked = false;
                    // The filter form's confirm button is also named btnShowAnswer.
                    Click(TestEnv.Field<KryptonButton>(f, "btnShowAnswer"), false);
                    return f.DialogResult;
                };
                // Shown lists the ids of the visible items, so the expected array holds the only
                // question that should remain.
                Click(TestEnv.Field<KryptonLinkLabel>(test, "lnkFilterSubject"));
                Assert.Equal(new[] { 100102 }, Shown(test));
            }
        }

        /// <summary>
        /// Searches from the second chapter for a question of the first chapter and checks that the
        /// practice moves to it.
        /// </summary>
        [Fact]
        public void SearchFindsAQuestionAndShowsIt()
        {
            using (TestEnv env = new TestEnv())
            using (Dialogs d = new Dialogs(DialogResult.OK))
            {
                TestPanel test = StartChapter(env, 1);
                d.Answer = f =>
                {
                    if (!(f is TALVITOR.ExamClient.Subject.frmSearchSubject)) return DialogResult.OK;
                    TextBox box = TestEnv.Field<TextBox>(f, "txtSearchChar");
                    box.Text = "会计主体";
                    // An Enter key press in the search box runs the search. Exactly two hits are
                    // expected for this term.
                    TestEnv.Call(box, "OnKeyPress", new KeyPressEventArgs('\r'));
                    DataGridView grid = TestEnv.Field<KryptonDataGridView>(f, "grid");
                    Assert.Equal(2, grid.Rows.Count);
                    // The hit whose isubjectid cell holds 100104 is made the current row before
                    // the form is confirmed.
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToInt32(r.Cells["isubjectid"].Value) == 100104).Cells[0];
                    Click(TestEnv.Field<KryptonButton>(f, "btnShowAnswer"), false);
                    return f.DialogResult;
                };
                Click(TestEnv.Field<KryptonLinkLabel>(test, "lnkSearchSubject"));
                Assert.Equal(100104, test.SubjectShowPanel.GetCurSubjectInPanelView().SubjectId);
                // The hit's chapter is selected in the practice panel's tree, without offering the mode choice.
                Assert.Equal("第一章 总论", TestEnv.Field<CLTreeView>(test, "tlChapter").SelectedNode.Text);
                Assert.False(TestEnv.Field<KryptonPanel>(test, "panSelectMode").Visible);
            }
        }

        /// <summary>
        /// Captures the result table of frmCompleteSubject and checks it per question type.
        /// </summary>
        [Fact]
        public void FinishedPracticeShowsTheResultPerType()
        {
            using (TestEnv env = new TestEnv())
            using (Dialogs d = new Dialogs(DialogResult.OK))
            {
                TestPanel test = StartChapter(env, 0);
                // 100101 right, 100102 wrong and 100104 with 错误 right: two single-choice answers
                // and one judge answer.
                Answer(test, 100101, "A");
                Answer(test, 100102, "A");
                Answer(test, 100104, "错误");
                DataTable result = null;
                d.Answer = f =>
                {
                    // The grid's DataSource is taken while the form is open. Cancel is returned
                    // for this form and for every other dialog.
                    if (f is TALVITOR.ExamClient.Subject.frmCompleteSubject)
                        result = (DataTable)TestEnv.Field<KryptonDataGridView>(f, "grid").DataSource;
                    return DialogResult.Cancel;
                };
                Click(TestEnv.Field<KryptonLinkLabel>(test, "lnkCompleteTest"));
                Assert.NotNull(result);
                DataRow single = result.Rows[0];
                // The first row is the single-choice type: the caption with 3 questions, then 2
                // done, 1 right, 1 wrong and 50% (1 of 2).
                Assert.Equal(new object[] { "单项选择题(共3题)", 2, 1, 1, 50 }, single.ItemArray);
                // After the caption, the third row reads 1 done, 1 right, 0 wrong and 100%, which
                // matches the one judge answer given.
                Assert.Equal(new object[] { 1, 1, 0, 100 }, result.Rows[2].ItemArray.Skip(1).ToArray());
            }
        }

        /// <summary>
        /// Redoes the selected chapter and checks that only answers outside it survive.
        /// </summary>
        [Fact]
        public void RedoClearsMyAnswersOfTheSelectedChapterOnly()
        {
            using (TestEnv env = new TestEnv())
            using (Dialogs d = new Dialogs(DialogResult.OK))
            {
                TestPanel test = StartChapter(env, 0);
                // The redo must clear 100101 in the selected first chapter and keep 100106. By the
                // final assertion, 100106 is outside that chapter.
                Answer(test, 100101, "A");
                Answer(test, 100106, "A");
                // Yes confirms the clear prompt, and d.Saw checks that the prompt named the
                // chapter.
                d.Answer = f => DialogResult.Yes;
                Click(TestEnv.Field<KryptonLinkLabel>(test, "lnkReTest"));
                Assert.True(d.Saw("确定清除章节“第一章 总论”下所有题目的答题记录吗？"));
                Assert.Equal(new[] { 100106 }, env.Local.ExecuteDataTable("select SubjectId from SubjectHistory where MyAnswer is not null").Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])).ToArray());
            }
        }

        /// <summary>
        /// Selects a section in the practice panel's own tree, chooses the practice mode, and
        /// checks where the practice resumes.
        /// </summary>
        [Fact]
        public void PickingAChapterInThePracticeTreeLoadsItAndOffersPracticeOrExam()
        {
            using (TestEnv env = new TestEnv())
            using (new Dialogs(DialogResult.OK))
            {
                TestPanel test = StartChapter(env, 0);
                Answer(test, 100101, "A");
                // 100109 is answered and the view is then moved back to the first question, so
                // resuming at 100109 afterwards comes from the stored answers and not from the
                // current view.
                Answer(test, 100109, "A");
                Click(TestEnv.Field<KryptonButton>(test.SubjectShowPanel, "btnMoveFirst"));
                CLTreeView tree = TestEnv.Field<CLTreeView>(test, "tlChapter");
                // The first child of the second chapter is selected. The pump lets the selection's
                // handling run before the mode panel is checked.
                tree.SelectedNode = tree.Nodes[1].Nodes[0];
                TestEnv.Pump(50);
                KryptonPanel mode = TestEnv.Field<KryptonPanel>(test, "panSelectMode");
                Assert.True(mode.Visible);
                Assert.Equal("当前章节：第一节 会计等式", TestEnv.Field<KryptonLabel>(test, "lblCourseTitleForSelect").Text);
                // btnTestMode is the practice choice of the mode panel. Clicking it hides the
                // panel and loads the section.
                Click(TestEnv.Field<KryptonButton>(test, "btnTestMode"));
                Assert.False(mode.Visible);
                // The chapter is loaded with my answers and resumes before the first unanswered question.
                Assert.Equal(100109, test.SubjectShowPanel.GetCurSubjectInPanelView().SubjectId);
                // A chapter with sub-chapters is only a grouping: no mode choice.
                tree.SelectedNode = tree.Nodes[1];
                // Selecting the parent chapter must leave the mode panel hidden.
                TestEnv.Pump(50);
                Assert.False(mode.Visible);
            }
        }

        /// <summary>
        /// Redo with no chapter selected must clear the answers of the whole course.
        /// </summary>
        [Fact]
        public void RedoWithoutAChapterClearsMyAnswersOfTheCourse()
        {
            using (TestEnv env = new TestEnv())
            using (Dialogs d = new Dialogs(DialogResult.OK))
            {
                // This test does not use StartChapter, because StartChapter would select a chapter
                // node before starting.
                env.SyncBaseData();
                frmMain main = env.EnterCourse(1001);
                // 继续上次练习 with no practice stored yet: no chapter is selected.
                Click(TestEnv.Field<KryptonLinkLabel>(TestEnv.Field<MyCenterPanel>(main, "panMyCenter"), "lnkContinue"));
                // The practice panel opened by lnkContinue is the same panTest field that
                // StartChapter returns.
                TestPanel test = TestEnv.Field<TestPanel>(main, "panTest");
                Assert.Null(TestEnv.Field<CLTreeView>(test, "tlChapter").SelectedNode);
                Answer(test, 100101, "A");
                Answer(test, 100102, "A");
                d.Answer = f => DialogResult.Yes;
                Click(TestEnv.Field<KryptonLinkLabel>(test, "lnkReTest"));
                Assert.True(d.Saw("确定清除本课程所有题目的答题记录吗？"));
                // Both answers are gone from the database, and the rows held by the panel are
                // cleared as well.
                Assert.Equal(0L, env.Scalar("select count(*) from SubjectHistory where MyAnswer is not null"));
                Assert.All(test.SubjectShowPanel.SubjectDataTable.Rows.Cast<DataRow>(), r => Assert.Equal(DBNull.Value, r["ds_students_answer"]));
                SubjectShowItem shown = test.SubjectShowPanel.GetCurSubjectInPanelView();
                Assert.Equal(100101, shown.SubjectId);
                // After the clear, the view shows the first question again with an empty answer,
                // not null.
                Assert.Equal("", shown.MyAnswer);
            }
        }

        /// <summary>
        /// Covers zoom, full screen and print.
        /// </summary>
        [Fact]
        public void ViewIsZoomedShownFullScreenAndPrinted()
        {
            using (TestEnv env = new TestEnv())
            using (Dialogs d = new Dialogs(DialogResult.OK))
            {
                TestPanel test = StartChapter(env, 0);
                SubjectList list = test.SubjectList;
                // The starting font size is the base both zoom steps are measured from.
                float size = list.Font.Size;
                Click(TestEnv.Field<KryptonLinkLabel>(test, "lnkZoomout"));
                // lnkZoomout adds 2 points to the list and to its items, and lnkZoomin takes them
                // back off.
                Assert.Equal(size + 2, list.Font.Size);
                Assert.Equal(size + 2, list.Items[0].Font.Size);
                Click(TestEnv.Field<KryptonLinkLabel>(test, "lnkZoomin"));
                Assert.Equal(size, list.Font.Size);

                // The parent is kept before full screen, which moves the panel onto the main form
                // and relabels the link 返回. A second click puts it back under that same parent.
                Control panExam = test.Parent;
                KryptonLinkLabel screen = TestEnv.Field<KryptonLinkLabel>(test, "lnkScreen");
                Click(screen);
                Assert.Same(env.Main, test.Parent);
                Assert.Equal("返回", screen.Text);
                Click(screen);
                Assert.Same(panExam, test.Parent);

                // Printing is refused for a single question; in the list the page of questions (ds.html) goes to the
                // browser's print dialog, which Mono's WebBrowser does not have and says so; the page is then removed.
                Click(TestEnv.Field<KryptonLinkLabel>(test, "lnkPrint"));
                Assert.True(d.Saw("不支持打印"));
                ListMode(test);
                // d.Seen collects the texts of the dialogs shown. Only the ones after this point
                // are searched, so the earlier 不支持打印 message cannot satisfy the check.
                int before = d.Seen.Count;
                Click(TestEnv.Field<KryptonLinkLabel>(test, "lnkPrint"));
                Assert.Contains(d.Seen.Skip(before), s => s.Contains(":打印:"));
                // The temporary print page must be gone after the print attempt.
                Assert.False(System.IO.File.Exists(TALVITOR.Utility.FileHelper.GetFullFileName("ds.html")));
            }
        }

        /// <summary>
        /// Each call builds a one-row table through the Grade helper and asks the panel to grade
        /// it, so no course or database is involved.
        /// </summary>
        [Fact]
        public void EachTypeIsGradedByItsRule()
        {
            // A bare panel that is never shown is enough, because the grading works on the row
            // alone.
            SubjectShowPanel panel = new SubjectShowPanel();
            // Choice, judge, fill-in and single-character answers must be the right answer (mine trimmed).
            Assert.True(Grade(panel, SubjectType.SingleSelect, "B.", "B."));
            Assert.False(Grade(panel, SubjectType.SingleSelect, "B.", "A."));
            Assert.True(Grade(panel, SubjectType.MultiSelect, "A.B.C.", "A.B.C."));
            Assert.False(Grade(panel, SubjectType.MultiSelect, "A.B.C.", "A.B."));
            Assert.True(Grade(panel, SubjectType.Check, "×", "×"));
            Assert.False(Grade(panel, SubjectType.Check, "×", "√"));
            // My surrounding spaces are ignored, but a partial word such as 所有者 fails.
            Assert.True(Grade(panel, SubjectType.Text, "所有者权益", " 所有者权益 "));
            Assert.False(Grade(panel, SubjectType.Text, "所有者权益", "所有者"));
            Assert.False(Grade(panel, SubjectType.SingleText, "贷", "借"));
            // An empty answer is wrong too.
            Assert.False(Grade(panel, SubjectType.SingleText, "贷", ""));
            // A memo answer passes when it holds every comma-separated key point, in any order.
            Assert.True(Grade(panel, SubjectType.Memo, "资产,负债,利润", "利润、负债和资产"));
            Assert.False(Grade(panel, SubjectType.Memo, "资产,负债,利润", "资产和负债"));
        }

        [Fact]
        public void MultiGuessEarnsTheDeductPointsPerRightLetterUpToTheFullScoreLessTheMissingOnes()
        {
            SubjectShowPanel panel = new SubjectShowPanel();
            // MultiGuessDeductPoints is shared static state, so its value is saved here and
            // restored in finally, even when an assertion fails.
            decimal keep = Program.MultiGuessDeductPoints;
            try
            {
                Program.MultiGuessDeductPoints = 0.5M;
                decimal score;
                // An exact match is right and earns the full score passed in, 2.
                Assert.True(Grade(panel, SubjectType.MultiGuess, "A.B.D.E.G.", "A.B.D.E.G.", 2, out score));
                Assert.Equal(2M, score);
                // Two of five right letters: 2 × 0.5.
                Assert.False(Grade(panel, SubjectType.MultiGuess, "A.B.D.E.G.", "A.B.", 2, out score));
                Assert.Equal(1M, score);
                // Four letters would reach the full score 2, so it is 2 less 0.5 for the one missing.
                Assert.False(Grade(panel, SubjectType.MultiGuess, "A.B.D.E.G.", "A.B.D.E.", 2, out score));
                Assert.Equal(1.5M, score);
                // A wrong letter earns nothing.
                Assert.False(Grade(panel, SubjectType.MultiGuess, "A.B.D.E.G.", "A.C.", 2, out score));
                Assert.Equal(0M, score);
                // With 1 point a letter: 2 − 1 × 3 missing, floored at 0.
                Program.MultiGuessDeductPoints = 1M;
                Assert.False(Grade(panel, SubjectType.MultiGuess, "A.B.D.E.G.", "A.B.", 2, out score));
                Assert.Equal(0M, score);
            }
            finally
            {
                // This restores the setting for the tests that run after this one.
                Program.MultiGuessDeductPoints = keep;
            }
        }

        /// <summary>
        /// Tracks WrongCount of 100102 over three finished answers.
        /// </summary>
        [Fact]
        public void WrongFinishedAnswerAddsOneToTheWrongCountAndARightOneClearsIt()
        {
            using (TestEnv env = new TestEnv())
            using (new Dialogs(DialogResult.OK))
            {
                TestPanel test = StartChapter(env, 0);
                Func<object> wrong = () => env.Scalar("select WrongCount from SubjectHistory where SubjectId = 100102");
                // A wrong first answer sets the count to 1.
                Answer(test, 100102, "A");
                Assert.Equal(1, Convert.ToInt32(wrong()));
                // 重做题目 clears the answer without touching the count; the next wrong answer adds one more.
                Click(Button(Item(test, 100102), "btnFinishAnswer"));
                Assert.Equal(1, Convert.ToInt32(wrong()));
                // The count grows from 1 to 2, then a right B resets it to 0 instead of lowering
                // it by one.
                Answer(test, 100102, "C");
                Assert.Equal(2, Convert.ToInt32(wrong()));
                Click(Button(Item(test, 100102), "btnFinishAnswer"));
                Answer(test, 100102, "B");
                Assert.Equal(0, Convert.ToInt32(wrong()));
            }
        }

        /// <summary>
        /// Steps before the first question and past the last one, and checks the view stays put.
        /// </summary>
        [Fact]
        public void MovingPastTheLastOrBeforeTheFirstQuestionStaysPut()
        {
            using (TestEnv env = new TestEnv())
            using (new Dialogs(DialogResult.OK))
            {
                TestPanel test = StartChapter(env, 0);
                SubjectShowPanel panel = test.SubjectShowPanel;
                // At the first question, MovePreSubject leaves 100101 shown.
                panel.MovePreSubject(false);
                Assert.Equal(100101, panel.GetCurSubjectInPanelView().SubjectId);
                // At the last question a right answer moves on automatically, which must leave it shown and answered.
                int last = (int)panel.SubjectDataTable.Rows[panel.SubjectDataTable.Rows.Count - 1]["sj_id"];
                Answer(test, last, "ABDEG");
                // A further explicit move at the end must keep the same item visible, with its
                // stored answer formatted as letters with dots.
                panel.MoveNextSubject(false);
                SubjectShowItem shown = panel.GetCurSubjectInPanelView();
                Assert.Equal(last, shown.SubjectId);
                Assert.True(shown.Visible);
                Assert.Equal("A.B.D.E.G.", shown.MyAnswer);
            }
        }

        // ---- helpers ----

        /// <summary>Enters course 1001, opens module 1 and starts the practice of the n-th chapter there.</summary>
        private static TestPanel StartChapter(TestEnv env, int node)
        {
            // The base data is synced before entering course 1001. Node indexes count only the
            // top-level chapters of the centre's tree.
            env.SyncBaseData();
            frmMain main = env.EnterCourse(1001);
            MyCenterPanel center = TestEnv.Field<MyCenterPanel>(main, "panMyCenter");
            CLTreeView tree = TestEnv.Field<CLTreeView>(center, "tlChapter");
            tree.SelectedNode = tree.Nodes[node];
            // btnStart opens the practice for the selected node. The practice panel is then read
            // from the main form's panTest field.
            Click(TestEnv.Field<KryptonButton>(center, "btnStart"));
            return TestEnv.Field<TestPanel>(main, "panTest");
        }

        /// <summary>
        /// A full score of 1 is used and the score is discarded, for tests that only need right or
        /// wrong.
        /// </summary>
        private static bool Grade(SubjectShowPanel panel, SubjectType type, string right, string mine)
        {
            decimal score;
            return Grade(panel, type, right, mine, 1, out score);
        }

        /// <summary>CheckAnswerIsCorrect on a row as the panel holds it: the right answer encrypted, as stored.</summary>
        private static bool Grade(SubjectShowPanel panel, SubjectType type, string right, string mine, decimal full, out decimal score)
        {
            // The row carries the type, the right answer, the full score and my answer, under the
            // column names the panel's table uses.
            DataTable table = new DataTable();
            table.Columns.Add("sj_type", typeof(int));
            table.Columns.Add("sj_good", typeof(string));
            table.Columns.Add("sj_score", typeof(decimal));
            table.Columns.Add("ds_students_answer", typeof(string));
            DataRow row = table.Rows.Add((int)type, TALVITOR.Utility.DESEncrypt.Encrypt(right), full, mine);
            // The score starts at 0 and CheckAnswerIsCorrect sets it through ref. For example, a
            // multi-guess with two right letters at 0.5 ends at 1.
            score = 0;
            return panel.CheckAnswerIsCorrect(row, ref score);
        }

        /// <summary>A user's click: only on a control that shows and is enabled.</summary>
        private static void Click(Control c, bool pump = true)
        {
            // A hidden or disabled control fails with its name in the message, instead of being
            // clicked in a way the user could not.
            Assert.True(c.Visible && c.Enabled, c.Name + " cannot be clicked");
            // OnClick is invoked by name so the control's click handlers run as they would on a
            // real click.
            TestEnv.Call(c, "OnClick", EventArgs.Empty);
            // Inside a dialog's Answer callback the tests pass false and skip the 50 ms pump.
            if (pump) TestEnv.Pump(50);
        }

        private static void KeyUp(frmMain main, Keys key)
        {
            // The main form's KeyUp handler is called directly with the key, then the same pump as
            // a click runs.
            TestEnv.Call(main, "frmMain_KeyUp", main, new KeyEventArgs(key));
            TestEnv.Pump(50);
        }

        /// <summary>Switches the practice to list mode with its link.</summary>
        private static TestPanel ListMode(TestPanel test)
        {
            Click(TestEnv.Field<KryptonLinkLabel>(test, "lnkSubjectMode"));
            Assert.False(test.SubjectShowPanel.IsSingleModule);
            return test;
        }

        private static int[] Shown(TestPanel test)
        {
            // Lists the ids of the visible items in list order, which is what filter results are
            // compared against.
            return test.SubjectShowPanel.subjectList.Items.Cast<SubjectShowItem>().Where(i => i.Visible).Select(i => i.SubjectId).ToArray();
        }

        /// <summary>Fills the note dialog (after loading my first note when asked) and saves it with 确定.</summary>
        private static DialogResult Note(Form f, bool editFirst, string text)
        {
            // Any form other than the note dialog gets OK, so message boxes opened along the way
            // pass.
            if (!(f is TALVITOR.ExamClient.Subject.frmWriteNote)) return DialogResult.OK;
            if (editFirst)
            {
                DataGridView grid = TestEnv.Field<KryptonDataGridView>(f, "grid");
                // Editing starts by making the first note's cnotetext cell current, then calling
                // the grid's double-click handler, which loads that note.
                grid.CurrentCell = grid.Rows[0].Cells["cnotetext"];
                TestEnv.Call(f, "grid_DoubleClick", grid, EventArgs.Empty);
            }
            TestEnv.Field<KryptonTextBox>(f, "txtNoteText").Text = text;
            // The DialogResult set by 确定 is returned to the code that opened the dialog.
            Click(TestEnv.Field<KryptonButton>(f, "btnEnter"), false);
            return f.DialogResult;
        }

        /// <summary>Shows a question by clicking its number on the answer card.</summary>
        private static SubjectShowItem ShowByCard(TestPanel test, int subjectId)
        {
            // The cell's own grid, column and row are passed to the card's click handler, and the
            // pump lets the question be shown before it is looked up.
            DataGridViewCell cell = CardCell(test, subjectId);
            TestEnv.Call(test, "grid_CellContentClick", cell.DataGridView, new DataGridViewCellEventArgs(cell.ColumnIndex, cell.RowIndex));
            TestEnv.Pump(50);
            return Item(test, subjectId);
        }

        private static DataGridViewCell CardCell(TestPanel test, int subjectId)
        {
            // The card number is the row position plus one, so the third row is "3". The grid is
            // chosen by grid_ plus the row's sj_type, and the first cell holding that number is
            // returned.
            DataTable rows = test.SubjectShowPanel.SubjectDataTable;
            DataRow row = rows.Rows.Find(subjectId);
            string number = (rows.Rows.IndexOf(row) + 1).ToString();
            DataGridView grid = (DataGridView)TestEnv.Field<KryptonPanel>(test, "panSubjectList").Controls["grid_" + row["sj_type"]];
            return grid.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()).First(c => Convert.ToString(c.Value) == number);
        }

        private static SubjectShowItem Item(TestPanel test, int subjectId)
        {
            // FindSubject gives the item. The assert fails with the question id when the item is
            // absent or hidden, for example in single mode before the card was clicked.
            SubjectShowItem item = test.SubjectShowPanel.subjectList.FindSubject(subjectId);
            Assert.True(item != null && item.Visible, "question " + subjectId + " is not shown");
            return item;
        }

        private static KryptonButton Button(SubjectShowItem item, string name)
        {
            return TestEnv.Field<KryptonButton>(item, name);
        }

        /// <summary>
        /// Answers a question as a user does: option letters or 正确/错误 are clicked, text is typed; in single mode the
        /// answer is then finished with 完成答题 (a judge question finishes on its click).
        /// </summary>
        private static void Answer(TestPanel test, int subjectId, string answer)
        {
            // In single mode only one question is visible, so it is opened from the card first. In
            // list mode it is already shown.
            SubjectShowItem item = test.SubjectShowPanel.IsSingleModule ? ShowByCard(test, subjectId) : Item(test, subjectId);
            // lstAnswer holds the answer controls in order: one text box for typed types, 正确/错误
            // for judge, and one option per letter otherwise.
            List<Control> controls = TestEnv.Field<List<Control>>(item, "lstAnswer");
            switch (item.SubjectType)
            {
                case SubjectType.Text:
                case SubjectType.Memo:
                case SubjectType.SingleText:
                    controls[0].Text = answer;
                    break;
                case SubjectType.Check:
                    // Only 正确 picks the first button. Any other text, 错误 included, clicks the
                    // second.
                    Click(controls[answer == "正确" ? 0 : 1]);
                    break;
                default:
                    // Each letter picks its option by its distance from 'A', so "AC" clicks
                    // controls 0 and 2. Only upper-case letters map this way.
                    foreach (char letter in answer) Click(controls[letter - 'A']);
                    break;
            }
            KryptonButton finish = Button(item, "btnFinishAnswer");
            // The button is clicked only while it reads 完成答题. When it already reads 重做题目, as after
            // a judge click, the answer is left as it is.
            if (finish != null && finish.Visible && finish.Text == "完成答题") Click(finish);
        }
    }
}
