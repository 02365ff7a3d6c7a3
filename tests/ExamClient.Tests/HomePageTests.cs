// HomePageTests: the jobs of the home page and the course page, run through frmMain as Program builds it on
// TestEnv's local database and stand-in server: the catalogue, search, entering a course, 我的课程 and its add tile,
// the ten modules, the home button, the option menu with About and clear cache, the 课程助手 menu, announcements,
// image ads, the daily goal, the medal, the support links and closing; then the rules they rest on (the licence
// grant, the search placeholder, the medal thresholds).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using TALVITOR.BLLClient;
using TALVITOR.ExamClient;
using TALVITOR.ExamClient.Forms;
using TALVITOR.ExamClient.Member;
using TALVITOR.ExamClient.Subject;
using TALVITOR.Utility;
using Xunit;
using LicenceForm = TALVITOR.ExamClient.SerialCode.frmRegister;

namespace ExamClient.Tests
{
    /// <summary>
    /// Same collection as ExamTests, so xUnit does not run the two classes in parallel.
    /// </summary>
    [Collection("Database")]
    public class HomePageTests
    {
        // ===== catalogue, search, entering, remove, add tile =====

        [Fact]
        public void CatalogueShowsEachSubclassesCoursesAlsoAfterAResize()
        {
            using (TestEnv env = new TestEnv())
            {
                env.SyncBaseData();
                // The main window is built after the base data is synced, so the catalogue has
                // classes and courses.
                frmMain main = env.NewMain(true);
                Click(ClassButton(main, "财会类"));
                Assert.Equal(new[] { "会计从业", "初级会计" }, SubclassButtons(main).Select(b => b.Text));
                // Entering the class selects its first subclass, 会计从业, whose one course is 1001.
                Assert.Equal(new[] { 1001 }, Tiles(main));

                main.Width += 20;   // a resize rebuilds the subclass row
                TestEnv.Pump(100);
                // Still two buttons after the resize: the row is rebuilt, not appended to.
                Assert.Equal(2, TestEnv.Field<List<KryptonCheckButton>>(main, "_lstCourseSubClass").Count);
                Click(SubclassButtons(main).Single(b => b.Text == "初级会计"));
                // 初级会计 has no course.
                Assert.Empty(Tiles(main));
                Click(SubclassButtons(main).Single(b => b.Text == "会计从业"));
                Assert.Equal(new[] { 1001 }, Tiles(main));

                Click(ClassButton(main, "计算机类"));
                Assert.Equal(new[] { "计算机等级" }, SubclassButtons(main).Select(b => b.Text));
                Assert.Equal(new[] { 2001 }, Tiles(main));
            }
        }

        [Fact]
        public void SearchFindsCoursesByNameOrInitialsFromEnterTheButtonAndTheKeywordLink()
        {
            using (TestEnv env = new TestEnv())
            {
                env.SyncBaseData();
                frmMain main = env.NewMain(true);
                TextBox txt = TestEnv.Field<TextBox>(main, "txtSearchChar");
                // The Enter handler clears the placeholder before the text is typed.
                TestEnv.Call(main, "txtSearchChar_Enter", txt, EventArgs.Empty);
                txt.Text = "会计";
                // A KeyPress of '\r', the Enter key, runs the search.
                TestEnv.Call(main, "txtSearchChar_KeyPress", txt, new KeyPressEventArgs('\r'));
                Assert.Equal(new[] { 1001 }, Tiles(main));

                // "jsj" matches course 2001 by initials, typed here and searched through the
                // label.
                txt.Text = "jsj";
                Click(TestEnv.Field<KryptonLabel>(main, "lblSearchCourse"));
                Assert.Equal(new[] { 2001 }, Tiles(main));

                // The keyword link fills the box with 执业药师 and searches it. No course matches.
                Click(TestEnv.Field<KryptonLinkLabel>(main, "lblSearchText0"));
                Assert.Equal("执业药师", txt.Text);
                Assert.Empty(Tiles(main));
            }
        }

