// OnlineTests: the jobs that need the exam server, run through frmMain, the member forms and ExchangeDataPanel on
// TestEnv's stand-in server: going online (or not), the update check, base-data sync, background upload, the
// licence refusal, course sync and rebuild, the full question download, members, the host choice, everyone's
// notes, module 8; then the rules they rest on.
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using TALVITOR.BLLClient;
using TALVITOR.DBUtility;
using TALVITOR.ExamClient;
using TALVITOR.ExamClient.Common;
using TALVITOR.ExamClient.Forms;
using TALVITOR.ExamClient.Member;
using TALVITOR.ExamClient.Subject;
using Xunit;
using LicenceForm = TALVITOR.ExamClient.SerialCode.frmRegister;
using MemberForm = TALVITOR.ExamClient.Member.frmRegister;

namespace ExamClient.Tests
{
    /// <summary>
    /// Runs the exam client's online features end to end. Each test builds a TestEnv, opens a
    /// frmMain through it and usually waits for Program.IsOnline, then works the forms by reading
    /// private fields and calling private methods through TestEnv.Field and TestEnv.Call. Modal
    /// forms and message boxes are answered by a Dialogs callback, which returns a result or,
    /// through Later, schedules clicks on the form's own message loop; Saw and Seen hold the texts
    /// those dialogs showed. Results are read from the local database (env.Scalar, env.Local) and
    /// from the server's (env.Server()). Program.IsOnline and LoginInformation are static and carry
    /// over between tests, and the Database collection keeps these tests from running in parallel
    /// with the others in it.
    /// </summary>
    [Collection("Database")]
    public class OnlineTests
    {
        // ===== going online, update check, base-data sync, background upload =====

        [Fact]
        public void StartGoesOnlineWithinSecondsAndStopsPolling()
        {
            using (TestEnv env = new TestEnv())
            {
                frmMain main = env.NewMain(true);
                // WaitFor polls the condition until it holds or the given number of milliseconds
                // passes, and returns which happened, so five seconds is the bound for going
                // online.
                Assert.True(TestEnv.WaitFor(() => Program.IsOnline, 5000));
                // The t_checknet timer is set to null once the form is online, so a form that kept
                // polling the network fails this wait.
                Assert.True(TestEnv.WaitFor(() => TestEnv.Field<System.Threading.Timer>(main, "t_checknet") == null, 5000));
                Label msg = TestEnv.Field<KryptonLinkLabel>(main, "lblSystemMsg");
                // A white message without the failure text is the connected state; the next test
                // checks the failing state, which uses red.
                Assert.NotEqual("服务器连通失败", msg.Text);
                Assert.Equal(Color.White, msg.ForeColor);
            }
        }

        [Fact]
        public void StartWithoutTheServerFileStaysOfflineAndSaysSo()
        {
            // TestEnv(false) leaves the server database file out of the folder, so the connection
            // check cannot succeed.
            using (TestEnv env = new TestEnv(false))
            {
                frmMain main = env.NewMain(true);
                Label msg = TestEnv.Field<KryptonLinkLabel>(main, "lblSystemMsg");
                // The message is awaited rather than read at once because the network check runs
                // after the form has started.
                Assert.True(TestEnv.WaitFor(() => msg.Text == "服务器连通失败", 5000));
                Assert.Equal(Color.Red, msg.ForeColor);
                Assert.False(Program.IsOnline);
                // A failed check must not create an exam database file in the folder.
                Assert.False(File.Exists(Path.Combine(env.Folder, PubConstant.DBNAME_EXAM)));
            }
        }

        [Fact]
        public void UpdateMenuSaysTheClientIsCurrentAndANewerServerVersionStartsTheUpdater()
        {
            using (TestEnv env = new TestEnv())
            using (Dialogs d = new Dialogs(DialogResult.OK))
            {
                frmMain main = env.NewMain(true);
                env.WaitOnline();
                // ShowOptionMenu has to run first so that the cm menu holds the item ClickMenu
                // looks for; Point.Empty is only where the menu is placed.
                TestEnv.Call(main, "ShowOptionMenu", Point.Empty);
                ClickMenu(TestEnv.Field<KryptonContextMenu>(main, "cm"), "在线更新");

                // The server's version date is not newer yet, so only the up-to-date message
                // appears and the form stays open.
                Assert.True(d.Saw("您已安装最新的客户端！"));
                Assert.False(main.IsDisposed);

                // A server version newer than version.xml's: updateapp.exe is started and the form closes for it.
                env.Server().ExecuteNonQuery("update ServerSetting set SetValue='2030-01-01' where SetKey='VersionDate'");
                // The menu is shown and clicked again so that the update check reads the changed
                // server setting.
                TestEnv.Call(main, "ShowOptionMenu", Point.Empty);
                ClickMenu(TestEnv.Field<KryptonContextMenu>(main, "cm"), "在线更新");

                Assert.True(d.Saw("检测到刷题助手有新版本发布"));
                // The error box must not appear, so the newer version was detected cleanly and did
                // not come from a failed comparison.
                Assert.False(d.Saw("检测新版本出错"));
                // The form disposes itself with Retry as its result, the same result Restart sets
                // before it closes the main form.
                Assert.True(main.IsDisposed);
                Assert.Equal(DialogResult.Retry, main.DialogResult);
            }
        }

        [Fact]
        public void BaseDataSyncAtStartFillsTheCatalogueSettingsAndHosts()
        {
            using (TestEnv env = new TestEnv())
            {
                // NewMain(false) leaves the form unshown, so the check below sees the catalogue
                // before any sync has run.
                frmMain main = env.NewMain(false);
                Assert.DoesNotContain(TestEnv.Field<List<KryptonCheckButton>>(main, "_lstCourseClass"), b => b.Text == "财会类");
                ((Form)main).Show();

                // Showing the form starts the base-data sync. The twenty-second wait covers
                // downloading every base item, after which the class button appears.
                Assert.True(TestEnv.WaitFor(() => TestEnv.Field<List<KryptonCheckButton>>(main, "_lstCourseClass").Any(b => b.Text == "财会类"), 20000));
                env.WaitOnline();
                // Two courses, the fileend setting, one host row and no BaseItem row left without
                // a change date together show that every base item was downloaded and stamped.
                Assert.Equal(2L, env.Scalar("select count(*) from Course"));
                Assert.Equal("true", env.Scalar("select Value from CusSetting where Name='fileend'"));
                Assert.Equal(1L, env.Scalar("select count(*) from Host"));
                Assert.Equal(0L, env.Scalar("select count(*) from BaseItem where ChangeDate is null"));
            }
        }

