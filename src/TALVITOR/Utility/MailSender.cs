// MailSender: sends an e-mail through the SMTP server that the settings name
// (SmtpHost, SmtpPort, SmtpUser, SmtpPassword, SmtpFrom). Failures are thrown to the caller.
using System;
using System.Net;
using System.Net.Mail;
using System.Text;
using TALVITOR.BLLClient;

namespace TALVITOR.Utility
{
    public class MailSender
    {
        public void SendEMail(string to, string subject, string body)
        {
            string host = CusSettingHelper.GetSettingValue("SmtpHost");
            if (string.IsNullOrEmpty(host))
            {
                throw new InvalidOperationException("没有设置邮件服务器。");
            }
            // 25 is passed as the port to use when SmtpPort gives none.
            int port = TypeConvert.ToInt(CusSettingHelper.GetSettingValue("SmtpPort"), 25);
            string user = CusSettingHelper.GetSettingValue("SmtpUser");
            string password = CusSettingHelper.GetSettingValue("SmtpPassword");
            string from = CusSettingHelper.GetSettingValue("SmtpFrom");
            // With no SmtpFrom the login name is the sender. If both are empty, the MailMessage
            // constructor throws.
            if (string.IsNullOrEmpty(from))
            {
                from = user;
            }
            using (MailMessage message = new MailMessage(from, to, subject, body))
            using (SmtpClient client = new SmtpClient(host, port))
            {
                message.SubjectEncoding = Encoding.UTF8;
                message.BodyEncoding = Encoding.UTF8;
                // With no SmtpUser the message goes without credentials, and SmtpPassword is
                // ignored.
                if (!string.IsNullOrEmpty(user))
                {
                    client.Credentials = new NetworkCredential(user, password);
                }
                client.Send(message);
            }
        }
    }
}