        [Fact]
        public void FreeCourseTileEntersTheCourseAndThePaidTrialIsRefusedWithTheProgramsMessage()
        {
            using (TestEnv env = new TestEnv())
            using (Dialogs d = new Dialogs(DialogResult.OK))
            {
                env.SyncBaseData();
                frmMain main = env.NewMain(true);
                // Waiting until the main window is online comes before the tiles are used.
                env.WaitOnline();
                Click(ClassButton(main, "计算机类"));
                // The paid course 2001 has no serial code on this machine, so its trial button is
                // refused.
                TestEnv.Field<KryptonButton>(Tile(main, 2001), "btnTest").PerformClick();
                Assert.True(d.Saw("您在本机未注册该课程，请联系客服获取注册码。"));
                Assert.Equal(0, TestEnv.Field<int>(main, "_curCourseId"));
                Assert.True(TestEnv.Field<Panel>(main, "panHome").Visible);

                Click(ClassButton(main, "财会类"));
                // The free course's button enters it. Its title adds （免费体验）.
                TestEnv.Field<KryptonButton>(Tile(main, 1001), "btnStartExam").PerformClick();
                TestEnv.Pump(200);
                Assert.Equal(1001, TestEnv.Field<int>(main, "_curCourseId"));
                Assert.True(TestEnv.Field<Panel>(main, "panExam").Visible);
                Assert.False(TestEnv.Field<Panel>(main, "panHome").Visible);
                Assert.Equal("会计基础（免费体验）", main.Text);
            }
        }

        [Fact]
        public void CrossOnAnUnboughtCourseRemovesItFromMyCourses()
        {
            using (TestEnv env = new TestEnv())
            using (Dialogs d = new Dialogs(DialogResult.Yes))
            {
                env.SyncBaseData();
                // The paid course's content is on this machine without a serial code (a trial that ran out).
                env.Local.ExecuteNonQuery("insert into Chapter (Id, CourseId, ParentId, ChapterName) values (20011, 2001, 0, '第一章')");
                frmMain main = env.NewMain(true);
                BuyCourseItem tile = Tile(main, 2001);
                // The cross only shows while the pointer is over the tile.
                TestEnv.Call(tile, "OnMouseEnter", EventArgs.Empty);
                KryptonLabel cross = TestEnv.Field<KryptonLabel>(tile, "btnCancel");
                Assert.True(cross.Visible);

                Click(cross);
                Assert.True(d.Saw("你确定只从“我的课程”中移除计算机一级基础吗？"));
                // Removing drops the course's downloaded chapters.
                Assert.Equal(0L, Convert.ToInt64(env.Scalar("select count(*) from Chapter where CourseId = 2001")));
                BuyCoursePanel panel = TestEnv.Field<BuyCoursePanel>(main, "buyCoursePanel");
                Assert.DoesNotContain(tile, panel.Controls.Cast<Control>());
                // With no course left, the add tile shows.
                Assert.True(TestEnv.Field<PictureBox>(panel, "picAddCourse").Visible);
            }
        }

        [Fact]
        public void AddCourseTileOpensTheFirstClassOfTheCatalogue()
        {
            using (TestEnv env = new TestEnv())
            {
                env.SyncBaseData();
                frmMain main = env.NewMain(true);
                PictureBox add = TestEnv.Field<PictureBox>(TestEnv.Field<BuyCoursePanel>(main, "buyCoursePanel"), "picAddCourse");
                Assert.True(add.Visible);

                // The add tile leaves 我的课程 and checks the first class, 财会类.
                Click(add);
                Assert.True(ClassButton(main, "财会类").Checked);
                Assert.False(ClassButton(main, "我的课程").Checked);
                Assert.Equal(new[] { 1001 }, Tiles(main));
            }
        }

        // ===== modules, home button =====

