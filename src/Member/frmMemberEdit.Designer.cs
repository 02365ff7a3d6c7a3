namespace TALVITOR.ExamClient.Member
{
    partial class frmMemberEdit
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

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMemberEdit));
            this.rgEdit = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.rgChangePassword = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.pan1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.lblLoginOff = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.pan2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.lblTitle = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.btnCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnEnter = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonPanel2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.lblDistrictCaption = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblDistrict = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lnkChangeDistrict = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.txtEMail = new TALVITOR.ExamClient.Forms.CLEdit();
            this.txtTelphone = new TALVITOR.ExamClient.Forms.CLEdit();
            this.txtUser = new TALVITOR.ExamClient.Forms.CLEdit();
            this.txtValidPassword = new TALVITOR.ExamClient.Forms.CLEdit();
            this.txtOldPassword = new TALVITOR.ExamClient.Forms.CLEdit();
            this.txtPassword = new TALVITOR.ExamClient.Forms.CLEdit();
            this.txtPassword1 = new TALVITOR.ExamClient.Forms.CLEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pan1)).BeginInit();
            this.pan1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pan2)).BeginInit();
            this.pan2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
            this.kryptonPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEMail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTelphone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValidPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOldPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword1)).BeginInit();
            this.SuspendLayout();
            // 
            // rgEdit
            // 
            this.rgEdit.Checked = true;
            this.rgEdit.Location = new System.Drawing.Point(49, 59);
            this.rgEdit.Name = "rgEdit";
            this.rgEdit.Size = new System.Drawing.Size(110, 23);
            this.rgEdit.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(62, 175, 243);
            this.rgEdit.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.rgEdit.TabIndex = 0;
            this.rgEdit.Values.Text = "编辑资料";
            // 
            // rgChangePassword
            // 
            this.rgChangePassword.Location = new System.Drawing.Point(171, 59);
            this.rgChangePassword.Name = "rgChangePassword";
            this.rgChangePassword.Size = new System.Drawing.Size(81, 23);
            this.rgChangePassword.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(62, 175, 243);
            this.rgChangePassword.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.rgChangePassword.TabIndex = 1;
            this.rgChangePassword.Values.Text = "修改密码";
            this.rgChangePassword.CheckedChanged += new System.EventHandler(this.rgLogin_CheckedChanged);
            // 
            // pan1
            // 
            this.pan1.Controls.Add(this.txtValidPassword);
            this.pan1.Controls.Add(this.txtEMail);
            this.pan1.Controls.Add(this.txtTelphone);
            this.pan1.Controls.Add(this.txtUser);
            this.pan1.Controls.Add(this.kryptonPanel2);
            this.pan1.Controls.Add(this.lblLoginOff);
            this.pan1.Location = new System.Drawing.Point(19, 92);
            this.pan1.Name = "pan1";
            this.pan1.Size = new System.Drawing.Size(282, 223);
            this.pan1.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.pan1.TabIndex = 34;
            // 
            // lblLoginOff
            // 
            this.lblLoginOff.Location = new System.Drawing.Point(171, 44);
            this.lblLoginOff.Name = "lblLoginOff";
            this.lblLoginOff.OverrideNotVisited.ShortText.Color1 = System.Drawing.Color.Red;
            this.lblLoginOff.OverrideNotVisited.ShortText.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLoginOff.Size = new System.Drawing.Size(85, 20);
            this.lblLoginOff.StateCommon.ShortText.Color1 = System.Drawing.Color.Maroon;
            this.lblLoginOff.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLoginOff.TabIndex = 47;
            this.lblLoginOff.Values.Text = "退出当前帐户";
            this.lblLoginOff.LinkClicked += new System.EventHandler(this.lblLoginOff_LinkClicked);
            // 
            // pan2
            // 
            this.pan2.Controls.Add(this.txtPassword1);
            this.pan2.Controls.Add(this.txtPassword);
            this.pan2.Controls.Add(this.txtOldPassword);
            this.pan2.Location = new System.Drawing.Point(19, 92);
            this.pan2.Name = "pan2";
            this.pan2.Size = new System.Drawing.Size(282, 223);
            this.pan2.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.pan2.TabIndex = 35;
            this.pan2.Visible = false;
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(7, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(100, 26);
            this.lblTitle.StateCommon.ShortText.Color1 = System.Drawing.Color.White;
            this.lblTitle.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.TabIndex = 38;
            this.lblTitle.Values.Image = ((System.Drawing.Image)(resources.GetObject("lblTitle.Values.Image")));
            this.lblTitle.Values.Text = "帐户信息";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(168, 321);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.OverrideDefault.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnCancel.OverrideDefault.Border.Color1 = System.Drawing.Color.White;
            this.btnCancel.OverrideDefault.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnCancel.Size = new System.Drawing.Size(103, 36);
            this.btnCancel.StateCommon.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnCancel.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.btnCancel.StateCommon.Border.Color1 = System.Drawing.Color.White;
            this.btnCancel.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnCancel.StateCommon.Border.Rounding = 3;
            this.btnCancel.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.btnCancel.StateCommon.Content.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnCancel.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnCancel.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnCancel.StatePressed.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02_active;
            this.btnCancel.StatePressed.Border.Color1 = System.Drawing.Color.White;
            this.btnCancel.StatePressed.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnCancel.StateTracking.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02_hover;
            this.btnCancel.StateTracking.Border.Color1 = System.Drawing.Color.White;
            this.btnCancel.StateTracking.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnCancel.TabIndex = 70;
            this.btnCancel.Values.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnEnter
            // 
            this.btnEnter.Location = new System.Drawing.Point(57, 321);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.OverrideDefault.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01;
            this.btnEnter.OverrideDefault.Border.Color1 = System.Drawing.Color.White;
            this.btnEnter.OverrideDefault.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnEnter.Size = new System.Drawing.Size(98, 36);
            this.btnEnter.StateCommon.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01;
            this.btnEnter.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.btnEnter.StateCommon.Border.Color1 = System.Drawing.Color.White;
            this.btnEnter.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnEnter.StateCommon.Border.Rounding = 3;
            this.btnEnter.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.btnEnter.StateCommon.Content.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnEnter.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnEnter.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnEnter.StatePressed.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01_active;
            this.btnEnter.StatePressed.Border.Color1 = System.Drawing.Color.White;
            this.btnEnter.StatePressed.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnEnter.StateTracking.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01_hover;
            this.btnEnter.StateTracking.Border.Color1 = System.Drawing.Color.White;
            this.btnEnter.StateTracking.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnEnter.TabIndex = 69;
            this.btnEnter.Values.Text = "确定";
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Controls.Add(this.lblDistrictCaption);
            this.kryptonPanel2.Controls.Add(this.lblDistrict);
            this.kryptonPanel2.Controls.Add(this.lnkChangeDistrict);
            this.kryptonPanel2.Location = new System.Drawing.Point(6, 187);
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.Size = new System.Drawing.Size(270, 33);
            this.kryptonPanel2.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.kryptonPanel2.TabIndex = 55;
            // 
            // lblDistrictCaption
            // 
            this.lblDistrictCaption.Location = new System.Drawing.Point(30, 5);
            this.lblDistrictCaption.Name = "lblDistrictCaption";
            this.lblDistrictCaption.Size = new System.Drawing.Size(22, 22);
            this.lblDistrictCaption.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(62, 175, 243);
            this.lblDistrictCaption.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDistrictCaption.TabIndex = 10;
            this.lblDistrictCaption.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.location;
            this.lblDistrictCaption.Values.Text = "";
            // 
            // lblDistrict
            // 
            this.lblDistrict.Location = new System.Drawing.Point(53, 5);
            this.lblDistrict.Name = "lblDistrict";
            this.lblDistrict.Size = new System.Drawing.Size(54, 23);
            this.lblDistrict.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(111, 122, 144);
            this.lblDistrict.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDistrict.TabIndex = 11;
            this.lblDistrict.Values.Text = "省/自治区/直辖市";
            // 
            // lnkChangeDistrict
            // 
            this.lnkChangeDistrict.Location = new System.Drawing.Point(161, 5);
            this.lnkChangeDistrict.Name = "lnkChangeDistrict";
            this.lnkChangeDistrict.OverrideNotVisited.ShortText.Color1 = System.Drawing.Color.FromArgb(111, 122, 144);
            this.lnkChangeDistrict.Size = new System.Drawing.Size(69, 23);
            this.lnkChangeDistrict.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lnkChangeDistrict.TabIndex = 12;
            this.lnkChangeDistrict.Values.Text = "切换地区";
            this.lnkChangeDistrict.Click += new System.EventHandler(this.lnkChangeDistrict_LinkClicked);
            // 
            // txtEMail
            // 
            this.txtEMail.Hint = "电子邮件";
            this.txtEMail.ImageFlagActive = global::TALVITOR.ExamClient.Properties.Resources.email_active;
            this.txtEMail.ImageFlagNormal = global::TALVITOR.ExamClient.Properties.Resources.email;
            this.txtEMail.Location = new System.Drawing.Point(30, 146);
            this.txtEMail.Name = "txtEMail";
            this.txtEMail.Size = new System.Drawing.Size(230, 35);
            this.txtEMail.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.txtEMail.StateCommon.Color2 = System.Drawing.Color.Transparent;
            this.txtEMail.StateCommon.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.txtEMail.StateCommon.Image = ((System.Drawing.Image)(resources.GetObject("txtEMail.StateCommon.Image")));
            this.txtEMail.StateCommon.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.txtEMail.TabIndex = 59;
            this.txtEMail.TextFont = new System.Drawing.Font("微软雅黑", 11F);
            // 
            // txtTelphone
            // 
            this.txtTelphone.Hint = "帐号注册";
            this.txtTelphone.ImageFlagActive = global::TALVITOR.ExamClient.Properties.Resources.phone_active;
            this.txtTelphone.ImageFlagNormal = global::TALVITOR.ExamClient.Properties.Resources.phone;
            this.txtTelphone.Location = new System.Drawing.Point(30, 108);
            this.txtTelphone.Name = "txtTelphone";
            this.txtTelphone.Size = new System.Drawing.Size(230, 35);
            this.txtTelphone.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.txtTelphone.StateCommon.Color2 = System.Drawing.Color.Transparent;
            this.txtTelphone.StateCommon.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.txtTelphone.StateCommon.Image = ((System.Drawing.Image)(resources.GetObject("txtTelphone.StateCommon.Image")));
            this.txtTelphone.StateCommon.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.txtTelphone.TabIndex = 58;
            this.txtTelphone.TextFont = new System.Drawing.Font("微软雅黑", 11F);
            // 
            // txtUser
            // 
            this.txtUser.Hint = "用户名";
            this.txtUser.ImageFlagActive = global::TALVITOR.ExamClient.Properties.Resources.name_active;
            this.txtUser.ImageFlagNormal = global::TALVITOR.ExamClient.Properties.Resources.name;
            this.txtUser.Location = new System.Drawing.Point(30, 7);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(230, 35);
            this.txtUser.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.txtUser.StateCommon.Color2 = System.Drawing.Color.Transparent;
            this.txtUser.StateCommon.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.txtUser.StateCommon.Image = ((System.Drawing.Image)(resources.GetObject("txtUser.StateCommon.Image")));
            this.txtUser.StateCommon.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.txtUser.TabIndex = 57;
            this.txtUser.TextFont = new System.Drawing.Font("微软雅黑", 11F);
            // 
            // txtValidPassword
            // 
            this.txtValidPassword.Hint = "当前密码";
            this.txtValidPassword.ImageFlagActive = global::TALVITOR.ExamClient.Properties.Resources.paaword_active;
            this.txtValidPassword.ImageFlagNormal = global::TALVITOR.ExamClient.Properties.Resources.paaword;
            this.txtValidPassword.IsPasswordChar = true;
            this.txtValidPassword.Location = new System.Drawing.Point(30, 69);
            this.txtValidPassword.Name = "txtValidPassword";
            this.txtValidPassword.Size = new System.Drawing.Size(230, 35);
            this.txtValidPassword.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.txtValidPassword.StateCommon.Color2 = System.Drawing.Color.Transparent;
            this.txtValidPassword.StateCommon.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.txtValidPassword.StateCommon.Image = ((System.Drawing.Image)(resources.GetObject("txtValidPassword.StateCommon.Image")));
            this.txtValidPassword.StateCommon.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.txtValidPassword.TabIndex = 60;
            this.txtValidPassword.TextFont = new System.Drawing.Font("微软雅黑", 11F);
            // 
            // txtOldPassword
            // 
            this.txtOldPassword.Hint = "原密码";
            this.txtOldPassword.ImageFlagActive = global::TALVITOR.ExamClient.Properties.Resources.paaword_active;
            this.txtOldPassword.ImageFlagNormal = global::TALVITOR.ExamClient.Properties.Resources.paaword;
            this.txtOldPassword.IsPasswordChar = true;
            this.txtOldPassword.Location = new System.Drawing.Point(30, 10);
            this.txtOldPassword.Name = "txtOldPassword";
            this.txtOldPassword.Size = new System.Drawing.Size(230, 35);
            this.txtOldPassword.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.txtOldPassword.StateCommon.Color2 = System.Drawing.Color.Transparent;
            this.txtOldPassword.StateCommon.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.txtOldPassword.StateCommon.Image = ((System.Drawing.Image)(resources.GetObject("txtOldPassword.StateCommon.Image")));
            this.txtOldPassword.StateCommon.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.txtOldPassword.TabIndex = 61;
            this.txtOldPassword.TextFont = new System.Drawing.Font("微软雅黑", 11F);
            // 
            // txtPassword
            // 
            this.txtPassword.Hint = "新密码";
            this.txtPassword.ImageFlagActive = global::TALVITOR.ExamClient.Properties.Resources.paaword_active;
            this.txtPassword.ImageFlagNormal = global::TALVITOR.ExamClient.Properties.Resources.paaword;
            this.txtPassword.IsPasswordChar = true;
            this.txtPassword.Location = new System.Drawing.Point(30, 54);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(230, 35);
            this.txtPassword.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.txtPassword.StateCommon.Color2 = System.Drawing.Color.Transparent;
            this.txtPassword.StateCommon.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.txtPassword.StateCommon.Image = ((System.Drawing.Image)(resources.GetObject("txtPassword.StateCommon.Image")));
            this.txtPassword.StateCommon.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.txtPassword.TabIndex = 62;
            this.txtPassword.TextFont = new System.Drawing.Font("微软雅黑", 11F);
            // 
            // txtPassword1
            // 
            this.txtPassword1.Hint = "确认新密码";
            this.txtPassword1.ImageFlagActive = global::TALVITOR.ExamClient.Properties.Resources.paaword_active;
            this.txtPassword1.ImageFlagNormal = global::TALVITOR.ExamClient.Properties.Resources.paaword;
            this.txtPassword1.IsPasswordChar = true;
            this.txtPassword1.Location = new System.Drawing.Point(30, 98);
            this.txtPassword1.Name = "txtPassword1";
            this.txtPassword1.Size = new System.Drawing.Size(230, 35);
            this.txtPassword1.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.txtPassword1.StateCommon.Color2 = System.Drawing.Color.Transparent;
            this.txtPassword1.StateCommon.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.txtPassword1.StateCommon.Image = ((System.Drawing.Image)(resources.GetObject("txtPassword1.StateCommon.Image")));
            this.txtPassword1.StateCommon.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.txtPassword1.TabIndex = 63;
            this.txtPassword1.TextFont = new System.Drawing.Font("微软雅黑", 11F);
            // 
            // frmMemberEdit
            // 
            this.BackColor = System.Drawing.Color.FromArgb(0, 120, 180);
            this.ClientSize = new System.Drawing.Size(313, 368);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.rgChangePassword);
            this.Controls.Add(this.rgEdit);
            this.Controls.Add(this.pan1);
            this.Controls.Add(this.pan2);
            this.DrawTitle = false;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMemberEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.StateCommon.Border.Rounding = 0;
            this.Text = "登录";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmMemberEdit_KeyPress);
            this.Shown += new System.EventHandler(this.frmMemberEdit_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pan1)).EndInit();
            this.pan1.ResumeLayout(false);
            this.pan1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pan2)).EndInit();
            this.pan2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
            this.kryptonPanel2.ResumeLayout(false);
            this.kryptonPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTelphone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValidPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOldPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rgEdit;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rgChangePassword;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel pan1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel pan2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lblLoginOff;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnCancel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnEnter;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblDistrictCaption;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblDistrict;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkChangeDistrict;
        private TALVITOR.ExamClient.Forms.CLEdit txtEMail;
        private TALVITOR.ExamClient.Forms.CLEdit txtTelphone;
        private TALVITOR.ExamClient.Forms.CLEdit txtUser;
        private TALVITOR.ExamClient.Forms.CLEdit txtValidPassword;
        private TALVITOR.ExamClient.Forms.CLEdit txtPassword1;
        private TALVITOR.ExamClient.Forms.CLEdit txtPassword;
        private TALVITOR.ExamClient.Forms.CLEdit txtOldPassword;
    }
}