        [Fact]
        public void BackgroundUploadSendsThePracticeRecords()
        {
            using (TestEnv env = new TestEnv())
            {
                // The base data is synced directly before the form opens, instead of through the
                // form's start-up sync.
                env.SyncBaseData();
                frmMain main = env.NewMain(true);
                env.WaitOnline();
                // Writes a local answer for question 100101, which the upload below must carry to
                // the server.
                new CourseHelper().UpdateSubjectMyAnswerAndDate(100101, "A.", true);

                // The server is read right after this call, so the test relies on the upload
                // method finishing its work before it returns.
                TestEnv.Call(main, "UploadMyDataToServer", (object)null);

                // Server history rows are matched by Program.MachineId, the machine that gave the
                // answer.
                Assert.Equal("A.", env.Server().ExecuteScalar("select MyAnswer from UserSubjectHistory where MachineId=@p0 and SubjectId=100101", Program.MachineId));
                // uploading back at false shows the upload ended rather than being left marked as
                // running.
                Assert.False(TestEnv.Field<bool>(main, "uploading"));
            }
        }

        // ===== buying a course, course sync, full question download =====

        [Fact]
        public void BuyingACourseOpensTheRegisterFormAndTheServerRefusesCodeAndTrial()
        {
            // LoricenceForm is the serial-code frmRegister, given that alias at the top to keep it
            // apart from the member frmRegister; every other dialog, including the refusal boxes
            // raised below, is answered OK.
            using (TestEnv env = new TestEnv())
            using (Dialogs d = new Dialogs(f => !(f is LicenceForm) ? DialogResult.OK : Later(f, delegate
            {
                // A made-up serial code is sent first and a trial is asked for after it; the
                // server refuses both.
                TestEnv.Field<KryptonTextBox>(f, "txtSerialCode").Text = "ABCD-EFGH-IJKL";
                TestEnv.Field<KryptonButton>(f, "btnRegister").PerformClick();
                TestEnv.Field<KryptonButton>(f, "btnTry").PerformClick();
                // Setting Cancel closes the register form, so the buy click can return.
                f.DialogResult = DialogResult.Cancel;
            })))
            {
                env.SyncBaseData();
                frmMain main = env.NewMain(true);
                env.WaitOnline();
                // Checking the class button lists that class's courses in the buy panel, and Pump
                // lets the panel build them before it is searched.
                TestEnv.Field<List<KryptonCheckButton>>(main, "_lstCourseClass").First(b => b.Text == "计算机类").Checked = true;
                TestEnv.Pump(200);
                // Descendants walks every nested control because the course items sit inside
                // containers of the panel; Single fails if course 2001 is missing or listed twice.
                BuyCourseItem course = Descendants(TestEnv.Field<BuyCoursePanel>(main, "buyCoursePanel")).OfType<BuyCourseItem>().Single(c => c.CourseId == 2001);

                TestEnv.Field<KryptonButton>(course, "btnBuy").PerformClick();

                // Forms are recorded as their type name, a colon and their title, so this entry
                // shows that the register form opened.
                Assert.True(d.Saw("frmRegister:注册课程"));
                Assert.True(d.Saw("注册码无效或已被使用"));
                Assert.True(d.Saw("该课程暂不能申请试用"));
                // Neither refusal may mark the course as bought or store a serial code locally.
                Assert.Equal(0, course.HadBuy);
                Assert.Equal(0L, env.Scalar("select count(*) from SerialCode"));
            }
        }

        [Fact]
        public void EnteringACourseSyncsItAndTheCourseMenuRebuildsIt()
        {
            using (TestEnv env = new TestEnv())
            using (new Dialogs(f => f is MemberForm ? DialogResult.Ignore : DialogResult.Yes))
            {
                env.SyncBaseData();
                frmMain main = env.EnterCourse(1001);
                // WaitCourseReady returns only once every question has its details, so the counts
                // below are final.
                WaitCourseReady(env, main);
                // Four chapters and ten questions are what the server holds for course 1001.
                Assert.Equal(4L, env.Scalar("select count(*) from Chapter where CourseId=1001"));
                Assert.Equal(10L, env.Scalar("select count(*) from Subject where CourseId=1001"));

                // The server renames a chapter without a new change date: only a rebuild takes it.
                env.Server().ExecuteNonQuery("update Chapter set ChapterName='第一章 总论（修订）' where Id=10011");
                // The link opens the cmCourse menu, and the rebuild item is clicked from it.
                Click(TestEnv.Field<KryptonLinkLabel>(main, "lnkCourseHelperMenu"));
                ClickMenu(TestEnv.Field<KryptonContextMenu>(main, "cmCourse"), "通过网络重新下载课程");
                WaitCourseReady(env, main);

                // The new chapter name shows that the rebuild downloaded the chapters again, and
                // ten TestContent rows at level '1' show that every question's details came down
                // again.
                Assert.Equal("第一章 总论（修订）", env.Scalar("select ChapterName from Chapter where Id=10011"));
                Assert.Equal(10L, env.Scalar("select count(*) from TestContent where Level='1'"));
            }
        }

