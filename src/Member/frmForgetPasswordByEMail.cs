// frmForgetPasswordByEMail: resets a forgotten password. The member gives the account name and
// its registered e-mail; the server sets a new random password, which is mailed to that address.
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using TALVITOR.BLLClient;
using TALVITOR.ExamClient.Forms;
using TALVITOR.Utility;

namespace TALVITOR.ExamClient.Member
{
    public class frmForgetPasswordByEMail : BaseDialogForm
    {
        private System.ComponentModel.IContainer components;
        private KryptonLabel lblUserName;
        private KryptonLabel lblEMail;
        private KryptonLabel lblHint;
        private KryptonTextBox txtUserName;
        private KryptonTextBox txtEMail;
        private KryptonButton btnEnter;
        private KryptonButton btnClose;

        public frmForgetPasswordByEMail()
        {
            InitializeComponent();
        }

        private void btnEnter_Click(object sender, EventArgs e)
        {
            string name = txtUserName.Text.Trim();
            string email = txtEMail.Text.Trim();
            if (!Program.IsOnline)
            {
                AppFun.ShowErrorMessage("需要连接到互联网才能找回密码！", this.Text);
                return;
            }
            if (name.Length == 0 || !StringHelper.IsEmail(email))
            {
                AppFun.ShowErrorMessage("请输入用户名和注册时填写的邮箱。", this.Text);
                return;
            }
            try
            {
                CustomerRHelper helper = new CustomerRHelper();
                string newPwd = StringHelper.GetRandomCode(8u, false);
                // The server changes the password only when name and e-mail belong to one account.
                if (helper.ResetPasswordByEMail(name, email, newPwd) <= 0)
                {
                    AppFun.ShowErrorMessage("用户名与注册邮箱不符。", this.Text);
                    return;
                }
                new MailSender().SendEMail(email, "密码重置", "您的新密码为：" + newPwd + "，请登录后及时修改密码。");
                AppFun.ShowInformationMessage("新密码已发送到您的邮箱，请查收。", this.Text);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                AppFun.ShowErrorMessage(ex.Message, this.Text);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblUserName = new KryptonLabel();
            this.lblEMail = new KryptonLabel();
            this.lblHint = new KryptonLabel();
            this.txtUserName = new KryptonTextBox();
            this.txtEMail = new KryptonTextBox();
            this.btnEnter = new KryptonButton();
            this.btnClose = new KryptonButton();
            this.SuspendLayout();
            DialogStyle.SetLabel(this.lblUserName, "用户名：", 24, 54);
            DialogStyle.SetLabel(this.lblEMail, "注册邮箱：", 24, 88);
            DialogStyle.SetLabel(this.lblHint, "新密码将发送到您的注册邮箱。", 24, 122);
            this.txtUserName.Location = new System.Drawing.Point(110, 51);
            this.txtUserName.Size = new System.Drawing.Size(210, 23);
            this.txtEMail.Location = new System.Drawing.Point(110, 85);
            this.txtEMail.Size = new System.Drawing.Size(210, 23);
            DialogStyle.SetButton(this.btnEnter, "确定", 130, 158, true);
            this.btnEnter.Click += new EventHandler(this.btnEnter_Click);
            DialogStyle.SetButton(this.btnClose, "取消", 229, 158, false);
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblEMail);
            this.Controls.Add(this.txtEMail);
            this.Controls.Add(this.lblHint);
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.btnClose);
            DialogStyle.SetForm(this, "找回密码", 340, 200);
            this.Name = "frmForgetPasswordByEMail";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