        [Fact]
        public void TitleButtonsSwitchBetweenTheTenModules()
        {
            // Only the home confirmation, titled 操作确认, gets Yes. Every other window gets OK.
            using (TestEnv env = new TestEnv())
            using (Dialogs d = new Dialogs(f => f.Text == "操作确认" ? DialogResult.Yes : DialogResult.OK))
            {
                env.SyncBaseData();
                frmMain main = env.EnterCourse(1001);
                // Indexed by button number. Buttons 0, 5 and 9 have null because they go home or
                // open a dialog instead of a panel.
                string[] panels = { null, "panMyCenter", "panSimulationList", "panOutline", "panWrongList", null,
                                    "panCollectList", "panQuickView", "panExchange", null };
                // Module 1 comes last so that every button checked is a change from the one
                // before.
                foreach (int i in new[] { 2, 3, 4, 6, 7, 8, 1 })
                {
                    Click(main.Controls.Find("kryptonCheckButton" + i, true).Single());
                    Control shown = TestEnv.Field<Control>(main, panels[i]);
                    Assert.True(shown.Visible, panels[i]);
                    // Exactly one child of panExam is visible at a time.
                    Assert.Equal(new[] { shown }, TestEnv.Field<Panel>(main, "panExam").Controls.Cast<Control>().Where(c => c.Visible));
                }
                Click(main.Controls.Find("kryptonCheckButton5", true).Single());
                Assert.True(d.Saw(typeof(frmShowEbbinghaus).Name));
                Click(main.Controls.Find("kryptonCheckButton9", true).Single());
                Assert.True(d.Saw(typeof(frmSetSubjectFont).Name));

                // Button 0 asks before going home. Answering Yes leaves the course, so
                // _curCourseId returns to 0.
                Click(main.Controls.Find("kryptonCheckButton0", true).Single());
                Assert.True(d.Saw("是否确定返回首页？"));
                Assert.True(TestEnv.Field<Panel>(main, "panHome").Visible);
                Assert.Equal(0, TestEnv.Field<int>(main, "_curCourseId"));
            }
        }

        [Fact]
        public void HomeButtonLeavesTheCourseForTheHomePage()
        {
            using (TestEnv env = new TestEnv())
            using (new Dialogs(DialogResult.OK))
            {
                env.SyncBaseData();
                frmMain main = env.EnterCourse(1001);
                KryptonButton home = TestEnv.Field<KryptonButton>(main, "btnHome");
                // Inside a course the button reads 返回首页.
                Assert.Equal("返回首页", home.Text);

                home.PerformClick();
                Assert.True(TestEnv.Field<Panel>(main, "panHome").Visible);
                Assert.False(TestEnv.Field<Panel>(main, "panExam").Visible);
                // The module buttons hide on the home page.
                Assert.False(main.Controls.Find("kryptonCheckButton1", true).Single().Visible);
                Assert.Equal(0, TestEnv.Field<int>(main, "_curCourseId"));
                Assert.Equal("刷题助手", main.Text);
                Assert.Equal("学习公社", home.Text);   // now it opens the site link
            }
        }

        // ===== option menu, About, clear cache =====

        [Fact]
        public void OptionMenuOffersItsItemsWithTheLinksFromTheSettings()
        {
            using (TestEnv env = new TestEnv())
            {
                env.SyncBaseData();
                frmMain main = env.NewMain(true);
                Assert.True(main.HasOptionMenu);
                // The strip is what the option menu actually shows.
                ContextMenuStrip strip = ShowOptionMenu(main);
                Assert.Equal(new[] { "在线更新", "获取最新信息", "软件宣传网站", "登录/注册", "使用反馈", "清除缓存数据", "关于" },
                    strip.Items.Cast<ToolStripItem>().Select(i => i.Text));
                // Item tags hold the links taken from the settings. ToDictionary throws if two
                // items share a text.
                var tags = TestEnv.Field<KryptonContextMenuItems>(main, "cmGroup").Items.Cast<KryptonContextMenuItem>()
                    .ToDictionary(i => i.Text, i => i.Tag);
                Assert.Equal("https://example.com/exam/news", tags["获取最新信息"]);
                Assert.Equal("https://example.com/exam/", tags["软件宣传网站"]);
                Assert.Equal("https://example.com/exam/feedback", tags["使用反馈"]);
                strip.Close();
            }
        }

        [Fact]
        public void AboutOpensFromTheMenuWithItsLinkAndItsCloseMarkInsideTheWindow()
        {
            using (TestEnv env = new TestEnv())
            {
                env.SyncBaseData();
                frmMain main = env.NewMain(true);
                Form about = null;
                // The answerer keeps the About form and cancels it, so it can be measured
                // afterwards.
                using (Dialogs d = new Dialogs(f => { about = f; return DialogResult.Cancel; }))
                {
                    ShowOptionMenu(main).Items.Cast<ToolStripItem>().Single(i => i.Text == "关于").PerformClick();
                    Assert.True(d.Saw("https://example.com/exam/about"));
                }
                Assert.IsType<frmAbout>(about);
                Control close = TestEnv.Field<KryptonLabel>(about, "lblClose");
                // The close mark must lie inside the window, right edge within Width and bottom
                // edge within Height. The message gives both rectangles if it does not.
                Assert.True(close.Right <= about.Width && close.Bottom <= about.Height, about.Size + " " + close.Bounds);
            }
        }

