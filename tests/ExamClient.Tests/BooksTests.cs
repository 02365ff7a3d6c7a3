// BooksTests: the course modules around practice, on the sample course 1001 after some recorded answers — the
// wrong-answer book and favourites (modules 4, 6), the exam district, the key-points outline (3), quick view (7),
// the Ebbinghaus curve (5) and the question font (9) — and the rules they rest on.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using TALVITOR.BLLClient;
using TALVITOR.DBUtility;
using TALVITOR.ExamClient;
using TALVITOR.ExamClient.Forms;
using TALVITOR.ExamClient.Subject;
using TALVITOR.Utility;
using Xunit;

namespace ExamClient.Tests
{
    /// <summary>
    /// Every test opens a TestEnv and a Dialogs scope, both disposed at its end. The Dialogs scope
    /// answers the forms the client shows, either with one fixed result or with a function of the
    /// form. Tests reach private controls and handlers through TestEnv.Field and TestEnv.Call.
    /// Enter syncs base data and enters course 1001, Answer records answers through CourseHelper,
    /// and Open switches modules by their title buttons and pumps so the screen can load.
    /// BrowserRecorder replaces a WebBrowser's host so page HTML can be asserted. The Database
    /// collection stops xUnit running these tests in parallel with others in it.
    /// </summary>
    [Collection("Database")]
    public class BooksTests
    {
        [Fact]
        public void WrongBookListsWrongAnswersByChapterAndPractisesAllTickedOrOne()
        {
            using (TestEnv env = new TestEnv())
            using (new Dialogs(DialogResult.OK))
            {
                frmMain main = Enter(env);
                // Three wrong answers and one right one: 100103, answered right, is deleted from
                // the wrong book, so chapter one counts 2 and chapter two counts only 100105.
                Answer(100101, false);
                Answer(100102, false);
                Answer(100103, true);
                Answer(100105, false);   // in the section under chapter two

                SelectSubjectPanel book = (SelectSubjectPanel)Open(main, 4, "panWrongList");
                ChapterListPanel chapters = TestEnv.Field<ChapterListPanel>(book, "tlChapterList");
                Assert.Contains("第一章 总论【2题】", Texts(chapters));
                Assert.Contains("第二章 会计要素与会计等式【1题】", Texts(chapters));
                DataGridView grid = TestEnv.Field<DataGridView>(book, "grid");
                // On opening, the grid holds the first chapter's questions in row order, so the
                // ids compare as 100101 then 100102.
                Assert.Equal(new[] { 100101, 100102 }, GridIds(grid));

                // Making row 1 current shows that question's text in htmSubjectContext once the
                // pump has let the selection change through.
                grid.CurrentCell = grid.Rows[1].Cells["ctitle"];
                TestEnv.Pump(100);
                Assert.Contains("会计主体界定了会计核算的空间范围", TestEnv.Field<Control>(book, "htmSubjectContext").Text);

                SubjectShowPanel practice = TestEnv.Field<SubjectShowPanel>(book, "subjectShowPanel1");
                // Start practises every listed question; pan2 becoming visible shows the practice
                // page has replaced the list.
                TestEnv.Call(book, "btnStartTest_Click", null, EventArgs.Empty);
                Assert.True(TestEnv.Field<Control>(book, "pan2").Visible);
                Assert.Equal(new[] { 100101, 100102 }, PracticeIds(practice));
                TestEnv.Call(book, "btnBack_Click", null, EventArgs.Empty);
                // Ticking only row 1 and starting the ticked rows narrows practice to 100102; a
                // double-click on row 0 afterwards practises that single question.
                grid["bselected", 1].Value = true;
                TestEnv.Call(book, "lnkStartTestSelected_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { 100102 }, PracticeIds(practice));
                TestEnv.Call(book, "btnBack_Click", null, EventArgs.Empty);
                grid.CurrentCell = grid.Rows[0].Cells["ctitle"];
                TestEnv.Call(book, "grid_DoubleClick", null, EventArgs.Empty);
                Assert.Equal(new[] { 100101 }, PracticeIds(practice));

                // Back in the list on chapter two, another module and back again keep the chapter.
                TestEnv.Call(book, "btnBack_Click", null, EventArgs.Empty);
                // Index 1 of the chapter list is chapter two, id 10012, whose only wrong question
                // is 100105.
                chapters.SelectedIndex = 1;
                Open(main, 1, "panMyCenter");
                Open(main, 4, "panWrongList");
                Assert.Equal(10012, chapters.SelectedChapterId);
                Assert.Equal(new[] { 100105 }, GridIds(grid));
            }
        }

        [Fact]
        public void FavouritesRemoveTheTickedAndClearTheListedOnes()
        {
            // The register form is answered Ignore and every other prompt Yes, which confirms the
            // removal prompt checked below.
            using (TestEnv env = new TestEnv())
            using (Dialogs d = new Dialogs(f => f is TALVITOR.ExamClient.Member.frmRegister ? DialogResult.Ignore : DialogResult.Yes))
            {
                frmMain main = Enter(env);
                CourseHelper helper = new CourseHelper();
                // With three favourites, chapter one still counts 2 (100101, 100102), so 100106
                // lies outside the list shown, which the final query relies on.
                foreach (int id in new[] { 100101, 100102, 100106 })
                    helper.DoCollectSubject(id);

                SelectSubjectPanel favourites = (SelectSubjectPanel)Open(main, 6, "panCollectList");
                ChapterListPanel chapters = TestEnv.Field<ChapterListPanel>(favourites, "tlChapterList");
                Assert.Contains("第一章 总论【2题】", Texts(chapters));
                DataGridView grid = TestEnv.Field<DataGridView>(favourites, "grid");
                // Row 0 is 100101; removing the ticked rows leaves 100102 and drops chapter one's
                // count to 1.
                grid["bselected", 0].Value = true;
                TestEnv.Call(favourites, "btnRemoveItem_Click", null, EventArgs.Empty);
                Assert.True(d.Saw("你确定要删除勾选的所有题目吗"));
                Assert.Equal(new[] { 100102 }, GridIds(grid));
                Assert.Contains("第一章 总论【1题】", Texts(chapters));

                // Clearing removes only the listed questions, so 100106 stays collected and
                // group_concat over that one row yields 100106.
                TestEnv.Call(favourites, "btnClearAll_Click", null, EventArgs.Empty);
                Assert.Empty(GridIds(grid));
                Assert.Equal("100106", TypeConvert.ToString(env.Scalar("select group_concat(SubjectId) from SubjectHistory where IsCollect=1")));
            }
        }

        [Fact]
        public void DistrictDialogOffersOnlyTheAllEntryWhileItsStringsStayHidden()
        {
            using (TestEnv env = new TestEnv())
            {
                // The server rows and the saved district are changed before Enter runs
                // SyncBaseData.
                OnlyChapterAndOutlineOf(env, "北京");
                new CusSettingHelper().SetDistrict("北京");
                // offered receives the item count of each district list in the order the dialogs
                // open.
                List<int> offered = new List<int>();
                using (Dialogs d = new Dialogs(f => PickFirstDistrict(f, offered)))
                {
                    frmMain main = Enter(env);
                    // Each screen with a district bar opens the dialog; the wrong book asks first, online only.
                    foreach (var screen in new[] { Tuple.Create(4, "panWrongList"), Tuple.Create(2, "panSimulationList"),
                        Tuple.Create(7, "panQuickView"), Tuple.Create(3, "panOutline") })
                    {
                        Control panel = Open(main, screen.Item1, screen.Item2);
                        Assert.True(TestEnv.Field<Control>(panel, "panDistrict").Visible);
                        TestEnv.Call(panel, "lnkChangeDistrict_LinkClicked", null, EventArgs.Empty);
                        TestEnv.Pump(200);
                        // The first two lists were empty and were cancelled, so after the
                        // simulation screen the saved district is still the one set before.
                        if (screen.Item1 == 2)
                            Assert.Equal("北京", new CusSettingHelper().GetDistrict());
                    }
                    // The district names come from a column the hidden strings name, so no list shows them;
                    // only the "all districts" entry of the outline and quick view can be chosen, and is saved.
                    Assert.True(d.Saw("Column '' does not belong"));
                    // In loop order: wrong book 0, simulation 0, quick view 1 and outline 1
                    // entries.
                    Assert.Equal(new[] { 0, 0, 1, 1 }, offered);
                    // Choosing the single entry saved an empty district in place of 北京.
                    Assert.Equal("", new CusSettingHelper().GetDistrict());
                    Assert.Equal("当前地域：0", TestEnv.Field<Control>(TestEnv.Field<Control>(main, "panOutline"), "lblDistrict").Text);
                    Assert.True(Lists(TestEnv.Field<Control>(main, "panOutline"), "会计要素"));
                }
            }
        }

        [Fact]
        public void OutlineShowsTheSelectedPointAndPagesForwardAndBack()
        {
            using (TestEnv env = new TestEnv())
            using (new Dialogs(DialogResult.OK))
            {
                frmMain main = Enter(env);
                LoginInformation.LoginUserId = 1;   // a member logged in; logged out, a free course pages trial points only
                CourseOutlinePanel outline = (CourseOutlinePanel)Open(main, 3, "panOutline");
                TreeView tree = TestEnv.Field<TreeView>(outline, "tlOutline");
                // Two top-level points, the second with the child 会计等式; paging below follows this
                // tree in pre-order.
                Assert.Equal(new[] { "会计的概念与职能", "会计要素" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal("会计等式", tree.Nodes[1].Nodes[0].Text);

                // The recorder is fitted after the panel has loaded, so ShowPanelInExamPanel runs
                // again to render the first point into it.
                BrowserRecorder page = BrowserRecorder.On(TestEnv.Field<WebBrowser>(outline, "wb"));
                TestEnv.Call(main, "ShowPanelInExamPanel", 3, "");
                Assert.Contains("会计是以货币为主要计量单位", page.Html);
                TestEnv.Call(outline, "btnNextPage_Click", null, EventArgs.Empty);
                Assert.Contains("<h3>会计要素</h3>", page.Html);
                // Paging forward from 会计要素 moves into its first child and selects it in the tree;
                // paging back returns to the parent's page.
                TestEnv.Call(outline, "btnNextPage_Click", null, EventArgs.Empty);
                Assert.Equal("会计等式", tree.SelectedNode.Text);
                Assert.Contains("资产 = 负债 + 所有者权益", page.Html);
                TestEnv.Call(outline, "btnPrePage_Click", null, EventArgs.Empty);
                Assert.Equal("会计要素", tree.SelectedNode.Text);
                Assert.Contains("<h3>会计要素</h3>", page.Html);
            }
        }

        [Fact]
        public void QuickViewShowsAChaptersQuestionsWithAnswersAndImages()
        {
            using (TestEnv env = new TestEnv())
            using (new Dialogs(DialogResult.OK))
            {
                // The title is stored DES-encrypted on the server with a relative image name, and
                // is changed before Enter runs SyncBaseData.
                env.Server().ExecuteNonQuery("update Subject set Title=@p0 where SubjectId=100104",
                    DESEncrypt.Encrypt("借贷记账法的记账规则是有借必有贷。<img src=\"q100104.png\">"));
                frmMain main = Enter(env);
                QuickViewSubjectPanel quick = (QuickViewSubjectPanel)Open(main, 7, "panQuickView");
                TreeView tree = TestEnv.Field<TreeView>(quick, "tlChapter");
                // The chapter node sits under the first root node and shows its question count, 4,
                // in its text.
                TreeNode first = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "第一章 总论 (4)");

                BrowserRecorder page = BrowserRecorder.On(TestEnv.Field<WebBrowser>(quick, "wb"));
                tree.SelectedNode = first;
                Assert.Contains("1、&nbsp;会计的基本职能是", page.Html);
                Assert.Contains("标准答案：", page.Html);
                // The relative image name is expected rewritten to the client's
                // File/UploadImage/QuestionImage folder, with backslashes turned into forward
                // slashes.
                string images = FileHelper.GetCurrentDirectory().Replace('\\', '/') + "/File/UploadImage/QuestionImage/";
                Assert.Contains("<img src=\"" + images + "q100104.png\">", page.Html);
            }
        }

        [Fact]
        public void EbbinghausCurveMarksHowOftenTheFavouritesWerePractised()
        {
            using (TestEnv env = new TestEnv())
            using (Dialogs d = new Dialogs(DialogResult.OK))
            {
                frmMain main = Enter(env);
                // 100101 is practised twice (wrong, then right) and 100103 once, while 100106 is
                // only collected, so the three favourites give a total of 3.
                Answer(100101, false);
                Answer(100101, true);
                Answer(100103, true);
                CourseHelper helper = new CourseHelper();
                foreach (int id in new[] { 100101, 100103, 100106 })
                    helper.DoCollectSubject(id);

                Dictionary<string, object> points = new Dictionary<string, object>();
                // When the curve dialog shows, its controls are read before the hotspot click,
                // keyed by name: the total label by its Text, every other control by its Tag.
                d.Answer = f =>
                {
                    if (!(f is frmShowEbbinghaus)) return DialogResult.OK;
                    Control curve = TestEnv.Field<Control>(f, "panEbbinghaus");
                    foreach (Control c in curve.Controls) points[c.Name] = c.Name == "lblTotalCount" ? c.Text : c.Tag;
                    points["course"] = TestEnv.Field<Control>(f, "lblCouseName").Text;
                    TestEnv.Call(f, "lblShowMember_Click", null, EventArgs.Empty);
                    return f.DialogResult;
                };
                // The wrong book is opened first so the hotspot's switch away from it can be
                // checked at the end.
                Open(main, 4, "panWrongList");
                // Module 5 shows the curve as a dialog, so Open is given no panel field and
                // returns null.
                Open(main, 5, null);
                Assert.Equal("会计基础（免费体验）", points["course"]);
                Assert.Equal("3", points["lblTotalCount"]);
                // Tags keep their own types: indexes 0 and 2 hold integers and index 1 a
                // comma-separated string.
                Assert.Equal(2, points["lblEbbinghausIndex0"]);
                Assert.Equal("1,3", points["lblEbbinghausIndex1"]);   // the red point: the furthest reached
                Assert.Equal(0, points["lblEbbinghausIndex2"]);
                Assert.True(TestEnv.Field<Control>(main, "panMyCenter").Visible);   // the hotspot that answers Yes opens module 1
                Assert.False(TestEnv.Field<Control>(main, "panWrongList").Visible);
            }
        }

        [Fact]
        public void FontDialogSettingsAreReadBackByANewMainForm()
        {
            // The subject settings are static on Program and shared by every test, so they are
            // saved here and restored in finally.
            Font font = Program.SubjectFont;
            Color back = Program.SubjectBackColor, fore = Program.SubjectForeColor;
            int move = Program.MoveNextSubjectType;
            try
            {
                using (TestEnv env = new TestEnv())
                using (Dialogs d = new Dialogs(DialogResult.OK))
                {
                    frmMain main = Enter(env);
                    // Any installed family other than the current one, so that a saved change can
                    // be told apart.
                    string family = new InstalledFontCollection().Families.Select(f => f.Name).First(n => n != Program.SubjectFont.Name);
                    d.Answer = f =>
                    {
                        if (!(f is frmSetSubjectFont)) return DialogResult.OK;   // the colour dialog: its colour, black
                        // BeginInvoke queues the edits to run on the dialog's message loop after
                        // this handler has returned None.
                        f.BeginInvoke((MethodInvoker)delegate
                        {
                            TestEnv.Field<Control>(f, "cmbFont").Text = family;
                            TestEnv.Field<TrackBar>(f, "tbFontSize").Value = 16;
                            TestEnv.Field<Button>(f, "btnBackColor").PerformClick();
                            TestEnv.Field<RadioButton>(f, "imovenextsubjecttype1").Checked = true;
                            TestEnv.Field<Button>(f, "btnEnter").PerformClick();
                        });
                        return DialogResult.None;
                    };
                    Open(main, 9, null);
                    // The edits run from the queue, so the test waits up to 5000 ms for the saved
                    // move type to read 1.
                    Assert.True(TestEnv.WaitFor(() => Program.MoveNextSubjectType == 1, 5000));

                    // The statics are overwritten before NewMain, so the values asserted
                    // afterwards must come from the saved settings read by the new main form.
                    Program.SubjectFont = new Font("宋体", 13);
                    Program.SubjectBackColor = Color.White;
                    Program.MoveNextSubjectType = 0;
                    main.DialogResult = DialogResult.Retry;
                    main.Close();
                    main.Dispose();
                    env.NewMain();
                    Assert.Equal(family, Program.SubjectFont.Name);
                    Assert.Equal(16f, Program.SubjectFont.Size);
                    Assert.Equal(Color.Black.ToArgb(), Program.SubjectBackColor.ToArgb());
                    Assert.Equal(1, Program.MoveNextSubjectType);
                }
            }
            finally
            {
                Program.SubjectFont = font;
                Program.SubjectBackColor = back;
                Program.SubjectForeColor = fore;
                Program.MoveNextSubjectType = move;
            }
        }

        [Fact]
        public void WrongBookFiltersUnresolvedQuestionsByTheirErrorCount()
        {
            using (TestEnv env = new TestEnv())
            using (new Dialogs(DialogResult.OK))
            {
                frmMain main = Enter(env);
                // Error counts: 100101 once, 100102 twice and 100103 three times; 100104, answered
                // right, never enters the book.
                Answer(100101, false);
                Answer(100102, false);
                Answer(100102, false);
                Answer(100103, false);
                Answer(100103, false);
                Answer(100103, false);
                Answer(100104, true);

                SelectSubjectPanel book = (SelectSubjectPanel)Open(main, 4, "panWrongList");
                DataGridView grid = TestEnv.Field<DataGridView>(book, "grid");
                Assert.Equal(new[] { 100101, 100102, 100103 }, GridIds(grid));
                // Count 1 gives 100101, count 2 gives 100102 and count 3 gives 100103.
                TestEnv.Field<RadioButton>(book, "rbErrCount1").Checked = true;
                Assert.Equal(new[] { 100101 }, GridIds(grid));
                TestEnv.Field<RadioButton>(book, "rbErrCount2").Checked = true;
                Assert.Equal(new[] { 100102 }, GridIds(grid));
                TestEnv.Field<RadioButton>(book, "rbErrCount3").Checked = true;
                Assert.Equal(new[] { 100103 }, GridIds(grid));

                // Answered right, a question is resolved and leaves the unresolved list.
                Answer(100101, true);
                // Setting the radio button reloads the grid, so the right answer recorded after
                // opening shows without reopening; count 0 lists every unresolved question.
                TestEnv.Field<RadioButton>(book, "rbErrCount0").Checked = true;
                Assert.Equal(new[] { 100102, 100103 }, GridIds(grid));
            }
        }

        [Fact]
        public void SavedDistrictIsReadByEveryPanelThatOffersIt()
        {
            using (TestEnv env = new TestEnv())
            using (new Dialogs(DialogResult.OK))
            {
                OnlyChapterAndOutlineOf(env, "北京");
                new CusSettingHelper().SetDistrict("北京");   // as frmSelectDistrict saves a choice
                frmMain main = Enter(env);
                // Each tuple names a module, its panel field and a text the panel lists only while
                // the district is 北京.
                var screens = new[] { Tuple.Create(4, "panWrongList", "第一节 会计等式"), Tuple.Create(2, "panSimulationList", "章节测试"),
                    Tuple.Create(3, "panOutline", "会计等式"), Tuple.Create(7, "panQuickView", "第一节 会计等式") };
                foreach (var screen in screens)
                {
                    Control panel = Open(main, screen.Item1, screen.Item2);
                    Assert.Contains("北京", TestEnv.Field<Control>(panel, "lblDistrict").Text);
                    Assert.True(Lists(panel, screen.Item3), screen.Item2);
                }

                // The new district is set after the screens were built and is read when each
                // screen is opened again.
                new CusSettingHelper().SetDistrict("上海");
                foreach (var screen in screens)
                {
                    Control panel = Open(main, screen.Item1, screen.Item2);
                    Assert.Contains("上海", TestEnv.Field<Control>(panel, "lblDistrict").Text);
                    // The panel field passed as the message names the screen that fails.
                    Assert.False(Lists(panel, screen.Item3), screen.Item2);
                }
            }
        }

        // ----- helpers -----

        private static frmMain Enter(TestEnv env)
        {
            // Base data is synced before the course is entered.
            env.SyncBaseData();
            return env.EnterCourse(1001);
        }

        /// <summary>Records an answer as the practice panel saves it.</summary>
        private static void Answer(int subjectId, bool right)
        {
            CourseHelper helper = new CourseHelper();
            // A wrong answer adds to the question's wrong count; a right one deletes it from the
            // wrong book, and the filter test checks that rule.
            helper.UpdateSubjectMyAnswerAndDate(subjectId, right ? "right" : "wrong", right);
            if (right)
                helper.DoDeleteWrongSubject(subjectId, false);
            else
                helper.DoAddWrongSubjectCount(subjectId);
        }

        /// <summary>Checks a module's title button (or opens it again through ShowPanelInExamPanel) and returns its panel.</summary>
        private static Control Open(frmMain main, int module, string panelField)
        {
            // Find searches all nested controls; Single throws unless exactly one control has that
            // name.
            KryptonCheckButton button = (KryptonCheckButton)main.Controls.Find("kryptonCheckButton" + module, true).Single();
            // An already checked button is not set again; ShowPanelInExamPanel shows the module
            // instead, so a second Open reloads the screen, which the district tests rely on.
            if (button.Checked)
                TestEnv.Call(main, "ShowPanelInExamPanel", module, "");
            else
                button.Checked = true;
            TestEnv.Pump(200);
            // Modules that show a dialog instead of a panel are opened with a null field.
            return panelField == null ? null : TestEnv.Field<Control>(main, panelField);
        }

        /// <summary>Makes the section 10013, the exam chapter 10014 and the outline point 3 of the sample course belong to one district only.</summary>
        private static void OnlyChapterAndOutlineOf(TestEnv env, string district)
        {
            // One batch, with @p0 used by both statements.
            env.Server().ExecuteNonQuery("update Chapter set District=@p0 where Id in (10013, 10014); update CourseOutline set ExamPointClassroomCode=@p0 where OutlineId=3", district);
        }

        private static DialogResult PickFirstDistrict(Form f, List<int> offered)
        {
            if (!(f is frmSelectDistrict)) return f is TALVITOR.ExamClient.Member.frmRegister ? DialogResult.Ignore : DialogResult.Yes;
            ListBox list = TestEnv.Field<ListBox>(f, "tlList");
            // The count is recorded before anything is chosen, so empty lists are counted too.
            offered.Add(list.Items.Count);
            // An empty list is cancelled so nothing is saved; otherwise the first entry is chosen
            // and confirmed, and the form's own result is returned.
            if (list.Items.Count == 0) return DialogResult.Cancel;
            list.SelectedIndex = 0;
            TestEnv.Call(f, "btnEnter_Click", null, EventArgs.Empty);
            return f.DialogResult;
        }

        private static int[] GridIds(DataGridView grid)
        {
            // Ids come in row order, so the assertions also check the grid's order.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => TypeConvert.ToInt(r.Cells["isubjectid"].Value)).ToArray();
        }

        private static int[] PracticeIds(SubjectShowPanel practice)
        {
            // Ids come from the practice panel's data table, keyed by sj_id, in row order.
            return practice.SubjectDataTable.Rows.Cast<DataRow>().Select(r => TypeConvert.ToInt(r["sj_id"])).ToArray();
        }

        private static List<string> Texts(Control c)
        {
            // The control's own trimmed text comes first, then each child's texts, depth-first.
            List<string> texts = new List<string> { c.Text.Trim() };
            foreach (Control child in c.Controls) texts.AddRange(Texts(child));
            return texts;
        }

        /// <summary>A control or tree node inside the panel whose text starts with the given text.</summary>
        private static bool Lists(Control panel, string text)
        {
            // A control's own text counts only while Visible, which in WinForms is also false
            // under a hidden parent; tree nodes are searched whatever their visibility.
            if (panel.Visible && panel.Text.Trim().StartsWith(text)) return true;
            TreeView tree = panel as TreeView;
            if (tree != null && Nodes(tree.Nodes).Any(n => n.Text.StartsWith(text))) return true;
            return panel.Controls.Cast<Control>().Any(c => Lists(c, text));
        }

        private static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode n in nodes)
            {
                // Pre-order: each node, then its whole subtree, produced lazily.
                yield return n;
                foreach (TreeNode m in Nodes(n.Nodes)) yield return m;
            }
        }

