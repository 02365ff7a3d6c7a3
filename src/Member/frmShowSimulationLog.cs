// frmShowSimulationLog: details of one entry of the "latest mock exam" feed on the main form
// (who took which mock-exam card, when, and whether it is finished).
using System;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using TALVITOR.BLLClient;
using TALVITOR.ExamClient.Forms;
using TALVITOR.Utility;

namespace TALVITOR.ExamClient.Member
{
    /// <summary>
    /// Shows one entry of the latest-mock-exam feed in read-only labels. All of its data comes from
    /// the constructor arguments; the only lookup is for the member's name.
    /// </summary>
    public class frmShowSimulationLog : BaseDialogForm
    {
        private System.ComponentModel.IContainer components;
        private KryptonLabel lblUser;
        private KryptonLabel lblCard;
        private KryptonLabel lblState;
        private KryptonLabel lblTime;
        private KryptonButton btnClose;

        /// <param name="userId">The member who took the exam.</param>
        /// <param name="tag">"cardId\nUserId\nAuditState\naddtime" as the feed keeps it (AuditState 1 = finished).</param>
        public frmShowSimulationLog(int userId, string tag)
        {
            InitializeComponent();
            // A null tag becomes one empty part, so the card, state and time labels show empty
            // text. Part 1 (UserId) is not read here, because the userId argument is used instead.
            // Example: a tag of "7\n3\n1\nT" gives card "7", state finished and time "T".
            string[] parts = (tag ?? string.Empty).Split('\n');
            // This fallback name stays when the client is offline, when the lookup returns no row,
            // or when it throws.
            string userName = "编号 " + userId.ToString();
            // Any lookup failure is swallowed so the dialog still opens with the fallback name.
            try
            {
                if (Program.IsOnline)
                {
                    DataTable info = new CustomerRHelper().LoadCustomerInfo(userId);
                    if (info.Rows.Count > 0)
                    {
                        userName = TypeConvert.ToString(info.Rows[0]["name"]);
                    }
                }
            }
            catch
            {
            }
            lblUser.Values.Text = "考生：" + userName;
            lblCard.Values.Text = "模拟卡：" + Part(parts, 0);
            // The check is an exact match on the trimmed text "1". Any other value, or a missing
            // part, shows "not finished".
            lblState.Values.Text = "状态：" + (Part(parts, 2) == "1" ? "模拟已结束" : "模拟还未结束");
            lblTime.Values.Text = "时间：" + Part(parts, 3);
        }

        /// <summary>
        /// An index past the end gives an empty string instead of an exception. Trimming drops a
        /// trailing "\r" left by "\r\n" line ends.
        /// </summary>
        private static string Part(string[] parts, int index)
        {
            return index < parts.Length ? parts[index].Trim() : string.Empty;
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
            this.lblUser = new KryptonLabel();
            this.lblCard = new KryptonLabel();
            this.lblState = new KryptonLabel();
            this.lblTime = new KryptonLabel();
            this.btnClose = new KryptonButton();
            this.SuspendLayout();
            DialogStyle.SetLabel(this.lblUser, "考生：", 24, 50);
            DialogStyle.SetLabel(this.lblCard, "模拟卡：", 24, 78);
            DialogStyle.SetLabel(this.lblTime, "时间：", 24, 106);
            DialogStyle.SetLabel(this.lblState, "状态：", 24, 134);
            DialogStyle.SetButton(this.btnClose, "关闭", 225, 172, false);
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.lblCard);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.btnClose);
            DialogStyle.SetForm(this, "模拟考试记录", 330, 214);
            this.Name = "frmShowSimulationLog";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
