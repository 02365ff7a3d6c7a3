/*
 * Synchronizes server data into the local database from a main form, and pushes refreshes back to
 * the UI. Base-item change lists are compared by date, and changed items are downloaded. A
 * course's chapters, outlines and subject ids are then pulled, or the whole course is fetched as a
 * file. Full subject details are downloaded last, spread over thread-pool workers that fill a
 * shared table under a lock, while a separate writer runs and event handles gate completion. The
 * downloading, downloadingSubject and downloadingFullInfo flags and the lockDownSubject lock keep
 * these steps from overlapping, and UI work is marshalled through Invoke or BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TALVITOR.BLLClient;
using TALVITOR.DBUtility;
using TALVITOR.ExamClient.Common;
using TALVITOR.ExamClient.Forms;
using TALVITOR.ExamClient.Properties;
using TALVITOR.ExamClient.Subject;
using TALVITOR.Utility;
namespace TALVITOR.ExamClient
{
    public partial class frmMain : BaseMainForm
    {
        #region 系统基本功能
        /// <summary>
        /// Shows connection state in lblSystemMsg, which stays visible either way. When offline it
        /// shows the red connection-failure text. When online it turns the text white and clears it
        /// only if it still holds that failure text, so any other message set elsewhere stays on
        /// screen.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] //防止方法内联优化
        private void SetOnlineShow(bool online)
        {
            if (!online)
            {
                lblSystemMsg.Text = "服务器连通失败";
                lblSystemMsg.ForeColor = Color.Red;
                lblSystemMsg.Visible = true;
            }
            else
            {
                if (lblSystemMsg.Text == "服务器连通失败")
                {
                    lblSystemMsg.Text = "";
                }
                lblSystemMsg.ForeColor = Color.White;
                lblSystemMsg.Visible = true;
            }
        }
        
        #region 基础数据同步
        /// <summary>
        /// Runs as a callback whose state argument is ignored. It downloads every base item whose
        /// server change date is newer than the local one, then writes the download note. The lock
        /// on downloadBaseItem together with the downloading flag lets only one run proceed, and
        /// the flag is reset in the outer finally on every exit path. StartDownloadCourseFromServer
        /// also reads downloading, so it skips its work while this method runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] //防止方法内联优化
        private void StartDownLoadBaseItemFromServer(object state)
        {
            lock (downloadBaseItem)
            {
                // Testing and setting downloading inside the lock means two callbacks that fire
                // together cannot both pass this check.
                if (Program.IsOnline == false || this.downloading == true)
                {
                    return;
                }
                this.downloading = true;
                try
                {
                    // clsdown is created lazily on the first run and then reused by later runs.
                    if (clsdown == null)
                    {
                        clsdown = new ClientDataExchange(DatabaseType.SqlServer, Program.MachineId);
                    }
                    // When BeginDownload refuses, this return happens before the inner try.
                    // EndDownload is then not called, but the outer finally still clears
                    // downloading.
                    if (clsdown.BeginDownload() == false)
                    {
                        return;
                    }
                    try
                    {
                        DataTable tblremote = clsdown.LoadRemoteBaseItemChangeList();
                        DataTable tbllocal = clsdown.LoadLocalBaseItemChangeList();
                        // An empty filter with the sort "ItemId" returns every remote row ordered
                        // by ItemId, so items are processed in id order.
                        foreach (DataRow rowremote in tblremote.Select("", "ItemId"))
                        {
                            // Remote rows with a null ChangeDate are never considered for
                            // download.
                            if (rowremote["ChangeDate"] != DBNull.Value)
                            {
                                // Only items that already have a local row are downloaded. A
                                // remote item with no matching local ItemId is skipped.
                                DataRow[] rowlocals = tbllocal.Select("ItemId=" + rowremote["ItemId"].ToString());
                                if (rowlocals.Length > 0)
                                {
                                    DataRow rowlocal = rowlocals[0];
                                    string localDate = TypeConvert.ToDateTimeString(rowlocal["ChangeDate"]);
                                    // A download happens when the local date string is empty or
                                    // sorts before the remote ChangeDate string. Both strings come
                                    // from TypeConvert.ToDateTimeString and are compared with
                                    // String.CompareTo.
                                    if (localDate.Length == 0 || localDate.CompareTo(TypeConvert.ToDateTimeString(rowremote["ChangeDate"])) < 0)
                                    {//下载
                                        string itemName = rowlocal["ItemName"].ToString();
                                        // isUpdate is true only when a local date exists and sorts
                                        // before the remote ImportDate. An empty local date always
                                        // gives false.
                                        bool isUpdate = (localDate.Length > 0 && localDate.CompareTo(TypeConvert.ToDateTimeString(rowremote["ImportDate"])) < 0);
                                        clsdown.DownloadBaseItem(itemName,
                                            isUpdate,
                                            TypeConvert.ToDateTimeString(rowlocal["ChangeDate"]),
                                            TypeConvert.ToDateTimeString(rowremote["ChangeDate"]));
                                        // After each download, three item names trigger a UI
                                        // refresh. Subject and Course use synchronous Invoke, so
                                        // this thread waits for the UI handler while it still
                                        // holds downloadBaseItem. CusSetting is posted with
                                        // BeginInvoke when called off the UI thread, and called
                                        // directly otherwise.
                                        if (itemName == MessageIdentitys.BaseItemName_Subject)
                                        {
                                            this.Invoke(new EventHandler(OnBaseItemChapterChanged));
                                        }
                                        else if (itemName == MessageIdentitys.BaseItemName_Course)
                                        {
                                            this.Invoke(new EventHandler(OnBaseItemCourseChanged));
                                        }
                                        else if (itemName == MessageIdentitys.BaseItemName_CusSetting)
                                        {
                                            if (this.InvokeRequired)
                                            {
                                                this.BeginInvoke(new EventHandler(OnInitPara), new object[] { this, new EventArgs() });
                                            }
                                            else
                                            {
                                                OnInitPara(this, new EventArgs());
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        //下载完成，写上最后一次下载日志，以便提高效率
                        clsdown.DownloadWriteNoteAndErrorAuditStatus();
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        // Runs only after BeginDownload succeeded, and closes the download session
                        // whether the item loop finished or threw.
                        clsdown.EndDownload();
                    }
                }
                catch (Exception ex)
                {
                    // The log entry holds a timestamp and the stack trace, without the exception
                    // message.
                    AppFun.WriteErrorLogToFile(DateTime.Now.ToString("yyyyMMdd HH:mm:ss")
                        + ex.StackTrace);
                }
                finally
                {
                    this.downloading = false;
                }
            }
        }
        /// <summary>
        /// Reloads the course list for the current parent and sub class ids into buyCoursePanel.
        /// Its EventHandler signature lets it be passed as a UI callback. Any exception is
        /// swallowed, so on failure the panel keeps its old list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] //防止方法内联优化
        private void ReloadCourse(object sender, EventArgs e)
        {
            try
            {
                var tbl = _courseHelper.LoadCourseList(_curParentClassId, _curSubClsssId);
                this.buyCoursePanel.LoadCourseList(tbl, false);
            }
            catch
            {

            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)] //防止方法内联优化
        private void ReloadCusSetting()
        {
        }
        
        #endregion
        #region 题库下载
        /// <summary>
        /// Callback that re-syncs the current course in the background. It calls
        /// DownloadCourseChapterAndSubject with rebuild false and runningInThread true. Only a
        /// return value of 1 shows the success message and refreshes the chapter panels. Results 0
        /// and -1 end silently.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] //防止方法内联优化
        private void StartDownloadCourseFromServer(object state)
        {//开启线程，后台下载
            // This check of downloading is made before taking the lock, so a run starts only when
            // no base-item download is active at that moment.
            if (downloading)
            {
                return;
            }
            lock (this)
            {
                try
                {
                    // With runningInThread true, no simple wait dialog is created, and any
                    // full-info download runs on this same thread instead of a new one.
                    if (this.DownloadCourseChapterAndSubject(_curCourseId, _curCourseType, false, true) == 1)
                    {
                        AppFun.ShowInformationMessage("题库更新成功", 2);
                        if (this.InvokeRequired)
                        {
                            this.BeginInvoke(new EventHandler(ReloadPanelChanpter), new object[] { this, new EventArgs() });
                        }
                        else
                        {
                            ReloadPanelChanpter(this, new EventArgs());
                        }
                    }
                }
                catch (Exception ex)
                {
                    // This catch sees exceptions thrown outside the callee's own try block, such
                    // as those from the district dialog or the file downloader path.
                    AppFun.ShowErrorMessage(ex.Message, this.Text);
                }
            }
        }
        /// <summary>
        /// Pushes the current course id and type into each chapter panel that has been created;
        /// panTest also receives a true flag. Callers marshal it onto the UI thread with
        /// BeginInvoke when needed. One exception swallows the rest, so a throwing panel leaves the
        /// panels after it unrefreshed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] //防止方法内联优化
        internal void ReloadPanelChanpter(object sender, EventArgs e)
        {
            try
            {
                if (panMyCenter != null)
                {
                    panMyCenter.LoadChapter(this._curCourseId, this._curCourseType);
                }
                if (panTest != null)
                {
                    panTest.LoadChapter(this._curCourseId, this._curCourseType, true);
                }
                if (panSimulationList != null)
                {
                    panSimulationList.LoadChapter(this._curCourseId, this._curCourseType);
                }
                if (panWrongList != null)
                {
                    panWrongList.LoadChapter(this._curCourseId, this._curCourseType);
                }
                if (panCollectList != null)
                {
                    panCollectList.LoadChapter(this._curCourseId, this._curCourseType);
                }
                if (panRemember != null)
                {
                    panRemember.LoadChapter(this._curCourseId, this._curCourseType);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Brings a course's local chapters, outlines and subjects up to date, with rebuild
        /// clearing local data first. Returns 1 when something was downloaded or cleared, or when a
        /// file download succeeded. Returns 0 when offline, busy, unchanged or failed, and -1 when
        /// the user cancels the district dialog. It holds lockDownSubject, which
        /// DownloadSubjectFullInfo also takes, for its whole run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] //防止方法内联优化
        internal int DownloadCourseChapterAndSubject(int courseId, int courseType,
            bool rebuild, bool runningInThread)
        {
            //先检查课程内用到的环节是否存在，如存在，下载数据到本地。如不存在，则使用原先的技术 
            lock (lockDownSubject)
            {
                // downloadingSubject is set to true by DownloadSubjectFullInfo once a full-info
                // download has started. While it is true, every call here returns 0.
                if (Program.IsOnline == false || downloadingSubject)
                {
                    return 0;
                }
                // A fresh ClientDataExchange is used per call; the shared clsdown is not reused.
                var cde = new ClientDataExchange(DatabaseType.SqlServer, Program.MachineId);
                string district = string.Empty;
                // The district is only looked up when the course has district-specific content;
                // otherwise it stays an empty string for every load below.
                if (cde.CheckHadDistrictInCourse(courseId))
                {
                    district = CusSettingHelper.GetSettingValue("district");
                    // An empty or "sh" setting asks the user to choose a district. The choice is
                    // used for this call only and is not written back by this code.
                    if (district.Length == 0 || district == "sh")
                    {
                        frmSelectDistrict frm = new frmSelectDistrict(false);
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            district = frm.SelectedDistrict;
                        }
                        else
                        {
                            return -1;
                        }
                    }
                }

                // hadNewProcess is true when a local download log exists for the course. A rebuild
                // skips the check, so it stays false.
                bool hadNewProcess = false;
                if (rebuild == false)
                {
                    //检查是否本地已有同步记录
                    hadNewProcess = cde.CheckHadCourseDownloadLog(courseId);
                }
                // On a first sync or a rebuild, when the "fileend" setting is not "true", the
                // whole course comes from the file downloader and the method returns before any
                // table-based sync.
                if (rebuild || (hadNewProcess == false))
                {
                    if (CusSettingHelper.GetSettingValue("fileend") != "true")
                    {
                        //文件型的单独下载
                        SubjectFileDownloader fileDownloader = new SubjectFileDownloader();
                        this.CreateProcessWaitDialog(0);
                        // The handler is attached to a fresh downloader on every call. Its status
                        // events drive the progress dialog and close it when chapters finish.
                        fileDownloader.DownloaderStatusChanged += new DownloaderMessageEventHandler(fileDownloader_DownloaderStatusChanged);
                        // DoEvents lets the newly created progress dialog paint before the
                        // blocking DownloadCourseFile call.
                        System.Windows.Forms.Application.DoEvents();
                        if (fileDownloader.DownloadCourseFile(courseId, courseType, district))
                        {
                            // Success returns with the progress dialog still open;
                            // fileDownloader_DownloaderStatusChanged closes it on a Type of 12 or
                            // more. Failure closes it here.
                            return 1;
                        }
                        else
                        {
                            this.StopProcessWaitDialog();
                            return 0;
                        }
                    }
                }
                string currentDataTime = string.Empty;
                bool result = false;
                bool showWait = false;
                // One connection stays open across the chapter, outline and subject steps and is
                // closed in the finally block.
                cde.Connect.Open();
                try
                {
                    // Chapters and outlines are queried with courseType + 10 (a type of 1 becomes
                    // 11), while subjects below use courseType unchanged. currentDataTime is
                    // overwritten by each load, and each Update call uses the value from its own
                    // load.
                    DataTable tblChapter = cde.LoadCourseChapterIdNeedDownload(courseId, courseType + 10, district, rebuild, out currentDataTime);
                    if (tblChapter != null)
                    {
                        // A rebuild enters this block even with zero rows, so local chapters are
                        // cleared although nothing new arrives.
                        if (tblChapter.Rows.Count > 0 || rebuild)
                        {
                            // The simple wait dialog is shown at most once per call, and only when
                            // running on the caller's thread. showWait records that it is up.
                            if (runningInThread == false && showWait == false)
                            {
                                showWait = AppFun.CreateWaitDialog(Resources.downchapter, false);
                            }
                            if (rebuild)
                            {//清除本地题目
                                //整体清除
                                cde.ClearLocalChapter(courseId, tblChapter);
                            }
                            if (tblChapter.Rows.Count > 0)
                            {
                                var sqllist = new DBCommandItemCollection();
                                // A "fileid" column marks file-type content, which is passed as
                                // one whole table. Otherwise each ChapterId is fetched separately.
                                // All resulting commands, plus the change-date update, run in one
                                // ExecuteDBCommandItems call.
                                if (tblChapter.Columns.Contains("fileid"))
                                {//文件型
                                    cde.DownloadCourseChapter(tblChapter, ref sqllist);
                                }
                                else
                                {
                                    foreach (DataRow dr in tblChapter.Rows)
                                    {
                                        cde.DownloadCourseChapter(TypeConvert.ToInt(dr["ChapterId"]), ref sqllist);
                                    }
                                }
                                cde.UpdateCourseChapterChangeDate(courseId, currentDataTime, ref sqllist);
                                if (sqllist.Count > 0)
                                {
                                    cde.ExecuteDBCommandItems(sqllist);
                                }
                                // result becomes true only when rows were downloaded. A rebuild
                                // that only cleared data leaves it false.
                                result = true;
                            }
                        }
                    }
                    // Outlines follow the same pattern as chapters: clear on rebuild, batch
                    // commands, then record the change date.
                    DataTable tblOutline = cde.LoadCourseOutlineIdNeedDownload(courseId, courseType + 10, district, rebuild, out currentDataTime);
                    if (tblOutline != null)
                    {
                        if (tblOutline.Rows.Count > 0 || rebuild)
                        {
                            if (runningInThread == false && showWait == false)
                            {
                                showWait = AppFun.CreateWaitDialog(Resources.downchapter, false);
                            }
                            if (rebuild)
                            {//清除本地题目
                                //整体清除
                                cde.ClearLocalOutline(courseId, tblOutline);
                            }
                            if (tblOutline.Rows.Count > 0)
                            {
                                var sqllist = new DBCommandItemCollection();
                                if (tblOutline.Columns.Contains("fileid"))
                                {//文件型
                                    cde.DownloadCourseOutline(tblOutline, ref sqllist);
                                }
                                else
                                {
                                    foreach (DataRow dr in tblOutline.Rows)
                                    {
                                        cde.DownloadCourseOutline(TypeConvert.ToInt(dr["OutlineId"]), ref sqllist);
                                    }
                                }
                                cde.UpdateCourseOutlineChangeDate(courseId, currentDataTime, ref sqllist);
                                if (sqllist.Count > 0)
                                {
                                    cde.ExecuteDBCommandItems(sqllist);
                                }
                                result = true;
                            }
                        }
                    }
                    // hadSubjectFull records that new subject ids arrived, so their full details
                    // must be fetched afterwards.
                    bool hadSubjectFull = false;
                    // The argument order differs from the chapter and outline loads: rebuild comes
                    // before district here.
                    DataTable tblSubject = cde.LoadCourseSubjectIdNeedDownload(courseId, courseType, rebuild, district, out currentDataTime);
                    if (tblSubject != null)
                    {
                        if (tblSubject.Rows.Count > 0 || rebuild)
                        {
                            if (runningInThread == false && showWait == false)
                            {
                                showWait = AppFun.CreateWaitDialog(Resources.downchapter, false);
                            }
                            if (rebuild)
                            {//清除本地题目
                                //整体清除
                                cde.ClearLocalSubject(courseId, tblSubject);
                            }
                            if (tblSubject.Rows.Count > 0)
                            {
                                var sqllist = new DBCommandItemCollection();

                                // Subjects are fetched in one call for the whole table, with no
                                // file-type branch.
                                cde.DownloadCourseSubjectSimple(courseId, tblSubject, ref sqllist);
                                cde.UpdateCourseSubjectChangeDate(courseId, currentDataTime, ref sqllist);
                                if (sqllist.Count > 0)
                                {
                                    cde.ExecuteDBCommandItems(sqllist);
                                }

                                hadSubjectFull = true;
                                result = true;
                            }
                        }
                    }
                    // Three cases follow. With no local log (a first sync or a rebuild), the item
                    // delete date is recorded. With a log and changes downloaded, local items the
                    // server no longer has are cleared. With a log and no changes, the server is
                    // asked whether anything was deleted, and any deletion counts as a result.
                    if (hadNewProcess == false)
                    {
                        //更新最后一次同步时间
                        cde.UpdateCourseItemDeleteDate(courseId, true);
                    }
                    else if (result)
                    {
                        //本次不存在课程下载，自行删掉条目
                        cde.ClearCourseItemNotInServer(courseId, courseType, true);
                    }
                    else
                    {
                        if (cde.CheckHadDeleteCourseItemInServer(courseId, courseType, true))
                        {
                            if (runningInThread == false && showWait == false)
                            {
                                showWait = AppFun.CreateWaitDialog(Resources.downchapter, false);
                            }
                            cde.ClearCourseItemNotInServer(courseId, courseType, true);
                            result = true;
                        }
                    }

                    //下载全部题目信息
                    if (hadSubjectFull == false)
                    {
                        // Even when no subject ids changed, locally stored subjects may still lack
                        // their full details.
                        hadSubjectFull = cde.NeedDownloadFullSubjectInfo(courseId);
                    }
                    if (hadSubjectFull)
                    {
                        // The simple wait dialog closes before the progress dialog opens, so only
                        // one is shown.
                        if (showWait)
                        {
                            AppFun.StopWaitDialog();
                        }
                        CreateProcessWaitDialog(courseId);
                        // Inline, the same thread re-enters lockDownSubject. The new thread
                        // instead blocks on that lock until this method returns and releases it,
                        // so the full-info download always starts after this sync ends.
                        if (runningInThread)
                        {
                            DownloadSubjectFullInfo(courseId);
                        }
                        else
                        {
                            Thread mythread = new Thread(new ParameterizedThreadStart(DownloadSubjectFullInfo));
                            mythread.Start(courseId);
                            System.Windows.Forms.Application.DoEvents();
                        }
                    }
                    

                }
                catch (Exception ex)
                {
                    // The log keeps the exception message, and the user sees only a generic
                    // failure notice.
                    AppFun.WriteErrorLogToFile("章节下载失败(" + ex.Message);
                    AppFun.ShowErrorMessage("章节下载失败!", "同步");
                }
                finally
                {
                    // StopWaitDialog is called on every exit from the try, whether or not a wait
                    // dialog was shown.
                    cde.Connect.Close();
                    AppFun.StopWaitDialog();
                }
                return (result ? 1 : 0);
            }
        }
        /// <summary>
        /// Maps file downloader status codes to the progress dialog. 0 starts a download, 10 starts
        /// an install, 1 and 11 add progress, and 2 finishes a subject. 12 or more refreshes the
        /// chapter panels and closes the dialog. Other codes, such as 3 through 9, are ignored.
        /// Each dialog call is skipped when waitform_process is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] //防止方法内联优化
        void fileDownloader_DownloaderStatusChanged(object sender, DownloaderMessageEventArgs e)
        {
            if (e.Type == 0)
            {//开始下载资源文件
                if (this.waitform_process != null)
                {
                    this.waitform_process.StartDownloadSubject(e.Value);
                }
            }
            else if (e.Type == 10)
            {//开始安装资源文件
                if (this.waitform_process != null)
                {
                    this.waitform_process.StartInstallSubject(e.Value);
                }
            }
            else if (e.Type == 1 || e.Type == 11)
            {//增加进度
                if (this.waitform_process != null)
                {
                    this.waitform_process.AddProcessValue(e.Value);
                }
            }
            else if (e.Type == 2)
            {//完成
                if (this.waitform_process != null)
                {
                    this.waitform_process.FinishDownloadSubject();
                }
            }
            else if (e.Type >= 12)
            {//章节下载完成
                // The refresh is posted with BeginInvoke when off the UI thread, and any failure
                // is swallowed so that StopProcessWaitDialog below still runs.
                try
                {
                    if (this.InvokeRequired)
                    {
                        this.BeginInvoke(new EventHandler(ReloadPanelChanpter), new object[] { this, new EventArgs() });
                    }
                    else
                    {
                        ReloadPanelChanpter(this, new EventArgs());
                    }
                }
                catch
                {
                }
                StopProcessWaitDialog();
            }
        }
        #region 获得题目全部信息
        /// <summary>
        /// Takes the course id as object to match ParameterizedThreadStart. It loads local subjects
        /// lacking full details into the shared tblSubjectFullInfo field, splits them across
        /// MaxThread pool workers, and queues one writer. It then waits for all of them and posts
        /// the completion handler to the UI thread. An error closes the dialog and shows a message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] //防止方法内联优化
        private void DownloadSubjectFullInfo(object courseId)
        {
            // The same lock as DownloadCourseChapterAndSubject is used, so a full-info download
            // and a chapter sync never overlap. When DownloadCourseChapterAndSubject calls this
            // inline, the thread already holds the lock and re-enters it.
            lock (lockDownSubject)
            {
                ClientDataExchange cde = new ClientDataExchange(DatabaseType.SqlServer, Program.MachineId);
                try
                {
                    EventHandler tmpEventHandler = null;
                    // The previous table is disposed and replaced. Workers and the writer read
                    // this field, so it must stay in place until both waits below return.
                    if (tblSubjectFullInfo != null)
                    {
                        tblSubjectFullInfo.Dispose();
                        tblSubjectFullInfo = null;
                    }
                    tblSubjectFullInfo = cde.LoadCourseSubjectIdNeedDownloadByLocal(TypeConvert.ToInt(courseId));
                    // With nothing to fetch it returns early, and the outer finally closes the
                    // progress dialog when downloadingSubject is still false.
                    if (tblSubjectFullInfo.Rows.Count == 0)
                    {
                        return;
                    }
                    tblSubjectFullInfo.PrimaryKey = new DataColumn[] { tblSubjectFullInfo.Columns["SubjectId"] };
                    string tmpmsg = string.Empty;
                    int rowCount = tblSubjectFullInfo.Rows.Count;
                    // The message text is built on the UI thread through a posted BeginInvoke.
                    this.BeginInvoke(new EventHandler(delegate(object sender, EventArgs e)
                    {
                        tmpmsg = string.Format("共{0}个题目", rowCount);
                    }));
                    //开启线程开始下载
                    if (this.dalupdatesubject == null)
                    {
                        // dalupdatesubject is created once and reused. Its connection opens here
                        // and closes in the finally block.
                        this.dalupdatesubject = new ClientDataExchange(DatabaseType.SqlServer, Program.MachineId);
                    }
                    // From here on, DownloadCourseChapterAndSubject returns 0 at its entry check.
                    downloadingSubject = true;
                    downloadingFullInfo = true;
                    this.dalupdatesubject.Connect.Open();
                    try
                    {
                        WaitCallback tmpWaitCallback = null;

                        //多线程处理
                        AutoResetEvent[] autoEvents = InitAutoResetEvent();
                        // Wrapping the writer's event in a one-element array lets
                        // WaitHandle.WaitAll wait on it.
                        AutoResetEvent[] finishEvent = new AutoResetEvent[] { new AutoResetEvent(false) };
                        int iCount = tblSubjectFullInfo.Rows.Count;
                        // iBlock is the number of rows each slot visits, rounded up. With 45 rows
                        // and 4 threads it is 12: slot 0 takes rows 0, 4, …, 44, and slot 1 takes
                        // rows 1 to 41 while its twelfth page, 45, falls past the end.
                        int iBlock = (int)Math.Ceiling((double)iCount / (double)MaxThread);
                        for (int index = 0; index < MaxThread; index++)
                        {
                            // With fewer rows than threads, the extra slots have no work. Their
                            // events are set here so WaitAll below does not block on them.
                            if (index >= iCount)
                            {
                                autoEvents[index].Set();
                                continue;
                            }
                            // One delegate is shared by all slots. The slot index travels as the
                            // work item state, and the delegate captures autoEvents, iBlock and
                            // courseId.
                            if (tmpWaitCallback == null)
                            {
                                tmpWaitCallback = delegate(object state)
                                {
                                    OnDownloadSubjectFullInfo(
                                        autoEvents, tblSubjectFullInfo, TypeConvert.ToInt(courseId),
                                        iBlock, (int)state);
                                };
                            }
                            ThreadPool.QueueUserWorkItem(tmpWaitCallback, index);
                        }
                        //单线程单独处理修改内容列表
                        ThreadPool.QueueUserWorkItem(new WaitCallback(UpdateSubjectFullInfoIntoDB), finishEvent[0]);
                        // WaitAll returns only after every worker slot has signalled, whether it
                        // downloaded rows, was skipped above, or failed. Each worker sets its
                        // event in a finally block, so a failed worker still releases this wait.
                        WaitHandle.WaitAll(autoEvents);
                        // This flag is cleared only after all download workers have signalled. The
                        // writer queued above is awaited afterwards through finishEvent.
                        downloadingFullInfo = false;
                        // Waits for the writer queued with finishEvent before announcing
                        // completion.
                        WaitHandle.WaitAll(finishEvent);

                        // The message shows over the full progress dialog, which closes once it
                        // is answered.
                        tmpEventHandler = new EventHandler(delegate(object sender, EventArgs e)
                        {
                            // tmpEventHandler is only set once both waits have returned. If
                            // anything throws first, the finally block substitutes a handler that
                            // completes without the message.
                            AppFun.ShowInformationMessage("题库文字、声音、图片下载并完成",
                                "完成下载");
                            DownloadSubjectFullInfoComplete();
                        });
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        if (dalupdatesubject.Connect.State == ConnectionState.Open)
                        {
                            dalupdatesubject.Connect.Close();
                        }
                        if (tmpEventHandler == null)
                        {
                            tmpEventHandler = new EventHandler(delegate(object sender, EventArgs e)
                            {
                                DownloadSubjectFullInfoComplete();
                            });
                        }
                        // The completion handler is always posted, so the UI side finishes after
                        // success or failure alike.
                        this.BeginInvoke(tmpEventHandler);
                    }
                    // Reached only when no exception escaped the inner block. The repair is posted
                    // through panTest when called off the UI thread.
                    if (this.panTest != null)
                    {//修复患者下面缺少题目列表
                        if (this.InvokeRequired)
                        {
                            this.panTest.BeginInvoke(new EventHandler(this.panTest.RepairErrorSubjectListInThread),
                                new object[] { this, new EventArgs() });
                        }
                        else
                        {
                            this.panTest.RepairErrorSubjectListInThread(this, new EventArgs());
                        }
                    }
                }
                catch (Exception oex)
                {
                    // Closes the progress dialog on the UI thread and shows a generic error. The
                    // exception detail is not logged.
                    this.BeginInvoke(new MethodInvoker(this.StopProcessWaitDialog));
                    AppFun.ShowErrorMessage("题目文字、声音、图片下载出现错误!", "同步");
                }
                finally
                {
                    // Once the download has started, the completion handler closes the dialog.
                    if (!downloadingSubject)
                        this.BeginInvoke(new MethodInvoker(this.StopProcessWaitDialog));
                }
            }
        }
        /// <summary>
        /// Worker for slot iIndex. It visits rows iIndex, iIndex + MaxThread and so on, up to
        /// iBlock rows, and sends their SubjectIds to the server in batches of at most 20. Returned
        /// fields are copied into the matching rows of the shared table under lockEditRow. Its
        /// event is set in the finally block on every exit path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] //防止方法内联优化
        private void OnDownloadSubjectFullInfo(AutoResetEvent[] autoEvents, DataTable tblsubjectsimple,
           int courseId, int iBlock, int iIndex)
        {
            List<int> listsubjectid = new List<int>();
            try
            {
                ClientDataExchange cde;
                cde = new ClientDataExchange(DatabaseType.SqlServer, Program.MachineId);
                DataRowCollection rows = tblsubjectsimple.Rows;
                for (int index = 0; index < iBlock; index++)
                {
                    // The stride of MaxThread interleaves slots, so no two slots ever touch the
                    // same row index.
                    int page = iIndex + (index * MaxThread);
                    if (page < rows.Count)
                    {
                        listsubjectid.Add(TypeConvert.ToInt(rows[page]["SubjectId"]));
                    }
                    // A batch is sent at 20 ids or on the slot's last iteration. When a batch of
                    // 20 has just been sent and the last page is out of range, this final call
                    // gets an empty list.
                    if (listsubjectid.Count >= 20 || index == (iBlock - 1))
                    {
                        using (DataTable tblsave = cde.DownloadCourseSubjectFromServer(courseId, listsubjectid))
                        {
                            if (tblsave != null && tblsave.Rows.Count > 0)
                            {
                                foreach (DataRow dr in tblsave.Rows)
                                {
                                    // Rows.Find needs the primary key that DownloadSubjectFullInfo
                                    // set on SubjectId. Without that key, Find throws.
                                    DataRow drow;
                                    // DataTable is not safe for concurrent writes, so both Find
                                    // and the edits take lockEditRow. Other workers run while each
                                    // lock is released.
                                    lock (lockEditRow)
                                    {
                                        drow = tblsubjectsimple.Rows.Find(dr["SubjectId"]);
                                    }
                                    // Server rows whose SubjectId is not in the shared table are
                                    // ignored.
                                    if (drow != null)
                                    {
                                        lock (lockEditRow)
                                        {
                                            try
                                            {
                                                drow.BeginEdit();
                                                drow["Content"] = dr["Content"];
                                                drow["Options"] = dr["Options"];
                                                drow["VoiceFile"] = dr["VoiceFile"];
                                                drow["VoiceContent"] = dr["VoiceContent"];
                                                drow["VoiceContentLen"] = dr["VoiceContentLen"];
                                                drow["Image1"] = dr["Image1"];

                                                drow["Image2"] = dr["Image2"];
                                                drow["Image3"] = dr["Image3"];
                                                drow["Image4"] = dr["Image4"];
                                                drow["Image5"] = dr["Image5"];
                                                drow["Image6"] = dr["Image6"];
                                                drow["BestSummary"] = dr["BestSummary"];

                                                drow["BestContent"] = dr["BestContent"];
                                                drow["AnswerSearch"] = dr["AnswerSearch"];
                                                drow["EntrustRole"] = dr["EntrustRole"];
                                                drow["EntrustPeriod"] = dr["EntrustPeriod"];
                                                // Level "1" marks a row as filled with its full
                                                // text, audio and image data. The empty-result path
                                                // below writes '0' to the database instead.
                                                drow["Level"] = "1";

                                                drow.EndEdit();
                                            }
                                            catch (Exception oex)
                                            {
                                                // A failed edit is logged and the loop moves on to
                                                // the next returned row.
                                                AppFun.WriteErrorLogToFile("题库修改错误" + oex.Message);
                                            }
                                        }
                                    }
                                }
                                tblsave.Dispose();
                            }
                            else
                            {//写空值
                                // When the server returns nothing for a batch, each id in it gets
                                // Level '0' directly in the database, while the shared table rows
                                // stay unchanged.
                                foreach (int ii in listsubjectid)
                                {
                                    cde.ExecuteNonQuery("UPDATE TestContent SET Level='0' WHERE SubjectId=" + ii.ToString());
                                }
                            }
                        }
                        //清空
                        listsubjectid.Clear();
                    }
                }
            }
            catch (Exception oex)
            {
                // The log lists the ids of the batch in progress. Any later batches for this slot
                // are abandoned after an exception.
                StringBuilder sb = new StringBuilder();
                if (listsubjectid.Count > 0)
                {
                    foreach (int ii in listsubjectid)
                    {
                        if (sb.Length > 0)
                        {
                            sb.Append(",");
                        }
                        sb.Append(ii.ToString());
                    }
                }
                AppFun.WriteErrorLogToFile("题库明细下载出现错误错误!" + oex.Message + (sb.Length > 0 ? "." + sb.ToString() : ""));
            }
            finally
            {
                // Setting the event here means WaitAll in DownloadSubjectFullInfo returns even
                // when this slot threw.
                autoEvents[iIndex].Set();
            }
        }
        #endregion
    }
    #endregion
    #endregion
}
