/*
 * Drives the main form's status strip, the member and course-card dialogs, and the choice of
 * download server. A timer callback rotates through the simulation log rows and builds each row's
 * display text once, caching it in the row. Background threads load today's practice count and the
 * correct-answer rate and hand the results to the UI. InitDownloadHost probes the listed hosts and
 * keeps the one that opened fastest. Closing asks for confirmation and then sets isformclosing and
 * disposes the four timers, so their callbacks stop invoking into the form.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Net.Sockets;
using ComponentFactory.Krypton.Toolkit;

using TALVITOR.Utility;
using TALVITOR.BLLClient;
using TALVITOR.DBUtility;
using TALVITOR.Entity;
using TALVITOR.ExamClient.Common;
using TALVITOR.ExamClient.Member;
using TALVITOR.ExamClient.Subject;
using TALVITOR.ExamClient.SerialCode;
using TALVITOR.ExamClient.Forms;

namespace TALVITOR.ExamClient
{
    public partial class frmMain : BaseMainForm
    {
        #region 模拟中心

        /// <summary>
        /// Runs on a timer thread. Every early return leaves the label unchanged: while a course is
        /// open, while the form is hidden, while the no-entries text is shown, and while a user's
        /// own simulation log is shown. Once the no-entries text is up, later ticks skip until
        /// other code replaces the label text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ShowNextSimulationlog(object state)
        {
            if (this._curCourseId > 0) return;
            if (!this.Visible) return;
            if (this.lblSystemMsg.Text.StartsWith("模拟中心<")) return;
            
            // 如果正在显示用户模拟测试记录，则不刷新列表
            if (this.lblSystemMsg.Text.StartsWith("用户模拟日志"))
            {
                return;
            }

            //显示测试记录
            lock (lockMessge)
            {

                // The lock stops two overlapping ticks from advancing showSimulationlogIndex or
                // writing the same row at once.
                try
                {
                    RefreshSimulationlogList(_curSubClsssId);
                    // An empty or null table shows the no-entries text, which the check above then
                    // keeps in place on later ticks.
                    if (tblSimulationlog == null || tblSimulationlog.Rows.Count == 0)
                    {
                        this.Invoke(new EventHandler(delegate
                        {
                            lblSystemMsg.Text = "模拟中心<暂无信息>";
                        }));
                        return;
                    }
                    
                    
                    // Advances the index round-robin. With 3 rows and index 2, it moves to 3,
                    // wraps to 0 and shows row 0. If the index lands where it started, nothing new
                    // would be shown, so the tick ends without redrawing.
                    int oldindex = showSimulationlogIndex;
                    showSimulationlogIndex++;
                    if (showSimulationlogIndex >= tblSimulationlog.Rows.Count) showSimulationlogIndex = 0;
                    if (oldindex == showSimulationlogIndex) return;

                    DataRow dr = tblSimulationlog.Rows[showSimulationlogIndex];
                    
                    // An empty PrefixString means this row's text has not been built yet. The
                    // built text is stored back in the row, so a row visited again skips the
                    // database lookup while the table still holds that row.
                    if (TypeConvert.ToString(dr["PrefixString"]).Length == 0)
                    {
                        string info;
                        DataTable tblmsg = dalCusMsg.LoadSimulationLog(TypeConvert.ToLng(dr["Id"]));
                        if (tblmsg.Rows.Count == 0)
                        {
                            this.Invoke(new EventHandler(delegate
                            {
                                lblSystemMsg.Text = "模拟中心<暂无信息>";
                            }));
                            return;
                        }
                        else
                        {
                            DataRow msg = tblmsg.Rows[0];
                            // The elapsed time is treated as minutes. If the local clock is behind
                            // the log's AddTime, the difference comes out negative and is measured
                            // again against the server's time.
                            int dateDiff = TypeConvert.DateDiff(TypeConvert.DatePartEnum.n, TypeConvert.ToDateTimeString(msg["AddTime"]), TypeConvert.ToDateTimeString(System.DateTime.Now));
                            if (dateDiff < 0)
                            {
                                info = dalCusMsg.ServerTime;
                                dateDiff = TypeConvert.DateDiff(TypeConvert.DatePartEnum.n, TypeConvert.ToDateTimeString(msg["AddTime"]), info);
                            }

                            StringBuilder stbTimeCost = new StringBuilder();
                            // Buckets the age of the entry. For example, 45 gives "45 minutes
                            // ago", 150 gives 150/60 = 2 hours, and 5000 gives 3 days, which is
                            // capped to 2.
                            if (dateDiff < 60)
                            {
                                stbTimeCost.Append(dateDiff.ToString() + "分钟前  ");
                            }
                            else if (dateDiff < 60 * 24)
                            {
                                stbTimeCost.Append((dateDiff / 60).ToString() + "小时前  ");
                            }
                            else
                            {
                                int day = dateDiff / (60*24);
                                if (day > 2)
                                {
                                    day = 2;
                                }
                                stbTimeCost.Append(day.ToString() + "天前  ");
                            }

                            stbTimeCost.Append(TypeConvert.ToString(msg["UserName"]));
                            stbTimeCost.Append(" 模拟了【");
                            stbTimeCost.Append(TypeConvert.ToString(msg["CardName"]));
                            stbTimeCost.Append("】得到 ");
                            stbTimeCost.Append(TypeConvert.ToDecimal(msg["ResultPoint"]).ToString("0.##"));
                            stbTimeCost.Append(" 分");
                            // LastPoint picks the trend icon below: 1 (up) by default, and 2
                            // (down) only when the score is below a positive pass mark.
                            dr["LastPoint"] = 1;

                            if (TypeConvert.ToDecimal(msg["PassPoint"]) > 0)
                            {
                                // d is the pass mark minus the score. With a pass mark of 60 and a
                                // score of 55.5, d = 4.5, so the text says 4.5 points short and
                                // LastPoint becomes 2. A negative d shows the margin above the
                                // pass mark.
                                Decimal d = TypeConvert.ToDecimal(msg["PassPoint"]) - TypeConvert.ToDecimal(msg["ResultPoint"]);
                                if (d == 0)
                                {
                                    stbTimeCost.Append(",刚好及格");
                                }
                                else if (d > 0)
                                {
                                    stbTimeCost.Append(",还差 " + d.ToString("0.##"));
                                    stbTimeCost.Append(" 分及格");
                                    dr["LastPoint"] = 2;
                                }
                                else
                                {
                                    stbTimeCost.Append(",超过及格分 " + (-d).ToString("0.##"));
                                    stbTimeCost.Append(" 分");
                                }
                            }
                            else
                            {
                                stbTimeCost.Append(" 分");
                            }

                            dr["UserName"] = msg["UserName"];
                            dr["PrefixString"] = stbTimeCost.ToString();
                        }
                    }

                    // Invoke runs the delegate on the UI thread and waits for it, so the lock
                    // stays held until the labels are updated.
                    this.Invoke(new EventHandler(delegate
                    {
                        lblMsgOfSimulation.Visible = true;
                        lblSystemMsg.Text = "最新模拟<" +
                                TypeConvert.ToString(dr["PrefixString"]) + "        " +
                                TypeConvert.ToString(dr["CardName"]) + "        " +
                                TypeConvert.ToDecimal(dr["CardPrice"]).ToString("￥0.##") + "           " +
                                (TypeConvert.ToInt(dr["AuditState"]) == 1 ? "" : "<模拟还未结束>") +
                              " >";

                        // When _curSubClsssId is -1, the course and subject names are put in
                        // front. If one name contains the other, only the longer one is shown. For
                        // example, subject "Basic Accounting" and course "Accounting" show just
                        // the subject, and names that don't overlap show "course/subject".
                        if (this._curSubClsssId == -1)
                        {                              
                            string cou, sub;
                            sub = TypeConvert.ToString(dr["SubjectName"]);
                            cou = TypeConvert.ToString(dr["CourseName"]);

                            if (sub.Contains(cou))//当科目名字包含课程
                            {
                                lblSystemMsg.Text = String.Format("模拟中心+【{0}】+ {1}",sub,lblSystemMsg.Text);
                            }
                            else if (cou.Contains(sub))//当课程名字包含科目
                            {
                                lblSystemMsg.Text = String.Format("模拟中心+【{0}】+ {1}", cou, lblSystemMsg.Text);
                            }
                            else
                            {
                                lblSystemMsg.Text = String.Format("模拟中心+【{0}/{1}】+ {2}", cou, sub, lblSystemMsg.Text);
                            }
                        }

                        // Rows with LogType 2 show the time taken from MsgText. Any other row
                        // invites a click, which opens the detail dialog in
                        // lblMsgOfSimulation_LinkClicked.
                        if (TypeConvert.ToInt(dr["LogType"]) == 2)
                        {
                            lblMsgOfSimulation.Text = "模拟用时 " + TypeConvert.ToString(dr["MsgText"]);
                        }
                        else
                        {
                            lblMsgOfSimulation.Text = "点击查看详细信息";
                        }

                        // Rows whose PrefixString was already filled when loaded keep whatever
                        // LastPoint they carry, and any value other than 1 or 2 gets the neutral
                        // icon.
                        switch (TypeConvert.ToInt(dr["LastPoint"]))
                        {
                            case 1:
                                lblFlagOfSimulation.Image = (Image)TrendIcons.Icon_Trend_Up.Clone();
                                break;
                            case 2:
                                lblFlagOfSimulation.Image = (Image)TrendIcons.Icon_Trend_Down.Clone();
                                break;
                            default:
                                lblFlagOfSimulation.Image = (Image)TrendIcons.Icon_Trend.Clone();
                                break;
                        }
                        // The user id and the packed Tag below are what
                        // lblMsgOfSimulation_LinkClicked reads to open the detail dialog.
                        lblFlagOfSimulation.Tag = dr["UserId"];
                        // Four fields joined by newlines: card id, user id, audit state and add
                        // time. The dialog receives this string as it is.
                        lblMsgOfSimulation.Tag = dr["cardId"] + "\n"
                            + dr["UserId"] + "\n"
                            + TypeConvert.ToString(dr["AuditState"]) + "\n"//1：审核过，2，未审核
                            + dr["addtime"];
                    }));
                }
                catch { }
            } //lock          
        }

        /// <summary>
        /// Without a Tag, no row has been shown yet, so there is nothing to open. Any error while
        /// opening the dialog is ignored.
        /// </summary>
        private void lblMsgOfSimulation_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                if (lblMsgOfSimulation.Tag == null) return;
                string tagtext = lblMsgOfSimulation.Tag.ToString();
                if (tagtext.Length == 0) return;
                // Reads the user id that ShowNextSimulationlog stored on the flag label for the
                // same row.
                int userid = TypeConvert.ToInt(lblFlagOfSimulation.Tag);

               
                Member.frmShowSimulationLog frm = new Member.frmShowSimulationLog(userid, tagtext);
                // A dialog that disposed itself while it was being built is not shown.
                if (frm.IsDisposed) return;
                frm.ShowDialog();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Swaps the message label for the practice-count panel. RefreshTodayTestCount only works
        /// while that panel is visible, so it must be shown first.
        /// </summary>
        private void picShowTestCount_Click(object sender, EventArgs e)
        {
            panTestcount.Visible = true;
            lblSystemMsg.Visible = false;
            RefreshTodayTestCount(true);
        }

        /// <summary>
        /// Swaps back to the message label and shows the next message straight away instead of
        /// waiting for the timer.
        /// </summary>
        private void picShowMessage_Click(object sender, EventArgs e)
        {
            lblSystemMsg.Visible = true;
            panTestcount.Visible = false;
            ShowNextMessgae(null);
        }

        private void btnSetTestCountOneDay_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                // After the daily goal is saved (OK), the count is reread with firstRead set so
                // the new goal is loaded.
                Subject.frmSetTestCountOneDay fr = new Subject.frmSetTestCountOneDay(_curCourseId);
                if (fr.IsDisposed) return;
                DialogResult result = fr.ShowDialog();
                if (result == DialogResult.OK)
                {
                    RefreshTodayTestCount(true);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// With firstRead set, the daily goal is read from the database and cached in
        /// panTestcount.Tag. Without it, the cached goal is reused. A goal of 0 stops here; on a
        /// first read, the label also prompts the user to set a goal. Otherwise a worker thread
        /// counts today's tests.
        /// </summary>
        public void RefreshTodayTestCount(bool firstRead)
        {
            try
            {

                if (panTestcount.Visible == false) return;
                CourseHelper dalCourse;
                int plancount;
                if (firstRead)
                {
                    dalCourse = new CourseHelper();
                    plancount = dalCourse.GetPlanTestCountOneday(_curCourseId);
                    panTestcount.Tag = plancount;
                    if (plancount == 0)
                    {
                        lblTestCountMessage.Text = "给自己定个目标吧";
                        return;
                    }
                }
                else
                {
                    if (TypeConvert.ToInt(panTestcount.Tag) == 0) return;
                }

                // The count query runs on a separate thread so the UI isn't blocked while the
                // database answers.
                System.Threading.Thread th = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(RefreshTodayTestCountInThread));
                th.Start();
            }
            catch
            {
            }
        }

        private void RefreshTodayTestCountInThread(object state)
        {
            try
            {

                CourseHelper dalCourse;
                dalCourse = new CourseHelper();
                int count;
                int plancount;

                // Counts the current course's tests for today's date, formatted as yyyy-MM-dd.
                count = dalCourse.GetTestCountInTotay(_curCourseId, System.DateTime.Now.ToString("yyyy-MM-dd"));
                plancount = TypeConvert.ToInt(panTestcount.Tag);
                // Compares the count with the goal cached in the panel Tag. With a goal of 10 and
                // 7 tests done, the label says 3 to go. Once the count reaches the goal, it shows
                // the number of tests done instead.
                if (count < plancount)
                {
                    lblTestCountMessage.Text = string.Format("离你自己的目标还差 {0} 次，加油！", (plancount - count).ToString());
                }
                else
                {
                    lblTestCountMessage.Text = string.Format("你已经完成了 {0} 次练习了，保持！", count.ToString());
                }
            }
            catch
            {
            }
        }

        #endregion

        #region 显示做题随时统计

        /// <summary>
        /// Returns at once; the rate is computed on a worker thread and applied through
        /// SetCourseMerdal on the UI thread.
        /// </summary>
        public void RefreshSubjectCorrectRate()
        {
            System.Threading.Thread thread = new System.Threading.Thread(RefreshSubjectCorrectRateInThread);
            thread.Start();
        }

        private void RefreshSubjectCorrectRateInThread(object state)
        {
            try
            {
                CourseHelper cour;
                int dotestCount, rightCount;
                cour = new CourseHelper();
                dotestCount = 0;
                rightCount = 0;
                // Both counters are filled through ref parameters for the current course and
                // course type.
                cour.GetDoSubjectCorrectRate(_curCourseId, _curCourseType, ref dotestCount, ref rightCount);
                decimal rate = 0;
                // The rate is a percentage: 30 right out of 40 done gives 3000 / 40 = 75. It stays
                // 0 when nothing has been done, which also avoids dividing by zero.
                if (dotestCount > 0 && rightCount > 0)
                {
                    rate = rightCount * 100 / (Decimal)dotestCount;
                }

                this.Invoke(new EventHandler(delegate
                {
                    SetCourseMerdal(rate);
                }));
            }
            catch (Exception ex)
            {
                // Any failure, including in the UI update, is reported in a message box raised
                // from the worker thread.
                MessageBox.Show(ex.Message);
            }
        }

        #endregion

        #region 徽章

        private void picMedal_Click(object sender, EventArgs e)
        {
            // The rate refresh runs in the background while the medal dialog opens, so the two run
            // at the same time.
            RefreshSubjectCorrectRate();
            TALVITOR.ExamClient.Member.frmShowMedal fr = new TALVITOR.ExamClient.Member.frmShowMedal(_curCourseId, _curCourseType);
            if (fr.IsDisposed) return;
            fr.ShowDialog();
        }

        #endregion

        #region 用户注册课程卡
        /// <summary>
        /// 用户注册课程卡
        /// </summary>
        private void RegistCourse()
        {
            // A course counts as registered only when both its id and its type are positive.
            if (_curCourseId > 0 && _curCourseType > 0)
            {
                AppFun.ShowInformationMessage("该课程已经注册, 无需再行注册", "注册课程");
                return;
            }
            try
            {
                CourseHelper cour = new CourseHelper();
                string cname = cour.GetCourseName(_curCourseId);

                // The dialog gets the course id and its name. Only an OK result reselects the
                // course, so the main form reloads with the registration in place.
                SerialCode.frmRegister fr = new SerialCode.frmRegister(_curCourseId, cname);
                if (fr.IsDisposed) return;
                DialogResult result = fr.ShowDialog();
                if (result == DialogResult.OK)
                {
                    SelectCourse(_curCourseId);
                }
            }
            catch (Exception)
            {
                AppFun.ShowErrorMessage("注册失败，请联系客户服务", "注册课程");
            }
        }

        #endregion

        #region 升级
        /// <summary>
        /// Passing an empty user name makes the full overload fetch the default connection values
        /// from the remote settings first.
        /// </summary>
        internal void InitDownloadHost()
        {
            InitDownloadHost(0, string.Empty, string.Empty);
        }

        /// <summary>
        /// 初始化升级服务器
        /// </summary>
        /// <param name="dbport">服务器端口</param>
        /// <param name="dbuser">客户访问服务器的用户名</param>
        /// <param name="dbpassword">客户访问服务器的密码</param>
        private void InitDownloadHost(int dbport, string dbuser, string dbpassword)
        {
            // Offline, nothing is resolved and the existing exam connection string is kept.
            if (!Program.IsOnline) return;

            DBProviderEnum dbtype = DBProviderEnum.SQLClient;
            string hostip = string.Empty;

            // An empty dbuser means no values were passed in, so the host, provider, user,
            // password and port all come from the remote encrypted settings. These are the
            // fallbacks used below.
            if (dbuser.Length == 0)
            {
                string settingMachineno = string.Empty;
                int settingMaxSpanCount = 0;
                PubConstant.GetRemoteEncryptSettings(out settingMachineno, out settingMaxSpanCount);
                ServerParaHelper.GetDBConnectParas(settingMachineno, settingMaxSpanCount, TALVITOR.DBUtility.DatabaseType.SQLServerDB, out hostip, out dbtype, out dbuser, out dbpassword, out dbport);
            }

            string hostip_Str = string.Empty;
            string dbport_Str = string.Empty;
            string dbuser_Str = string.Empty;
            string dbpassword_Str = string.Empty;

            CusSettingHelper dalsetting;
            dalsetting = new CusSettingHelper();

            // GetHost returns false when no host has been chosen. In that case, every listed host
            // with more than one entry is timed, and the first row is used when the list has just
            // one entry.
            if (dalsetting.GetHost(ref hostip_Str, ref dbport_Str, ref dbuser_Str, ref dbpassword_Str) == false)//指定的服务器
            {
                DataTable tblHost = dalsetting.LoadHostList();
                if (tblHost.Rows.Count > 0)
                {
                    DataRow drHost = tblHost.Rows[0];

                    if (tblHost.Rows.Count > 1)
                    {
                        int hosttime = -1;
                        foreach (DataRow dr in tblHost.Rows)
                        {
                            // A row's own port is used only when it is positive. Its user name and
                            // password are used only when the row has a non-empty Username;
                            // otherwise the fallbacks above apply.
                            int usepost = TypeConvert.ToInt(dr["DbPort"]) > 0 ? TypeConvert.ToInt(dr["DbPort"]) : dbport;
                            string username = TypeConvert.ToString(dr["Username"]).Length > 0 ? TypeConvert.ToString(dr["Username"]) : dbuser;
                            string dpass = TypeConvert.ToString(dr["Username"]).Length > 0 ? TypeConvert.ToString(dr["DbUserPassword"]) : dbpassword;

                            int ttttt = CheckHostSpeed(TypeConvert.ToString(dr["HostAddress"]), usepost, username, dpass);
                            if (ttttt >= 0)
                            {
                                // hosttime of -1 means no host has answered yet. Hosts that fail
                                // (-1) are skipped, and a shorter time replaces the current
                                // choice. If every host fails, drHost stays the first row.
                                if (hosttime == -1 || hosttime > ttttt)
                                {
                                    drHost = dr;
                                    hosttime = ttttt;
                                }
                            }
                        }
                    }

                    // The chosen row's values go into the *_Str variables so the code below,
                    // shared with the chosen-host branch, applies them.
                    hostip = TypeConvert.ToString(drHost["HostAddress"]);
                    dbport_Str = (TypeConvert.ToInt(drHost["DbPort"]) > 0 ? TypeConvert.ToInt(drHost["DbPort"]) : dbport).ToString();
                    dbuser_Str = TypeConvert.ToString(drHost["Username"]).Length > 0 ? TypeConvert.ToString(drHost["Username"]) : dbuser;
                    dbpassword_Str = TypeConvert.ToString(drHost["Username"]).Length > 0 ? TypeConvert.ToString(drHost["DbUserPassword"]) : dbpassword;
                }
            }
            else
            {
                hostip = hostip_Str;
            }
            // Non-empty values from the chosen row or chosen host override the fallbacks. The user
            // name and password are always replaced together.
            if (dbport_Str.Length > 0)
            {
                dbport = TypeConvert.ToInt(dbport_Str);
            }
            if (dbuser_Str.Length > 0)
            {
                dbuser = dbuser_Str;
                dbpassword = dbpassword_Str;
            }

            // The result is stored only as the exam database connection string, which later
            // connections use.
            PubConstant.BuildDBConnectionString(TALVITOR.DBUtility.DatabaseType.ExamDB, dbtype, PubConstant.DBNAME_EXAM, hostip, dbport, dbuser, dbpassword);
        }

        /// <summary>
        /// Returns the elapsed time in DateTime ticks (100 ns units) to open a connection and read
        /// the server time, or -1 if anything fails. The 3-second connect timeout caps how long an
        /// unreachable host can hold up the loop. As a side effect, the SystemDB connection string
        /// points at the last host probed.
        /// </summary>
        private int CheckHostSpeed(string hostip, int dbport, string dbuser, string dbpassword)
        {

            PubConstant.BuildDBConnectionString(TALVITOR.DBUtility.DatabaseType.SystemDB, DBProviderEnum.SQLClient, PubConstant.DBNAME_EXAM, hostip, dbport, dbuser, dbpassword);

            SQLDBManager dal = new SQLDBManager(PubConstant.GetConnectionString(TALVITOR.DBUtility.DatabaseType.SystemDB) + ";Connect Timeout=3", DBProviderEnum.SQLClient);
            long ticks, ticks2;
            int usetime;
            System.DateTime now = System.DateTime.Now;
            ticks = now.Ticks;
            try
            {
                dal.Connect.Open();
                string servertime = dal.ServerTime;
                dal.Connect.Close();
                ticks2 = System.DateTime.Now.Ticks;
                usetime = (int)(ticks2 - ticks);
            }
            catch
            {
                usetime = -1;
            }
            return usetime;
        }

        private void lnkChangeHost_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                TALVITOR.ExamClient.Common.frmSelectHost df = new TALVITOR.ExamClient.Common.frmSelectHost();
                if (df.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // A new choice in the host dialog is applied at once by resolving the server
                    // again.
                    InitDownloadHost();
                }
            }
            catch
            {
            }
        }
        #endregion

        #region 科目字体
        /// <summary>
        /// After the font dialog confirms, each subject list that has been created reloads its
        /// font. Panels that were never built are skipped by the null checks.
        /// </summary>
        private void SetSubjectFont()
        {
            try
            {

                Subject.frmSetSubjectFont frm = new Subject.frmSetSubjectFont();
                if (frm.IsDisposed) return;
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (panTest != null) panTest.SubjectList.RefreshSubjectFont();
                    if (panWrongList != null) panWrongList.SubjectList.RefreshSubjectFont();
                    if (panCollectList != null) panCollectList.SubjectList.RefreshSubjectFont();
                    if (panRemember != null) panRemember.SubjectList.RefreshSubjectFont();
                    this.Refresh();
                }
            }
            catch
            {
            }
        }
        #endregion

        #region 用户密码相关
        /// <summary>
        /// 自动登录用户
        /// </summary>
        private void AutoLoginMember()
        {
            // A null display name is treated as no login, so the id and both name fields start
            // from known empty values.
            if (LoginInformation.LoginUserShowName == null)
            {
                LoginInformation.LoginUserId = 0;
                LoginInformation.LoginUserCode = LoginInformation.LoginUserShowName = string.Empty;
            }
            if (!Program.IsOnline) return;

            // When nobody is logged in, the member remembered from the last session is restored.
            // The names are filled only when that stored id parses above 0.
            if (LoginInformation.LoginUserId == 0)
            {
                CusSettingHelper cusSetting = new CusSettingHelper();
                LoginInformation.LoginUserId = TypeConvert.ToInt(cusSetting.GetValue("LastLoginMemberId"));
                if (LoginInformation.LoginUserId > 0)
                {
                    LoginInformation.LoginUserCode = LoginInformation.LoginUserShowName = cusSetting.GetValue("LastLoginMemberName");
                }
            }
        }

        /// <summary>
        /// Users who are not logged in get the registration dialog, and cancelling it simply
        /// returns. Logged-in users get the edit dialog. A Retry result there means the account may
        /// have changed, so the menu caption is reset from the current login state.
        /// </summary>
        private void DoMember()
        {
            if (LoginInformation.LoginUserId <= 0)
            {//注册界面
                Member.frmRegister frmR = new Member.frmRegister(0);
                if (frmR.IsDisposed) return;
                if (frmR.ShowDialog() == DialogResult.OK)
                {
                }
                else
                {
                    return;

                }
            }
            else
            {//个人设置包括，密码重设，单位班级设置，经过一个线界面，跳转到这三种个人设置界面
                frmMemberEdit fmrMem = new Member.frmMemberEdit();
                if (fmrMem.IsDisposed) return;
                DialogResult dr = fmrMem.ShowDialog();
                if (dr == System.Windows.Forms.DialogResult.Retry)
                {///重设客户名--尝试重设用户名为空
                    if (m_Member != null)
                    {
                        m_Member.Text = (LoginInformation.LoginUserId <= 0 ? "登录/注册帐号" : "个人管理中心");//人员名显示修改
                    }
                }
            }
        }

        /// <summary>
        /// 弹出登记界面--可以修改密码或者设置单位或者考试班级---一般情况都界面检查登记，除非未登录
        /// </summary>
        private bool TryRegisterMember(int courseType)
        {
            // Both OK and Ignore count as success. Any other result, or a dialog that disposed
            // itself while it was built, returns false.
            Member.frmRegister frmR = new Member.frmRegister(courseType);
            if (frmR.IsDisposed) return false;
            DialogResult dr = frmR.ShowDialog();
            if (dr == DialogResult.OK)
            {
                return true;
            }
            else
            {
                if (dr == System.Windows.Forms.DialogResult.Ignore)
                {
                    return true;
                }
                return false;
            }
        }
        #endregion

        #region 界面事件

        private void frmMain_Shown(object sender, EventArgs e)
        {
            try
            {
                // Centres the form on the primary screen's working area by hand, because
                // StartPosition no longer applies once the form is shown.
                this.StartPosition = FormStartPosition.CenterScreen;
                this.Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2);

                pbDownload.Visible = false;

                // Messages first: _initMessage clears lblSystemMsg, where the connection check that
                // _initThread starts at once shows the offline state.
                _initMessage();

                _initThread();
            }
            catch
            {
                AppFun.ShowErrorMessage("无法完成主界面加载任务", this.Text);
            }
        }

        /// <summary>
        /// QQ客服
        /// </summary>      
        private void btnServiceQQ_Click(object sender, EventArgs e)
        {
            try
            {
                // The contact id to open is read from the button's Tag.
                FileHelper.OpenQQCustomerService(TypeConvert.ToString(btnServiceQQ.Tag));
            }
            catch
            {
            }
        }

        /// <summary>
        /// 浏览器打开网页
        /// </summary>      
        private void lnkHomePage_LinkClicked(object sender, EventArgs e)
        {
            // The link's own text is used as the address, so an empty link does nothing.
            string pageUrl = (sender as Control).Text;
            if (pageUrl.Length > 0)
            {
                try
                {
                    FileHelper.OpenHTML(pageUrl);
                }
                catch
                {
                }
            }
        }

        #endregion

        #region 窗体移动
        /// <summary>
        /// bmousedown is set on press and cleared on release. Only moves made while it is set drag
        /// the window.
        /// </summary>
        private void picAD_MouseDown(object sender, MouseEventArgs e)
        {
            bmousedown = true;
        }

        private void picAD_MouseMove(object sender, MouseEventArgs e)
        {//窗体移动
            if (bmousedown)
            {
                try
                {
                    MoveWindows(e);
                }
                catch
                {
                }
            }
        }

        private void picAD_MouseUp(object sender, MouseEventArgs e)
        {
            bmousedown = false;
        }
        #endregion

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A Retry dialog result skips both the download check and the confirmation question.
            // Otherwise, closing is refused while subjects are downloading or when the user
            // doesn't answer Yes.
            if (this.DialogResult != System.Windows.Forms.DialogResult.Retry)
            {
                if (this.downloadingSubject)
                {
                    AppFun.ShowErrorMessage("程序正在后台升级试题，请稍后再关闭程序", this.Text);
                    e.Cancel = true;
                }
                else if (AppFun.ShowQuestionMessage("关闭【" + this.Text + "】程序吗？", this.Text) != System.Windows.Forms.DialogResult.Yes)
                {//关闭确认
                    e.Cancel = true;
                }
            }
            if (e.Cancel) return;
            // The timers would otherwise go on invoking into the closed form.
            isformclosing = true;
            // Timers that were never created are null and are skipped.
            foreach (System.Threading.Timer t in new System.Threading.Timer[] { t_checknet, t_upload, t_checkmessage, t_checkphonead })
            {
                if (t != null) t.Dispose();
            }
        }
        /// <summary>
        /// The course subclass tiles are laid out again for the new size only while a parent class
        /// is chosen, no course is open, the tile panel is visible and the window is not minimized.
        /// </summary>
        private void frmMain_Resize(object sender, EventArgs e)
        {
            try
            {
                if (_curParentClassId > 0 && _curCourseId == 0 && panSubClassBig.Visible && WindowState != FormWindowState.Minimized)
                {//重绘模块小类
                    CreateCourseSubClass(_curParentClassId);
                }
            }
            catch
            {
            }
        }
        private void txtSearchChar_Enter(object sender, EventArgs e)
        {
            // Clears the placeholder text and switches to normal text colour when the box gets
            // focus. Typed text is left alone.
            if (txtSearchChar.Text == "输入课程名称")
            {
                txtSearchChar.Text = string.Empty;
                txtSearchChar.ForeColor = Color.Black;
            }
        }
        private void txtSearchChar_Leave(object sender, EventArgs e)
        {
            // Leaving the box empty puts the placeholder back and rebuilds the subclass list with
            // 0, the value used to clear the search.
            if (txtSearchChar.Text.Length == 0)
            {
                try
                {
                    SetSearchTextEmpty();
                    CreateCourseSubClass(0);
                }
                catch
                {
                }
            }
        }
    } // class frmMain
}
