/*
 * A user control that lets a logged-in user upload or download practice data, and shows when each
 * last happened. LoadPanel must run first. It creates the CourseHelper whose connection
 * RefreshTime reads, and it stores the course id and type that ExchangeData checks. Clicks on the
 * two picture boxes go to ExchangeData, which checks online mode, course and login, asks the user
 * to confirm, then calls UploadData or DownloadData and refreshes the time labels. Each transfer
 * method runs inside a wait dialog that is closed even when the transfer throws.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using TALVITOR.BLLClient;
using TALVITOR.DBUtility;
using TALVITOR.Utility;
using ComponentFactory.Krypton.Toolkit;

namespace TALVITOR.ExamClient.Forms
{
    /// <summary>
    /// 数据上传下载面板
    /// </summary>
    public class ExchangeDataPanel : UserControl
    {
        /// <summary>
        /// Created in LoadPanel and reused on later loads. RefreshTime dereferences it, so it is
        /// null until LoadPanel has run.
        /// </summary>
        private CourseHelper dalHelper;
        private int _courseid;
        /// <summary>
        /// Starts at -1, so ExchangeData rejects any click made before LoadPanel supplies a
        /// positive course type.
        /// </summary>
        private int _courseType = -1;

        private IContainer components;
        private ImageList imageList1;
        private KryptonCheckBox chkClearServerData;
        private KryptonPanel kryptonPanel2;
        private KryptonBorderEdge kryptonBorderEdge3;
        private KryptonBorderEdge kryptonBorderEdge2;
        private KryptonBorderEdge kryptonBorderEdge1;
        private KryptonBorderEdge kryptonBorderEdge8;
        private KryptonLabel btnExchange;
        private PictureBox picUpload;
        private PictureBox picDownload;
        private KryptonLabel kryptonLabel1;
        private KryptonLabel lblLastDownloadTime;
        private KryptonLabel kryptonLabel5;
        private KryptonLabel kryptonLabel6;
        private KryptonLabel lblLastUploadTime;
        private KryptonLabel kryptonLabel2;

        /// <summary>
        /// 科目编号
        /// </summary>
        public int CourseId{get{return _courseid;}}

        /// <summary>
        /// 构造函数
        /// </summary>
        public ExchangeDataPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载面板
        /// </summary>
        public void LoadPanel(int courseId, int courseType)
        {
            // A second LoadPanel call keeps the existing helper and only replaces the course id
            // and type.
            if (dalHelper == null)
            {
                dalHelper = new CourseHelper();
            }
                
            _courseid = courseId;

            _courseType = courseType;

            RefreshTime();
        }

        /// <summary>
        /// 刷新上次时间
        /// </summary>
        private void RefreshTime()
        {
            CusSettingHelper helper = new CusSettingHelper(dalHelper.Connect);
            string upTime = string.Empty;
            string downTime = string.Empty;
            // The upload key is per course: course 12 reads "LastUploadDataTime_12". The download
            // key below is one value shared by all courses.
            upTime = helper.GetValue("LastUploadDataTime_" + _courseid.ToString());
            downTime = helper.GetValue("LastDownloadDataTime");

            // An empty stored value shows placeholder text instead of being passed to the date
            // formatter.
            lblLastUploadTime.Text = upTime.Length == 0 ? "暂无上传" : TypeConvert.ToDateTimeString(upTime);
            lblLastDownloadTime.Text = downTime.Length == 0 ? "暂无下载" : TypeConvert.ToDateTimeString(downTime);
        }

        /// <summary>
        /// 上传或下载数据
        /// </summary>
        private void ExchangeData(bool upload)
        {
            // The guards run in order: network mode, then selected course, then logged-in user.
            // The first one that fails shows its message and returns before any server call.
            if (Program.IsOnline == false)
            {
                AppFun.ShowErrorMessage("当前不是网络模式，不需要且不能与服务器同步数据。", "错误");
                return;
            }

            if (_courseType <= 0)
            {
                AppFun.ShowErrorMessage("请选择一个科目。\r\r但数据并不区分科目。\r\r选择科目仅仅用于登陆界面左边的计时、上次上传时间统计而已。", "错误");
                return;
            }

            if (LoginInformation.LoginUserId <= 0)
            {
                AppFun.ShowErrorMessage("请先登陆系统，用户才拥有自动同步功能。", "错误");
                return;
            }

            // If either transfer throws, its message is shown and RefreshTime is skipped, so the
            // labels keep their previous times.
            try
            {
                if (upload)
                {
                    // Answering No returns before any transfer, so nothing is uploaded and the
                    // times are not refreshed.
                    if (AppFun.ShowQuestionMessage("上传数据需要一点时间，您确定？", "提示") == DialogResult.No)
                        return;
                    UploadData();
                    AppFun.ShowInformationMessage("上传成功。", "提示");
                }
                else
                {
                    if (AppFun.ShowQuestionMessage("下载最新练习记录和笔记需要一点时间，有的记录甚至超过您上次下载的时间，您确定继续？", "确认") == DialogResult.No)
                        return;
                    DownloadData();
                    AppFun.ShowInformationMessage("所有下载的记录都已全部下载到本机。\r本机新增的记录也已经全部上传到服务器。", "提示");
                }

                // Runs only after a successful transfer, rereading the stored times so the labels
                // show the new values.
                RefreshTime();
            }
            catch (Exception e)
            {
                AppFun.ShowErrorMessage(e.Message, "上传失败");
            }
        }

        /// <summary>
        /// 上传数据
        /// </summary>
        private void UploadData()
        {
            AppFun.CreateWaitDialog("正在执行客户端数据采集，请稍候");
            try
            {
                // The checkbox state is passed to both upload calls, together with the user,
                // course and machine id.
                ClientDataExchange exchange = new ClientDataExchange(Program.MachineId);
                exchange.UploadSubjectHistory(LoginInformation.LoginUserId, _courseid, chkClearServerData.Checked, Program.MachineId);
                exchange.UploadSimulationPaper(LoginInformation.LoginUserId, _courseid, chkClearServerData.Checked, Program.MachineId);
            }
            finally
            {
                // Closes the wait dialog whether or not an upload call threw. Any exception still
                // reaches ExchangeData's catch.
                AppFun.StopWaitDialog();
            }
        }

        /// <summary>
        /// 下载数据
        /// </summary>
        private void DownloadData()
        {
            AppFun.CreateWaitDialog("正在执行数据加载，请稍候");
            try
            {
                ClientDataExchange exchange = new ClientDataExchange(Program.MachineId);
                // The download calls pass the user id but not the course id.
                exchange.DownloadSubjectHistory(LoginInformation.LoginUserId, string.Empty, string.Empty);
                exchange.DownloadSimulationPaperHistory(LoginInformation.LoginUserId, string.Empty, string.Empty);
                exchange.DownloadWriteNoteHistory();
                // Any failure while reloading the main form's panel is swallowed here, so a
                // download that already finished is still reported as successful.
                try
                {
                    // When called off the UI thread, the reload is queued onto the control's
                    // thread with BeginInvoke instead of being called directly.
                    if (InvokeRequired)
                        BeginInvoke(new EventHandler(Program.frmm.ReloadPanelChanpter), this, new EventArgs());
                    else
                        Program.frmm.ReloadPanelChanpter(this, new EventArgs());
                }
                catch
                { }
            }
            finally
            {
                AppFun.StopWaitDialog();
            }
        }

        #region ----上传下载----

        /// <summary>
        /// Hover swaps in the "1" image; MouseLeave restores the "0" image that InitializeComponent
        /// sets at start-up.
        /// </summary>
        private void picUpload_MouseEnter(object sender, EventArgs e)
        {
            picUpload.Image = Properties.Resources.uploadsubject1;
        }

        private void picUpload_MouseLeave(object sender, EventArgs e)
        {
            picUpload.Image = Properties.Resources.uploadsubject0;
        }

        private void picDownload_MouseEnter(object sender, EventArgs e)
        {
            picDownload.Image = Properties.Resources.downloadsubject1;
        }

        private void picDownload_MouseLeave(object sender, EventArgs e)
        {
            picDownload.Image = Properties.Resources.downloadsubject0;
        }

        /// <summary>
        /// Both picture boxes share ExchangeData; the flag selects upload (true) or download
        /// (false).
        /// </summary>
        private void picUpload_Click(object sender, EventArgs e)
        {
            ExchangeData(true);
        }

        private void picDownload_Click(object sender, EventArgs e)
        {
            ExchangeData(false);
        }

        #endregion

        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns imageList1, before the base class
            // disposes the child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region ----界面布局----

        /// <summary>
        /// Designer-generated layout. This is where the picture boxes' Click, MouseEnter and
        /// MouseLeave handlers are wired up.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ExchangeDataPanel));
            imageList1 = new ImageList(components);
            chkClearServerData = new KryptonCheckBox();
            kryptonPanel2 = new KryptonPanel();
            lblLastDownloadTime = new KryptonLabel();
            kryptonLabel5 = new KryptonLabel();
            kryptonLabel6 = new KryptonLabel();
            lblLastUploadTime = new KryptonLabel();
            kryptonLabel2 = new KryptonLabel();
            kryptonLabel1 = new KryptonLabel();
            picDownload = new PictureBox();
            picUpload = new PictureBox();
            btnExchange = new KryptonLabel();
            kryptonBorderEdge3 = new KryptonBorderEdge();
            kryptonBorderEdge2 = new KryptonBorderEdge();
            kryptonBorderEdge1 = new KryptonBorderEdge();
            kryptonBorderEdge8 = new KryptonBorderEdge();
            ((ISupportInitialize)kryptonPanel2).BeginInit();
            kryptonPanel2.SuspendLayout();
            ((ISupportInitialize)picDownload).BeginInit();
            ((ISupportInitialize)picUpload).BeginInit();
            SuspendLayout();

            // imageList1
            imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            imageList1.TransparentColor = Color.Transparent;
            imageList1.Images.SetKeyName(0, "image0");
            imageList1.Images.SetKeyName(1, "image1");
            imageList1.Images.SetKeyName(2, "image2");
            imageList1.Images.SetKeyName(3, "image3");

            // chkClearServerData
            chkClearServerData.LabelStyle = LabelStyle.NormalControl;
            chkClearServerData.Location = new Point(201, 392);
            chkClearServerData.Name = "chkClearServerData";
            chkClearServerData.Size = new Size(235, 20);
            chkClearServerData.StateCommon.ShortText.Color1 = Color.DimGray;
            chkClearServerData.TabIndex = 53;
            chkClearServerData.Text = "上传前清除服务器上的数据";
            chkClearServerData.Values.Text = "上传前清除服务器上的数据";

            // kryptonPanel2
            kryptonPanel2.Anchor = AnchorStyles.None;
            kryptonPanel2.Controls.Add(lblLastDownloadTime);
            kryptonPanel2.Controls.Add(kryptonLabel5);
            kryptonPanel2.Controls.Add(kryptonLabel6);
            kryptonPanel2.Controls.Add(lblLastUploadTime);
            kryptonPanel2.Controls.Add(kryptonLabel2);
            kryptonPanel2.Controls.Add(kryptonLabel1);
            kryptonPanel2.Controls.Add(picDownload);
            kryptonPanel2.Controls.Add(picUpload);
            kryptonPanel2.Controls.Add(btnExchange);
            kryptonPanel2.Controls.Add(kryptonBorderEdge3);
            kryptonPanel2.Controls.Add(kryptonBorderEdge2);
            kryptonPanel2.Controls.Add(kryptonBorderEdge1);
            kryptonPanel2.Controls.Add(kryptonBorderEdge8);
            kryptonPanel2.Controls.Add(chkClearServerData);
            kryptonPanel2.Location = new Point(0, 12);
            kryptonPanel2.Name = "kryptonPanel2";
            kryptonPanel2.Size = new Size(930, 481);
            kryptonPanel2.StateCommon.Color1 = Color.White;
            kryptonPanel2.StateCommon.Color2 = Color.White;
            kryptonPanel2.StateCommon.ColorStyle = PaletteColorStyle.Rounding3;
            kryptonPanel2.StateCommon.Image = (Image)resources.GetObject("kryptonPanel2.StateCommon.Image");
            kryptonPanel2.StateCommon.ImageStyle = PaletteImageStyle.Tile;
            kryptonPanel2.TabIndex = 54;

            // lblLastDownloadTime
            lblLastDownloadTime.Location = new Point(455, 366);
            lblLastDownloadTime.Name = "lblLastDownloadTime";
            lblLastDownloadTime.Size = new Size(132, 20);
            lblLastDownloadTime.StateCommon.ShortText.Color1 = Color.DimGray;
            lblLastDownloadTime.StateCommon.ShortText.Font = new Font(SystemFonts.DefaultFont.FontFamily, 9f);
            lblLastDownloadTime.TabIndex = 80;
            lblLastDownloadTime.Values.Text = "暂无";

            // kryptonLabel5
            kryptonLabel5.Location = new Point(455, 349);
            kryptonLabel5.Name = "kryptonLabel5";
            kryptonLabel5.Size = new Size(159, 20);
            kryptonLabel5.StateCommon.ShortText.Color1 = Color.DimGray;
            kryptonLabel5.StateCommon.ShortText.Font = new Font(SystemFonts.DefaultFont.FontFamily, 9f);
            kryptonLabel5.TabIndex = 79;
            kryptonLabel5.Values.Text = "上次下载时间：";

            // kryptonLabel6
            kryptonLabel6.Location = new Point(453, 318);
            kryptonLabel6.Name = "kryptonLabel6";
            kryptonLabel6.Size = new Size(128, 29);
            kryptonLabel6.StateCommon.ShortText.Color1 = Color.DimGray;
            kryptonLabel6.StateCommon.ShortText.Font = new Font(SystemFonts.DefaultFont.FontFamily, 14f);
            kryptonLabel6.TabIndex = 78;
            kryptonLabel6.Values.Text = "下载数据";

            // lblLastUploadTime
            lblLastUploadTime.Location = new Point(38, 366);
            lblLastUploadTime.Name = "lblLastUploadTime";
            lblLastUploadTime.Size = new Size(132, 20);
            lblLastUploadTime.StateCommon.ShortText.Color1 = Color.DimGray;
            lblLastUploadTime.StateCommon.ShortText.Font = new Font(SystemFonts.DefaultFont.FontFamily, 9f);
            lblLastUploadTime.TabIndex = 77;
            lblLastUploadTime.Values.Text = "暂无";

            // kryptonLabel2
            kryptonLabel2.Location = new Point(38, 349);
            kryptonLabel2.Name = "kryptonLabel2";
            kryptonLabel2.Size = new Size(159, 20);
            kryptonLabel2.StateCommon.ShortText.Color1 = Color.DimGray;
            kryptonLabel2.StateCommon.ShortText.Font = new Font(SystemFonts.DefaultFont.FontFamily, 9f);
            kryptonLabel2.TabIndex = 76;
            kryptonLabel2.Values.Text = "上次上传时间：";

            // kryptonLabel1
            kryptonLabel1.Location = new Point(36, 318);
            kryptonLabel1.Name = "kryptonLabel1";
            kryptonLabel1.Size = new Size(128, 29);
            kryptonLabel1.StateCommon.ShortText.Color1 = Color.DimGray;
            kryptonLabel1.StateCommon.ShortText.Font = new Font(SystemFonts.DefaultFont.FontFamily, 14f);
            kryptonLabel1.TabIndex = 75;
            kryptonLabel1.Values.Text = "上传数据";

            // picDownload
            picDownload.Cursor = Cursors.Hand;
            picDownload.Image = Properties.Resources.downloadsubject0;
            picDownload.Location = new Point(618, 314);
            picDownload.Name = "picDownload";
            picDownload.Size = new Size(204, 72);
            picDownload.TabIndex = 70;
            picDownload.TabStop = false;
            picDownload.MouseLeave += new EventHandler(picDownload_MouseLeave);
            picDownload.Click += new EventHandler(picDownload_Click);
            picDownload.MouseEnter += new EventHandler(picDownload_MouseEnter);

            // picUpload
            picUpload.Cursor = Cursors.Hand;
            picUpload.Image = Properties.Resources.uploadsubject0;
            picUpload.Location = new Point(201, 314);
            picUpload.Name = "picUpload";
            picUpload.Size = new Size(204, 72);
            picUpload.TabIndex = 69;
            picUpload.TabStop = false;
            picUpload.MouseLeave += new EventHandler(picUpload_MouseLeave);
            picUpload.Click += new EventHandler(picUpload_Click);
            picUpload.MouseEnter += new EventHandler(picUpload_MouseEnter);

            // btnExchange
            btnExchange.AutoSize = false;
            btnExchange.Cursor = Cursors.Hand;
            btnExchange.Location = new Point(664, 357);
            btnExchange.Name = "btnExchange";
            btnExchange.Size = new Size(191, 47);
            btnExchange.TabIndex = 63;
            btnExchange.Values.Text = "";

            // kryptonBorderEdge3
            kryptonBorderEdge3.Dock = DockStyle.Right;
            kryptonBorderEdge3.Location = new Point(929, 1);
            kryptonBorderEdge3.Name = "kryptonBorderEdge3";
            kryptonBorderEdge3.Orientation = Orientation.Vertical;
            kryptonBorderEdge3.Size = new Size(1, 479);
            kryptonBorderEdge3.StateCommon.Color1 = Color.FromArgb(224, 224, 224);
            kryptonBorderEdge3.Text = "kryptonBorderEdge3";

            // kryptonBorderEdge2
            kryptonBorderEdge2.Dock = DockStyle.Left;
            kryptonBorderEdge2.Location = new Point(0, 1);
            kryptonBorderEdge2.Name = "kryptonBorderEdge2";
            kryptonBorderEdge2.Orientation = Orientation.Vertical;
            kryptonBorderEdge2.Size = new Size(1, 479);
            kryptonBorderEdge2.StateCommon.Color1 = Color.FromArgb(224, 224, 224);
            kryptonBorderEdge2.Text = "kryptonBorderEdge2";

            // kryptonBorderEdge1
            kryptonBorderEdge1.Dock = DockStyle.Bottom;
            kryptonBorderEdge1.Location = new Point(0, 480);
            kryptonBorderEdge1.Name = "kryptonBorderEdge1";
            kryptonBorderEdge1.Size = new Size(930, 1);
            kryptonBorderEdge1.StateCommon.Color1 = Color.FromArgb(224, 224, 224);
            kryptonBorderEdge1.Text = "kryptonBorderEdge1";

            // kryptonBorderEdge8
            kryptonBorderEdge8.Dock = DockStyle.Top;
            kryptonBorderEdge8.Location = new Point(0, 0);
            kryptonBorderEdge8.Name = "kryptonBorderEdge8";
            kryptonBorderEdge8.Size = new Size(930, 1);
            kryptonBorderEdge8.StateCommon.Color1 = Color.FromArgb(224, 224, 224);
            kryptonBorderEdge8.Text = "kryptonBorderEdge8";

            // ExchangeDataPanel
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Controls.Add(kryptonPanel2);
            Name = "ExchangeDataPanel";
            Size = new Size(930, 502);
            ((ISupportInitialize)kryptonPanel2).EndInit();
            kryptonPanel2.ResumeLayout(false);
            kryptonPanel2.PerformLayout();
            ((ISupportInitialize)picDownload).EndInit();
            ((ISupportInitialize)picUpload).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
