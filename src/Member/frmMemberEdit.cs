/*
 * Loads the signed-in customer's profile from the server into a dialog where the user can update
 * phone, email and district, change the password, or sign out. The constructor stops early if the
 * client is offline or the account is missing, and locks editing for temporary users. The two
 * radio buttons swap between pan1 (profile) and pan2 (password), and btnEnter sends the request to
 * EditCustomer or ChangePassword based on rgEdit. Both paths check the current password with the
 * server before writing, then close with DialogResult.OK. Signing out clears the saved and
 * in-memory login and closes with DialogResult.Retry.
 */
using TALVITOR.BLLClient;
using TALVITOR.DBUtility;
using TALVITOR.Utility;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Management;
using System.Windows.Forms;
using TALVITOR.ExamClient.Datas;
using TALVITOR.ExamClient.Forms;
using TALVITOR.ExamClient.Subject;

namespace TALVITOR.ExamClient.Member
{
    /// <summary>
    /// 会员管理
    /// </summary>
    public partial class frmMemberEdit : BaseDialogForm
    {
        /// <summary>
        /// Created in the constructor only after the online check passes; on the offline path it
        /// stays null.
        /// </summary>
        CustomerRHelper dalCus;
        CusSettingHelper dalSet;
        /// <summary>
        /// 初始化
        /// </summary>
        public frmMemberEdit()
        {
            InitializeComponent();

            try
            {
                // The offline check runs before dalCus and dalSet are created, so neither helper
                // exists when this branch closes the form.
                if (!Program.IsOnline)
                {
                    AppFun.ShowErrorMessage("编辑个人信息需要更新客户端,而当前网络不通,请检查网络再重试.", "编辑个人信息");
                    // Closing here happens before the form is ever shown, so the caller still gets
                    // this constructed but disposed instance back.
                    this.Close();
                    this.Dispose();
                    return;
                }

                //初始化事件
                initEvents();
                dalCus = new BLLClient.CustomerRHelper();
                dalSet = new BLLClient.CusSettingHelper();

                //默认地区
                string sDefaultDistrict = dalSet.GetDistrict();
                // The locally saved district is only a fallback, and the server's country value
                // overrides it when non-empty. If both are empty, the placeholder "省/自治区/直辖市"
                // stays.
                if (sDefaultDistrict.Length > 0) lblDistrict.Text = sDefaultDistrict;

                DataTable dt = dalCus.LoadCustomerInfo(LoginInformation.LoginUserId);
                // No row for the current id: the saved login name is cleared and LoginUserId is
                // reset to 0, so the client treats the account as signed out.
                if (dt.Rows.Count == 0)
                {
                    AppFun.ShowErrorMessage("在当前服务器找不到您的帐号.", "提示");
                    dalSet.SetValue(CommonStr.SystemSetIndex._LoginName, string.Empty);
                    LoginInformation.LoginUserId = 0;
                    this.Close();
                    this.Dispose();
                    return;
                }

                DataRow dr = dt.Rows[0];
                // Tag keeps the value as loaded; txtEMail_Validating compares against it to skip
                // the duplicate check when the email is unchanged.
                txtUser.Edit.Tag = txtUser.Text = TypeConvert.ToString(dr["name"]);
                txtTelphone.Edit.Tag = txtTelphone.Text = TypeConvert.ToString(dr["telephone"]);

                sDefaultDistrict = TypeConvert.ToString(dr["country"]);
                if (sDefaultDistrict.Length > 0) lblDistrict.Text = sDefaultDistrict;

                txtEMail.Edit.Tag = txtEMail.Text = TypeConvert.ToString(dr["email"]);
                // For temporary users the notice is appended to the name box, and both btnEnter
                // and the password tab are disabled, so neither save path can run.
                if (TypeConvert.ToBool(dr["istemporary"]))
                {
                    txtUser.Text += "(临时用户无法修改客户信息,因为您当前登录的用户为临时用户,如果您要添加您的个人信息请在界面中点击'退出当前帐户'然后再'登录到其他帐户',或者通过'立即获取试用帐号'添加试用帐号)";
                    btnEnter.Enabled = false;
                    rgChangePassword.Enabled = false;
                }
            }
            catch
            {
                AppFun.ShowErrorMessage("读取个人信息失败,请稍后再试.", "编辑个人信息");
                this.Close();
                this.Dispose();
            }
        }