        [Fact]
        public void ClearCacheDropsTheDownloadedContentAndKeepsTheAnswers()
        {
            using (TestEnv env = new TestEnv())
            using (Dialogs d = new Dialogs(DialogResult.OK))
            {
                env.SyncBaseData();
                // One chapter, one question and one answer history row for that question.
                env.Local.ExecuteNonQuery("insert into Chapter (Id, CourseId, ParentId, ChapterName) values (10011, 1001, 0, '第一章')");
                env.Local.ExecuteNonQuery("insert into Subject (SubjectId, CourseId, ChapterId, SubjectType) values (100101, 1001, 10011, 0)");
                env.Local.ExecuteNonQuery("insert into SubjectHistory (SubjectId, MyAnswer, IsCorrect, TotalCount) values (100101, 'A.', 1, 1)");
                frmMain main = env.NewMain(true);
                ShowOptionMenu(main).Items.Cast<ToolStripItem>().Single(i => i.Text == "清除缓存数据").PerformClick();

                Assert.True(d.Saw("已经成功清除系统数据缓存."));
                Assert.Equal(0L, Convert.ToInt64(env.Scalar("select count(*) from Chapter")));
                Assert.Equal(0L, Convert.ToInt64(env.Scalar("select count(*) from Subject")));
                // Chapters and questions go, but the answer history stays.
                Assert.Equal(1L, Convert.ToInt64(env.Scalar("select count(*) from SubjectHistory")));
            }
        }

        // ===== question file, announcements, image ads, daily goal, medal =====

        [Fact]
        public void CourseHelperMenuOffersTheQuestionFile()
        {
            // The item hands GlobalVariable.SelectSubjectFromFile to FileHelper.OpenFile (Process.Start); it is not
            // clicked here, so that nothing outside the test is started.
            using (TestEnv env = new TestEnv())
            using (new Dialogs(DialogResult.OK))
            {
                env.SyncBaseData();
                frmMain main = env.EnterCourse(1001);
                // The link opens the cmCourse menu.
                Click(TestEnv.Field<KryptonLinkLabel>(main, "lnkCourseHelperMenu"));
                ContextMenuStrip strip = Strip(TestEnv.Field<KryptonContextMenu>(main, "cmCourse"));
                Assert.True(strip.Visible);
                Assert.Contains("从文件导入题库", strip.Items.Cast<ToolStripItem>().Select(i => i.Text));
                KryptonContextMenuItem item = TestEnv.Field<KryptonContextMenuItems>(main, "cmCourseItems").Items
                    .Cast<KryptonContextMenuItem>().Single(i => i.Text == "从文件导入题库");
                // The item's Tag is the path that would be opened.
                Assert.Equal(GlobalVariable.SelectSubjectFromFile, item.Tag);
                strip.Close();
            }
        }

        [Fact]
        public void AnnouncementsOfTheCurrentCourseShowBesideThoseForAll()
        {
            using (TestEnv env = new TestEnv())
            using (new Dialogs(DialogResult.OK))
            {
                env.SyncBaseData();
                // Messages are stored DES-encrypted, as the program reads them. One is for course
                // 1001 and one for 2001.
                env.Local.ExecuteNonQuery("insert into Message (MsgId, CourseId, MsgText, HtmlPath) values (@p0, @p1, @p2, '')",
                    11, 1001, DESEncrypt.Encrypt("会计基础本周更新了第二章"));
                env.Local.ExecuteNonQuery("insert into Message (MsgId, CourseId, MsgText, HtmlPath) values (@p0, @p1, @p2, '')",
                    12, 2001, DESEncrypt.Encrypt("计算机课程公告"));
                frmMain main = env.EnterCourse(1001);
                PictureBox picShowMessage = TestEnv.Field<PictureBox>(main, "picShowMessage");
                KryptonLinkLabel msg = TestEnv.Field<KryptonLinkLabel>(main, "lblSystemMsg");
                HashSet<string> seen = new HashSet<string>();
                // Each click shows the next message. Clicking goes on until both the course
                // message and the general welcome have appeared, for at most 5000 ms.
                TestEnv.WaitFor(() =>
                {
                    Click(picShowMessage);
                    seen.Add(msg.Text);
                    return seen.Contains("会计基础本周更新了第二章") && seen.Any(s => s.StartsWith("欢迎使用刷题助手"));
                }, 5000);
                Assert.Contains("会计基础本周更新了第二章", seen);
                Assert.Contains(seen, s => s.StartsWith("欢迎使用刷题助手"));
                // A message of another course never shows.
                Assert.DoesNotContain("计算机课程公告", seen);
            }
        }

