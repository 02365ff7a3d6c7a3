// TestEnv: what the job tests share. A temp folder with a local database made from src/Data/ExamClient.sql and a
// stand-in server built from stubs/examserver's scripts, the program's statics reset, frmMain built as Program
// builds it, and an answerer for the modal dialogs a job opens.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using TALVITOR.BLLClient;
using TALVITOR.DBUtility;
using TALVITOR.ExamClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ExamClient.Tests
{
    public sealed class TestEnv : IDisposable
    {
        public readonly string Folder;
        public readonly SQLDBManager Local;
        public frmMain Main;

        public TestEnv(bool withServer = true)
        {
            // The "N" format gives 32 hex digits with no dashes, so no two environments share a
            // folder.
            Folder = Path.Combine(Path.GetTempPath(), "examclient-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            if (withServer)
            {
                // Schema and sample data are joined into one batch and run against the server file
                // before the client's connection string is built.
                Server().ExecuteNonQuery(File.ReadAllText(Path.Combine(Repo, "stubs", "examserver", "schema.sql"))
                    + File.ReadAllText(Path.Combine(Repo, "stubs", "examserver", "sample.sql")));
            }
            // The ExamDB connection is built with the same file name and folder that Server()
            // opens.
            PubConstant.BuildDBConnectionString(DatabaseType.ExamDB, DBProviderEnum.SQLite, PubConstant.DBNAME_EXAM, Folder, 0, "", "");
            PubConstant.SchemaFile = Path.Combine(Repo, "src", "Data", "ExamClient.sql");
            PubConstant.LocalDBFile = Path.Combine(Folder, "ExamClient.db");
            Local = new SQLDBManager();
            // The tests share one process and run one at a time, so the program's statics are
            // reset here and again in Dispose.
            Program.frmm = null;
            Program.IsOnline = false;
            Program.MachineId = "TEST-MACHINE";
            LoginInformation.LoginUserId = 0;
            LoginInformation.LoginUserCode = LoginInformation.LoginUserShowName = string.Empty;
        }

        public static string Repo
        {
            // CallerFilePath is fixed at compile time to this source file's path; two levels up
            // from tests/ExamClient.Tests gives the repository root.
            get { return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(ThisFile()), "..", "..")); }
        }

        private static string ThisFile([CallerFilePath] string path = "")
        {
            return path;
        }

        /// <summary>The stand-in server's database.</summary>
        public SQLDBManager Server()
        {
            return new SQLDBManager("Data Source=" + Path.Combine(Folder, PubConstant.DBNAME_EXAM) + ";Version=3", DBProviderEnum.SQLite);
        }

        /// <summary>The base-data sync frmMain runs once online: the catalogue, settings, hosts and districts.</summary>
        public void SyncBaseData()
        {
            ClientDataExchange cde = new ClientDataExchange(DatabaseType.SqlServer, Program.MachineId);
            cde.BeginDownload();
            DataTable remote = cde.LoadRemoteBaseItemChangeList();
            // Only items present in both lists are downloaded, with the remote row's ChangeDate; a
            // local item absent remotely is skipped.
            foreach (DataRow item in cde.LoadLocalBaseItemChangeList().Rows)
            {
                // The ItemId is put into the filter unquoted, so it must be a number for the
                // Select expression to parse.
                DataRow[] match = remote.Select("ItemId=" + item["ItemId"]);
                if (match.Length > 0)
                    cde.DownloadBaseItem(item["ItemName"].ToString(), false, "", TALVITOR.Utility.TypeConvert.ToDateTimeString(match[0]["ChangeDate"]));
            }
            cde.EndDownload();
        }

        /// <summary>frmMain as Program builds it; shown only when asked, since Shown starts its timers.</summary>
        public frmMain NewMain(bool show = false)
        {
            Main = new frmMain();
            // Code that reaches the main form through Program.frmm now finds this instance.
            Program.frmm = Main;
            if (show)
            {
                ((Form)Main).Show();
                // Pumping lets Load and Shown run before the caller goes on.
                Pump(200);
            }
            return Main;
        }

        /// <summary>A course entered as a user enters it, online so that its content is synced first.</summary>
        public frmMain EnterCourse(int courseId)
        {
            // Creates and shows the form only if no earlier call did.
            if (Main == null) NewMain(true);
            WaitOnline();
            Main.SelectCourse(courseId);
            Pump(300);
            return Main;
        }

        /// <summary>Waits until the shown main form has gone online and finished its base-data sync.</summary>
        public void WaitOnline()
        {
            // Reads frmMain's non-public "downloading" flag by reflection and fails the test after
            // 20 seconds.
            Assert.True(WaitFor(() => Program.IsOnline && !Field<bool>(Main, "downloading"), 20000), "main form did not go online");
            Pump(200);
        }

        public object Scalar(string sql, params object[] values)
        {
            return Local.ExecuteScalar(sql, values);
        }

        public static T Field<T>(object owner, string name)
        {
            // An unknown name makes GetField return null and the call throw
            // NullReferenceException; a wrong T throws InvalidCastException.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            foreach (MethodInfo m in owner.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
            {
                // The first method with the given name and argument count is invoked, so overloads
                // of equal arity are not told apart.
                if (m.Name == name && m.GetParameters().Length == args.Length)
                    return m.Invoke(owner, args);
            }
            throw new MissingMethodException(owner.GetType().Name, name);
        }

        public static void Pump(int ms)
        {
            DateTime until = DateTime.Now.AddMilliseconds(ms);
            // A do-while runs DoEvents at least once even when ms is zero.
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (DateTime.Now < until);
        }

        public static bool WaitFor(Func<bool> done, int ms = 10000)
        {
            DateTime until = DateTime.Now.AddMilliseconds(ms);
            // Returns true at once if the condition already holds; otherwise false once ms has
            // passed, pumping messages every 20 ms meanwhile.
            while (!done())
            {
                if (DateTime.Now > until) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        public void Dispose()
        {
            // A form the test has already closed or disposed is left alone.
            if (Main != null && !Main.IsDisposed)
            {
                Main.DialogResult = DialogResult.Retry;
                Main.Close();
                Main.Dispose();
            }
            Program.frmm = null;
            Program.IsOnline = false;
            try
            {
                // Only IO and access errors, such as a database file still held open, are
                // swallowed; other exceptions propagate.
                Directory.Delete(Folder, true);
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }

    /// <summary>
    /// Answers every modal window (MessageBox or dialog) that opens while it lives, with the result given, and keeps
    /// the text and type of each one it answered.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, so it only fires while messages are
        /// pumped: inside a modal loop, Pump or WaitFor.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Seeded with the forms open at construction, so those are never answered; each later form
        /// is answered at most once.
        /// </summary>
        private readonly HashSet<Form> known = new HashSet<Form>();
        public readonly List<string> Seen = new List<string>();
        /// <summary>
        /// Public so a test can change the answer while dialogs keep coming.
        /// </summary>
        public Func<Form, DialogResult> Answer;

        public Dialogs(DialogResult result) : this(f => result)
        {
        }

        public Dialogs(Func<Form, DialogResult> answer)
        {
            Answer = answer;
            foreach (Form f in Application.OpenForms) known.Add(f);
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // A copy is enumerated because setting DialogResult closes the form and changes
                // Application.OpenForms.
                foreach (Form f in new List<Form>(OpenForms()))
                {
                    // Only visible modal forms are answered; a modeless window is ignored.
                    if (known.Contains(f) || !f.Visible || !f.Modal) continue;
                    known.Add(f);
                    // Each entry reads "TypeName:Caption:text", for example "Form:Error:Cannot
                    // connect OK ".
                    Seen.Add(f.GetType().Name + ":" + f.Text + ":" + AllText(f));
                    // Setting DialogResult on a modal form ends its ShowDialog with that value.
                    f.DialogResult = Answer(f);
                }
            };
            timer.Start();
        }

        private static IEnumerable<Form> OpenForms()
        {
            foreach (Form f in Application.OpenForms) yield return f;
        }

        private static string AllText(Control c)
        {
            string s = "";
            // A MessageBox keeps its message in a field of its own form class, not in a control.
            foreach (FieldInfo field in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                // DeclaredOnly limits this to string fields of the control's own class, not those
                // inherited from Form or Control.
                if (field.FieldType == typeof(string)) s += field.GetValue(c) + " ";
            }
            // Recurses depth-first, adding each child's Text and then its descendants' text.
            foreach (Control child in c.Controls) s += child.Text + " " + AllText(child);
            return s;
        }

        public bool Saw(string part)
        {
            // Matches a substring anywhere in any entry, type name and caption included.
            return Seen.Exists(s => s.Contains(part));
        }

        public void Dispose()
        {
            // Stopping the timer ends the answering, so dialogs opened after Dispose stay open.
            timer.Stop();
            timer.Dispose();
        }
    }
}
