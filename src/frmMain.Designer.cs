// frmMain's designer part: the main window's controls and layout, the state fields the other
// parts share, Dispose, and the three download callbacks.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using TALVITOR.BLLClient;
using TALVITOR.ExamClient.Forms;
using TALVITOR.ExamClient.Properties;

namespace TALVITOR.ExamClient
{
    partial class frmMain
    {
        #region 状态
        private CourseHelper _courseHelper;
        /// <summary>The window title when no course is open.</summary>
        private string _caption = string.Empty;
        private bool _drawCaption = true;
        private int _curCourseId;
        private int _curCourseType;
        private int _curParentClassId;
        private int _curSubClsssId;
        private List<KryptonCheckButton> _lstCourseClass;
        private List<KryptonCheckButton> _lstCourseSubClass;
        private bool _isCheckAuto;
        private KryptonCheckButton chkbtn_old;

        // Module panels, created on first use inside panExam.
        private MyCenterPanel panMyCenter;
        private TestPanel panTest;
        private SimulationListPanel panSimulationList;
        private CourseOutlinePanel panOutline;
        private SelectSubjectPanel panWrongList;
        private SelectSubjectPanel panCollectList;
        private SelectSubjectPanel panRemember;
        private QuickViewSubjectPanel panQuickView;
        private ExchangeDataPanel panExchange;

        // Rotation of announcements, image ads and the mock-exam feed.
        private int showMessageCount;
        private int showMessageIndex;
        private int showPhotoADCount;
        private int showSimulationlogIndex;
        /// <summary>Starts unlike any sub-class id (0 included), so the first feed refresh loads.</summary>
        private int preSubClassId_ShowLog = int.MinValue;
        private DataTable tblMessageList;
        private DataTable tblImageList;
        private DataTable tblSimulationlog;
        private DataTable tblSubjectFullInfo;
        private MessageHelper dalMsg;
        private CustomerRHelper dalCusMsg;

        // Background sync.
        private ClientDataExchange clsdown;
        private ClientDataExchange clsup;
        private ClientDataExchange dalupdatesubject;
        private volatile bool downloading;
        private volatile bool uploading;
        private volatile bool downloadingFullInfo;
        private volatile bool isformclosing;
        private volatile bool bmousedown;
        /// <summary>True while the full question details download; other panels read it to refuse a new sync.</summary>
        internal volatile bool downloadingSubject;
        private readonly object downloadBaseItem = new object();
        private readonly object lockDownSubject = new object();
        private readonly object lockEditRow = new object();
        private readonly object lockMessge = new object();
        private System.Threading.Timer t_checknet;
        private System.Threading.Timer t_upload;
        private System.Threading.Timer t_checkmessage;
        private System.Threading.Timer t_checkphonead;
        private Common.WaitDialogFormHadProgress waitform_process;
        /// <summary>Worker threads of the full-details download.</summary>
        private const int MaxThread = 4;
        private KryptonContextMenuItem m_Member;
        #endregion

        #region 下载完成
        /// <summary>Runs on the UI thread when the full-details download ends, whether it succeeded or not.</summary>
        private void DownloadSubjectFullInfoComplete()
        {
            downloadingSubject = false;
            StopProcessWaitDialog();
            ReloadPanelChanpter(this, EventArgs.Empty);
        }

        /// <summary>The chapters and questions were updated by the base-data sync.</summary>
        private void OnBaseItemChapterChanged(object sender, EventArgs e)
        {
            if (_curCourseId > 0)
            {
                ReloadPanelChanpter(sender, e);
            }
        }

