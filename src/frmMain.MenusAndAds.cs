/*
 * Runs the main window's background work, its menus and its rotating notices and picture ads. A
 * worker thread repeatedly selects the rows still waiting in tblSubjectFullInfo, which download
 * workers fill under lockEditRow. It saves each row through dalupdatesubject, clears the row's
 * flag and posts progress to the progress dialog, then signals its AutoResetEvent when it ends.
 * Two System.Threading timers rotate text notices and picture ads under the shared lockMessge,
 * reload their tables every 100 counted ticks, and push control changes onto the UI thread with
 * Invoke. Menu clicks dispatch on the string in each item's Tag.
 */
using System;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Net.Sockets; 
using System.Threading;

using ComponentFactory.Krypton.Toolkit;
using TALVITOR.BLLClient;
using TALVITOR.DBUtility;
using TALVITOR.Utility;
using TALVITOR.ExamClient.Common;
using TALVITOR.ExamClient.Forms;
using TALVITOR.ExamClient.Subject;


namespace TALVITOR.ExamClient
{
    public partial class frmMain : BaseMainForm 
    {
        #region 下载话题库全部试题详情
        /// <summary>
        /// Drains the shared table until the download workers are finished and no waiting rows
        /// remain. state must be the AutoResetEvent this thread signals when it exits, whether it
        /// ends normally or by an exception.
        /// </summary>
        void UpdateSubjectFullInfoIntoDB(object state)
        {
            var auto = state as AutoResetEvent;
            try
            {
                while (true)
                {
                    // The flag is read before the Select: once it is false every worker has filled
                    // its rows, so an empty Select after that means all are saved.
                    bool workersDone = !downloadingFullInfo;
                    // The download workers edit rows of this shared table under lockEditRow, and a
                    // DataTable is not thread-safe, so the writer selects and marks rows under it too.
                    DataRow[] drs;
                    // Returns only the rows that still match the waiting condition.
                    lock (lockEditRow) drs = tblSubjectFullInfo.Select(GlobalVariable.WaitDownloadFullInfoCondition);
                    if (drs.Length == 0 )
                    {
                        // An empty result while the workers are still running is not the end, so
                        // the loop polls again.
                        if (workersDone)
                            break;
                    }
                    else
                    {
                        foreach (var dr in drs)
                        {
                            // Read before saving and captured by the delegate below, so the posted
                            // callback reports this row's chapter even after the loop has moved
                            // on.
                            var chapterId = TypeConvert.ToInt(dr[ClientDataExchange.FieldChapterId]);
                            var recordCommandItems = new DBCommandItemCollection();
                            // Builds the row's database commands into the collection passed by
                            // ref, and the next line runs them as one batch.
                            dalupdatesubject.DownloadCourseSubject(dr, ref recordCommandItems, true);
                            dalupdatesubject.ExecuteDBCommandItems(recordCommandItems);
                            recordCommandItems.Clear();
                            // The flag is cleared only after the commands have run. If saving
                            // throws, the flag stays set and the whole loop ends in the catch
                            // below.
                            lock (lockEditRow) dr[ClientDataExchange.FieldDownloadFullInfoFlag] = string.Empty;
                            // Posts onto the UI thread without waiting: the progress dialog
                            // counts the question off its chapter.
                            BeginInvoke(new EventHandler(delegate
                            {
                                // The dialog can be closed or disposed before the posted callback
                                // runs, so both are checked on the UI thread.
                                if (waitform_process != null && !waitform_process.IsDisposed) waitform_process.DownloadSubjectSuccess(chapterId);
                            }));
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // A single failing row stops this writer for good. The error is only logged, and
                // the finally block still signals.
                AppFun.WriteErrorLogToFile("UpdateSubjectFullInfoIntoDB error=" + exc.StackTrace + exc.Message);
            }
            finally
            {
                // Signalling in finally means whoever waits on this event is released on failure
                // as well as on success.
                auto.Set();
            }
        }

        /// <summary>
        /// Creates MaxThread events, one per worker slot, all starting unsignalled. A caller can
        /// wait on the array until every thread that received one has called Set.
        /// </summary>
        private AutoResetEvent[] InitAutoResetEvent()
        {
            var result = new AutoResetEvent[MaxThread];
            for (var i = 0; i < MaxThread; i++)
            {
                result[i] = new AutoResetEvent(false);
            }
            return result;
        }
        #endregion
        #region 话题库更新重新加载试题
        /*
         客户端更新过程中，重新加载试题的功能
         如果用户正在查看某个科目，那么要重新加载此科目的试题，并进行界面的刷新
         */ 
        internal void ReloadSuject(int subjectId)
        {
            try
            {

                // Called from update threads as well as from the UI. Off the UI thread the reload
                // is posted with BeginInvoke, so the caller returns before panTest has reloaded.
                SubjectReloadEvents e = new SubjectReloadEvents(subjectId);
                if (InvokeRequired)
                {
                    object[] param = new object[] { this, e };
                    panTest.BeginInvoke(new SubjectReloadEventsHandler(ReloasSubject), param);
                }
                else
                {
                    ReloasSubject(this, e);
                }
            }
            catch
            {
                throw;
            }
        }
         void ReloasSubject(object sender, SubjectReloadEvents e)
        {
            // The test panel does the actual reload and refresh of the subject's questions.
            panTest.ReloadSuject(e.SubjectId);
        }
        #endregion

        #region 上传客户端练习记录
        /// <summary>
        /// The state argument is unused. The lock serialises overlapping calls, and the method
        /// returns at once when offline or when the uploading flag is already set.
        /// </summary>
        void UploadMyDataToServer(object state)
        {
            lock (this)
            {
                if (!Program.IsOnline || uploading) return;

                uploading = true;
                try
                {
                    #region 数据上传操作
                    try
                    {
                        if (clsup == null)
                        {
                            // The exchange object is created on first use and reused by later
                            // uploads.
                            clsup = new ClientDataExchange(DatabaseType.SQLite, Program.MachineId);
                        }
                        // When BeginUpload returns false, nothing is sent. The outer finally still
                        // clears uploading.
                        if (!clsup.BeginUpload()) return;
                        // EndUpload runs in finally, so every successful BeginUpload is paired
                        // with it even when the upload throws.
                        try
                        {
                            try
                            {
                                clsup.UploadTaskToServer();
                            }
                            catch
                            {
                                throw;
                            }
                        }
                        finally { clsup.EndUpload(); }
                    }
                    catch
                    {
                        // Any upload failure is logged with a timestamp and swallowed, so the
                        // caller never sees it.
                        AppFun.WriteErrorLogToFile(DateTime.Now.ToString(GlobalVariable.LogDateTimeFormat) + " 上传考试记录失败.");
                    }
                    #endregion
                }
                finally
                {
                    // Cleared on every exit path so that later calls can upload again.
                    uploading = false;
                }
            }
        }
        #endregion
        #region 等待窗口
        /// <summary>
        /// 创建等待窗口
        /// </summary>
        private bool CreateProcessWaitDialog(int courseId){
			// Returns false without creating anything when a progress dialog is already visible,
			// or when creation throws. A hidden leftover dialog is disposed and replaced.
			try
			{
				if(waitform_process != null && !waitform_process.IsDisposed)
				{
                    if (waitform_process.Visible)
                        return false;
					waitform_process.Dispose();
					waitform_process = null;
				}
				// Closes the plain wait dialog first, so only the progress dialog is on screen.
				AppFun.StopWaitDialog();
				waitform_process = new WaitDialogFormHadProgress(courseId);
				// Centres the dialog over the main form. For example, with Left 100, form width
				// 800 and dialog width 400, the dialog's left edge is 100 + 200 = 300.
				waitform_process.Location = new System.Drawing.Point(this.Left + (this.Width - waitform_process.Width)/2,this.Top + (this.Height - waitform_process.Height)/2);
				waitform_process.Show(this);
			}
			catch
			{
                return false;
			}
            return true;
		}
		
		/// <summary>
		/// 停止等待窗口
		/// </summary>
		private void StopProcessWaitDialog()
		{
			// Does nothing when no dialog exists, so it can be called repeatedly.
			if(waitform_process != null)
			{	
				waitform_process.Hide();
				waitform_process.Dispose();
				waitform_process = null;
			}
		}
        #endregion

		//显示艾宾浩斯
        private void ShowEbbinghaus()
        {
            frmShowEbbinghaus f = new frmShowEbbinghaus(_curCourseId, _curCourseType);
            // If the form disposed itself while it was being constructed, no dialog is shown.
            if (f.IsDisposed) return;
            // OK opens module 4 and Yes opens module 1. Any other result leaves the current view
            // unchanged.
            DialogResult result = f.ShowDialog();
            if (result == DialogResult.OK)
            {
                OpenModuleInExamPanle(4);
            }
            else if (result == DialogResult.Yes)
            {
                OpenModuleInExamPanle(1);
            }
		}

        public void LoadEbbinghaus()
        { 			
		}

		#region 菜单事件		
		//弹出菜单
		protected override void ShowOptionMenu(System.Drawing.Point showLocation)
		{
			try
			{
				// A LoginUserId of zero or less is treated as logged out, and the member item's
				// caption follows that on every opening.
				string strMember = LoginInformation.LoginUserId <= 0 ? "登录/注册" : "我的帐户";
				#region 菜单
				// Items are built only on the first opening. Later openings only relabel m_Member,
				// so repeated clicks never duplicate entries.
				if(cmGroup.Items.Count == 0)
				{					
					CusSettingHelper dalSetting = new CusSettingHelper();
					//下载
					BuildMenuItem(0,"在线更新","AppUpdate",Properties.Resources.Download);					
					
					// The publisher entry appears only when the setting is non-empty. Its Tag
					// holds the setting's value, which matches no keyword, so MenuItem_Click
					// passes it to FileHelper.OpenHTML.
					if(dalSetting.GetValue(GlobalVariable.Option_InfomationPublisherId).Length > 0)
					{
					    //查看最新信息
					    BuildMenuItem(0, "获取最新信息", dalSetting.GetValue(GlobalVariable.Option_InfomationPublisherId), Properties.Resources.imageQuestion);
					}
                    // The homepage link's text becomes the item's Tag and is opened the same way.
                    if (lnkHomePage.Text.Length > 0)
                        BuildMenuItem(0, "软件宣传网站", lnkHomePage.Text, Properties.Resources.homepage);
                    
                    //用户管理
                    m_Member = BuildMenuItem(0, strMember, "UserManage", Properties.Resources.User);

					// The feedback entry is added only when a page URL is configured.
					var url = dalSetting.GetValue(GlobalVariable.Option_SoftUsePageUrl);
					if(url.Length > 0)
					{
						BuildMenuItem(0,"使用反馈",url,Properties.Resources.Bubble6);
					}
                    BuildMenuItem(0, "清除缓存数据", "ClearCache", Properties.Resources.btnclear);
                    BuildMenuItem(0, "关于", "AboutBox", Properties.Resources.Globe);
                
				}
				else
				{
                    // Set during the first build, so it exists whenever the menu already has
                    // items.
                    m_Member.Text = strMember;
				}
				#endregion
				
				cm.Show(this,PointToScreen(showLocation));
			}
			catch
			{
			}
        }

        /// <summary>
        /// Every item shares MenuItem_Click. The Tag carries either a fixed action keyword or a URL
        /// or path to open.
        /// </summary>
        private KryptonContextMenuItem BuildMenuItem(int index, string caption, string url, Image img)
        {
            KryptonContextMenuItem item = new KryptonContextMenuItem();
            item.Text = caption;
            item.Tag = url;
            if (img != null)
                item.Image = img;
            cmGroup.Items.Add(item);
            item.Click += new EventHandler(MenuItem_Click);

            return item;
        }

        //菜单点击事件
        private void MenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                var item = sender as KryptonContextMenuItem;
                if (item == null) return;

                // Items whose Tag converts to an empty string do nothing when clicked.
                var url = TypeConvert.ToString(item.Tag);
                if (url.Length == 0) return;

                //现在下载
                if (url == "AppUpdate")
                {
                    // Update checks need the network, so offline clicks only show a message.
                    if (!Program.IsOnline)
                    {
                        AppFun.ShowErrorMessage("对不起，请先连接互联网", "在线更新");
                        return;
                    }
                    this.CheckAppVersion(false);
                }
                else if (url == "AboutBox")
                {
                    frmAbout f = new frmAbout();
                    f.ShowDialog();
                }
                else if (url == "UserManage")
                {
                    DoMember();
                }
                else if (url == "ClearCache")	//清除缓存数据
                {
                    try
                    {
                        // A failure while clearing the database is shown to the user instead of
                        // being swallowed by the outer catch.
                        CusSettingHelper dal = new CusSettingHelper();
                        dal.ClearDBData();
                        AppFun.ShowInformationMessage("已经成功清除系统数据缓存.", "清除数据");
                    }
                    catch (Exception ex)
                    {
                        AppFun.ShowErrorMessage(ex.Message, "清除数据");
                    }
                }
                else if (TypeConvert.ToString(item.Tag).Length > 0)
                {
                    FileHelper.OpenHTML(TypeConvert.ToString(item.Tag));
                }
            }
            catch
            {
            }
        }



		
		//点击课程
		private void lnkCourseHelperMenu_LinkClicked(object sender, System.EventArgs e)
		{
            // The link's Location is converted with panBottom1.PointToScreen, which treats it as
            // relative to that panel, so the menu drops from the link itself.
            cmCourse.Show(this, panBottom1.PointToScreen(lnkCourseHelperMenu.Location));
		}

        private void CourseMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                KryptonContextMenuItem item = sender as KryptonContextMenuItem;
                if (item == null)
                {
                    return;
                }

                // Dispatches on the item's Tag. Tags with no matching case do nothing.
                switch (TypeConvert.ToString(item.Tag))
                {
                    case GlobalVariable.SelectCourseByWeb:
                        #region 通过互联网选择
                        // Switching courses over the network is refused when offline, while the
                        // current course is still downloading, and unless the user answers Yes.
                        if (Program.IsOnline == false)
                        {
                            AppFun.ShowErrorMessage("对不起，没有网络不能使用此功能。", "选择课程");
                            return;
                        }
                        if (this.downloadingSubject)
                        {
                            AppFun.ShowErrorMessage("对不起，正在学习的课程下载中不能转换课程。", "选择课程");
                            return;
                        }

                        if (AppFun.ShowQuestionMessage("转换课程需要花费比较长的时间，一般1-2小时。是否用网络转换课程?", "执行提示") != DialogResult.Yes)
                        {
                            return;
                        }

                        try
                        {
                            // Only a return value of 1 triggers the reload. Panels that are not
                            // visible are left untouched.
                            if (DownloadCourseChapterAndSubject(_curCourseId, _curCourseType, true, false) == 1)
                            {
                                if (panTest != null && panTest.Visible)
                                {
                                    panTest.LoadChapter(_curCourseId, _curCourseType, true);
                                }
                                if (panRemember != null && panRemember.Visible)
                                    panRemember.LoadChapter(_curCourseId, _curCourseType);
                                if (panWrongList != null && panWrongList.Visible)
                                {
                                    panWrongList.LoadChapter(_curCourseId, _curCourseType);
                                }

                                if (panCollectList != null && panCollectList.Visible)
                                    panCollectList.LoadChapter(_curCourseId, _curCourseType);
                            }
                        }
                        catch (Exception ex)
                        {
                            AppFun.ShowErrorMessage(ex.Message, "选择课程");
                        }
                        #endregion
                        break;
                    case GlobalVariable.SelectSubjectFromFile:
                        // The constant itself is the argument passed to OpenFile.
                        TALVITOR.Utility.FileHelper.OpenFile(GlobalVariable.SelectSubjectFromFile);
                        break;
                    case "SelectHost":
                        #region 选择服务器
                        try
                        {
                            var f = new frmSelectHost();
                            // Cancelling the host dialog leaves the current download host
                            // unchanged.
                            if (f.ShowDialog() != DialogResult.OK) break;

                            AppFun.CreateWaitDialog("正在加载...");
                            try
                            {
                                // Errors from re-initialising the host are swallowed, and finally
                                // always closes the wait dialog.
                                this.InitDownloadHost();
                            }
                            catch { }
                            finally { AppFun.StopWaitDialog(); }
                        }
                        catch { }
                        #endregion
                        break;
                }
            }
            catch
            {
            }
        }

