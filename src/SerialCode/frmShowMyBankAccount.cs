/*
 * Shows a dialog with customer-service contacts and bank account details read from a settings
 * store. The constructor builds the controls, then LoadInfo appends each stored value to a label.
 * When the dialog is shown, it moves each picture button next to its label. Clicking a picture
 * button opens the matching service using the value kept in its Tag.
 */
using TALVITOR.BLLClient;
using TALVITOR.Entity;
using TALVITOR.ExamClient.Forms;
using TALVITOR.Utility;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
namespace TALVITOR.ExamClient.SerialCode
{
  public class frmShowMyBankAccount : BaseDialogForm
  {
    private IContainer components;
        private new global::ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private global::ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private global::ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup2;
        private global::ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup1;
        private global::ComponentFactory.Krypton.Toolkit.KryptonLabel lblBankName;
        private global::ComponentFactory.Krypton.Toolkit.KryptonLabel lblBankAddress;
        private global::ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel10;
        private global::ComponentFactory.Krypton.Toolkit.KryptonLabel lblPhone;
        private global::ComponentFactory.Krypton.Toolkit.KryptonLabel lblQQ;
        private global::ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private global::ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private global::ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel2;
        private global::ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel11;
        private global::ComponentFactory.Krypton.Toolkit.KryptonLabel lblBankAccount;
        private global::ComponentFactory.Krypton.Toolkit.KryptonLabel lblBankPerson;
        private PictureBox btnServiceQQ;
        private PictureBox btnServiceWang;
        private global::ComponentFactory.Krypton.Toolkit.KryptonButton btnEnter;

    public frmShowMyBankAccount()
    {
      // InitializeComponent must run first because LoadInfo writes into the labels it creates. Any
      // load failure shows the message and closes the dialog.
      this.InitializeComponent();
      try
      {
        this.LoadInfo();
      }
      catch (Exception ex)
      {
        AppFun.ShowErrorMessage(ex.Message, "提示");
        this.Close();
      }
    }

    private void LoadInfo()
    {
      CusSettingHelper item = new CusSettingHelper();
      // flag records whether Open succeeded, and the finally block closes the connection only in
      // that case.
      bool flag = item.Connect.Open();
      try
      {
            // Tag keeps the raw value so the click handlers can reuse it without another lookup.
            this.btnServiceQQ.Tag =  item.GetValue("ka_qq");
            // The label's designer caption acts as a prefix, e.g. "QQ客服：" followed by the stored
            // value. lblBankName is assigned instead, replacing its caption.
            this.lblQQ.Text += this.btnServiceQQ.Tag.ToString();
            this.btnServiceWang.Tag =  item.GetValue("ka_wangwang");
            this.lblPhone.Text += this.btnServiceWang.Tag.ToString();
            this.lblBankName.Text =  item.GetValue("ka_bank_name");
            this.lblBankAddress.Text += item.GetValue("ka_bank_address");
            this.lblBankPerson.Text += item.GetValue("ka_bank_person");
            this.lblBankAccount.Text += item.GetValue("ka_bank_account");
      }
      catch
      {
        // Rethrows to the constructor's catch, which reports the error and closes the form.
        throw;
      }
      finally
      {
        if (flag)
        {
          item.Connect.Close();
        }
      }
    }

    private void btnServiceQQ_Click(object sender, EventArgs e)
    {
      try
      {
        // Any exception from the launch is swallowed, so a failed open leaves the dialog as it
        // was.
        FileHelper.OpenQQCustomerService(TypeConvert.ToString(btnServiceQQ.Tag));
      }
      catch
      {
      }
    }

    private void btnServiceWang_Click(object sender, EventArgs e)
    {
      try
      {
        // Skips the launch when no value was loaded.
        if (btnServiceWang.Tag != null && btnServiceWang.Tag.ToString().Length > 0)
        {
          FileHelper.OpenWangWangCustomerService(TypeConvert.ToString(btnServiceWang.Tag));
        }
      }
      catch
      {
      }
    }

