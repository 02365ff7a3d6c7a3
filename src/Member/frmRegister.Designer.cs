namespace TALVITOR.ExamClient.Member
{
    partial class frmRegister
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRegister));
            this.lblDistrictCaption = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblDistrict = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lnkChangeDistrict = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.lblUseFlag = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.panRegist = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.txtEMail = new TALVITOR.ExamClient.Forms.CLEdit();
            this.txtTelphone = new TALVITOR.ExamClient.Forms.CLEdit();
            this.txtPassword1 = new TALVITOR.ExamClient.Forms.CLEdit();
            this.txtPassword = new TALVITOR.ExamClient.Forms.CLEdit();
            this.txtUser = new TALVITOR.ExamClient.Forms.CLEdit();
            this.lblEMail1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblForgetPassword = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.tab = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.picLogin = new System.Windows.Forms.PictureBox();
            this.picResigst = new System.Windows.Forms.PictureBox();
            this.kryptonPanel2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.panLogin = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.txtLoginPassword = new TALVITOR.ExamClient.Forms.CLEdit();
            this.txtLoginUserName = new TALVITOR.ExamClient.Forms.CLEdit();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnEnter = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.panRegist)).BeginInit();
            this.panRegist.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEMail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTelphone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tab)).BeginInit();
            this.tab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picResigst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
            this.kryptonPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panLogin)).BeginInit();
            this.panLogin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoginPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoginUserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDistrictCaption
            // 
            this.lblDistrictCaption.Location = new System.Drawing.Point(30, 5);
            this.lblDistrictCaption.Name = "lblDistrictCaption";
            this.lblDistrictCaption.Size = new System.Drawing.Size(22, 22);
            this.lblDistrictCaption.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(62, 175, 243);
            this.lblDistrictCaption.StateCommon.ShortText.Font = new System.Drawing.Font("", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDistrictCaption.TabIndex = 10;
            this.lblDistrictCaption.Values.Image = Properties.Resources.location;
            this.lblDistrictCaption.Values.Text = "";
            // 
            // lblDistrict
            // 
            this.lblDistrict.Location = new System.Drawing.Point(53, 5);
            this.lblDistrict.Name = "lblDistrict";
            this.lblDistrict.Size = new System.Drawing.Size(54, 23);
            this.lblDistrict.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(111, 122, 144);
            this.lblDistrict.StateCommon.ShortText.Font = new System.Drawing.Font("", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDistrict.TabIndex = 11;
            this.lblDistrict.Values.Text = "省略";
            // 
            // lnkChangeDistrict
            // 
            this.lnkChangeDistrict.Location = new System.Drawing.Point(161, 5);
            this.lnkChangeDistrict.Name = "lnkChangeDistrict";
            this.lnkChangeDistrict.OverrideNotVisited.ShortText.Color1 = System.Drawing.Color.FromArgb(111, 122, 144);
            this.lnkChangeDistrict.Size = new System.Drawing.Size(69, 23);
            this.lnkChangeDistrict.StateCommon.ShortText.Font = new System.Drawing.Font("", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lnkChangeDistrict.TabIndex = 12;
            this.lnkChangeDistrict.Values.Text = "";
            this.lnkChangeDistrict.LinkClicked += new System.EventHandler(this.lnkChangeDistrict_LinkClicked);
            // 
            // lblUseFlag
            // 
            this.lblUseFlag.Location = new System.Drawing.Point(252, 68);
            this.lblUseFlag.Name = "lblUseFlag";
            this.lblUseFlag.Size = new System.Drawing.Size(60, 18);
            this.lblUseFlag.StateCommon.ShortText.Color1 = System.Drawing.Color.Red;
            this.lblUseFlag.StateCommon.ShortText.Font = new System.Drawing.Font("", 9F);
            this.lblUseFlag.TabIndex = 34;
            this.lblUseFlag.Values.Text = "[已存在]";
            this.lblUseFlag.Visible = false;
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.AutoSize = false;
            this.kryptonLabel3.Location = new System.Drawing.Point(9, 6);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(297, 28);
            this.kryptonLabel3.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(45, 45, 45);
            this.kryptonLabel3.StateCommon.ShortText.Font = new System.Drawing.Font("", 9F);
            this.kryptonLabel3.TabIndex = 35;
            this.kryptonLabel3.Values.Text = "";
            // 
            // panRegist
            // 
            this.panRegist.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panRegist.Controls.Add(this.txtEMail);
            this.panRegist.Controls.Add(this.txtTelphone);
            this.panRegist.Controls.Add(this.txtPassword1);
            this.panRegist.Controls.Add(this.txtPassword);
            this.panRegist.Controls.Add(this.txtUser);
            this.panRegist.Controls.Add(this.kryptonLabel3);
            this.panRegist.Controls.Add(this.lblEMail1);
            this.panRegist.Controls.Add(this.kryptonLabel7);
            this.panRegist.Controls.Add(this.lblUseFlag);
            this.panRegist.Location = new System.Drawing.Point(1, 80);
            this.panRegist.Name = "panRegist";
            this.panRegist.Size = new System.Drawing.Size(308, 289);
            this.panRegist.StateCommon.Color1 = System.Drawing.Color.FromArgb(238, 249, 251);
            this.panRegist.StateCommon.Color2 = System.Drawing.Color.FromArgb(238, 249, 251);
            this.panRegist.StateCommon.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.GlassNormalStump;
            this.panRegist.TabIndex = 36;
            this.panRegist.Visible = false;
            // 
            // txtEMail
            // 
            this.txtEMail.Hint = "";
            this.txtEMail.ImageFlagActive = Properties.Resources.email_active;
            this.txtEMail.ImageFlagNormal = Properties.Resources.email;
            this.txtEMail.Location = new System.Drawing.Point(26, 222);
            this.txtEMail.Name = "txtEMail";
            this.txtEMail.Size = new System.Drawing.Size(230, 35);
            this.txtEMail.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.txtEMail.StateCommon.Color2 = System.Drawing.Color.Transparent;
            this.txtEMail.StateCommon.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.txtEMail.StateCommon.Image = ((System.Drawing.Image)(resources.GetObject("txtEMail.StateCommon.Image")));
            this.txtEMail.StateCommon.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.txtEMail.TabIndex = 56;
            this.txtEMail.TextFont = new System.Drawing.Font("", 11F);
            // 
            // txtTelphone
            // 
            this.txtTelphone.Hint = "";
            this.txtTelphone.ImageFlagActive = Properties.Resources.phone_active;
            this.txtTelphone.ImageFlagNormal = Properties.Resources.phone;
            this.txtTelphone.Location = new System.Drawing.Point(26, 181);
            this.txtTelphone.Name = "txtTelphone";
            this.txtTelphone.Size = new System.Drawing.Size(230, 35);
            this.txtTelphone.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.txtTelphone.StateCommon.Color2 = System.Drawing.Color.Transparent;
            this.txtTelphone.StateCommon.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.txtTelphone.StateCommon.Image = ((System.Drawing.Image)(resources.GetObject("txtTelphone.StateCommon.Image")));
            this.txtTelphone.StateCommon.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.txtTelphone.TabIndex = 55;
            this.txtTelphone.TextFont = new System.Drawing.Font("", 11F);
            // 
            // txtPassword1
            // 
            this.txtPassword1.Hint = "";
            this.txtPassword1.ImageFlagActive = Properties.Resources.paaword_active;
            this.txtPassword1.ImageFlagNormal = Properties.Resources.paaword;
            this.txtPassword1.IsPasswordChar = true;
            this.txtPassword1.Location = new System.Drawing.Point(26, 140);
            this.txtPassword1.Name = "txtPassword1";
            this.txtPassword1.Size = new System.Drawing.Size(230, 35);
            this.txtPassword1.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.txtPassword1.StateCommon.Color2 = System.Drawing.Color.Transparent;
            this.txtPassword1.StateCommon.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.txtPassword1.StateCommon.Image = ((System.Drawing.Image)(resources.GetObject("txtPassword1.StateCommon.Image")));
            this.txtPassword1.StateCommon.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.txtPassword1.TabIndex = 54;
            this.txtPassword1.TextFont = new System.Drawing.Font("", 11F);
            // 
            // txtPassword
            // 
            this.txtPassword.Hint = "";
            this.txtPassword.ImageFlagActive = Properties.Resources.paaword_active;
            this.txtPassword.ImageFlagNormal = Properties.Resources.paaword;
            this.txtPassword.IsPasswordChar = true;
            this.txtPassword.Location = new System.Drawing.Point(26, 99);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(230, 35);
            this.txtPassword.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.txtPassword.StateCommon.Color2 = System.Drawing.Color.Transparent;
            this.txtPassword.StateCommon.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.txtPassword.StateCommon.Image = ((System.Drawing.Image)(resources.GetObject("txtPassword.StateCommon.Image")));
            this.txtPassword.StateCommon.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.txtPassword.TabIndex = 53;
            this.txtPassword.TextFont = new System.Drawing.Font("", 11F);
            // 
            // txtUser
            // 
            this.txtUser.Hint = "";
            this.txtUser.ImageFlagActive = Properties.Resources.name_active;
            this.txtUser.ImageFlagNormal = Properties.Resources.name;
            this.txtUser.Location = new System.Drawing.Point(26, 58);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(230, 35);
            this.txtUser.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.txtUser.StateCommon.Color2 = System.Drawing.Color.Transparent;
            this.txtUser.StateCommon.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.txtUser.StateCommon.Image = ((System.Drawing.Image)(resources.GetObject("txtUser.StateCommon.Image")));
            this.txtUser.StateCommon.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.txtUser.TabIndex = 52;
            this.txtUser.TextFont = new System.Drawing.Font("", 11F);
            // 
            // lblEMail1
            // 
            this.lblEMail1.Location = new System.Drawing.Point(9, 264);
            this.lblEMail1.Name = "lblEMail1";
            this.lblEMail1.Size = new System.Drawing.Size(307, 18);
            this.lblEMail1.StateCommon.ShortText.Color1 = System.Drawing.Color.DarkGray;
            this.lblEMail1.StateCommon.ShortText.Font = new System.Drawing.Font("", 9F);
            this.lblEMail1.TabIndex = 38;
            this.lblEMail1.Values.Text = "";
            // 
            // kryptonLabel7
            // 
            this.kryptonLabel7.AutoSize = false;
            this.kryptonLabel7.Location = new System.Drawing.Point(11, 30);
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Size = new System.Drawing.Size(297, 28);
            this.kryptonLabel7.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(45, 45, 45);
            this.kryptonLabel7.StateCommon.ShortText.Font = new System.Drawing.Font("", 9F);
            this.kryptonLabel7.TabIndex = 51;
            this.kryptonLabel7.Values.Text = "";
            // 
            // lblForgetPassword
            // 
            this.lblForgetPassword.Location = new System.Drawing.Point(188, 262);
            this.lblForgetPassword.Name = "lblForgetPassword";
            this.lblForgetPassword.OverrideNotVisited.ShortText.Color1 = System.Drawing.Color.FromArgb(186, 186, 186);
            this.lblForgetPassword.OverrideNotVisited.ShortText.Color2 = System.Drawing.Color.FromArgb(186, 186, 186);
            this.lblForgetPassword.OverrideNotVisited.ShortText.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblForgetPassword.Size = new System.Drawing.Size(72, 20);
            this.lblForgetPassword.StateCommon.LongText.Color1 = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lblForgetPassword.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(221, 221, 221);
            this.lblForgetPassword.StateCommon.ShortText.Color2 = System.Drawing.Color.FromArgb(221, 221, 221);
            this.lblForgetPassword.StateCommon.ShortText.Font = new System.Drawing.Font("", 11F);
            this.lblForgetPassword.TabIndex = 46;
            this.lblForgetPassword.Values.Text = "";
            this.lblForgetPassword.LinkClicked += new System.EventHandler(this.lblForgetPassword_LinkClicked);
            // 
            // tab
            // 
            this.tab.Controls.Add(this.picLogin);
            this.tab.Controls.Add(this.picResigst);
            this.tab.Location = new System.Drawing.Point(1, 41);
            this.tab.Name = "tab";
            this.tab.Size = new System.Drawing.Size(308, 41);
            this.tab.StateCommon.Image = Properties.Resources.reg_tab1;
            this.tab.TabIndex = 55;
            // 
            // picLogin
            // 
            this.picLogin.BackColor = System.Drawing.Color.Transparent;
            this.picLogin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picLogin.Location = new System.Drawing.Point(0, 1);
            this.picLogin.Name = "picLogin";
            this.picLogin.Size = new System.Drawing.Size(163, 38);
            this.picLogin.TabIndex = 1;
            this.picLogin.TabStop = false;
            this.picLogin.Click += new System.EventHandler(this.picLogin_Click);
            // 
            // picResigst
            // 
            this.picResigst.BackColor = System.Drawing.Color.Transparent;
            this.picResigst.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picResigst.Location = new System.Drawing.Point(167, 1);
            this.picResigst.Name = "picResigst";
            this.picResigst.Size = new System.Drawing.Size(141, 38);
            this.picResigst.TabIndex = 0;
            this.picResigst.TabStop = false;
            this.picResigst.Click += new System.EventHandler(this.picResigst_Click);
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Controls.Add(this.lblDistrictCaption);
            this.kryptonPanel2.Controls.Add(this.lblDistrict);
            this.kryptonPanel2.Controls.Add(this.lnkChangeDistrict);
            this.kryptonPanel2.Location = new System.Drawing.Point(16, 374);
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.Size = new System.Drawing.Size(270, 33);
            this.kryptonPanel2.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.kryptonPanel2.TabIndex = 54;
            // 
            // panLogin
            // 
            this.panLogin.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panLogin.Controls.Add(this.txtLoginPassword);
            this.panLogin.Controls.Add(this.txtLoginUserName);
            this.panLogin.Controls.Add(this.pictureBox1);
            this.panLogin.Controls.Add(this.lblForgetPassword);
            this.panLogin.Location = new System.Drawing.Point(1, 80);
            this.panLogin.Name = "panLogin";
            this.panLogin.Size = new System.Drawing.Size(308, 289);
            this.panLogin.StateCommon.Color1 = System.Drawing.Color.FromArgb(238, 249, 251);
            this.panLogin.StateCommon.Color2 = System.Drawing.Color.FromArgb(238, 249, 251);
            this.panLogin.StateCommon.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.GlassNormalStump;
            this.panLogin.TabIndex = 0;
            // 
            // txtLoginPassword
            // 
            this.txtLoginPassword.Hint = "";
            this.txtLoginPassword.ImageFlagActive = Properties.Resources.paaword_active;
            this.txtLoginPassword.ImageFlagNormal = Properties.Resources.paaword;
            this.txtLoginPassword.IsPasswordChar = true;
            this.txtLoginPassword.Location = new System.Drawing.Point(26, 219);
            this.txtLoginPassword.Name = "txtLoginPassword";
            this.txtLoginPassword.Size = new System.Drawing.Size(230, 35);
            this.txtLoginPassword.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.txtLoginPassword.StateCommon.Color2 = System.Drawing.Color.Turquoise;
            this.txtLoginPassword.StateCommon.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.txtLoginPassword.StateCommon.Image = ((System.Drawing.Image)(resources.GetObject("txtLoginPassword.StateCommon.Image")));
            this.txtLoginPassword.StateCommon.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.txtLoginPassword.TabIndex = 1;
            this.txtLoginPassword.TextFont = new System.Drawing.Font("", 11F);
            // 
            // txtLoginUserName
            // 
            this.txtLoginUserName.Hint = "";
            this.txtLoginUserName.ImageFlagActive = Properties.Resources.name_active;
            this.txtLoginUserName.ImageFlagNormal = Properties.Resources.name;
            this.txtLoginUserName.Location = new System.Drawing.Point(26, 178);
            this.txtLoginUserName.Name = "txtLoginUserName";
            this.txtLoginUserName.Size = new System.Drawing.Size(230, 35);
            this.txtLoginUserName.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.txtLoginUserName.StateCommon.Color2 = System.Drawing.Color.Turquoise;
            this.txtLoginUserName.StateCommon.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.txtLoginUserName.StateCommon.Image = ((System.Drawing.Image)(resources.GetObject("txtLoginUserName.StateCommon.Image")));
            this.txtLoginUserName.StateCommon.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.txtLoginUserName.TabIndex = 0;
            this.txtLoginUserName.TextFont = new System.Drawing.Font("", 11F);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(66, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(163, 154);
            this.pictureBox1.TabIndex = 51;
            this.pictureBox1.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(157, 419);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.OverrideDefault.Back.Image = Properties.Resources.button_02;
            this.btnCancel.OverrideDefault.Border.Color1 = System.Drawing.Color.White;
            this.btnCancel.OverrideDefault.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnCancel.Size = new System.Drawing.Size(103, 36);
            this.btnCancel.StateCommon.Back.Image = Properties.Resources.button_02;
            this.btnCancel.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.btnCancel.StateCommon.Border.Color1 = System.Drawing.Color.White;
            this.btnCancel.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnCancel.StateCommon.Border.Rounding = 3;
            this.btnCancel.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.btnCancel.StateCommon.Content.ShortText.Font = new System.Drawing.Font("", 10F);
            this.btnCancel.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnCancel.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnCancel.StatePressed.Back.Image = Properties.Resources.button_02_active;
            this.btnCancel.StatePressed.Border.Color1 = System.Drawing.Color.White;
            this.btnCancel.StatePressed.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnCancel.StateTracking.Back.Image = Properties.Resources.button_02_hover;
            this.btnCancel.StateTracking.Border.Color1 = System.Drawing.Color.White;
            this.btnCancel.StateTracking.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnCancel.TabIndex = 67;
            this.btnCancel.Values.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnEnter
            // 
            this.btnEnter.Location = new System.Drawing.Point(46, 419);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.OverrideDefault.Back.Image = Properties.Resources.button_01;
            this.btnEnter.OverrideDefault.Border.Color1 = System.Drawing.Color.White;
            this.btnEnter.OverrideDefault.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnEnter.Size = new System.Drawing.Size(98, 36);
            this.btnEnter.StateCommon.Back.Image = Properties.Resources.button_01;
            this.btnEnter.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.btnEnter.StateCommon.Border.Color1 = System.Drawing.Color.White;
            this.btnEnter.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnEnter.StateCommon.Border.Rounding = 3;
            this.btnEnter.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.btnEnter.StateCommon.Content.ShortText.Font = new System.Drawing.Font("", 10F);
            this.btnEnter.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnEnter.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnEnter.StatePressed.Back.Image = Properties.Resources.button_01_active;
            this.btnEnter.StatePressed.Border.Color1 = System.Drawing.Color.White;
            this.btnEnter.StatePressed.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnEnter.StateTracking.Back.Image = Properties.Resources.button_01_hover;
            this.btnEnter.StateTracking.Border.Color1 = System.Drawing.Color.White;
            this.btnEnter.StateTracking.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnEnter.TabIndex = 66;
            this.btnEnter.Values.Text = "登录";
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            // 
            // frmRegister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(0, 120, 180);
            this.ClientSize = new System.Drawing.Size(310, 461);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.kryptonPanel2);
            this.Controls.Add(this.tab);
            this.Controls.Add(this.panLogin);
            this.Controls.Add(this.panRegist);
            this.DrawTitle = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRegister";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.StateCommon.Border.Rounding = 0;
            this.Text = "提示信息";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmRegister_KeyPress);
            this.Shown += new System.EventHandler(this.frmRegister_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.panRegist)).EndInit();
            this.panRegist.ResumeLayout(false);
            this.panRegist.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTelphone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tab)).EndInit();
            this.tab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLogin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picResigst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
            this.kryptonPanel2.ResumeLayout(false);
            this.kryptonPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panLogin)).EndInit();
            this.panLogin.ResumeLayout(false);
            this.panLogin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoginPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoginUserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblDistrictCaption;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblDistrict;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkChangeDistrict;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblUseFlag;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panRegist;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblEMail1;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lblForgetPassword;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel7;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel2;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel tab;
        private System.Windows.Forms.PictureBox picLogin;
        private System.Windows.Forms.PictureBox picResigst;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panLogin;
        private System.Windows.Forms.PictureBox pictureBox1;
        private TALVITOR.ExamClient.Forms.CLEdit txtLoginUserName;
        private TALVITOR.ExamClient.Forms.CLEdit txtLoginPassword;
        private TALVITOR.ExamClient.Forms.CLEdit txtPassword;
        private TALVITOR.ExamClient.Forms.CLEdit txtUser;
        private TALVITOR.ExamClient.Forms.CLEdit txtEMail;
        private TALVITOR.ExamClient.Forms.CLEdit txtTelphone;
        private TALVITOR.ExamClient.Forms.CLEdit txtPassword1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnCancel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnEnter;
    }
}