        /// <summary>
        /// 初始化事件
        /// </summary>
        void initEvents()
        {
            // Read-only, but the background is set to white so the field does not look disabled.
            txtUser.Edit.ReadOnly = true;
            txtUser.Edit.BackColor = Color.White;


            //电话号码和邮件需要验证
            txtTelphone.Edit.KeyPress += new KeyPressEventHandler(txtTelphone_KeyPress);
            // KeyPress filters the typed characters, and Validating checks the full number format
            // when focus leaves the box.
            txtTelphone.Edit.Validating += new CancelEventHandler(txtTelphone_Validating);

            txtEMail.Edit.Validating += new CancelEventHandler(txtEMail_Validating);
        }

        /// <summary>
        /// 保存数据
        /// 编辑用户信息或修改密码。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEnter_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from either path, including server calls, falls to the catch
                // below, which shows a message for the selected mode.
                if (rgEdit.Checked)
                {
                    EditCustomer();
                    return;
                }
                else
                {
                    ChangePassword();
                }
            }
            catch
            {
                if (rgEdit.Checked)
                {
                    AppFun.ShowErrorMessage("联系客服失败", "登录");
                }
                else
                {
                    AppFun.ShowErrorMessage("修改密码失败", "修改密码");
                }
            }
        }

        /// <summary>
        /// 编辑用户信息
        /// </summary>
        /// <returns></returns>
        public bool EditCustomer()
        {
            // Empty phone and email are allowed and sent as empty strings; only non-empty values
            // are format-checked.
            string sPhone = txtTelphone.Text.Trim();
            if (sPhone.Length > 0)
            {
                if (!StringHelper.IsMobilePhone(sPhone))
                {
                    AppFun.ShowErrorMessage("手机号码的格式不正确！", "帐号编辑");
                    txtTelphone.Edit.Focus();
                    return false;
                }
            }

            string sEMail = txtEMail.Text.Trim();
            if (sEMail.Length > 0)
            {
                if (!StringHelper.IsEmail(sEMail))
                {
                    AppFun.ShowErrorMessage("邮件信箱格式不正确!", "帐号编辑");
                    txtEMail.Edit.Focus();
                    return false;
                }
            }

            //验证原用户密码
            if (!dalCus.VerifyCustomer(LoginInformation.LoginUserId, txtValidPassword.Text))
            {
                AppFun.ShowErrorMessage("当前用户原有密码不正确.", "帐号编辑");
                txtValidPassword.Edit.Focus();
                return false;
            }

            // The placeholder district is mapped to an empty string, so "no district chosen" is
            // stored as "".
            dalCus.EditCustomer(LoginInformation.LoginUserId, txtTelphone.Text.Trim(), sEMail, lblDistrict.Text == "省/自治区/直辖市" ? "" : lblDistrict.Text);

            // The name from the read-only box becomes both the login code and the show name, and
            // it is saved to local settings for later sessions.
            LoginInformation.LoginUserCode = LoginInformation.LoginUserShowName = txtUser.Text;
            dalSet.SetValue(CommonStr.SystemSetIndex._ShowName, LoginInformation.LoginUserShowName);

            this.DialogResult = DialogResult.OK;
            this.Close();

            return true;
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        /// <returns></returns>
        bool ChangePassword()
        {
            // Checks run in order: empty, then mismatch, then the server check. Only the last one
            // contacts the server, so "abc" versus "abd" is rejected locally.
            if (txtPassword.Text.Length == 0)
            {
                AppFun.ShowErrorMessage("新密码不能为空!", "登录");
                txtPassword.Focus();
                return false;
            }

            if (txtPassword.Text != txtPassword1.Text)
            {
                AppFun.ShowErrorMessage("两次输入的密码不一致,请重新输入!", "登录");
                txtPassword.Focus();
                return false;
            }

            //验证原用户密码
            if (!dalCus.VerifyCustomer(LoginInformation.LoginUserId, txtOldPassword.Text))
            {
                AppFun.ShowErrorMessage("当前用户原有密码不正确.", "帐号编辑");
                txtOldPassword.Focus();
                return false;
            }

            dalCus.ChangePassword(LoginInformation.LoginUserId, txtPassword.Text);

            this.DialogResult = DialogResult.OK;
            this.Close();
            return true;
        }

        /// <summary>
        /// 切换地区
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkChangeDistrict_LinkClicked(object sender, EventArgs e)
        {
            frmSelectDistrict dlg = new frmSelectDistrict(false);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                lblDistrict.Text = dlg.SelectedDistrict;
                lblDistrict.Refresh();
                // The district label's width changes with its text, so the link is placed 15 px
                // past its right edge. For example, Left 53 and Width 54 put the link at 122.
                lnkChangeDistrict.Left = lblDistrict.Left + lblDistrict.Width + 15;
            }
        }

        private void frmMemberEdit_Shown(object sender, EventArgs e)
        {
            // Same placement as after a district change, done once the constructor has set the
            // label's text.
            lnkChangeDistrict.Left = lblDistrict.Left + lblDistrict.Width + 15;
            // Focus starts on the current-password box because every profile save requires it.
            txtValidPassword.Edit.Focus();
        }

        private void rgLogin_CheckedChanged(object sender, EventArgs e)
        {
            // Only rgChangePassword is wired to this handler; it fires on both check and uncheck,
            // which covers switching in either direction.
            if (rgChangePassword.Checked)
            {
                pan2.Visible = true;
                pan1.Visible = false;
            }
            else
            {
                pan1.Visible = true;
                pan2.Visible = false;
            }
        }

        private void frmMemberEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (char 13) moves focus to the next control. This works because KeyPreview lets
            // the form see keys before the focused box does.
            if (e.KeyChar == 13)
            {
                SendKeys.Send("{Tab}");
            }
        }

        private void txtTelphone_KeyPress(object sender, KeyPressEventArgs e)
        {
            AppFun.ValidateNumeric(sender, ref e, false, false);
        }

        /// <summary>
        /// 验证电话号码的有效性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTelphone_Validating(object sender, CancelEventArgs e)
        {
            // Length is tested on the raw text, but the format check uses the trimmed text. Any
            // exception is swallowed, so validation then passes.
            if (txtTelphone.Text.Length > 0)
            {
                try
                {
                    if (!TALVITOR.Utility.StringHelper.IsMobilePhone(txtTelphone.Text.Trim()))
                    {
                        AppFun.ShowErrorMessage("手机号码的格式不正确！", "帐号注册");
                        e.Cancel = true;
                        return;
                    }
                }
                catch { }
            }
        }

        private void txtEMail_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                if (!txtEMail.Edit.Tag.ToString().Equals(txtEMail.Text, StringComparison.OrdinalIgnoreCase) && txtEMail.Text.Length > 0 && dalCus.CheckEmail(txtEMail.Text.Trim()))
                {
                    AppFun.ShowErrorMessage("邮件地址已存在,您必须更换其他邮件地址!", "帐户状态查询");
                    e.Cancel = true;
                    return;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // No DialogResult is set here, unlike the OK and Retry paths.
            this.Close();
        }

         /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblLoginOff_LinkClicked(object sender, EventArgs e)
        {
            // On confirmation, both saved settings and the in-memory identity are cleared. Retry
            // tells the caller this was a sign-out, not a save or a cancel.
            if (AppFun.ShowQuestionMessage("您要退出当前登录的用户(" + LoginInformation.LoginUserShowName + ")并连接到其他用户吗?", "退出帐户") == DialogResult.Yes)
            {
                dalSet.SetValue(CommonStr.SystemSetIndex._LoginName,string.Empty);
                dalSet.SetValue(CommonStr.SystemSetIndex._ShowName,string.Empty);
                LoginInformation.LoginUserId = 0;
                LoginInformation.LoginUserCode = LoginInformation.LoginUserShowName = string.Empty;
                this.DialogResult = DialogResult.Retry;
                this.Close();
            }
        }

  
    }
}
