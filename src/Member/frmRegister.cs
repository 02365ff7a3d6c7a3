/*
 * Runs one dialog that either logs a member in or registers a new one. Clicking the two tab
 * picture boxes sets isNewMember and shows either the login panel or the register panel, and
 * btnEnter_Click uses that flag to call Login or CreateNewCustomer. On success, both paths fill
 * LoginInformation, set DialogResult to OK and close, and btnEnter_Click then saves the last login
 * id and name through the settings helper. The constructor needs Program.IsOnline, creates both
 * helpers, loads the stored district and wires the inner Edit events of the custom boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using TALVITOR.ExamClient.Forms;
using TALVITOR.ExamClient.Subject;
using TALVITOR.BLLClient;
using TALVITOR.DBUtility;
using TALVITOR.Utility;

namespace TALVITOR.ExamClient.Member
{
    /// <summary>
    /// 用户注册窗口。
    /// </summary>
    public partial class frmRegister : BaseDialogForm
    {
        /// <summary>
        /// Customer helper for login, creation and uniqueness checks; stays null if the constructor
        /// returns early or throws first.
        /// </summary>
        private CustomerRHelper dalCus = null;
        /// <summary>
        /// Settings helper that supplies the stored district and receives the last login id and
        /// name.
        /// </summary>
        private CusSettingHelper dalSet = null;
        /// <summary>
        /// Above zero, the cancel button reads "取消" and closing leaves DialogResult alone; zero or
        /// below, it reads "放弃" and cancelling returns Ignore.
        /// </summary>
        private int _courseType = 0;
        /// <summary>
        /// False means login mode, which matches the designer starting with panRegist hidden.
        /// </summary>
        private bool isNewMember = false;
     
        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public frmRegister(int courseType)
        {
            InitializeComponent();
            try
            {
                // When offline, the form closes and returns before the helpers are created, so
                // dalCus and dalSet stay null.
                if (!Program.IsOnline)
                {
                    AppFun.ShowErrorMessage("需要连接到互联网才能登录！", "提示信息");
                    this.Close();
                    this.Dispose();
                    return;
                }

                dalCus = new CustomerRHelper();
                dalSet = new CusSettingHelper();

                // An empty district keeps the designer text "省略", which CreateNewCustomer turns
                // back into an empty string.
                string sDis = dalSet.GetDistrict();
                if (sDis.Length > 0)
                {
                    lblDistrict.Text = sDis;
                }
                _courseType = courseType;
                btnCancel.Text = courseType > 0 ? "取消" : "放弃";

                // Must run after InitializeComponent, because it attaches to the Edit child of
                // each CLEdit box; if an earlier step throws, the empty catch skips it and the
                // handlers are never attached.
                initEvents();
            }
            catch
            {
            }

        }
        /// <summary>
        /// 注册事件
        /// </summary>
        private void initEvents()
        {
            // The user name box gets a character filter and a live existence check; the phone box
            // gets a digit filter and a format check; the email box gets a uniqueness check that
            // only works in register mode.
            txtUser.Edit.KeyPress += new KeyPressEventHandler(txtUser_KeyPress);
            txtUser.Edit.Validating += new CancelEventHandler(txtUser_Validating);
            
            txtTelphone.Edit.KeyPress += new KeyPressEventHandler(txtTelphone_KeyPress);
            txtTelphone.Edit.Validating += new CancelEventHandler(txtTelphone_Validating);
            txtEMail.Edit.Validating += new CancelEventHandler(txtEMail_Validating);
        }

        /// <summary>
        /// 登录或注册按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEnter_Click(object sender, EventArgs e)
        {
            try
            {
                // Which path runs depends only on the last tab clicked, not on which panel happens
                // to have focus.
                if (isNewMember)
                {
                    if (!CreateNewCustomer())
                        return;
                }
                else
                {
                    if (!Login())
                        return;
                }
                // Reached only when the chosen path returned true. Those paths have already called
                // Close, but Close does not stop this handler, so the two values are still saved.
                dalSet.SetValue("LastLoginMemberId", LoginInformation.LoginUserId.ToString());
                dalSet.SetValue("LastLoginMemberName", LoginInformation.LoginUserShowName);
            }
            catch 
            {
                // Any exception, including one from saving the settings, shows a message that
                // matches the current mode.
                if (isNewMember)
                    AppFun.ShowErrorMessage("注册出现错误！", "提示信息");
                else
                    AppFun.ShowErrorMessage("登录出现错误！", "登录");
            }
        }
        /// <summary>
        /// 创建新用户
        /// </summary>
        /// <returns></returns>
        public bool CreateNewCustomer()
        {
            // Checks run in order: trimmed user name not empty, password not empty (untrimmed),
            // password matches its confirmation, phone optional but valid if given, email required
            // and valid. The first failure shows a message, focuses the box and returns false.
            string sUser = txtUser.Text.Trim();
            if (sUser.Length == 0)
            {
                AppFun.ShowErrorMessage("用户名不允许为空！", "提示信息");
                txtUser.Edit.Focus();
                return false;
            }
            if (txtPassword.Text.Length == 0)
            {
                AppFun.ShowErrorMessage("密码不允许为空！", "提示信息");
                txtPassword.Edit.Focus();
                return false;
            }
            if (txtPassword.Text != txtPassword1.Text)
            {
                AppFun.ShowErrorMessage("两次输入的密码不一样！", "提示信息");
                txtPassword.Edit.Focus();
                return false;
            }

            string sTelphone = txtTelphone.Text.Trim();
            if (sTelphone.Length>0 && !StringHelper.IsMobilePhone(sTelphone))
            {
                AppFun.ShowErrorMessage("手机号码输入不正确！", "提示信息");
                txtTelphone.Edit.Focus();
                return false;
            }
            string sEMail = txtEMail.Text.Trim();
            if (sEMail.Length == 0)
            {
                AppFun.ShowErrorMessage("邮箱地址不允许为空！", "提示信息");
                txtEMail.Edit.Focus();
                return false;
            }
            if (!StringHelper.IsEmail(sEMail))
            {
                AppFun.ShowErrorMessage("邮箱地址输入不正确！", "提示信息");
                txtEMail.Edit.Focus();
                return false;
            }

            // The helper returns a positive new id on success. It returns -1 for a duplicate name,
            // -2 for a used email and -3 for a used phone; any other value of zero or below, such
            // as 0 or -5, falls to the generic error.
            int id = dalCus.CreateNewCustomer(sUser, txtPassword.Text, sEMail, sTelphone, lblDistrict.Text == "省略" ? "" : lblDistrict.Text, Program.MachineId);
            if (id == -1)
            {
                AppFun.ShowErrorMessage("已经存在重名的用户名！用户名必须唯一，请修改！", "提示信息");
                txtUser.Edit.Focus();
                return false;
            }
            else if (id == -2)
            {
                AppFun.ShowErrorMessage("电子邮箱已经被使用！电子邮箱必须唯一，请修改！", "提示信息");
                txtEMail.Edit.Focus();
                return false;
            }
            else if (id == -3)
            {
                AppFun.ShowErrorMessage("手机号码已经被使用！手机必须唯一，请修改！", "提示信息");
                txtTelphone.Edit.Focus();
                return false;
            }
            else if (id <= 0)
            {
                AppFun.ShowErrorMessage("出现系统错误，请修改！", "提示信息");
                txtUser.Edit.Focus();
                return false;
            }
            else
            {
                LoginInformation.LoginUserId = id;
                // Both the login code and the display name get the trimmed user name.
                LoginInformation.LoginUserCode = LoginInformation.LoginUserShowName = sUser;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            return true;
        }

        /// <summary>
        /// 登录
        /// </summary>
        /// <returns></returns>
        private bool Login()
        {
            // The user name is not trimmed here, so a name made only of spaces passes this check
            // and goes to the server as is.
            if (txtLoginUserName.Text.Length == 0)
            {
                AppFun.ShowErrorMessage("登录账号不允许为空！", "登录");
                txtLoginUserName.Edit.Focus();
                return false;
            }
            // The server check runs even with an empty password; only after it fails does an empty
            // password get its own message.
            int id = dalCus.CustomerLogin(txtLoginUserName.Text, txtLoginPassword.Text);
            if (id <= 0)
            {
                if (txtLoginPassword.Text.Length == 0)
                {
                    AppFun.ShowErrorMessage("登录密码不允许为空！", "登录");
                    txtLoginPassword.Edit.Focus();
                    return false;
                }
                AppFun.ShowErrorMessage("用户名或密码输入不正确！", "登录");
                txtLoginUserName.Edit.Focus();
                return false;
            }
            LoginInformation.LoginUserId = id;
            LoginInformation.LoginUserCode =LoginInformation.LoginUserShowName = txtLoginUserName.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
            return true;
        }
        /// <summary>
        /// 切换地区事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkChangeDistrict_LinkClicked(object sender, EventArgs e)
        {
            // The district label changes only when the picker returns OK; any other result keeps
            // the current text.
            frmSelectDistrict dlg = new TALVITOR.ExamClient.Subject.frmSelectDistrict(false);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                lblDistrict.Text = dlg.SelectedDistrict;
                lblDistrict.Refresh();
            }
        }
        /// <summary>
        /// 窗口显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmRegister_Shown(object sender, EventArgs e)
        {
            // Login mode is active when the form first shows, so focus starts in the login user
            // name box.
            txtLoginUserName.Edit.Focus();
        }

        private void frmRegister_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Because the designer sets KeyPreview, the form sees Enter before the focused box
            // does and turns it into Tab, which moves focus to the next control.
            if (e.KeyChar == '\r')
            {
                SendKeys.Send("{TAB}");
            }
        }
        /// <summary>
        /// 仅允许输入数字和字母
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtUser_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts ASCII letters, digits, underscore, backspace (8) and any character
            // StringHelper.HasCHZN accepts; any other key, such as '-', is dropped by setting
            // Handled.
            int key = (int)e.KeyChar;
            if (key >= (int)'A' && key <= (int)'Z' || key >= (int)'a' && key <= (int)'z' || key >= (int)'0' && key <= (int)'9' || key == (int)'_' || key==8)
                return;
            if (StringHelper.HasCHZN(e.KeyChar.ToString()))
                return;
            if (!this.isNewMember && (e.KeyChar == '@' || e.KeyChar == '.'))
            {
                return;
            }
            e.Handled = true;
        }
        /// <summary>
        /// 输入电话号码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTelphone_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The two false flags are passed straight to AppFun.ValidateNumeric, which decides
            // which keys are kept.
            AppFun.ValidateNumeric(sender, ref e, false, false);
        }
        /// <summary>
        /// 验证输入电话号码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTelphone_Validating(object sender, CancelEventArgs e)
        {
            // An empty phone is allowed. A non-empty invalid one cancels validation, which keeps
            // focus in the box, and any exception is ignored, so validation passes.
            if (txtTelphone.Text.Length > 0)
            {
                try
                {
                    if (!StringHelper.IsMobilePhone(txtTelphone.Text.Trim()))
                    {
                        AppFun.ShowErrorMessage("手机号码输入不正确！", "提示信息");
                        e.Cancel = true;
                    }
                }
                catch 
                {
                }
            }
        }
        /// <summary>
        /// 验证用户名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtUser_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // The length is checked on the raw text but the lookup uses the trimmed text, so
                // spaces alone still trigger a lookup with an empty name.
                if (txtUser.Text.Length > 0)
                {
                    // A taken name shows a red "[已存在]" and cancels validation, so focus cannot
                    // leave the box; a free name shows a green "[可以使用]".
                    if (dalCus.ExistsCusName(txtUser.Text.Trim()))
                    {
                        lblUseFlag.Text = "[已存在]";
                        lblUseFlag.StateCommon.ShortText.Color1 = Color.Red;
                        e.Cancel = true;
                    }
                    else
                    {
                        lblUseFlag.Text = "[可以使用]";
                        lblUseFlag.StateCommon.ShortText.Color1 = Color.Green;
                    }
                    lblUseFlag.Visible = true;
                }
                else
                {
                    lblUseFlag.Visible = false;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 验证电子邮箱
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtEMail_Validating(object sender, CancelEventArgs e)
        {
            // Skipped in login mode. Here, CheckEmail returning true means the address is already
            // used, and that cancels validation.
            if (this.isNewMember)
            {
                try
                {
                    if (txtEMail.Text.Length > 0 && dalCus.CheckEmail(txtEMail.Text.Trim()))
                    {
                        AppFun.ShowErrorMessage("EMail已被使用！", "验证重复用户");
                        e.Cancel = true;
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// 取消退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // With a positive course type, DialogResult is not set here, so the dialog ends with
            // the Cancel that WinForms gives a modal form closed without a result.
            if (_courseType <= 0)
            {
                this.DialogResult = DialogResult.Ignore;
            }
            this.Close();
        }
        /// <summary>
        /// 点击忘记密码链接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblForgetPassword_LinkClicked(object sender, EventArgs e)
        {
            frmForgetPasswordByEMail dlg = new frmForgetPasswordByEMail();
            dlg.ShowDialog();
        }

        /// <summary>
        /// 切换登录或注册窗口的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picLogin_Click(object sender, EventArgs e)
        {
            // Switching back to login always sets the cancel text to "取消", whatever the course
            // type.
            isNewMember = false;
            tab.StateCommon.Image = Properties.Resources.reg_tab1;
            this.panLogin.Visible = true;
            this.panRegist.Visible = false;
            txtLoginUserName.Edit.Focus();
            btnEnter.Text = "登录";
            this.btnCancel.Text = "取消";
        }

        /// <summary>
        /// Switching to register changes the cancel text to "放弃" only when the course type is zero
        /// or below; otherwise the current text stays.
        /// </summary>
        private void picResigst_Click(object sender, EventArgs e)
        {
            isNewMember = true;
            tab.StateCommon.Image = Properties.Resources.reg_tab2;
            this.panRegist.Visible = true;
            this.panLogin.Visible = false;
            txtUser.Edit.Focus();
            btnEnter.Text = "保存";
            if (this._courseType <= 0)
            {
                this.btnCancel.Text = "放弃";
            }
        }

    }
}