        [Fact]
        public void CourseWithDistrictsAsksForOneBeforeSyncing()
        {
            using (TestEnv env = new TestEnv())
            using (Dialogs d = new Dialogs(f => f is frmSelectDistrict ? DialogResult.Cancel : DialogResult.OK))
            {
                // Giving one chapter a district turns course 1001 into a course that asks for a
                // district.
                env.Server().ExecuteNonQuery("update Chapter set District='北京' where Id=10013");
                env.SyncBaseData();
                frmMain main = env.EnterCourse(1001);

                // The picker opened, yet _curCourseId stayed 0 and no chapter was stored, so
                // cancelling leaves nothing half-synced.
                Assert.True(d.Saw("frmSelectDistrict:"));
                Assert.Equal(0, TestEnv.Field<int>(main, "_curCourseId"));
                Assert.Equal(0L, env.Scalar("select count(*) from Chapter"));

                // With a district saved (as the dialog saves it), no question is asked and other districts stay out.
                new CusSettingHelper().SetDistrict("上海");
                // SelectCourse returns 1 when the course was entered, and no picker opens this
                // time.
                Assert.Equal(1, main.SelectCourse(1001));
                WaitCourseReady(env, main);
                // Four chapters less the one marked for another district gives three.
                Assert.Equal(3L, env.Scalar("select count(*) from Chapter where CourseId=1001"));
            }
        }

        [Fact]
        public void FailedCoursePackageClosesItsProgressDialog()
        {
            using (TestEnv env = new TestEnv())
            {
                env.SyncBaseData();
                // fileend is set to false, and with that setting this download fails on the
                // package for course 9999, which the server does not hold.
                env.Local.ExecuteNonQuery("update CusSetting set Value='false' where Name='fileend'");
                frmMain main = env.NewMain(true);
                env.WaitOnline();

                // 0 is the failed result. The progress dialog field still has to be cleared, so no
                // dialog is left open.
                Assert.Equal(0, main.DownloadCourseChapterAndSubject(9999, 0, false, false));
                Assert.Null(TestEnv.Field<WaitDialogFormHadProgress>(main, "waitform_process"));
            }
        }

        [Fact]
        public void FullQuestionDownloadShowsItsProgressAndLeavesTheNextSyncPossible()
        {
            // progress and maximum are read from the progress bar at the moment the completion box
            // opens, while the progress dialog is still up.
            int progress = -1, maximum = 0;
            using (TestEnv env = new TestEnv())
            using (new Dialogs(f =>
            {
                // Only the box with the completion title is inspected. env.Main is the form the
                // download runs on, and its pbDownload bar is read through two private-field
                // lookups.
                if (f.Text == "完成下载")
                {
                    ProgressBar bar = TestEnv.Field<ProgressBar>(TestEnv.Field<WaitDialogFormHadProgress>(env.Main, "waitform_process"), "pbDownload");
                    progress = bar.Value;
                    maximum = bar.Maximum;
                }
                return DialogResult.OK;
            }))
            {
                env.SyncBaseData();
                frmMain main = env.EnterCourse(1001);
                WaitCourseReady(env, main);

                // Ten of ten: the bar's maximum is the ten questions of course 1001, and the bar
                // reached the end before the box appeared.
                Assert.Equal(10, maximum);
                Assert.Equal(10, progress);
                // downloadingSubject false and no progress dialog mean the download released both,
                // so another sync can start.
                Assert.False(main.downloadingSubject);
                Assert.Null(TestEnv.Field<WaitDialogFormHadProgress>(main, "waitform_process"));

                // A question still lacking its details is fetched by the next sync.
                env.Local.ExecuteNonQuery("update TestContent set Level='', BestSummary=null where SubjectId=100101");
                main.DownloadCourseChapterAndSubject(1001, 0, false, false);
                WaitCourseReady(env, main);
                // Its summary is back at level '1', so the sync fetched the question again.
                Assert.NotNull(env.Scalar("select BestSummary from TestContent where SubjectId=100101 and Level='1'"));
            }
        }

        // ===== members, the server host =====

        [Fact]
        public void MemberRegistersThroughTheMemberFormOnceAnEmptyOrTakenNameIsRefused()
        {
            using (TestEnv env = new TestEnv())
            using (Dialogs d = new Dialogs(f => !(f is MemberForm) ? DialogResult.OK : Later(f, delegate
            {
                // The click handler is called directly to bring up the register part before the
                // fields are filled.
                TestEnv.Call(f, "picResigst_Click", f, EventArgs.Empty);
                // Three tries in order: an empty name is refused, Zhang clashes with the existing
                // zhang whatever the case, and wang succeeds.
                Register(f, "");
                Register(f, "Zhang");
                Register(f, "wang");
            })))
            {
                // zhang is created before the form opens, so the name is already taken when the
                // check runs.
                new CustomerRHelper().CreateNewCustomer("zhang", "pw1", "zhang@example.com", "", "", "M2");
                frmMain main = env.NewMain(true);
                env.WaitOnline();

                ClickMemberMenu(main);

                Assert.True(d.Saw("用户名不允许为空！"));
                Assert.True(d.Saw("已经存在重名的用户名"));
                // The logged-in id equals what a fresh login of wang returns, so a successful
                // registration also logs the member in.
                Assert.Equal(new CustomerRHelper().CustomerLogin("wang", "pw1"), LoginInformation.LoginUserId);
                Assert.True(LoginInformation.LoginUserId > 0);
                Assert.Equal("wang", LoginInformation.LoginUserShowName);
            }
        }

        [Fact]
        public void MemberLogsInThroughTheMemberFormOnceAnEmptyNameOrWrongPasswordIsRefused()
        {
            using (TestEnv env = new TestEnv())
            using (Dialogs d = new Dialogs(f => !(f is MemberForm) ? DialogResult.OK : Later(f, delegate
            {
                // Empty name first, then a password that differs only in case, then the right one:
                // the password check is case-sensitive.
                Login(f, "", "secret");
                Login(f, "li", "Secret");
                Login(f, "li", "secret");
            })))
            {
                int id = new CustomerRHelper().CreateNewCustomer("li", "secret", "li@example.com", "", "", "M2");
                frmMain main = env.NewMain(true);
                env.WaitOnline();

                ClickMemberMenu(main);

                Assert.True(d.Saw("登录账号不允许为空！"));
                Assert.True(d.Saw("用户名或密码输入不正确！"));
                Assert.Equal(id, LoginInformation.LoginUserId);
            }
        }