        /// <summary>
        /// Mono's WebBrowser has no engine here and drops what it is given. This stands in for its engine and keeps
        /// the HTML set as DocumentText and the address given to Navigate, so a test sees what a page would show.
        /// </summary>
        private sealed class BrowserRecorder : RealProxy
        {
            /// <summary>
            /// Child proxies write into the root, so the recorder that On returns sees every call
            /// on the whole chain.
            /// </summary>
            private readonly BrowserRecorder root;
            public string Html = string.Empty;
            public string Url = string.Empty;

            private BrowserRecorder(Type type, BrowserRecorder root) : base(type)
            {
                this.root = root ?? this;
            }

            public static BrowserRecorder On(WebBrowser browser)
            {
                // webHost is a private field of WebBrowserBase; the proxy is built for that
                // field's type and put in its place.
                FieldInfo host = typeof(WebBrowserBase).GetField("webHost", BindingFlags.Instance | BindingFlags.NonPublic);
                BrowserRecorder recorder = new BrowserRecorder(host.FieldType, null);
                host.SetValue(browser, recorder.GetTransparentProxy());
                return recorder;
            }

            public override IMessage Invoke(IMessage msg)
            {
                IMethodCallMessage call = (IMethodCallMessage)msg;
                MethodInfo method = (MethodInfo)call.MethodBase;
                // Setting OuterHTML keeps the page HTML and a one-argument Go keeps the address.
                // Interface results get a new proxy sharing the root, value types their default
                // instance, and anything else null.
                object result = null;
                if (method.Name == "set_OuterHTML")
                    root.Html = (string)call.Args[0];
                else if (method.Name == "Go" && call.ArgCount == 1)
                    root.Url = (string)call.Args[0];
                else if (method.ReturnType.IsInterface)
                    result = new BrowserRecorder(method.ReturnType, root).GetTransparentProxy();
                else if (method.ReturnType.IsValueType && method.ReturnType != typeof(void))
                    result = Activator.CreateInstance(method.ReturnType);
                // The result goes back with no out arguments.
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }
    }
}
