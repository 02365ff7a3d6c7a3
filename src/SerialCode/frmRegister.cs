// frmRegister (SerialCode): registers a paid course on this machine with a serial code, or asks
// the server for a trial; 如何购买 shows where course cards are sold. OK = registered.
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using TALVITOR.BLLClient;
using TALVITOR.ExamClient.Forms;

namespace TALVITOR.ExamClient.SerialCode
{
    /// <summary>
    /// The dialog returns OK only after the server grants a serial code or a trial; Cancel and
    /// failed requests leave the result unset.
    /// </summary>
    public class frmRegister : BaseDialogForm
    {
        private readonly int _courseId;
        private System.ComponentModel.IContainer components;
        private KryptonLabel lblCourse;
        private KryptonLabel lblMachine;
        private KryptonLabel lblCode;
        private KryptonTextBox txtMachineId;
        private KryptonTextBox txtSerialCode;
        private KryptonLinkLabel lnkBuy;
        private KryptonButton btnRegister;
        private KryptonButton btnTry;
        private KryptonButton btnClose;

        /// <summary>
        /// When offline, the constructor closes and disposes the form before returning. A caller
        /// must check IsDisposed before showing it, as lnkBuy_LinkClicked does with the form it
        /// opens.
        /// </summary>
        public frmRegister(int courseId, string courseName)
        {
            InitializeComponent();
            _courseId = courseId;
            // Codes and trials are granted by the server only.
            if (!Program.IsOnline)
            {
                AppFun.ShowErrorMessage("需要连接到互联网才能注册课程！", "注册课程");
                this.Close();
                this.Dispose();
                return;
            }
            // The machine id is read once per process and cached in Program.MachineId. Later
            // dialogs reuse it, and the same value goes to the server with every request.
            if (Program.MachineId.Length == 0)
            {
                Program.MachineId = AppFun.GetMacAddress();
            }
            lblCourse.Values.Text = "课程：" + courseName;
            txtMachineId.Text = Program.MachineId;
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            string code = txtSerialCode.Text.Trim();
            // An empty code is rejected here, without a server call.
            if (code.Length == 0)
            {
                AppFun.ShowErrorMessage("请输入注册码。", this.Text);
                return;
            }
            // The trimmed code is captured by the delegate. Register decides what the returned
            // count means.
            Register(delegate (SerialCodeRHelper helper) { return helper.RegisterSerialCode(_courseId, Program.MachineId, code); },
                "注册成功！", "注册码无效或已被使用，请联系客服获取注册码。");
        }

        private void btnTry_Click(object sender, EventArgs e)
        {
            // A trial request sends only the course and machine id; the code box is ignored.
            Register(delegate (SerialCodeRHelper helper) { return helper.TryRegister(_courseId, Program.MachineId); },
                "试用申请成功！", "该课程暂不能申请试用，请联系客服。");
        }

        // Runs one server request; a result above 0 means granted and closes the dialog with OK.
        private void Register(Func<SerialCodeRHelper, int> request, string okText, string refusedText)
        {
            // Any exception, such as a lost connection, is shown as a message and the dialog stays
            // open for another try.
            try
            {
                // A result of zero or below counts as refused. The dialog stays open so the user
                // can correct the code or ask for a trial.
                if (request(new SerialCodeRHelper()) > 0)
                {
                    AppFun.ShowInformationMessage(okText, this.Text);
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    AppFun.ShowErrorMessage(refusedText, this.Text);
                }
            }
            catch (Exception ex)
            {
                AppFun.ShowErrorMessage(ex.Message, this.Text);
            }
        }

        private void lnkBuy_LinkClicked(object sender, EventArgs e)
        {
            frmShowMyBankAccount frm = new frmShowMyBankAccount();
            // The form is not shown if it has already disposed itself during construction.
            if (frm.IsDisposed) return;
            frm.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The machine id box is read-only, so the id shown is always the one that is sent.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCourse = new KryptonLabel();
            this.lblMachine = new KryptonLabel();
            this.lblCode = new KryptonLabel();
            this.txtMachineId = new KryptonTextBox();
            this.txtSerialCode = new KryptonTextBox();
            this.lnkBuy = new KryptonLinkLabel();
            this.btnRegister = new KryptonButton();
            this.btnTry = new KryptonButton();
            this.btnClose = new KryptonButton();
            this.SuspendLayout();
            DialogStyle.SetLabel(this.lblCourse, "课程：", 24, 48);
            DialogStyle.SetLabel(this.lblMachine, "本机绑定码：", 24, 82);
            DialogStyle.SetLabel(this.lblCode, "注册码：", 24, 116);
            this.txtMachineId.Location = new System.Drawing.Point(124, 79);
            this.txtMachineId.Size = new System.Drawing.Size(250, 23);
            this.txtMachineId.ReadOnly = true;
            this.txtSerialCode.Location = new System.Drawing.Point(124, 113);
            this.txtSerialCode.Size = new System.Drawing.Size(250, 23);
            this.lnkBuy.Location = new System.Drawing.Point(24, 152);
            this.lnkBuy.AutoSize = true;
            this.lnkBuy.Values.Text = "如何购买课程卡？";
            this.lnkBuy.LinkClicked += new EventHandler(this.lnkBuy_LinkClicked);
            DialogStyle.SetButton(this.btnRegister, "注册", 90, 186, true);
            this.btnRegister.Click += new EventHandler(this.btnRegister_Click);
            DialogStyle.SetButton(this.btnTry, "申请试用", 189, 186, true);
            this.btnTry.Click += new EventHandler(this.btnTry_Click);
            DialogStyle.SetButton(this.btnClose, "取消", 288, 186, false);
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.lblCourse);
            this.Controls.Add(this.lblMachine);
            this.Controls.Add(this.txtMachineId);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtSerialCode);
            this.Controls.Add(this.lnkBuy);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.btnTry);
            this.Controls.Add(this.btnClose);
            DialogStyle.SetForm(this, "注册课程", 400, 228);
            this.Name = "frmRegister";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