        [Fact]
        public void ForgottenPasswordIsMailedByTheMailServerAndLogsTheMemberIn()
        {
            // The mail server's stand-in (README.md) on a free port, which the server's settings name.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            StringBuilder mail = new StringBuilder();
            Process smtp = new Process();
            // -u turns off Python's output buffering, so each printed mail line reaches the
            // handler as it is written.
            smtp.StartInfo = new ProcessStartInfo("/usr/bin/python3", "-u -m aiosmtpd -n -l 127.0.0.1:" + port)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            // Output lines arrive on another thread, so the buffer is locked both here and
            // wherever the test reads it.
            smtp.OutputDataReceived += (s, e) => { lock (mail) mail.AppendLine(e.Data); };
            smtp.Start();
            // Asynchronous reading has to begin after Start for OutputDataReceived to fire.
            smtp.BeginOutputReadLine();
            try
            {
                // Waits until the mail server accepts connections; a refused connection throws
                // SocketException and counts as not ready yet.
                Assert.True(TestEnv.WaitFor(() => { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch (SocketException) { return false; } }));
                // mailed receives the password found in the printed mail and stays null if none
                // came in time.
                string mailed = null;
                using (TestEnv env = new TestEnv())
                using (Dialogs d = new Dialogs(f =>
                {
                    if (f is MemberForm)
                        return Later(f, delegate
                        {
                            // The link opens frmForgetPasswordByEMail, which the second branch
                            // fills; once it closes, this action waits for the mail.
                            Click(TestEnv.Field<KryptonLinkLabel>(f, "lblForgetPassword"));
                            // The result of WaitFor is ignored. If no mail arrives, mailed stays
                            // null, the login gets an empty password and the asserts fail later.
                            TestEnv.WaitFor(() => { lock (mail) return (mailed = NewPasswordIn(mail.ToString())) != null; });
                            Login(f, "chen", mailed ?? "");
                            // If the login did not close the form, it is cancelled, so the member
                            // menu click returns either way.
                            if (f.DialogResult == DialogResult.None) f.DialogResult = DialogResult.Cancel;
                        });
                    if (f is frmForgetPasswordByEMail)
                        return Later(f, delegate
                        {
                            TestEnv.Field<KryptonTextBox>(f, "txtUserName").Text = "chen";
                            // A wrong e-mail is tried first to raise the mismatch message, and
                            // then the registered one sends the mail.
                            TestEnv.Field<KryptonTextBox>(f, "txtEMail").Text = "other@example.com";
                            TestEnv.Field<KryptonButton>(f, "btnEnter").PerformClick();
                            TestEnv.Field<KryptonTextBox>(f, "txtEMail").Text = "chen@example.com";
                            TestEnv.Field<KryptonButton>(f, "btnEnter").PerformClick();
                            if (f.DialogResult == DialogResult.None) f.DialogResult = DialogResult.Cancel;
                        });
                    return DialogResult.OK;
                }))
                {
                    int id = new CustomerRHelper().CreateNewCustomer("chen", "old", "chen@example.com", "", "", "M2");
                    // The server's SmtpPort setting is pointed at the chosen port, so the client's
                    // mail goes to the local mail server.
                    env.Server().ExecuteNonQuery("update CusSetting set Value=@p0 where Name='SmtpPort'", port.ToString());
                    frmMain main = env.NewMain(true);
                    env.WaitOnline();

                    ClickMemberMenu(main);

                    Assert.True(d.Saw("用户名与注册邮箱不符。"));
                    Assert.True(d.Saw("新密码已发送到您的邮箱，请查收。"));
                    Assert.NotNull(mailed);
                    // The printed transcript names the registered address, so the mail went to the
                    // member's own e-mail.
                    Assert.Contains("chen@example.com", mail.ToString());
                    Assert.Equal(id, LoginInformation.LoginUserId);
                }
            }
            finally
            {
                // The mail server is killed in finally, so it does not outlive a failed test.
                smtp.Kill();
                smtp.WaitForExit();
            }
        }

        /// <summary>The new password in the reset mail that the mail server printed, its base64 body decoded; null before it came.</summary>
        private static string NewPasswordIn(string printed)
        {
            // The body is the run of base64 characters and line breaks after a blank line, up to
            // the dashes of the END MESSAGE marker; the lazy match stops at the first marker.
            Match body = Regex.Match(printed, "\\r?\\n\\r?\\n(?<body>[A-Za-z0-9+/=\\r\\n]+?)-+ END MESSAGE");
            // Null until the whole message has been printed, which keeps the caller's wait going.
            if (!body.Success) return null;
            // White space is stripped before decoding because the body arrives split across lines.
            string text = Encoding.UTF8.GetString(Convert.FromBase64String(Regex.Replace(body.Groups["body"].Value, "\\s", "")));
            // The password is the eight digits or capital letters that sit between a full-width
            // colon and a full-width comma in the decoded text.
            Match m = Regex.Match(text, "：([0-9A-Z]{8})，");
            return m.Success ? m.Groups[1].Value : null;
        }