        /// <summary>The course catalogue was updated by the base-data sync.</summary>
        private void OnBaseItemCourseChanged(object sender, EventArgs e)
        {
            OnCreateCourseClass(sender, e);
        }
        #endregion

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new ToolTip(this.components);
            this.kryptonCheckSet1 = new KryptonCheckSet(this.components);
            this.picLogo = new PictureBox();
            this.picLogoRight = new PictureBox();
            this.picAD = new PictureBox();
            this.btnHome = new KryptonButton();
            this.kryptonButton1 = new KryptonButton();
            this.panHome = new Panel();
            this.panLeftHome = new Panel();
            this.panSubClassBig = new Panel();
            this.panSubClass = new Panel();
            this.picArrow = new PictureBox();
            this.kryptonBorderEdge1 = new KryptonBorderEdge();
            this.panSearchTools = new Panel();
            this.txtSearchChar = new TextBox();
            this.lblSearchCourse = new KryptonLabel();
            this.lblSearchText0 = new KryptonLinkLabel();
            this.buyCoursePanel = new BuyCoursePanel();
            this.panExam = new Panel();
            this.lblSystemMsg = new KryptonLinkLabel();
            this.panBottom0 = new Panel();
            this.lblHomePage = new Label();
            this.lnkHomePage = new KryptonLinkLabel();
            this.pbDownload = new ProgressBar();
            this.panMsgOfSimulation = new Panel();
            this.lblFlagOfSimulation = new Label();
            this.lblMsgOfSimulation = new KryptonLinkLabel();
            this.lblDownLoadSubject = new KryptonLinkLabel();
            this.panPublicMessage = new Panel();
            this.lblPublicMessage = new Label();
            this.lnkChangeHost = new KryptonLinkLabel();
            this.btnServiceQQ = new KryptonButton();
            this.panBottom1 = new Panel();
            this.lnkCourseHelperMenu = new KryptonLinkLabel();
            this.picShowMessage = new PictureBox();
            this.picShowTestCount = new PictureBox();
            this.picMedal = new PictureBox();
            this.panTestcount = new Panel();
            this.lblTestCountMessage = new Label();
            this.btnSetTestCountOneDay = new KryptonLinkLabel();
            this.cm = new KryptonContextMenu();
            this.cmGroup = new KryptonContextMenuItems();
            this.cmCourse = new KryptonContextMenu();
            this.cmCourseItems = new KryptonContextMenuItems();
            this.cmiSelectCourseByWeb = new KryptonContextMenuItem();
            this.cmiSelectSubjectFromFile = new KryptonContextMenuItem();
            this.cmiSelectHost = new KryptonContextMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonCheckSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogoRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picArrow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShowMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShowTestCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMedal)).BeginInit();
            this.panHome.SuspendLayout();
            this.panSubClassBig.SuspendLayout();
            this.panSubClass.SuspendLayout();
            this.panSearchTools.SuspendLayout();
            this.panBottom0.SuspendLayout();
            this.panMsgOfSimulation.SuspendLayout();
            this.panPublicMessage.SuspendLayout();
            this.panBottom1.SuspendLayout();
            this.panTestcount.SuspendLayout();
            this.SuspendLayout();
            Color bar = Color.FromArgb(0, 120, 180);
            // 
            // Title band: logo, image ad, course logo and the home button; the ten module buttons are
            // added at run time from picLogo.Left + 10, 80 px apart, down to panHome.Top.
            // 
            this.picLogo.BackColor = Color.Transparent;
            this.picLogo.Image = Resources.icon_left_title;
            this.picLogo.Location = new Point(10, 21);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new Size(247, 79);
            this.picLogo.SizeMode = PictureBoxSizeMode.Zoom;
            this.picLogoRight.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.picLogoRight.BackColor = Color.Transparent;
            this.picLogoRight.Location = new Point(830, 28);
            this.picLogoRight.Name = "picLogoRight";
            this.picLogoRight.Size = new Size(160, 40);
            this.picLogoRight.SizeMode = PictureBoxSizeMode.Zoom;
            this.picLogoRight.Visible = false;
            this.picAD.BackColor = Color.Transparent;
            this.picAD.Location = new Point(267, 8);
            this.picAD.Name = "picAD";
            this.picAD.Size = new Size(396, 71);
            this.picAD.Click += new EventHandler(this.picAD_Click);
            this.picAD.MouseDown += new MouseEventHandler(this.picAD_MouseDown);
            this.picAD.MouseMove += new MouseEventHandler(this.picAD_MouseMove);
            this.picAD.MouseUp += new MouseEventHandler(this.picAD_MouseUp);
            this.btnHome.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnHome.Location = new Point(910, 72);
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new Size(80, 26);
            this.btnHome.StateCommon.Back.Color1 = bar;
            this.btnHome.StateCommon.Back.Color2 = bar;
            this.btnHome.StateCommon.Border.Color1 = Color.White;
            this.btnHome.StateCommon.Border.Rounding = 3;
            this.btnHome.StateCommon.Content.ShortText.Color1 = Color.White;
            this.btnHome.StateCommon.Content.ShortText.Font = new Font("微软雅黑", 9f);
            this.btnHome.TabStop = false;
            this.btnHome.Values.Text = "学习公社";
            this.btnHome.Click += new EventHandler(this.btnHome_Click);
            this.kryptonButton1.Location = new Point(0, 0);
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.Size = new Size(20, 20);
            this.kryptonButton1.Visible = false;
            this.kryptonButton1.Click += new EventHandler(this.kryptonButton1_Click);
            // 
            // panHome: class buttons on the left, sub-classes or search tools on top, course tiles below.
            // The fill control is added first so that it takes what the docked edges leave.
            // 
            this.panHome.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panHome.BackColor = Color.White;
            this.panHome.Controls.Add(this.buyCoursePanel);
            this.panHome.Controls.Add(this.panSubClassBig);
            this.panHome.Controls.Add(this.panLeftHome);
            this.panHome.Location = new Point(0, 105);
            this.panHome.Name = "panHome";
            this.panHome.Size = new Size(1000, 540);
            this.panLeftHome.AutoScroll = true;
            this.panLeftHome.BackColor = Color.FromArgb(245, 245, 245);
            this.panLeftHome.Dock = DockStyle.Left;
            this.panLeftHome.Name = "panLeftHome";
            this.panLeftHome.Width = 160;
            this.panSubClassBig.Controls.Add(this.panSubClass);
            this.panSubClassBig.Controls.Add(this.panSearchTools);
            this.panSubClassBig.Dock = DockStyle.Top;
            this.panSubClassBig.Height = 50;
            this.panSubClassBig.Name = "panSubClassBig";
            this.panSubClass.Controls.Add(this.picArrow);
            this.panSubClass.Controls.Add(this.kryptonBorderEdge1);
            this.panSubClass.Dock = DockStyle.Fill;
            this.panSubClass.Name = "panSubClass";
            this.picArrow.Image = Resources.coursesubclass_arrow;
            this.picArrow.Location = new Point(10, 31);
            this.picArrow.Name = "picArrow";
            this.picArrow.Size = new Size(15, 8);
            this.picArrow.SizeMode = PictureBoxSizeMode.CenterImage;
            this.kryptonBorderEdge1.Dock = DockStyle.Bottom;
            this.kryptonBorderEdge1.Height = 1;
            this.kryptonBorderEdge1.Name = "kryptonBorderEdge1";
            this.kryptonBorderEdge1.Orientation = Orientation.Horizontal;
            this.kryptonBorderEdge1.StateCommon.Color1 = Color.FromArgb(230, 230, 230);
            this.panSearchTools.Controls.Add(this.txtSearchChar);
            this.panSearchTools.Controls.Add(this.lblSearchCourse);
            this.panSearchTools.Controls.Add(this.lblSearchText0);
            this.panSearchTools.Dock = DockStyle.Fill;
            this.panSearchTools.Name = "panSearchTools";
            this.panSearchTools.Visible = false;
            this.txtSearchChar.Font = new Font("宋体", 11f);
            this.txtSearchChar.ForeColor = Color.LightGray;
            this.txtSearchChar.Location = new Point(20, 13);
            this.txtSearchChar.Name = "txtSearchChar";
            this.txtSearchChar.Size = new Size(300, 24);
            this.txtSearchChar.Text = "输入课程名称";
            this.txtSearchChar.Enter += new EventHandler(this.txtSearchChar_Enter);
            this.txtSearchChar.Leave += new EventHandler(this.txtSearchChar_Leave);
            this.txtSearchChar.KeyPress += new KeyPressEventHandler(this.txtSearchChar_KeyPress);
            this.lblSearchCourse.Cursor = Cursors.Hand;
            this.lblSearchCourse.Location = new Point(324, 11);
            this.lblSearchCourse.Name = "lblSearchCourse";
            this.lblSearchCourse.Size = new Size(30, 28);
            this.lblSearchCourse.Values.Image = Resources.search;
            this.lblSearchCourse.Values.Text = string.Empty;
            this.lblSearchCourse.Click += new EventHandler(this.lblSearchCourse_Click);
            this.lblSearchCourse.MouseEnter += new EventHandler(this.lblSearchCourse_MouseEnter);
            this.lblSearchCourse.MouseLeave += new EventHandler(this.lblSearchCourse_MouseLeave);
            this.lblSearchCourse.MouseDown += new MouseEventHandler(this.lblSearchCourse_MouseDown);
            this.lblSearchCourse.MouseUp += new MouseEventHandler(this.lblSearchCourse_MouseUp);
            this.lblSearchText0.AutoSize = true;
            this.lblSearchText0.Location = new Point(370, 16);
            this.lblSearchText0.Name = "lblSearchText0";
            this.lblSearchText0.Values.Text = "执业药师";
            this.lblSearchText0.LinkClicked += new EventHandler(this.lblSearchText0_LinkClicked);
            this.buyCoursePanel.Dock = DockStyle.Fill;
            this.buyCoursePanel.Name = "buyCoursePanel";
            this.buyCoursePanel.AddCourse += new EventHandler(this.buyCoursePanel_AddCourse);
            // 
            // panExam: a course's module panel, laid over panHome's place when a course opens.
            // 
            this.panExam.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panExam.BackColor = Color.White;
            this.panExam.Location = new Point(0, 105);
            this.panExam.Name = "panExam";
            this.panExam.Size = new Size(1000, 540);
            this.panExam.Visible = false;
            // 
            // Bottom bar: lblSystemMsg (announcements, online state, mock-exam feed) is shown over
            // panBottom0 on the home page and over panBottom1 in a course, where panTestcount takes its
            // place when picShowTestCount is clicked.
            // 
            this.lblSystemMsg.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblSystemMsg.BackColor = bar;
            this.lblSystemMsg.Location = new Point(250, 652);
            this.lblSystemMsg.Name = "lblSystemMsg";
            this.lblSystemMsg.Size = new Size(400, 22);
            this.lblSystemMsg.StateCommon.ShortText.Color1 = Color.White;
            this.lblSystemMsg.Values.Text = string.Empty;
            this.lblSystemMsg.LinkClicked += new EventHandler(this.lblSystemMsg_LinkClicked);
            this.panBottom0.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panBottom0.BackColor = bar;
            this.panBottom0.Controls.Add(this.lblHomePage);
            this.panBottom0.Controls.Add(this.lnkHomePage);
            this.panBottom0.Controls.Add(this.pbDownload);
            this.panBottom0.Controls.Add(this.panMsgOfSimulation);
            this.panBottom0.Controls.Add(this.panPublicMessage);
            this.panBottom0.Controls.Add(this.lnkChangeHost);
            this.panBottom0.Controls.Add(this.btnServiceQQ);
            this.panBottom0.Location = new Point(0, 645);
            this.panBottom0.Name = "panBottom0";
            this.panBottom0.Size = new Size(1000, 35);
            this.lblHomePage.AutoSize = true;
            this.lblHomePage.ForeColor = Color.White;
            this.lblHomePage.Location = new Point(10, 11);
            this.lblHomePage.Name = "lblHomePage";
            this.lblHomePage.Text = "官网：";
            this.lnkHomePage.AutoSize = true;
            this.lnkHomePage.Location = new Point(52, 8);
            this.lnkHomePage.Name = "lnkHomePage";
            this.lnkHomePage.StateCommon.ShortText.Color1 = Color.White;
            this.lnkHomePage.Values.Text = string.Empty;
            this.lnkHomePage.LinkClicked += new EventHandler(this.lnkHomePage_LinkClicked);
            this.pbDownload.Location = new Point(655, 11);
            this.pbDownload.Name = "pbDownload";
            this.pbDownload.Size = new Size(170, 14);
            this.pbDownload.Visible = false;
            this.panMsgOfSimulation.Controls.Add(this.lblFlagOfSimulation);
            this.panMsgOfSimulation.Controls.Add(this.lblMsgOfSimulation);
            this.panMsgOfSimulation.Controls.Add(this.lblDownLoadSubject);
            this.panMsgOfSimulation.Location = new Point(655, 3);
            this.panMsgOfSimulation.Name = "panMsgOfSimulation";
            this.panMsgOfSimulation.Size = new Size(175, 28);
            this.panMsgOfSimulation.Visible = false;
            this.lblFlagOfSimulation.Image = Resources.face_smile;
            this.lblFlagOfSimulation.Location = new Point(0, 4);
            this.lblFlagOfSimulation.Name = "lblFlagOfSimulation";
            this.lblFlagOfSimulation.Size = new Size(20, 20);
            this.lblMsgOfSimulation.Location = new Point(22, 5);
            this.lblMsgOfSimulation.Name = "lblMsgOfSimulation";
            this.lblMsgOfSimulation.Size = new Size(115, 20);
            this.lblMsgOfSimulation.StateCommon.ShortText.Color1 = Color.White;
            this.lblMsgOfSimulation.Values.Text = "点击查看详细信息";
            this.lblMsgOfSimulation.LinkClicked += new EventHandler(this.lblMsgOfSimulation_LinkClicked);
            this.lblDownLoadSubject.Location = new Point(140, 5);
            this.lblDownLoadSubject.Name = "lblDownLoadSubject";
            this.lblDownLoadSubject.Size = new Size(34, 20);
            this.lblDownLoadSubject.StateCommon.ShortText.Color1 = Color.White;
            this.lblDownLoadSubject.Values.Text = "关闭";
            this.lblDownLoadSubject.Click += new EventHandler(this.lblDownLoadSubject_Click);
            this.lblDownLoadSubject.LinkClicked += new EventHandler(this.lblDownLoadSubject_LinkClicked);
            this.panPublicMessage.Controls.Add(this.lblPublicMessage);
            this.panPublicMessage.Location = new Point(655, 3);
            this.panPublicMessage.Name = "panPublicMessage";
            this.panPublicMessage.Size = new Size(175, 28);
            this.panPublicMessage.Visible = false;
            this.lblPublicMessage.ForeColor = Color.White;
            this.lblPublicMessage.Location = new Point(0, 6);
            this.lblPublicMessage.Name = "lblPublicMessage";
            this.lblPublicMessage.Size = new Size(175, 18);
            this.lnkChangeHost.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lnkChangeHost.AutoSize = true;
            this.lnkChangeHost.Location = new Point(835, 8);
            this.lnkChangeHost.Name = "lnkChangeHost";
            this.lnkChangeHost.StateCommon.ShortText.Color1 = Color.White;
            this.lnkChangeHost.Values.Text = "切换服务器";
            this.lnkChangeHost.LinkClicked += new EventHandler(this.lnkChangeHost_LinkClicked);
            this.btnServiceQQ.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnServiceQQ.Location = new Point(910, 4);
            this.btnServiceQQ.Name = "btnServiceQQ";
            this.btnServiceQQ.Size = new Size(80, 26);
            this.btnServiceQQ.StateCommon.Back.Color1 = bar;
            this.btnServiceQQ.StateCommon.Back.Color2 = bar;
            this.btnServiceQQ.StateCommon.Border.Color1 = Color.White;
            this.btnServiceQQ.StateCommon.Border.Rounding = 3;
            this.btnServiceQQ.StateCommon.Content.ShortText.Color1 = Color.White;
            this.btnServiceQQ.StateCommon.Content.ShortText.Font = new Font("微软雅黑", 9f);
            this.btnServiceQQ.TabStop = false;
            this.btnServiceQQ.Values.Image = Resources.qq;
            this.btnServiceQQ.Values.Text = "在线客服";
            this.btnServiceQQ.Click += new EventHandler(this.btnServiceQQ_Click);
            this.panBottom1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panBottom1.BackColor = bar;
            this.panBottom1.Controls.Add(this.lnkCourseHelperMenu);
            this.panBottom1.Controls.Add(this.picShowMessage);
            this.panBottom1.Controls.Add(this.picShowTestCount);
            this.panBottom1.Controls.Add(this.picMedal);
            this.panBottom1.Controls.Add(this.panTestcount);
            this.panBottom1.Location = new Point(0, 645);
            this.panBottom1.Name = "panBottom1";
            this.panBottom1.Size = new Size(1000, 35);
            this.panBottom1.Visible = false;
            this.lnkCourseHelperMenu.AutoSize = true;
            this.lnkCourseHelperMenu.Location = new Point(10, 8);
            this.lnkCourseHelperMenu.Name = "lnkCourseHelperMenu";
            this.lnkCourseHelperMenu.StateCommon.ShortText.Color1 = Color.White;
            this.lnkCourseHelperMenu.Values.Text = "课程助手";
            this.lnkCourseHelperMenu.LinkClicked += new EventHandler(this.lnkCourseHelperMenu_LinkClicked);
            this.picShowMessage.Cursor = Cursors.Hand;
            this.picShowMessage.Image = Resources.Bubble6;
            this.picShowMessage.Location = new Point(150, 7);
            this.picShowMessage.Name = "picShowMessage";
            this.picShowMessage.Size = new Size(20, 20);
            this.picShowMessage.SizeMode = PictureBoxSizeMode.Zoom;
            this.picShowMessage.Click += new EventHandler(this.picShowMessage_Click);
            this.picShowTestCount.Cursor = Cursors.Hand;
            this.picShowTestCount.Image = Resources.Calc;
            this.picShowTestCount.Location = new Point(176, 7);
            this.picShowTestCount.Name = "picShowTestCount";
            this.picShowTestCount.Size = new Size(20, 20);
            this.picShowTestCount.SizeMode = PictureBoxSizeMode.Zoom;
            this.picShowTestCount.Click += new EventHandler(this.picShowTestCount_Click);
            this.picMedal.Cursor = Cursors.Hand;
            this.picMedal.Image = Resources.medal_gray_2;
            this.picMedal.Location = new Point(205, 3);
            this.picMedal.Name = "picMedal";
            this.picMedal.Size = new Size(28, 28);
            this.picMedal.SizeMode = PictureBoxSizeMode.Zoom;
            this.picMedal.Visible = false;
            this.picMedal.Click += new EventHandler(this.picMedal_Click);
            this.panTestcount.Controls.Add(this.lblTestCountMessage);
            this.panTestcount.Controls.Add(this.btnSetTestCountOneDay);
            this.panTestcount.Location = new Point(250, 3);
            this.panTestcount.Name = "panTestcount";
            this.panTestcount.Size = new Size(400, 28);
            this.panTestcount.Visible = false;
            this.lblTestCountMessage.ForeColor = Color.White;
            this.lblTestCountMessage.Location = new Point(0, 7);
            this.lblTestCountMessage.Name = "lblTestCountMessage";
            this.lblTestCountMessage.Size = new Size(300, 18);
            this.btnSetTestCountOneDay.AutoSize = true;
            this.btnSetTestCountOneDay.Location = new Point(310, 5);
            this.btnSetTestCountOneDay.Name = "btnSetTestCountOneDay";
            this.btnSetTestCountOneDay.StateCommon.ShortText.Color1 = Color.White;
            this.btnSetTestCountOneDay.Values.Text = "设定目标";
            this.btnSetTestCountOneDay.LinkClicked += new EventHandler(this.btnSetTestCountOneDay_LinkClicked);
            // 
            // cm: the option menu (ShowOptionMenu fills cmGroup); cmCourse: the 课程助手 menu.
            // 
            this.cm.Items.AddRange(new KryptonContextMenuItemBase[] { this.cmGroup });
            this.cmiSelectCourseByWeb.Tag = GlobalVariable.SelectCourseByWeb;
            this.cmiSelectCourseByWeb.Text = "通过网络重新下载课程";
            this.cmiSelectCourseByWeb.Image = Resources.Download;
            this.cmiSelectCourseByWeb.Click += new EventHandler(this.CourseMenuItem_Click);
            this.cmiSelectSubjectFromFile.Tag = GlobalVariable.SelectSubjectFromFile;
            this.cmiSelectSubjectFromFile.Text = "从文件导入题库";
            this.cmiSelectSubjectFromFile.Image = Resources.folder_modernist_opened;
            this.cmiSelectSubjectFromFile.Click += new EventHandler(this.CourseMenuItem_Click);
            this.cmiSelectHost.Tag = "SelectHost";
            this.cmiSelectHost.Text = "选择服务器";
            this.cmiSelectHost.Image = Resources.Computer;
            this.cmiSelectHost.Click += new EventHandler(this.CourseMenuItem_Click);
            this.cmCourseItems.Items.AddRange(new KryptonContextMenuItemBase[] {
                this.cmiSelectCourseByWeb, this.cmiSelectSubjectFromFile, this.cmiSelectHost });
            this.cmCourse.Items.AddRange(new KryptonContextMenuItemBase[] { this.cmCourseItems });
            // 
            // frmMain
            // 
            this.BackColor = bar;
            this.ClientSize = new Size(1000, 680);
            this.Controls.Add(this.lblSystemMsg);
            this.Controls.Add(this.btnHome);
            this.Controls.Add(this.picAD);
            this.Controls.Add(this.picLogoRight);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.kryptonButton1);
            this.Controls.Add(this.panExam);
            this.Controls.Add(this.panHome);
            this.Controls.Add(this.panBottom1);
            this.Controls.Add(this.panBottom0);
            this.Font = new Font("宋体", 10f);
            this.HasOptionMenu = true;
            this.KeyPreview = true;
            this.Name = "frmMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            this.StateCommon.Border.Rounding = 0;
            this.Text = "刷题助手";
            this.Shown += new EventHandler(this.frmMain_Shown);
            this.FormClosing += new FormClosingEventHandler(this.frmMain_FormClosing);
            this.Resize += new EventHandler(this.frmMain_Resize);
            this.KeyUp += new KeyEventHandler(this.frmMain_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonCheckSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogoRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picArrow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShowMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShowTestCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMedal)).EndInit();
            this.panHome.ResumeLayout(false);
            this.panSubClassBig.ResumeLayout(false);
            this.panSubClass.ResumeLayout(false);
            this.panSearchTools.ResumeLayout(false);
            this.panSearchTools.PerformLayout();
            this.panBottom0.ResumeLayout(false);
            this.panBottom0.PerformLayout();
            this.panMsgOfSimulation.ResumeLayout(false);
            this.panPublicMessage.ResumeLayout(false);
            this.panBottom1.ResumeLayout(false);
            this.panBottom1.PerformLayout();
            this.panTestcount.ResumeLayout(false);
            this.panTestcount.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private ToolTip toolTip1;
        private KryptonCheckSet kryptonCheckSet1;
        private PictureBox picLogo;
        private PictureBox picLogoRight;
        private PictureBox picAD;
        private KryptonButton btnHome;
        private KryptonButton kryptonButton1;
        private Panel panHome;
        private Panel panLeftHome;
        private Panel panSubClassBig;
        private Panel panSubClass;
        private PictureBox picArrow;
        private KryptonBorderEdge kryptonBorderEdge1;
        private Panel panSearchTools;
        private TextBox txtSearchChar;
        private KryptonLabel lblSearchCourse;
        private KryptonLinkLabel lblSearchText0;
        private BuyCoursePanel buyCoursePanel;
        private Panel panExam;
        private KryptonLinkLabel lblSystemMsg;
        private Panel panBottom0;
        private Label lblHomePage;
        private KryptonLinkLabel lnkHomePage;
        private ProgressBar pbDownload;
        private Panel panMsgOfSimulation;
        private Label lblFlagOfSimulation;
        private KryptonLinkLabel lblMsgOfSimulation;
        private KryptonLinkLabel lblDownLoadSubject;
        private Panel panPublicMessage;
        private Label lblPublicMessage;
        private KryptonLinkLabel lnkChangeHost;
        private KryptonButton btnServiceQQ;
        private Panel panBottom1;
        private KryptonLinkLabel lnkCourseHelperMenu;
        private PictureBox picShowMessage;
        private PictureBox picShowTestCount;
        private PictureBox picMedal;
        private Panel panTestcount;
        private Label lblTestCountMessage;
        private KryptonLinkLabel btnSetTestCountOneDay;
        private KryptonContextMenu cm;
        private KryptonContextMenuItems cmGroup;
        private KryptonContextMenu cmCourse;
        private KryptonContextMenuItems cmCourseItems;
        private KryptonContextMenuItem cmiSelectCourseByWeb;
        private KryptonContextMenuItem cmiSelectSubjectFromFile;
        private KryptonContextMenuItem cmiSelectHost;
    }
}
