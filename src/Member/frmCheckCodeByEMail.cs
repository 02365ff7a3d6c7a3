/*
 * Emails a random code when the dialog is built, then closes with OK only when the user types that
 * code back. The constructor creates and stores the code, sends it, and on any failure shows the
 * error and closes and disposes itself. The wait dialog is stopped either way. Cancel returns
 * through the button's DialogResult.
 */
using TALVITOR.BLLClient;
using TALVITOR.ExamClient.Forms;
using TALVITOR.ExamClient.Properties;
using TALVITOR.Utility;
using ComponentFactory.Krypton.Toolkit;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace TALVITOR.ExamClient.Member
{
	public class frmCheckCodeByEMail : BaseDialogForm
	{
		/// <summary>
		/// Empty until generation succeeds; btnEnter_Click compares input against it.
		/// </summary>
		private string _checkCode;

		private IContainer components;

		private KryptonLabel lblPaperName;

		private KryptonPanel kryptonPanel2;

		private CLEdit txtValidateString;

		private KryptonButton btnCancel;

		private KryptonButton btnEnter;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public frmCheckCodeByEMail(string email)
		{
			this._checkCode = string.Empty;
			this.InitializeComponent();
			AppFun.CreateWaitDialog("验证码验证，请稍侯……");
			try
			{
				try
				{
					this._checkCode = StringHelper.GetRandomCode(6u, false);
					MailSender mailSender = new MailSender();
					mailSender.SendEMail(email, "验证码验证信息", "您验证码为：" + this._checkCode + "，在有效期内进行输入.");
				}
				catch (Exception ex)
				{
					AppFun.ShowErrorMessage(ex.Message, "邮箱验证");
					this.Close();
					this.Dispose();
				}
			}
			finally
			{
				AppFun.StopWaitDialog();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnEnter_Click(object sender, EventArgs e)
		{
			// Input is trimmed and compared ignoring case, so " ab12Cd " matches "AB12CD".
			if (this.txtValidateString.Text.Trim().Equals(this._checkCode, StringComparison.OrdinalIgnoreCase))
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			else
			{
				AppFun.ShowErrorMessage("您输入的验证码不正确！", this.Text);
				// On a mismatch the dialog stays open and focus returns to the inner edit box for
				// another try.
				this.txtValidateString.Edit.Focus();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmCheckCodeByEMail));
			this.kryptonPanel2 = new KryptonPanel();
			this.lblPaperName = new KryptonLabel();
			this.txtValidateString = new CLEdit();
			this.btnCancel = new KryptonButton();
			this.btnEnter = new KryptonButton();
			((ISupportInitialize)this.kryptonPanel2).BeginInit();
			((ISupportInitialize)this.txtValidateString).BeginInit();
			this.SuspendLayout();
			this.kryptonPanel2.Location = new Point(9, 160);
			this.kryptonPanel2.Name = "kryptonPanel2";
			this.kryptonPanel2.Size = new Size(356, 2);
			this.kryptonPanel2.TabIndex = 14;
			this.lblPaperName.Location = new Point(41, 59);
			this.lblPaperName.Name = "lblPaperName";
			this.lblPaperName.Size = new Size(259, 35);
			this.lblPaperName.StateCommon.ShortText.Font = new Font("Arial", 10f, FontStyle.Bold);
			this.lblPaperName.TabIndex = 2;
			this.lblPaperName.Values.Text = "您客户端身份码自动导入数据时与您系统身份码不一致,请认证后再导入。";
			this.txtValidateString.Hint = "请输入验证码";
			this.txtValidateString.ImageFlagActive = Resources.email_active;
			this.txtValidateString.ImageFlagNormal = Resources.email;
			this.txtValidateString.Location = new Point(60, 100);
			this.txtValidateString.Name = "txtValidateString";
			this.txtValidateString.Size = new Size(260, 35);
			this.txtValidateString.StateCommon.Color1 = Color.Transparent;
			this.txtValidateString.StateCommon.Color2 = Color.Transparent;
			this.txtValidateString.StateCommon.Draw = InheritBool.False;
			this.txtValidateString.StateCommon.Image = (Image)resources.GetObject("txtValidateString.StateCommon.Image");
			this.txtValidateString.StateCommon.ImageStyle = PaletteImageStyle.CenterMiddle;
			this.txtValidateString.TabIndex = 74;
			this.txtValidateString.TextFont = new Font("宋体", 11f);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(269, 181);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.OverrideDefault.Back.Image = Resources.button_02;
			this.btnCancel.OverrideDefault.Border.Color1 = Color.White;
			this.btnCancel.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.All;
			this.btnCancel.Size = new Size(82, 32);
			this.btnCancel.StateCommon.Back.Image = Resources.button_02;
			this.btnCancel.StateCommon.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
			this.btnCancel.StateCommon.Border.Color1 = Color.White;
			this.btnCancel.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
			this.btnCancel.StateCommon.Border.Rounding = 3;
			this.btnCancel.StateCommon.Content.ShortText.Color1 = Color.White;
			this.btnCancel.StateCommon.Content.ShortText.Font = new Font("宋体", 10f);
			this.btnCancel.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
			this.btnCancel.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
			this.btnCancel.StatePressed.Back.Image = Resources.button_02_active;
			this.btnCancel.StatePressed.Border.Color1 = Color.White;
			this.btnCancel.StatePressed.Border.DrawBorders = PaletteDrawBorders.All;
			this.btnCancel.StateTracking.Back.Image = Resources.button_02_hover;
			this.btnCancel.StateTracking.Border.Color1 = Color.White;
			this.btnCancel.StateTracking.Border.DrawBorders = PaletteDrawBorders.All;
			this.btnCancel.TabIndex = 76;
			this.btnCancel.Values.Text = "取消";
			this.btnEnter.Location = new Point(181, 181);
			this.btnEnter.Name = "btnEnter";
			this.btnEnter.OverrideDefault.Back.Image = Resources.button_01;
			this.btnEnter.OverrideDefault.Border.Color1 = Color.White;
			this.btnEnter.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.All;
			this.btnEnter.Size = new Size(82, 32);
			this.btnEnter.StateCommon.Back.Image = Resources.button_01;
			this.btnEnter.StateCommon.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
			this.btnEnter.StateCommon.Border.Color1 = Color.White;
			this.btnEnter.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
			this.btnEnter.StateCommon.Border.Rounding = 3;
			this.btnEnter.StateCommon.Content.ShortText.Color1 = Color.White;
			this.btnEnter.StateCommon.Content.ShortText.Font = new Font("宋体", 10f);
			this.btnEnter.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
			this.btnEnter.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
			this.btnEnter.StatePressed.Back.Image = Resources.button_01_active;
			this.btnEnter.StatePressed.Border.Color1 = Color.White;
			this.btnEnter.StatePressed.Border.DrawBorders = PaletteDrawBorders.All;
			this.btnEnter.StateTracking.Back.Image = Resources.button_01_hover;
			this.btnEnter.StateTracking.Border.Color1 = Color.White;
			this.btnEnter.StateTracking.Border.DrawBorders = PaletteDrawBorders.All;
			this.btnEnter.TabIndex = 75;
			this.btnEnter.Values.Text = "确定";
			this.btnEnter.Click += this.btnEnter_Click;
			this.BackColor = Color.FromArgb(0, 120, 180);
			this.ClientSize = new Size(376, 227);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnEnter);
			this.Controls.Add(this.txtValidateString);
			this.Controls.Add(this.lblPaperName);
			this.Controls.Add(this.kryptonPanel2);
			this.Font = new Font("Arial", 11f);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmCheckCodeByEMail";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
			this.StateCommon.Border.Rounding = 0;
			this.Text = "邮箱";
			((ISupportInitialize)this.kryptonPanel2).EndInit();
			((ISupportInitialize)this.txtValidateString).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