        [Fact]
        public void MemberEditsTheProfileAndChangesThePasswordAfterTheOldOneIsChecked()
        {
            // opened counts how many times frmMemberEdit has opened; masked keeps the mask
            // character seen on the second opening.
            int opened = 0;
            char masked = '\0';
            using (TestEnv env = new TestEnv())
            using (Dialogs d = new Dialogs(f => !(f is frmMemberEdit) || opened == 2 ? DialogResult.OK : Later(f, delegate
            {
                // The first opening edits the profile: a wrong confirming password is refused, and
                // the right one saves.
                if (++opened == 1)
                {
                    TestEnv.Field<CLEdit>(f, "txtTelphone").Text = "13800138000";
                    TestEnv.Field<CLEdit>(f, "txtEMail").Text = "zhao.new@example.com";
                    EnterWith(f, "txtValidPassword", "bad");
                    EnterWith(f, "txtValidPassword", "old");
                }
                else
                {
                    // The second opening switches to the password change, where the old password
                    // is checked before the new one is stored.
                    TestEnv.Field<KryptonRadioButton>(f, "rgChangePassword").Checked = true;
                    TestEnv.Field<CLEdit>(f, "txtPassword").Text = "new1";
                    TestEnv.Field<CLEdit>(f, "txtPassword1").Text = "new1";
                    // The mask is read while the form is open, so it shows the new password was
                    // not displayed in clear.
                    masked = TestEnv.Field<CLEdit>(f, "txtPassword").Edit.PasswordChar;
                    EnterWith(f, "txtOldPassword", "bad");
                    EnterWith(f, "txtOldPassword", "old");
                }
            })))
            {
                int id = new CustomerRHelper().CreateNewCustomer("zhao", "old", "zhao@example.com", "", "", "M2");
                frmMain main = env.NewMain(true);
                env.WaitOnline();
                // The member is logged in by setting the static login fields directly instead of
                // going through the member form.
                LoginInformation.LoginUserId = id;
                LoginInformation.LoginUserCode = LoginInformation.LoginUserShowName = "zhao";

                // Two clicks open two edit forms: the first edits the profile, the second changes
                // the password.
                ClickMemberMenu(main);
                ClickMemberMenu(main);

                // One wrong password per opening gives two refusals in all.
                Assert.Equal(2, d.Seen.Count(s => s.Contains("当前用户原有密码不正确.")));
                DataRow row = env.Server().ExecuteDataTable("select Telephone, EMail from Customer where CustomerId=@p0", id).Rows[0];
                Assert.Equal("13800138000", row["Telephone"]);
                Assert.Equal("zhao.new@example.com", row["EMail"]);
                // A login with new1 returns the member's id, so the password change reached the
                // server.
                Assert.Equal(id, new CustomerRHelper().CustomerLogin("zhao", "new1"));
                Assert.Equal('*', masked);

                // A profile that can't be read opens no form that could save it empty.
                env.Server().ExecuteNonQuery("alter table Customer rename to CustomerGone");
                ClickMemberMenu(main);
                Assert.True(d.Saw("读取个人信息失败"));
            }
        }

        [Fact]
        public void LoginIsRestoredAtTheNextStartUntilTheMemberLogsOut()
        {
            using (TestEnv env = new TestEnv())
            using (new Dialogs(f =>
            {
                // The member logs in through the member form and later logs off from the edit
                // form's link; every other question is answered Yes.
                if (f is MemberForm) return Later(f, delegate { Login(f, "zhou", "pw"); });
                if (f is frmMemberEdit) return Later(f, delegate { Click(TestEnv.Field<KryptonLinkLabel>(f, "lblLoginOff")); });
                return DialogResult.Yes;
            }))
            {
                int id = new CustomerRHelper().CreateNewCustomer("zhou", "pw", "zhou@example.com", "", "", "M2");
                frmMain main = env.NewMain(true);
                env.WaitOnline();
                ClickMemberMenu(main);
                Assert.Equal(id, LoginInformation.LoginUserId);

                // Restart clears the static login, so an id seen afterwards must come from the
                // restored login.
                main = Restart(env);
                Assert.Equal(id, LoginInformation.LoginUserId);
                Assert.Equal("zhou", LoginInformation.LoginUserShowName);

                // While logged in, the member menu opens the edit form, and its log-off link
                // clears the login.
                ClickMemberMenu(main);
                Assert.Equal(0, LoginInformation.LoginUserId);
                // After logging off, a restart restores no login.
                Restart(env);
                Assert.Equal(0, LoginInformation.LoginUserId);
            }
        }

        [Fact]
        public void ChosenServerHostBecomesTheExamServer()
        {
            using (TestEnv env = new TestEnv())
            using (new Dialogs(f => !(f is frmSelectHost) ? DialogResult.OK : Later(f, delegate
            {
                // Entry 1 of tlList is picked and confirmed; the asserts below show that it leads
                // to the one host row.
                TestEnv.Field<KryptonListBox>(f, "tlList").SelectedIndex = 1;
                TestEnv.Field<KryptonButton>(f, "btnEnter").PerformClick();
            })))
            {
                env.SyncBaseData();
                frmMain main = env.NewMain(true);
                env.WaitOnline();
                // The one host row points at a copy of the stand-in server on this machine.
                string second = Path.Combine(env.Folder, "second");
                Directory.CreateDirectory(second);
                File.Copy(Path.Combine(env.Folder, PubConstant.DBNAME_EXAM), Path.Combine(second, PubConstant.DBNAME_EXAM));
                env.Local.ExecuteNonQuery("update Host set HostAddress=@p0", second);

                Click(TestEnv.Field<KryptonLinkLabel>(main, "lnkChangeHost"));

                // The host setting, the connection string, and a server time read over the new
                // connection together show that the switch took effect.
                Assert.Equal("local", new CusSettingHelper().GetValue("host"));
                Assert.Contains(second, PubConstant.GetConnectionString(DatabaseType.ExamDB));
                Assert.NotEmpty(new SerialCodeRHelper().GetServerTime());
            }
        }

        // ===== everyone's notes, module 8 =====

