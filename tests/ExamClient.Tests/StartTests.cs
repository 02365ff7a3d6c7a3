// StartTests: the build and the start — a window of the project's own on the stand-ins, the main window built as
// Program builds it with the catalogue, a course page with its ten modules, and practice reached from module 1.
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using TALVITOR.ExamClient;
using TALVITOR.ExamClient.Common;
using TALVITOR.ExamClient.Forms;
using Xunit;

namespace ExamClient.Tests
{
    /// <summary>
    /// These tests drive the real WinForms windows and read their private fields through
    /// TestEnv.Field, so they can check state the screens do not expose. TestEnv.Pump is called
    /// after each action that should change the screen, and the checks run only after it. Tests
    /// that need catalogue data create a TestEnv, call SyncBaseData first, and only then build or
    /// enter the main window. The Database collection keeps these tests from running in parallel
    /// with other tests in that collection.
    /// </summary>
    [Collection("Database")]
    public class StartTests
    {
        [Fact]
        public void WaitDialogShowsItsCaptionOnTheStandIns()
        {
            using (WaitDialogForm wait = new WaitDialogForm("正在查询, 请稍后 ..."))
            {
                wait.Show();
                // The form is shown, then pumped, before Visible and its child texts are checked.
                TestEnv.Pump(100);
                Assert.True(wait.Visible);
                // The caption can sit in a nested control, so each top-level child is expanded
                // into its whole subtree rather than checking direct children only.
                Assert.Contains(wait.Controls.Cast<Control>().SelectMany(Descendants), c => c.Text.Contains("正在查询"));
            }
        }

        /// <summary>
        /// The walk is depth-first and yields the control itself before its children, so the root
        /// is also searched.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control c)
        {
            yield return c;
            foreach (Control child in c.Controls)
                foreach (Control d in Descendants(child)) yield return d;
        }

        [Fact]
        public void MainWindowListsTheCatalogueClassesAndTheirCourses()
        {
            using (TestEnv env = new TestEnv())
            {
                // The class buttons come from the catalogue, so base data is synced before the
                // main window is built.
                env.SyncBaseData();
                frmMain main = env.NewMain(true);
                var classes = TestEnv.Field<System.Collections.Generic.List<KryptonCheckButton>>(main, "_lstCourseClass");
                Assert.Contains(classes, b => b.Text == "财会类");

                // Checking a class button should load that class's courses into buyCoursePanel;
                // the pump lets that happen before the panel is searched.
                classes.First(b => b.Text == "财会类").Checked = true;
                TestEnv.Pump(200);
                BuyCoursePanel courses = TestEnv.Field<BuyCoursePanel>(main, "buyCoursePanel");
                Assert.Contains(Descendants(courses), c => c.Text.Contains("会计基础"));
            }
        }

        [Fact]
        public void EnteredCourseShowsItsTenModulesAndModuleOneLeadsToPractice()
        {
            using (TestEnv env = new TestEnv())
            using (new Dialogs(DialogResult.OK))
            {
                env.SyncBaseData();
                frmMain main = env.EnterCourse(1001);
                Assert.Equal(1001, TestEnv.Field<int>(main, "_curCourseId"));
                // The loop runs from 0 through 9 to cover ten module buttons; Find searches all
                // children, and Single fails unless each name matches exactly one control.
                for (int i = 0; i <= 9; i++)
                    Assert.True(main.Controls.Find("kryptonCheckButton" + i, true).Single().Visible);

                MyCenterPanel center = TestEnv.Field<MyCenterPanel>(main, "panMyCenter");
                Assert.True(center.Visible);
                CLTreeView tree = TestEnv.Field<CLTreeView>(center, "tlChapter");
                // Start acts on the chapter tree, so the first node is selected before btnStart is
                // clicked.
                tree.SelectedNode = tree.Nodes[0];
                TestEnv.Field<KryptonButton>(center, "btnStart").PerformClick();
                TestEnv.Pump(300);

                TestPanel test = TestEnv.Field<TestPanel>(main, "panTest");
                Assert.True(test.Visible);
                Assert.False(center.Visible);
                // The practice panel is expected to have loaded at least one subject row for the
                // chapter.
                Assert.True(test.SubjectShowPanel.SubjectDataTable.Rows.Count > 0);
            }
        }
    }
}