    private void frmShowMyBankAccount_Shown(object sender, EventArgs e)
    {
      // Runs after LoadInfo has set the label text, so the button lands 5 px past the label's
      // current width. For example, Left 13 and Width 100 give 118.
      this.btnServiceQQ.Left = this.lblQQ.Left + this.lblQQ.Width + 5;
      this.btnServiceWang.Left = this.lblPhone.Left + this.lblPhone.Width + 5;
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
    /// btnEnter carries DialogResult.OK, so pressing it closes the dialog. The click and Shown
    /// handlers are wired here.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(frmShowMyBankAccount));
      this.kryptonPanel1 = new global::ComponentFactory.Krypton.Toolkit.KryptonPanel();
      this.btnEnter = new global::ComponentFactory.Krypton.Toolkit.KryptonButton();
      this.kryptonGroup1 = new global::ComponentFactory.Krypton.Toolkit.KryptonGroup();
      this.lblBankAccount = new global::ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.lblBankPerson = new global::ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.kryptonPanel2 = new global::ComponentFactory.Krypton.Toolkit.KryptonPanel();
      this.kryptonLabel11 = new global::ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.kryptonLabel10 = new global::ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.lblBankName = new global::ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.lblBankAddress = new global::ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.kryptonGroup2 = new global::ComponentFactory.Krypton.Toolkit.KryptonGroup();
      this.btnServiceWang = new System.Windows.Forms.PictureBox();
      this.lblPhone = new global::ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.btnServiceQQ = new System.Windows.Forms.PictureBox();
      this.lblQQ = new global::ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.kryptonLabel3 = new global::ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.kryptonLabel2 = new global::ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.kryptonLabel1 = new global::ComponentFactory.Krypton.Toolkit.KryptonLabel();
      ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
      this.kryptonPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
      this.kryptonGroup1.Panel.SuspendLayout();
      this.kryptonGroup1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
      this.kryptonPanel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup2.Panel)).BeginInit();
      this.kryptonGroup2.Panel.SuspendLayout();
      this.kryptonGroup2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.btnServiceWang)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.btnServiceQQ)).BeginInit();
      this.SuspendLayout();
      this.kryptonPanel1.Controls.Add(this.btnEnter);
      this.kryptonPanel1.Controls.Add(this.kryptonGroup1);
      this.kryptonPanel1.Controls.Add(this.kryptonGroup2);
      this.kryptonPanel1.Location = new System.Drawing.Point(2, 34);
      this.kryptonPanel1.Name = "kryptonPanel1";
      this.kryptonPanel1.Size = new System.Drawing.Size(539, 315);
      this.kryptonPanel1.StateCommon.Color1 = System.Drawing.Color.Transparent;
      this.kryptonPanel1.StateCommon.Color2 = System.Drawing.Color.Transparent;
      this.kryptonPanel1.StateCommon.ColorStyle = global::ComponentFactory.Krypton.Toolkit.PaletteColorStyle.ButtonStandalone;
      this.kryptonPanel1.TabIndex = 2;
      this.btnEnter.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
      this.btnEnter.DialogResult = DialogResult.OK;
      this.btnEnter.Location = new System.Drawing.Point(434, 275);
      this.btnEnter.Name = "btnEnter";
      this.btnEnter.OverrideDefault.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01;
      this.btnEnter.OverrideDefault.Border.Color1 = System.Drawing.Color.White;
      this.btnEnter.OverrideDefault.Border.DrawBorders = global::ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
      this.btnEnter.Size = new System.Drawing.Size(91, 32);
      this.btnEnter.StateCommon.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01;
      this.btnEnter.StateCommon.Back.ImageStyle = global::ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
      this.btnEnter.StateCommon.Border.Color1 = System.Drawing.Color.White;
      this.btnEnter.StateCommon.Border.DrawBorders = global::ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
      this.btnEnter.StateCommon.Border.Rounding = 3;
      this.btnEnter.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
      this.btnEnter.StateCommon.Content.ShortText.Font = new System.Drawing.Font("微软雅黑", 10f);
      this.btnEnter.StateCommon.Content.ShortText.TextH = global::ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
      this.btnEnter.StateCommon.Content.ShortText.TextV = global::ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
      this.btnEnter.StatePressed.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01_active;
      this.btnEnter.StatePressed.Border.Color1 = System.Drawing.Color.White;
      this.btnEnter.StatePressed.Border.DrawBorders = global::ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
      this.btnEnter.StateTracking.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01_hover;
      this.btnEnter.StateTracking.Border.Color1 = System.Drawing.Color.White;
      this.btnEnter.StateTracking.Border.DrawBorders = global::ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
      this.btnEnter.TabIndex = 67;
      this.btnEnter.Values.Text =  "取消";
      this.kryptonGroup1.Location = new System.Drawing.Point(8, 151);
      this.kryptonGroup1.Name = "kryptonGroup1";
      this.kryptonGroup1.Panel.Controls.Add(this.lblBankAccount);
      this.kryptonGroup1.Panel.Controls.Add(this.lblBankPerson);
      this.kryptonGroup1.Panel.Controls.Add(this.kryptonPanel2);
      this.kryptonGroup1.Panel.Controls.Add(this.lblBankName);
      this.kryptonGroup1.Panel.Controls.Add(this.lblBankAddress);
      this.kryptonGroup1.Size = new System.Drawing.Size(522, 120);
      this.kryptonGroup1.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(220, 247, 254);
      this.kryptonGroup1.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(143, 225, 246);
      this.kryptonGroup1.StateCommon.Border.DrawBorders = global::ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
      this.kryptonGroup1.StateCommon.Border.Width = 2;
      this.kryptonGroup1.TabIndex = 11;
      this.lblBankAccount.Location = new System.Drawing.Point(169, 89);
      this.lblBankAccount.Name = "lblBankAccount";
      this.lblBankAccount.Size = new System.Drawing.Size(64, 19);
      this.lblBankAccount.StateCommon.ShortText.Font = new System.Drawing.Font("宋体", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
      this.lblBankAccount.StateCommon.ShortText.MultiLine = global::ComponentFactory.Krypton.Toolkit.InheritBool.True;
      this.lblBankAccount.TabIndex = 9;
      this.lblBankAccount.Values.Text = "银行账号：";
      this.lblBankPerson.Location = new System.Drawing.Point(169, 66);
      this.lblBankPerson.Name = "lblBankPerson";
      this.lblBankPerson.Size = new System.Drawing.Size(64, 19);
      this.lblBankPerson.StateCommon.ShortText.Font = new System.Drawing.Font("宋体", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
      this.lblBankPerson.StateCommon.ShortText.MultiLine = global::ComponentFactory.Krypton.Toolkit.InheritBool.True;
      this.lblBankPerson.TabIndex = 8;
      this.lblBankPerson.Values.Text = "开户人：";
      this.kryptonPanel2.Controls.Add(this.kryptonLabel11);
      this.kryptonPanel2.Controls.Add(this.kryptonLabel10);
      this.kryptonPanel2.Dock = DockStyle.Top;
      this.kryptonPanel2.Location = new System.Drawing.Point(0, 0);
      this.kryptonPanel2.Name = "kryptonPanel2";
      this.kryptonPanel2.Size = new System.Drawing.Size(518, 29);
      this.kryptonPanel2.StateCommon.Color1 = System.Drawing.Color.FromArgb(185, 239, 253);
      this.kryptonPanel2.TabIndex = 7;
      this.kryptonLabel11.Location = new System.Drawing.Point(235, 7);
      this.kryptonLabel11.Name = "kryptonLabel11";
      this.kryptonLabel11.Size = new System.Drawing.Size(60, 18);
      this.kryptonLabel11.StateCommon.ShortText.Color1 = System.Drawing.Color.SteelBlue;
      this.kryptonLabel11.StateCommon.ShortText.Font = new System.Drawing.Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
      this.kryptonLabel11.StateCommon.ShortText.MultiLine = global::ComponentFactory.Krypton.Toolkit.InheritBool.True;
      this.kryptonLabel11.TabIndex = 3;
      this.kryptonLabel11.Values.Text = "银行账户";
      this.kryptonLabel10.Location = new System.Drawing.Point(47, 7);
      this.kryptonLabel10.Name = "kryptonLabel10";
      this.kryptonLabel10.Size = new System.Drawing.Size(60, 18);
      this.kryptonLabel10.StateCommon.ShortText.Color1 = System.Drawing.Color.SteelBlue;
      this.kryptonLabel10.StateCommon.ShortText.Font = new System.Drawing.Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
      this.kryptonLabel10.StateCommon.ShortText.MultiLine = global::ComponentFactory.Krypton.Toolkit.InheritBool.True;
      this.kryptonLabel10.TabIndex = 2;
      this.kryptonLabel10.Values.Text = "银行信息";
      this.lblBankName.Location = new System.Drawing.Point(37, 68);
      this.lblBankName.Name = "lblBankName";
      this.lblBankName.Size = new System.Drawing.Size(64, 19);
      this.lblBankName.StateCommon.ShortText.Font = new System.Drawing.Font("宋体", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
      this.lblBankName.StateCommon.ShortText.MultiLine = global::ComponentFactory.Krypton.Toolkit.InheritBool.True;
      this.lblBankName.TabIndex = 6;
      this.lblBankName.Values.Text = "开户行：";
      this.lblBankAddress.Location = new System.Drawing.Point(169, 44);
      this.lblBankAddress.Name = "lblBankAddress";
      this.lblBankAddress.Size = new System.Drawing.Size(64, 19);
      this.lblBankAddress.StateCommon.ShortText.Font = new System.Drawing.Font("宋体", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
      this.lblBankAddress.StateCommon.ShortText.MultiLine = global::ComponentFactory.Krypton.Toolkit.InheritBool.True;
      this.lblBankAddress.TabIndex = 3;
      this.lblBankAddress.Values.Text = "开户地址：";
      this.kryptonGroup2.Location = new System.Drawing.Point(8, 11);
      this.kryptonGroup2.Name = "kryptonGroup2";
      this.kryptonGroup2.Panel.Controls.Add(this.btnServiceWang);
      this.kryptonGroup2.Panel.Controls.Add(this.lblPhone);
      this.kryptonGroup2.Panel.Controls.Add(this.btnServiceQQ);
      this.kryptonGroup2.Panel.Controls.Add(this.lblQQ);
      this.kryptonGroup2.Panel.Controls.Add(this.kryptonLabel3);
      this.kryptonGroup2.Panel.Controls.Add(this.kryptonLabel2);
      this.kryptonGroup2.Panel.Controls.Add(this.kryptonLabel1);
      this.kryptonGroup2.Size = new System.Drawing.Size(522, 134);
      this.kryptonGroup2.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(220, 247, 254);
      this.kryptonGroup2.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(143, 225, 246);
      this.kryptonGroup2.StateCommon.Border.DrawBorders = global::ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
      this.kryptonGroup2.StateCommon.Border.Width = 2;
      this.kryptonGroup2.TabIndex = 10;
      this.btnServiceWang.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
      this.btnServiceWang.BackColor = System.Drawing.Color.Transparent;
      this.btnServiceWang.BackgroundImage =  global::TALVITOR.ExamClient.Properties.Resources.wangwang;
      this.btnServiceWang.BackgroundImageLayout = ImageLayout.None;
      this.btnServiceWang.Cursor = Cursors.Hand;
      this.btnServiceWang.Location = new System.Drawing.Point(169, 92);
      this.btnServiceWang.Name = "btnServiceWang";
      this.btnServiceWang.Size = new System.Drawing.Size(71, 21);
      this.btnServiceWang.TabIndex = 16;
      this.btnServiceWang.TabStop = false;
      this.btnServiceWang.Click += new EventHandler(btnServiceWang_Click);
      this.lblPhone.Location = new System.Drawing.Point(13, 94);
      this.lblPhone.Name = "lblPhone";
      this.lblPhone.Size = new System.Drawing.Size(78, 19);
      this.lblPhone.StateCommon.ShortText.Font = new System.Drawing.Font("宋体", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
      this.lblPhone.StateCommon.ShortText.MultiLine = global::ComponentFactory.Krypton.Toolkit.InheritBool.True;
      this.lblPhone.TabIndex = 6;
      this.lblPhone.Values.Text = "旺旺客服：";
      this.btnServiceQQ.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
      this.btnServiceQQ.BackColor = System.Drawing.Color.Transparent;
      this.btnServiceQQ.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnServiceQQ.BackgroundImage");
      this.btnServiceQQ.BackgroundImageLayout = ImageLayout.None;
      this.btnServiceQQ.Cursor = Cursors.Hand;
      this.btnServiceQQ.Location = new System.Drawing.Point(169, 68);
      this.btnServiceQQ.Name = "btnServiceQQ";
      this.btnServiceQQ.Size = new System.Drawing.Size(67, 20);
      this.btnServiceQQ.TabIndex = 15;
      this.btnServiceQQ.TabStop = false;
      this.btnServiceQQ.Click += new EventHandler(btnServiceQQ_Click);
      this.lblQQ.Location = new System.Drawing.Point(13, 69);
      this.lblQQ.Name = "lblQQ";
      this.lblQQ.Size = new System.Drawing.Size(64, 19);
      this.lblQQ.StateCommon.ShortText.Font = new System.Drawing.Font("宋体", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
      this.lblQQ.StateCommon.ShortText.MultiLine = global::ComponentFactory.Krypton.Toolkit.InheritBool.True;
      this.lblQQ.TabIndex = 5;
      this.lblQQ.Values.Text = "QQ客服：";
      this.kryptonLabel3.AutoSize = false;
      this.kryptonLabel3.Location = new System.Drawing.Point(13, 38);
      this.kryptonLabel3.Name = "kryptonLabel3";
      this.kryptonLabel3.Size = new System.Drawing.Size(139, 25);
      this.kryptonLabel3.StateCommon.ShortText.Color1 = System.Drawing.Color.Red;
      this.kryptonLabel3.StateCommon.ShortText.Font = new System.Drawing.Font("宋体", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
      this.kryptonLabel3.StateCommon.ShortText.MultiLine = global::ComponentFactory.Krypton.Toolkit.InheritBool.True;
      this.kryptonLabel3.TabIndex = 4;
      this.kryptonLabel3.Values.Text = "客 服 方 式";
      this.kryptonLabel2.AutoSize = false;
      this.kryptonLabel2.Location = new System.Drawing.Point(3, 28);
      this.kryptonLabel2.Name = "kryptonLabel2";
      this.kryptonLabel2.Size = new System.Drawing.Size(108, 25);
      this.kryptonLabel2.StateCommon.ShortText.Font = new System.Drawing.Font("宋体", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
      this.kryptonLabel2.StateCommon.ShortText.MultiLine = global::ComponentFactory.Krypton.Toolkit.InheritBool.True;
      this.kryptonLabel2.TabIndex = 3;
      this.kryptonLabel2.Values.Text = "";
      this.kryptonLabel1.Location = new System.Drawing.Point(9, 13);
      this.kryptonLabel1.Name = "kryptonLabel1";
      this.kryptonLabel1.Size = new System.Drawing.Size(479, 19);
      this.kryptonLabel1.StateCommon.ShortText.Font = new System.Drawing.Font("宋体", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
      this.kryptonLabel1.StateCommon.ShortText.MultiLine = global::ComponentFactory.Krypton.Toolkit.InheritBool.True;
      this.kryptonLabel1.TabIndex = 2;
      this.kryptonLabel1.Values.Text = "您购卡，销卡时，请与我们客服人员联系";
      base.BackColor = System.Drawing.Color.FromArgb(0, 120, 180);
      base.ClientSize = new System.Drawing.Size(543, 357);
      base.Controls.Add(this.kryptonPanel1);
      this.Font = new System.Drawing.Font("宋体", 11f);
      base.FormBorderStyle = FormBorderStyle.FixedDialog;
      base.MaximizeBox = false;
      base.MinimizeBox = false;
      this.Name = "frmShowMyBankAccount";
      base.ShowInTaskbar = false;
      base.StartPosition = FormStartPosition.CenterParent;
      base.StateCommon.Border.DrawBorders = global::ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
      base.StateCommon.Border.Rounding = 0;
      this.Text = "客服及银行帐户信息";
      base.Shown += new EventHandler(frmShowMyBankAccount_Shown);
      ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
      this.kryptonPanel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
      this.kryptonGroup1.Panel.ResumeLayout(false);
      this.kryptonGroup1.Panel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
      this.kryptonGroup1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
      this.kryptonPanel2.ResumeLayout(false);
      this.kryptonPanel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup2.Panel)).EndInit();
      this.kryptonGroup2.Panel.ResumeLayout(false);
      this.kryptonGroup2.Panel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup2)).EndInit();
      this.kryptonGroup2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.btnServiceWang)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.btnServiceQQ)).EndInit();
      this.ResumeLayout(false);
    }


  }
}