        [Fact]
        public void EveryonesNotesOnAQuestionArePagedFromTheServer()
        {
            // Row counts of the two note pages, captured while frmWriteNote is open.
            int firstPage = -1, secondPage = -1;
            using (TestEnv env = new TestEnv())
            using (new Dialogs(f =>
            {
                // The member form is dismissed with Ignore, and dialogs other than the note form
                // are answered OK.
                if (f is MemberForm) return DialogResult.Ignore;
                if (!(f is frmWriteNote)) return DialogResult.OK;
                return Later(f, delegate
                {
                    // The grid's DataTable holds one page: it is read once before moving to the
                    // next page and once after.
                    firstPage = ((DataTable)TestEnv.Field<KryptonDataGridView>(f, "grid").DataSource).Rows.Count;
                    Click(TestEnv.Field<KryptonLinkLabel>(f, "lnkMoveNext"));
                    secondPage = ((DataTable)TestEnv.Field<KryptonDataGridView>(f, "grid").DataSource).Rows.Count;
                    f.DialogResult = DialogResult.Cancel;
                });
            }))
            {
                SQLDBManager server = env.Server();
                // Six notes from another machine, one from this machine and one with AuditStatus
                // 2, all on question 100101.
                for (int i = 1; i <= 6; i++)
                    server.ExecuteNonQuery("insert into UserNote (MachineId, ClientNoteId, SubjectId, NoteText, ChangeDate) values ('OTHER', @p0, 100101, @p1, '2025-02-01 10:00:00')", i, "笔记" + i);
                server.ExecuteNonQuery("insert into UserNote (MachineId, ClientNoteId, SubjectId, NoteText, ChangeDate) values (@p0, 1, 100101, '我的', '2025-02-01 10:00:00')", Program.MachineId);
                server.ExecuteNonQuery("insert into UserNote (MachineId, ClientNoteId, SubjectId, NoteText, ChangeDate, AuditStatus) values ('OTHER', 9, 100101, '不通过', '2025-02-01 10:00:00', 2)");
                env.SyncBaseData();
                frmMain main = env.EnterCourse(1001);
                WaitCourseReady(env, main);
                // StartPractice shows the first chapter's questions, and Single picks out the item
                // for 100101.
                SubjectShowItem item = StartPractice(main).Single(s => s.SubjectId == 100101);

                // The title's link handler is called with the edit link, which opens frmWriteNote.
                TestEnv.Call(item, "htmSubjectTitle_LinkClicked", item, new HtmlRenderer.Entities.HtmlLinkClickedEventArgs("edit"));

                // Eight notes are stored and six are listed, on a first page of 5 and a second of
                // 1, so two of the inserted notes stay out of the listing.
                Assert.Equal(5, firstPage);
                Assert.Equal(1, secondPage);
            }
        }

        [Fact]
        public void ModuleEightUploadsMyPracticeDataToMyAccount()
        {
            using (TestEnv env = new TestEnv())
            using (Dialogs d = new Dialogs(DialogResult.Yes))
            {
                // EnterRegisteredCourse returns the member id that the uploaded rows must carry.
                int id = EnterRegisteredCourse(env);
                new CourseHelper().UpdateSubjectMyAnswerAndDate(200101, "A.", true);
                ExchangeDataPanel panel = OpenModuleEight(env.Main);

                // Clicking the upload picture sends the local practice record to the logged-in
                // member's account.
                Click(TestEnv.Field<PictureBox>(panel, "picUpload"));

                Assert.True(d.Saw("上传成功。"));
                // The server row is matched by UserId, so the record was stored against the member
                // and not only against the machine.
                Assert.Equal("A.", env.Server().ExecuteScalar("select MyAnswer from UserSubjectHistory where UserId=@p0 and SubjectId=200101", id));
                Assert.NotEqual("暂无上传", TestEnv.Field<KryptonLabel>(panel, "lblLastUploadTime").Text);
            }
        }

        [Fact]
        public void ModuleEightDownloadsMyPracticeDataAndNotesFromMyAccount()
        {
            using (TestEnv env = new TestEnv())
            using (Dialogs d = new Dialogs(DialogResult.Yes))
            {
                int id = EnterRegisteredCourse(env);
                SQLDBManager server = env.Server();
                // An answer and a note made on another machine under the same member id wait on
                // the server.
                server.ExecuteNonQuery("insert into UserSubjectHistory (MachineId, SubjectId, UserId, MyAnswer, IsCorrect, AnswerDate, TotalCount, WrongCount)"
                    + " values ('OTHER', 200101, @p0, 'B.', 0, '2025-02-01 10:00:00', 1, 1)", id);
                server.ExecuteNonQuery("insert into UserNote (MachineId, ClientNoteId, UserId, SubjectId, NoteText, ChangeDate) values ('OTHER', 3, @p0, 200101, '另一台电脑的笔记', '2025-02-01 10:00:00')", id);
                ExchangeDataPanel panel = OpenModuleEight(env.Main);

                Click(TestEnv.Field<PictureBox>(panel, "picDownload"));

                Assert.True(d.Saw("所有下载的记录都已全部下载到本机"));
                // Both arrive in the local SubjectHistory and SubjectNote tables, and the
                // last-download label changes.
                Assert.Equal("B.", env.Scalar("select MyAnswer from SubjectHistory where SubjectId=200101"));
                Assert.Equal("另一台电脑的笔记", env.Scalar("select NoteText from SubjectNote where SubjectId=200101"));
                Assert.NotEqual("暂无下载", TestEnv.Field<KryptonLabel>(panel, "lblLastDownloadTime").Text);
            }
        }

        // ===== the rules: which base items download, uploads once, the member refusals =====

        [Fact]
        public void BaseItemDownloadsOnlyWhenTheServerDateIsNewerThanTheLocalOne()
        {
            using (TestEnv env = new TestEnv())
            {
                env.SyncBaseData();
                frmMain main = env.NewMain(false);
                // Reading Handle creates the form's window even though the form is never shown.
                IntPtr handle = main.Handle;
                // IsOnline is set by hand, so the download runs without waiting for the form's
                // network check.
                Program.IsOnline = true;
                SQLDBManager server = env.Server();
                // The class name, the type name and the title change on the server, but only
                // Course's date moves ahead, and Subject's is cleared.
                server.ExecuteNonQuery("update CourseClass set ClassName='财会与审计' where ClassId=1");
                server.ExecuteNonQuery("update CourseSubjectType set TypeName='单选' where CourseId=0 and SubjectType=0");
                server.ExecuteNonQuery("update CusSetting set Value='新标题' where Name='MainFormTitle'");
                server.ExecuteNonQuery("update BaseItem set ChangeDate='2025-06-01 08:00:00' where ItemName='Course'");
                server.ExecuteNonQuery("update BaseItem set ChangeDate=null where ItemName='Subject'");

                // The download is called directly with a null state, and the results are read
                // right after it.
                TestEnv.Call(main, "StartDownLoadBaseItemFromServer", (object)null);
                // The renamed class arrives together with the newer Course date, while the type
                // name and the title, whose items kept their dates, stay as they were.
                Assert.Equal("财会与审计", env.Scalar("select ClassName from CourseClass where ClassId=1"));
                Assert.Equal(new DateTime(2025, 6, 1, 8, 0, 0), env.Scalar("select ChangeDate from BaseItem where ItemName='Course'"));
                Assert.Equal("单选题", env.Scalar("select TypeName from CourseSubjectType where CourseId=0 and SubjectType=0"));
                Assert.Equal("刷题助手", env.Scalar("select Value from CusSetting where Name='MainFormTitle'"));

                // An item never downloaded here (no local date) always comes down.
                env.Local.ExecuteNonQuery("update BaseItem set ChangeDate=null where ItemName='CusSetting'");
                TestEnv.Call(main, "StartDownLoadBaseItemFromServer", (object)null);
                Assert.Equal("新标题", env.Scalar("select Value from CusSetting where Name='MainFormTitle'"));
            }
        }