        [Fact]
        public void ImageAdShowsOnTheHomePageWithItsLinkAndTheSizeFromTheSettings()
        {
            using (TestEnv env = new TestEnv())
            {
                env.SyncBaseData();
                // The link is stored encrypted and the image is a 40×20 PNG.
                env.Local.ExecuteNonQuery("insert into PhotoAd (AdId, AdName, OrderNo, LinkUrl, ChangeDate, Image) values (1, 'ad', 1, @p0, '2025-01-01', @p1)",
                    DESEncrypt.Encrypt("https://example.com/exam/ad"), Png());
                frmMain main = env.NewMain(true);
                PictureBox ad = TestEnv.Field<PictureBox>(main, "picAD");
                Assert.True(TestEnv.WaitFor(() => ad.Image != null && ad.Width > 0, 5000));
                Assert.Equal("https://example.com/exam/ad", ad.Text);   // what picAD_Click hands to Process.Start
                // 396×71 comes from the settings, not from the 40×20 image.
                Assert.Equal(new Size(396, 71), ad.Size);
                Assert.Equal(Cursors.Hand, ad.Cursor);
            }
        }

        [Fact]
        public void DailyGoalIsSetInItsDialogAndCountsTodaysAnswers()
        {
            using (TestEnv env = new TestEnv())
            using (new Dialogs(f =>
            {
                // The goal dialog sets 5 and confirms. Every window is answered OK.
                if (f is frmSetTestCountOneDay)
                {
                    TestEnv.Field<NumericUpDown>(f, "numCount").Value = 5;
                    TestEnv.Field<KryptonButton>(f, "btnEnter").PerformClick();
                }
                return DialogResult.OK;
            }))
            {
                env.SyncBaseData();
                frmMain main = env.EnterCourse(1001);
                Label text = TestEnv.Field<Label>(main, "lblTestCountMessage");
                // Before any goal is set, the panel asks for one.
                Click(TestEnv.Field<PictureBox>(main, "picShowTestCount"));
                Assert.True(TestEnv.Field<Panel>(main, "panTestcount").Visible);
                Assert.Equal("给自己定个目标吧", text.Text);

                // One answer is dated now, so it counts as today's.
                env.Local.ExecuteNonQuery("insert into SubjectHistory (SubjectId, MyAnswer, IsCorrect, AnswerDate, TotalCount) values (100101, 'A.', 1, @p0, 1)",
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                Click(TestEnv.Field<KryptonLinkLabel>(main, "btnSetTestCountOneDay"));
                // 5 − 1 answered today = 4. The text is updated asynchronously, hence the wait.
                Assert.True(TestEnv.WaitFor(() => text.Text == "离你自己的目标还差 4 次，加油！", 3000), text.Text);
                // The goal is saved on MyCourse.
                Assert.Equal(5L, Convert.ToInt64(env.Scalar("select PlanCount from MyCourse where CourseId = 1001")));
            }
        }

        [Fact]
        public void MedalFollowsTheCorrectRateAndOpensTheMedalDialog()
        {
            using (TestEnv env = new TestEnv())
            using (Dialogs d = new Dialogs(DialogResult.OK))
            using (new NamedImages())
            {
                env.SyncBaseData();
                frmMain main = env.EnterCourse(1001);
                PictureBox medal = TestEnv.Field<PictureBox>(main, "picMedal");
                Assert.True(TestEnv.WaitFor(() => medal.Visible && medal.Image != null, 3000));
                // No answers give a 0 % rate, and 0 is gray.
                Assert.Equal("medal_gray_2", medal.Image.Tag);   // nothing answered yet

                // 2 of 3 answered right: 66.7 %.
                foreach (object[] row in new[] { new object[] { 100101, 1 }, new object[] { 100102, 1 }, new object[] { 100103, 0 } })
                    env.Local.ExecuteNonQuery("insert into SubjectHistory (SubjectId, MyAnswer, IsCorrect, TotalCount) values (@p0, 'A.', @p1, 1)", row);
                Click(medal);
                // The medal dialog opens and names 金牌.
                Assert.True(d.Saw(typeof(frmShowMedal).Name) && d.Saw("金牌"));
                // 2 ÷ 3 = 66.7 % is at least 60, so the medal turns gold.
                Assert.True(TestEnv.WaitFor(() => "medal_gold_2".Equals(medal.Image.Tag), 3000));
            }
        }

        // ===== support links, closing =====

        [Fact]
        public void SupportButtonAndSiteLinkCarryTheAddressesFromTheSettings()
        {
            // btnServiceQQ_Click hands its Tag to FileHelper.OpenQQCustomerService and lnkHomePage its text to
            // FileHelper.OpenHTML; neither is clicked, so that no browser starts.
            using (TestEnv env = new TestEnv())
            {
                env.SyncBaseData();
                frmMain main = env.NewMain(true);
                KryptonButton qq = TestEnv.Field<KryptonButton>(main, "btnServiceQQ");
                Assert.True(qq.Visible);
                // The support button's Tag is taken from the settings.
                Assert.Equal("10000", qq.Tag);
                Assert.Equal("https://example.com/exam/", TestEnv.Field<KryptonLinkLabel>(main, "lnkHomePage").Text);
            }
        }

        [Fact]
        public void ClosingAsksRefusesDuringAQuestionDownloadAndStopsEveryTimer()
        {
            using (TestEnv env = new TestEnv())
            {
                env.SyncBaseData();
                frmMain main = env.NewMain(true);
                env.WaitOnline();
                // While a question download runs, closing is refused with a message.
                main.downloadingSubject = true;
                using (Dialogs d = new Dialogs(DialogResult.OK))
                {
                    main.Close();
                    Assert.True(d.Saw("程序正在后台升级试题，请稍后再关闭程序"));
                }
                // The refused close leaves the form alive.
                Assert.False(main.IsDisposed);

                main.downloadingSubject = false;
                // Answering No to the close question keeps the program open.
                using (Dialogs d = new Dialogs(DialogResult.No))
                {
                    main.Close();
                    Assert.True(d.Saw("关闭【刷题助手】程序吗？"));
                }
                Assert.False(main.IsDisposed);

                // The timers are read by reflection. t_checknet may still be null, but the other
                // three must have started.
                string[] timers = { "t_checknet", "t_upload", "t_checkmessage", "t_checkphonead" };
                System.Threading.Timer[] running = timers.Select(t => TestEnv.Field<System.Threading.Timer>(main, t)).ToArray();
                Assert.True(running.Skip(1).All(t => t != null));
                using (new Dialogs(DialogResult.Yes))
                {
                    // Yes closes and disposes the window.
                    main.Close();
                }
                Assert.True(main.IsDisposed);
                Assert.True(TestEnv.Field<bool>(main, "isformclosing"));
                foreach (System.Threading.Timer t in running.Where(t => t != null))
                    Assert.Throws<ObjectDisposedException>(() => t.Change(-1, -1));
            }
        }

        // ===== rules =====

        [Fact]
        public void GrantLetsTheFreeCourseInAndSendsAPaidOneToRefusalOrRegistration()
        {
            using (TestEnv env = new TestEnv())
            {
                env.SyncBaseData();
                frmMain main = env.NewMain(true);
                env.WaitOnline();
                SerialCodeHelper grant = new SerialCodeHelper();
                // 0 lets a course in. -1 means no code on this machine.
                Assert.Equal(0, grant.GetCourseGrant(1001, Program.MachineId));
                Assert.Equal(-1, grant.GetCourseGrant(2001, Program.MachineId));
                // The code belongs to another MachineId.
                env.Local.ExecuteNonQuery("insert into SerialCode (CourseId, MachineId, SerialCode, Grant, EndDate) values (2001, 'OTHER-MACHINE', 'X', 1, '2099-12-31')");
                Assert.Equal(-1, grant.GetCourseGrant(2001, Program.MachineId));   // a code binds one machine

                using (Dialogs d = new Dialogs(DialogResult.OK))
                {
                    // SelectCourse returns the grant and shows its refusal message.
                    Assert.Equal(-1, main.SelectCourse(2001));
                    Assert.True(d.Saw("您在本机未注册该课程，请联系客服获取注册码。"));
                }

                // An expired code offers a trial; the stand-in server grants none, so the course stays closed.
                env.Local.ExecuteNonQuery("insert into SerialCode (CourseId, MachineId, SerialCode, Grant, EndDate) values (2001, @p0, 'Y', 1, '2000-01-01')", Program.MachineId);
                // -2 means the code on this machine has expired.
                Assert.Equal(-2, grant.GetCourseGrant(2001, Program.MachineId));
                List<string> refused = new List<string>();
                // Every question gets Yes, including the offer of a trial. The licence form's
                // trial button is pressed under its own OK answerer, which collects the replies,
                // and the form is then cancelled.
                using (Dialogs d = new Dialogs(f =>
                {
                    if (f is LicenceForm)
                    {
                        using (Dialogs inner = new Dialogs(DialogResult.OK))
                        {
                            TestEnv.Field<KryptonButton>(f, "btnTry").PerformClick();
                            refused.AddRange(inner.Seen);
                        }
                        return DialogResult.Cancel;
                    }
                    return DialogResult.Yes;
                }))
                {
                    Assert.Equal(-2, main.SelectCourse(2001));
                    Assert.True(d.Saw("您尚未购买/已过期，是否申请试用？"));
                    Assert.True(d.Saw(typeof(LicenceForm).Name));
                }
                // The trial request is refused with 该课程暂不能申请试用.
                Assert.Contains(refused, s => s.Contains("该课程暂不能申请试用"));
                Assert.Equal(0, TestEnv.Field<int>(main, "_curCourseId"));
                // After the refusal the main window stays on the home page with no course.
                Assert.True(TestEnv.Field<Panel>(main, "panHome").Visible);
            }
        }

        [Fact]
        public void SearchPlaceholderClearsOnFocusReturnsOnLeaveAndIsNeverSearched()
        {
            using (TestEnv env = new TestEnv())
            {
                env.SyncBaseData();
                frmMain main = env.NewMain(true);
                TextBox txt = TestEnv.Field<TextBox>(main, "txtSearchChar");
                Assert.Equal("输入课程名称", txt.Text);
                TestEnv.Call(main, "txtSearchChar_Enter", txt, EventArgs.Empty);
                Assert.Equal("", txt.Text);
                // Real text is black, while the placeholder is LightGray.
                Assert.Equal(Color.Black, txt.ForeColor);
                TestEnv.Call(main, "txtSearchChar_Leave", txt, EventArgs.Empty);
                Assert.Equal("输入课程名称", txt.Text);
                Assert.Equal(Color.LightGray, txt.ForeColor);

                txt.Text = "会计";
                Click(TestEnv.Field<KryptonLabel>(main, "lblSearchCourse"));
                Assert.Equal(new[] { 1001 }, Tiles(main));
                // Typing the placeholder's own text must not be searched.
                txt.Text = "输入课程名称";
                Click(TestEnv.Field<KryptonLabel>(main, "lblSearchCourse"));
                Assert.Equal(new[] { 1001 }, Tiles(main));   // searching the placeholder would have emptied the list
            }
        }

        [Fact]
        public void MedalIsGoldFrom60SilverFrom20BronzeFrom1AndGrayBelow()
        {
            using (TestEnv env = new TestEnv())
            using (new NamedImages())
            {
                // No data is synced. Only SetCourseMerdal's mapping is checked.
                frmMain main = env.NewMain();
                PictureBox medal = TestEnv.Field<PictureBox>(main, "picMedal");
                // Each threshold is paired with the value just below it: 60 and 59.99, 20 and
                // 19.99, 1 and 0.99.
                var expected = new Dictionary<decimal, string>
                {
                    { 100m, "medal_gold_2" }, { 60m, "medal_gold_2" }, { 59.99m, "medal_silver_2" }, { 20m, "medal_silver_2" },
                    { 19.99m, "medal_bronze_2" }, { 1m, "medal_bronze_2" }, { 0.99m, "medal_gray_2" }, { 0m, "medal_gray_2" },
                };
                foreach (var rate in expected)
                {
                    // The private method takes the rate as a decimal percentage.
                    TestEnv.Call(main, "SetCourseMerdal", rate.Key);
                    Assert.Equal(rate.Value, medal.Image.Tag);
                }
            }
        }

        // ===== helpers =====

        private static void Click(Control c)
        {
            // Raising OnClick directly fires the Click handlers. The pump lets any work they
            // queued run.
            TestEnv.Call(c, "OnClick", EventArgs.Empty);
            TestEnv.Pump(50);
        }

        private static KryptonCheckButton ClassButton(frmMain main, string text)
        {
            return TestEnv.Field<List<KryptonCheckButton>>(main, "_lstCourseClass").Single(b => b.Text == text);
        }

        private static IEnumerable<KryptonCheckButton> SubclassButtons(frmMain main)
        {
            // Ordering by Left gives the buttons as they read from left to right.
            return TestEnv.Field<Panel>(main, "panSubClass").Controls.OfType<KryptonCheckButton>().OrderBy(b => b.Left);
        }

        /// <summary>The ids of the course tiles shown.</summary>
        private static int[] Tiles(frmMain main)
        {
            // Hidden tiles are left out.
            return TestEnv.Field<BuyCoursePanel>(main, "buyCoursePanel").Controls.OfType<BuyCourseItem>()
                .Where(t => t.Visible).Select(t => t.CourseId).ToArray();
        }

        private static BuyCourseItem Tile(frmMain main, int courseId)
        {
            // Single throws unless exactly one visible tile has the id.
            return TestEnv.Field<BuyCoursePanel>(main, "buyCoursePanel").Controls.OfType<BuyCourseItem>()
                .Single(t => t.Visible && t.CourseId == courseId);
        }

        /// <summary>Opens the option menu as the title bar's option button does, and returns what it shows.</summary>
        private static ContextMenuStrip ShowOptionMenu(frmMain main)
        {
            // Point.Empty is passed as the place where the menu opens.
            TestEnv.Call(main, "ShowOptionMenu", Point.Empty);
            return Strip(TestEnv.Field<KryptonContextMenu>(main, "cm"));
        }

        private static ContextMenuStrip Strip(KryptonContextMenu menu)
        {
            // The menu's private _strip field is read, so the test can see the shown items and
            // close the menu.
            return TestEnv.Field<ContextMenuStrip>(menu, "_strip");
        }

        private static byte[] Png()
        {
            // A blank 40×20 bitmap is enough for an ad image.
            using (Bitmap b = new Bitmap(40, 20))
            using (MemoryStream s = new MemoryStream())
            {
                b.Save(s, ImageFormat.Png);
                return s.ToArray();
            }
        }

        /// <summary>
        /// While it lives, every image Properties.Resources hands out carries its resource name in Tag, so a test can
        /// tell which resource a control shows (each call returns a new Bitmap, and the placeholders look alike).
        /// </summary>
        private sealed class NamedImages : ResourceManager, IDisposable
        {
            /// <summary>
            /// resourceMan is the static field behind the generated Resources.ResourceManager
            /// property. Every resource property reads through it, so replacing it routes every
            /// lookup here.
            /// </summary>
            private static readonly FieldInfo Slot = typeof(TALVITOR.ExamClient.Properties.Resources)
                .GetField("resourceMan", BindingFlags.Static | BindingFlags.NonPublic);
            /// <summary>
            /// Reading the property first creates the real manager, which is kept for the lookups
            /// and restored on Dispose.
            /// </summary>
            private readonly ResourceManager inner = TALVITOR.ExamClient.Properties.Resources.ResourceManager;

            public NamedImages()
            {
                // The replacement lasts until Dispose.
                Slot.SetValue(null, this);
            }

            public override object GetObject(string name, CultureInfo culture)
            {
                object value = inner.GetObject(name, culture);
                Image image = value as Image;
                // Tag holds the resource name because each call returns a new Bitmap, and
                // equal-looking images cannot be told apart otherwise.
                if (image != null) image.Tag = name;
                return value;
            }

            public override object GetObject(string name)
            {
                // The one-argument overload goes through the tagging as well.
                return GetObject(name, null);
            }

            public void Dispose()
            {
                // The real manager goes back, so later tests get untagged images.
                Slot.SetValue(null, inner);
            }
        }
    }
}