        #endregion

        /// <summary>
        /// 初始化消息提示
        /// </summary>
        private void _initMessage()
        {
            // A zero-size picture box marks the ad area as not yet laid out. ShowNextPhotoAD
            // checks for height 0 and does the first layout then.
            picAD.Size = new System.Drawing.Size(0, 0);
            lblSystemMsg.Text = string.Empty;

            dalMsg = new MessageHelper();
            int intSecond = dalMsg.GetMessageShowPeriod();
            int intSecond2 = dalMsg.GetPhotoADShowPeriod();

            // Both periods come from settings in seconds. For example, 30 gives 30000 ms. The
            // notice timer first fires after one second, while the photo timer fires immediately.
            // A period of 0 makes a System.Threading.Timer fire only once. Callbacks run on
            // thread-pool threads.
            t_checkmessage = new System.Threading.Timer(new TimerCallback(ShowNextMessgae), null, 1000, intSecond * 1000);
            t_checkphonead = new System.Threading.Timer(new TimerCallback(ShowNextPhotoAD), null, 0, intSecond2 * 1000);
        }
        /// <summary>
        /// 显示公告
        /// </summary>
        /// <param name="state"></param>
        private void ShowNextMessgae(object state)
        {
            // Rotation stops for good once the label starts with the finish message or the "no
            // notice" text. Ticks are also skipped while the form is hidden.
            if (!this.Visible || lblSystemMsg.Text.StartsWith(GlobalVariable.DefaultSystemFinishMessage) || lblSystemMsg.Text.StartsWith("没有找到公告。"))
            {
                return;
            }

            // With no current course, notices pause while the simulation message panel is showing.
            // With a course, they pause while the test-count panel is showing.
            if (_curCourseId == 0)
            {
                if (panMsgOfSimulation.Visible == true)
                {
                    return;
                }
            }
            else
            {
                if (panTestcount.Visible == true)
                {
                    return;
                }
            }

            lock (lockMessge)
            {
                try
                {
                    #region 显示广告词
                    // Skipped ticks are not counted. The first tick loads the table and the count
                    // reaches 1. After 99 more counted ticks it is 100, so the next tick reloads
                    // the table and restarts at the first row.
                    if (showMessageCount == 0 || showMessageCount >= 100)
                    {
                        if (tblMessageList != null) tblMessageList.Dispose();

                        tblMessageList = dalMsg.LoadMessage(_curCourseId);
                        showMessageIndex = -1;
                        showMessageCount = 0;
                    }
                    showMessageCount++;

                    if (tblMessageList != null && tblMessageList.Rows.Count > 0)
                    {
                        // The index advances and wraps. With three rows the order is 0, 1, 2, 0.
                        // With a single row, the next index wraps back to the current one, so
                        // after the first display the label is never rewritten.
                        int intPre = showMessageIndex, intCur = intPre + 1;
                        if (intCur >= tblMessageList.Rows.Count)
                            intCur = 0;
                        if (intPre != intCur)
                        {
                            DataRow dr = tblMessageList.Rows[intCur];
                            showMessageIndex = intCur;
                            // Invoke blocks this pool thread until the UI has run the delegate,
                            // and lockMessge is held meanwhile, so the photo ad callback waits.
                            this.Invoke(new EventHandler(
                                delegate
                                {
                                    int cnInv = TypeConvert.ToInt(dr["CourseId"]);
                                    // A CourseId of 0 means the notice applies to every course.
                                    // Rows for another course still use up their turn but leave
                                    // the previous text in place.
                                    if (cnInv == 0 || cnInv == _curCourseId)
                                    {
                                        // Notice text is stored encrypted and is decrypted only
                                        // for display.
                                        lblSystemMsg.Text = DESEncrypt.DecryptToString(Convert.ToString(dr["MsgText"]));     //具体消息
                                        // The Tag holds the notice's page path, which
                                        // lblSystemMsg_LinkClicked reads when the label is
                                        // clicked.
                                        lblSystemMsg.Tag = Convert.ToString(dr["HtmlPath"]);    //消息对应的URL

                                        // Only a non-empty notice shows the hand cursor.
                                        if (lblSystemMsg.Text.Length > 0)
                                        {
                                            lblSystemMsg.Cursor = Cursors.Hand;
                                        }
                                        else
                                        {
                                            lblSystemMsg.Cursor = Cursors.Default;
                                        }
                                    }
                                }));
                        }
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    AppFun.WriteErrorLogToFile("显示广告词出现异常:" + ex.Message);
                }
            }
        }

        private void ShowNextPhotoAD(object state)
        {
            // Picture ads rotate only while the form and the home panel are visible.
            if (!this.Visible || panHome.Visible == false)
            {
                return;
            }

            lock (lockMessge)
            {
                try
                {
                    #region 显示图片广告

                    // Uses the same reload-every-100-counted-ticks scheme as the text notices, but
                    // keeps its own counter.
                    if (showPhotoADCount == 0 || showPhotoADCount >= 100)
                    {
                        if (tblImageList != null) tblImageList.Dispose();

                        tblImageList = dalMsg.LoadPhotoAd();
                        picAD.Tag = -1;
                        showPhotoADCount = 0;
                    }
                    showPhotoADCount++;

                    if (tblImageList != null && tblImageList.Rows.Count > 0)
                    {
                        // The current position lives in picAD.Tag, which is reset to -1 on every
                        // reload so the next tick shows row 0.
                        int intPre = TypeConvert.ToInt(picAD.Tag), intCur = intPre + 1;
                        if (intCur >= tblImageList.Rows.Count)
                            intCur = 0;
                        if (intPre != intCur)
                        {
                            DataRow dr = tblImageList.Rows[intCur];
                            picAD.Tag = intCur;
                            // Rows without image data in column 5 still advance the index but
                            // leave the previous image on screen.
                            if (dr[5] != DBNull.Value)
                            {
                                #region 加载图片
                                this.Invoke(new EventHandler(
                                    delegate
                                    {
                                // The layout runs only on the first image, while the box still has
                                // the zero size set by _initMessage. The settings fall back to
                                // 247, 8, 396 and 71 when they are missing.
                                if (picAD.Size.Height == 0)
                                {
                                    CusSettingHelper dalSetting = new CusSettingHelper();
                                    int defLeft = TypeConvert.ToInt(dalSetting.GetValue(GlobalVariable.Opiton_DefImageAdPhotoLeft), 247);
                                    int defTop = TypeConvert.ToInt(dalSetting.GetValue(GlobalVariable.Opiton_DefImageAdPhotoTop), 8);
                                    int photoSizeWidth = TypeConvert.ToInt(dalSetting.GetValue(GlobalVariable.Opiton_DefImageAdPhotoWidth), 396);
                                    int photoSizeHeight = TypeConvert.ToInt(dalSetting.GetValue(GlobalVariable.Opiton_DefImageAdPhotoHeight), 71);

                                    int location_type = TypeConvert.ToInt(dalSetting.GetValue(GlobalVariable.Opiton_DefImageAdPhotoLocationType), 0);
                                    // Type 2 centres the ad horizontally. With a form width of
                                    // 1000 and a width of 396, left is 302. With a form width of
                                    // 450 the result is 27, which is 50 or less, so 200 is used.
                                    if (location_type == 2)
                                    {
                                        defLeft = (this.Width - photoSizeWidth) / 2;
                                        if (defLeft <= 50) defLeft = 200;
                                    }
                                    picAD.Location = new Point(defLeft, defTop);
                                    picAD.Size = new Size(photoSizeWidth, photoSizeHeight);
                                    // Type 1 anchors the ad top-right so it follows the right edge
                                    // on resize. Type 2 centres the image and anchors the ad to
                                    // the top only. Type 0 keeps the designer's anchor.
                                    if (location_type > 0)
                                    {
                                        if (location_type == 1)
                                        {
                                            picAD.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                                        }
                                        else
                                        {
                                            picAD.SizeMode = PictureBoxSizeMode.CenterImage;
                                            picAD.Anchor = AnchorStyles.Top;
                                        }
                                    }
                                }
                                // The box's Text holds the decrypted link from column 3, which
                                // picAD_Click opens.
                                picAD.Text = VariableHelper.DecryptToString(dr[3]);
                                picAD.Image = TypeConvert.BytetoImage((byte[])dr[5]);

                                if (picAD.Text.Length > 0)
                                {
                                    picAD.Cursor = Cursors.Hand;
                                }
                                else
                                {
                                    picAD.Cursor = Cursors.Default;
                                }
                                    }));
                                #endregion
                            }
                        }
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    AppFun.WriteErrorLogToFile("显示图片广告出现异常:" + ex.Message);
                }
            }
        }

        private void picAD_Click(object sender, EventArgs e)
        {
            try
            {
                string url = picAD.Text;
                // Only absolute http or https URLs are launched. The Process object is released
                // right after starting, and the launched program keeps running.
                if (url.Length > 0 && IsWebUrl(url))
                {
                    Process p = new Process();
                    p.StartInfo.FileName = url;
                    p.Start();
                    p.Close();
                    p.Dispose();
                }
            }
            catch
            {
            }
        }



        private void lblSystemMsg_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                string url = TypeConvert.ToString((sender as Control).Tag);
                // The ".htm" substring test also matches ".html". IsHtmlTarget then decides
                // whether the target may be opened.
                if (url.Length > 0 && url.IndexOf(".htm") != -1 && IsHtmlTarget(url))
                {

                    Process p = new Process();
                    p.StartInfo.FileName = url;
                    p.Start();
                    p.Close();
                    p.Dispose();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Accepts only absolute URIs with an http or https scheme. Relative strings and other
        /// schemes return false.
        /// </summary>
        private static bool IsWebUrl(string url)
        {
            Uri uri;
            return Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        /// <summary>
        /// Web URLs pass whatever their extension. Other absolute non-file URIs are refused. Local
        /// paths and file URIs pass only with a .htm or .html extension, in any letter case. For
        /// example, C:\docs\a.HTML passes and C:\docs\a.txt does not.
        /// </summary>
        private static bool IsHtmlTarget(string url)
        {
            if (IsWebUrl(url)) return true;
            Uri uri;
            if (Uri.TryCreate(url, UriKind.Absolute, out uri) && !uri.IsFile) return false;
            string ext = System.IO.Path.GetExtension(url);
            return string.Equals(ext, ".htm", StringComparison.OrdinalIgnoreCase)
                || string.Equals(ext, ".html", StringComparison.OrdinalIgnoreCase);
        }

        #region 模拟考试效果
        /// <summary>
        /// 刷新模拟考试效果
        /// </summary>
        /// <param name="subClassId"></param>
        private void RefreshSimulationlogList(int subClassId)
        {
            // Does nothing offline or when the same subclass as last time is requested, so
            // repeated calls for one subclass do not query again.
            if (Program.IsOnline == false || subClassId == preSubClassId_ShowLog)
                return;
            if (subClassId == 0)
            {
                // A value of 0 means the user's default subclass. When there is none, the method
                // returns before preSubClassId_ShowLog is updated, so the next call tries again.
                subClassId = _courseHelper.GetMyDefaultSubClassId();
                if (subClassId == 0)
                    return;
            }
            if (dalCusMsg == null)
            {
                dalCusMsg = new CustomerRHelper();
            }
            var tblN = dalCusMsg.LoadSimulationLog(subClassId, string.Empty);
            if (tblN.Rows.Count > 0)
            {
                // The key lets the merge below find existing RecordIds.
                tblN.PrimaryKey = new System.Data.DataColumn[] { tblN.Columns["RecordId"] };
                if (this.tblSimulationlog == null)
                {
                    // Built on the first non-empty load. New rows carry only RecordId and
                    // subClassId, with an empty picture and summary and a publisher of 0.
                    this.tblSimulationlog = new DataTable();
                    this.tblSimulationlog.Columns.Add("RecordId", typeof(long));
                    this.tblSimulationlog.Columns.Add("Picture", typeof(string));
                    this.tblSimulationlog.Columns.Add("CreateSummary", typeof(string));
                    this.tblSimulationlog.Columns.Add("PublisherId", typeof(short));
                    this.tblSimulationlog.Columns.Add("SubClassId", typeof(short));

                    this.tblSimulationlog.PrimaryKey = new System.Data.DataColumn[] { this.tblSimulationlog.Columns["RecordId"] };
                    foreach (DataRow dnew in tblN.Rows)
                    {
                        this.tblSimulationlog.Rows.Add(new Object[] {
                            dnew["RecordId"],string.Empty,string.Empty,0,subClassId
                            });
                    }
                }
                else
                {
                    foreach (DataRow dnew in tblN.Rows)
                    {
                        // Only RecordIds not already present are added. Existing rows, including
                        // those from earlier subclasses, are kept as they are.
                        var drx = this.tblSimulationlog.Rows.Find(dnew["RecordId"]);
                        if (drx == null)
                        {
                            this.tblSimulationlog.Rows.Add(new Object[] {
                            dnew["RecordId"],string.Empty,string.Empty,0,subClassId
                            });
                        }
                    }
                }
                // Marks the added rows as unchanged, so the table holds no pending changes.
                this.tblSimulationlog.AcceptChanges();
            }
            else if (tblSimulationlog != null)
            {
                // An empty load clears every row from the table, including rows from other
                // subclasses.
                tblSimulationlog.Clear();
            }
            // Remembering the subclass lets the early return skip the next identical request, and
            // the display index restarts at -1.
            preSubClassId_ShowLog = subClassId;
            showSimulationlogIndex = -1;
        }
        #endregion
    }
}