        [Fact]
        public void PracticeRecordIsUploadedOnceAndAgainOnlyWhenItChanges()
        {
            using (TestEnv env = new TestEnv())
            {
                CourseHelper course = new CourseHelper();
                // ClientDataExchange is driven directly. BeginUpload reports whether a record is
                // waiting, UploadTaskToServer sends it, and EndUpload closes the round.
                ClientDataExchange upload = new ClientDataExchange(DatabaseType.SQLite, Program.MachineId);
                course.UpdateSubjectMyAnswerAndDate(100101, "A.", true);
                Assert.True(upload.BeginUpload());
                upload.UploadTaskToServer();
                upload.EndUpload();

                // Even with the server rows deleted, BeginUpload stays false, so what has been
                // sent is tracked locally and not by asking the server.
                env.Server().ExecuteNonQuery("delete from UserSubjectHistory");
                Assert.False(upload.BeginUpload());

                // Changing the answer makes the record pending again, and after that round nothing
                // is left to send.
                course.UpdateSubjectMyAnswerAndDate(100101, "B.", false);
                Assert.True(upload.BeginUpload());
                upload.UploadTaskToServer();
                upload.EndUpload();
                Assert.Equal("B.", env.Server().ExecuteScalar("select MyAnswer from UserSubjectHistory where SubjectId=100101"));
                Assert.False(upload.BeginUpload());
            }
        }

        [Fact]
        public void CustomerHelperAnswersEachRefusalWithItsCode()
        {
            using (TestEnv env = new TestEnv())
            {
                CustomerRHelper customers = new CustomerRHelper();
                int sun = customers.CreateNewCustomer("sun", "pw", "sun@example.com", "13900000000", "", "M1");
                int zhou = customers.CreateNewCustomer("zhou", "pw", "zhou@example.com", "", "", "M1");

                // The codes the member form tells apart: 0 empty, -1 name, -2 e-mail, -3 phone taken.
                Assert.Equal(0, customers.CreateNewCustomer(" ", "pw", "a@example.com", "", "", "M1"));
                Assert.Equal(0, customers.CreateNewCustomer("qian", "", "a@example.com", "", "", "M1"));
                // SUN as a name and the capitalised e-mail are refused, so names and e-mails are
                // compared without regard to case.
                Assert.Equal(-1, customers.CreateNewCustomer("SUN", "pw", "a@example.com", "", "", "M1"));
                Assert.Equal(-2, customers.CreateNewCustomer("qian", "pw", "SUN@example.com", "", "", "M1"));
                Assert.Equal(-3, customers.CreateNewCustomer("qian", "pw", "a@example.com", "13900000000", "", "M1"));

                // An unknown name and a password in the wrong case each get their own code, and
                // the e-mail works in place of the name.
                Assert.Equal(CustomerRHelper.UnknownMember, customers.CustomerLogin("qian", "pw"));
                Assert.Equal(CustomerRHelper.WrongPassword, customers.CustomerLogin("sun", "PW"));
                Assert.Equal(sun, customers.CustomerLogin("sun@example.com", "pw"));

                // An edit is refused if the e-mail or phone already belongs to another member.
                Assert.Equal(CustomerRHelper.EmailTaken, customers.EditCustomer(zhou, "", "sun@example.com", ""));
                Assert.Equal(CustomerRHelper.PhoneTaken, customers.EditCustomer(zhou, "13900000000", "", ""));
                Assert.False(customers.VerifyCustomer(zhou, "PW"));
                // A reset with an e-mail that isn't sun's returns 0 and leaves sun's password
                // unchanged.
                Assert.Equal(0, customers.ResetPasswordByEMail("sun", "zhou@example.com", "new"));
                Assert.Equal(sun, customers.CustomerLogin("sun", "pw"));
            }
        }

        // ===== helpers =====

        /// <summary>
        /// Enters the paid course 2001 as a logged-in member of a machine holding its serial code. The stand-in never
        /// issues one, so the test writes the row the server would have handed down.
        /// </summary>
        private static int EnterRegisteredCourse(TestEnv env)
        {
            env.SyncBaseData();
            env.Local.ExecuteNonQuery("insert into SerialCode (CourseId, MachineId, SerialCode, Grant) values (2001, @p0, 'TEST', 1)", Program.MachineId);
            // The member is created with this machine's id as its last argument.
            int id = new CustomerRHelper().CreateNewCustomer("wu", "pw", "wu@example.com", "", "", Program.MachineId);
            env.NewMain(true);
            env.WaitOnline();
            // The login is set directly on the static fields before the course is entered.
            LoginInformation.LoginUserId = id;
            LoginInformation.LoginUserCode = LoginInformation.LoginUserShowName = "wu";
            // 1 means the course was entered, and the callers' module-eight steps then work on
            // course 2001.
            Assert.Equal(1, env.Main.SelectCourse(2001));
            WaitCourseReady(env, env.Main);
            return id;
        }

        private static ExchangeDataPanel OpenModuleEight(frmMain main)
        {
            ((KryptonCheckButton)main.Controls.Find("kryptonCheckButton8", true).Single()).PerformClick();
            // Pump lets the click switch panels before panExchange is checked for visibility.
            TestEnv.Pump(100);
            ExchangeDataPanel panel = TestEnv.Field<ExchangeDataPanel>(main, "panExchange");
            Assert.True(panel.Visible);
            return panel;
        }

        /// <summary>Starts practice on the first chapter from the practice centre; the questions shown.</summary>
        private static List<SubjectShowItem> StartPractice(frmMain main)
        {
            // The first node of tlChapter is selected before btnStart, so practice starts on that
            // chapter.
            MyCenterPanel center = TestEnv.Field<MyCenterPanel>(main, "panMyCenter");
            CLTreeView tree = TestEnv.Field<CLTreeView>(center, "tlChapter");
            tree.SelectedNode = tree.Nodes[0];
            TestEnv.Field<KryptonButton>(center, "btnStart").PerformClick();
            // Pump lets the test panel build its question items before they are collected.
            TestEnv.Pump(300);
            return Descendants(TestEnv.Field<TestPanel>(main, "panTest")).OfType<SubjectShowItem>().ToList();
        }

        /// <summary>Fills the member form's register tab and clicks 保存.</summary>
        private static void Register(Form f, string name)
        {
            TestEnv.Field<CLEdit>(f, "txtUser").Text = name;
            TestEnv.Field<CLEdit>(f, "txtPassword").Text = "pw1";
            TestEnv.Field<CLEdit>(f, "txtPassword1").Text = "pw1";
            // The e-mail follows the name, and an empty name uses x. The domain differs from the
            // one used when members are created, so a refusal for Zhang comes from the name and
            // not the e-mail.
            TestEnv.Field<CLEdit>(f, "txtEMail").Text = (name.Length > 0 ? name.ToLowerInvariant() : "x") + "@example.org";
            TestEnv.Field<KryptonButton>(f, "btnEnter").PerformClick();
        }

        /// <summary>Fills the member form's login tab and clicks 登录.</summary>
        private static void Login(Form f, string name, string pwd)
        {
            TestEnv.Field<CLEdit>(f, "txtLoginUserName").Text = name;
            TestEnv.Field<CLEdit>(f, "txtLoginPassword").Text = pwd;
            TestEnv.Field<KryptonButton>(f, "btnEnter").PerformClick();
        }

        /// <summary>
        /// Types a password into the named box and presses btnEnter; the profile part and the
        /// password part of the edit form use different boxes.
        /// </summary>
        private static void EnterWith(Form f, string passwordBox, string pwd)
        {
            TestEnv.Field<CLEdit>(f, passwordBox).Text = pwd;
            TestEnv.Field<KryptonButton>(f, "btnEnter").PerformClick();
        }

        /// <summary>Opens the option menu and clicks its member item (登录/注册, or 我的帐户 once logged in).</summary>
        private static void ClickMemberMenu(frmMain main)
        {
            TestEnv.Call(main, "ShowOptionMenu", Point.Empty);
            // The item's text depends on whether someone is logged in, so it is chosen from
            // LoginInformation.LoginUserId.
            ClickMenu(TestEnv.Field<KryptonContextMenu>(main, "cm"), LoginInformation.LoginUserId <= 0 ? "登录/注册" : "我的帐户");
            TestEnv.Pump(100);
        }

        /// <summary>Closes the main form and starts the program again: a new main form that goes online.</summary>
        private static frmMain Restart(TestEnv env)
        {
            // Retry, Close and Dispose end the old form, and the static state is then reset to
            // what a fresh start finds, so anything seen afterwards comes from what the new form
            // restores.
            env.Main.DialogResult = DialogResult.Retry;
            env.Main.Close();
            env.Main.Dispose();
            Program.IsOnline = false;
            LoginInformation.LoginUserId = 0;
            LoginInformation.LoginUserCode = LoginInformation.LoginUserShowName = string.Empty;
            frmMain main = env.NewMain(true);
            // t_checknet being cleared shows that the new form went online.
            Assert.True(TestEnv.WaitFor(() => TestEnv.Field<System.Threading.Timer>(main, "t_checknet") == null, 10000));
            return main;
        }

        /// <summary>
        /// Acts on a modal form from its own message loop rather than inside Dialogs' timer tick (which does not tick
        /// again while busy), so the message boxes the actions open are answered too. The form stays open meanwhile.
        /// </summary>
        private static DialogResult Later(Form f, Action act)
        {
            // BeginInvoke queues the action on the form's thread, and None keeps the form open
            // until the action closes it through DialogResult or the form's own buttons.
            f.BeginInvoke(act);
            return DialogResult.None;
        }

        /// <summary>Waits until the course sync and its full question download have ended and the progress dialog is closed.</summary>
        private static void WaitCourseReady(TestEnv env, frmMain main)
        {
            // Four conditions: the flag is cleared, the dialog is gone, at least one question is
            // stored, and none lacks a level-'1' TestContent row. The left join counts a question
            // with no content row at all as lacking.
            Assert.True(TestEnv.WaitFor(() => !main.downloadingSubject
                && TestEnv.Field<WaitDialogFormHadProgress>(main, "waitform_process") == null
                && Convert.ToInt64(env.Scalar("select count(*) from Subject")) > 0
                && Convert.ToInt64(env.Scalar("select count(*) from Subject s left join TestContent t on t.SubjectId=s.SubjectId"
                    + " where coalesce(t.Level,'')<>'1'")) == 0, 20000));
            // A short pump lets posted UI updates finish before the caller asserts.
            TestEnv.Pump(200);
        }

        /// <summary>Clicks a control as the mouse does (OnClick raises Click, and LinkClicked on a link label).</summary>
        private static void Click(Control c)
        {
            // OnClick is protected, so it is reached through reflection.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
        }

        /// <summary>Clicks the item of a shown context menu that has the given text.</summary>
        private static void ClickMenu(KryptonContextMenu menu, string text)
        {
            // _strip is the menu's underlying strip. It is closed before the click, as a mouse
            // click would close it, and Single fails on a missing or repeated text.
            ContextMenuStrip strip = TestEnv.Field<ContextMenuStrip>(menu, "_strip");
            ToolStripItem item = strip.Items.Cast<ToolStripItem>().Single(i => i.Text == text);
            strip.Close();
            item.PerformClick();
        }

        private static IEnumerable<Control> Descendants(Control c)
        {
            // Depth first: each child is yielded before its own descendants.
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control d in Descendants(child)) yield return d;
            }
        }
    }
}
