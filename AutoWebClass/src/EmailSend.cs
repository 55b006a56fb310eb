/*
 * Sends one HTML e-mail synchronously through an SMTP server, logging in with the sender address
 * and password.
 */
using System.Net;
using System.Net.Mail;
using System.Data.Objects;

namespace AutoWebClass
{
    public static class EmailSend
    {
        /// <summary>
        /// 发送HTML格式的邮件
        /// </summary>
        /// <param name="MailFrom">发件人邮箱地址</param>
        /// <param name="MailTo">收件人邮箱地址</param>
        /// <param name="MailPwd">发件人邮箱密码</param>
        /// <param name="Mailtitle">标题</param>
        /// <param name="MailCon">正文</param>
        /// <param name="SmtpHost">SMTP服务器地址</param>
        public static void MailSend(string MailFrom, string MailTo, string MailPwd,string Mailtitle, string MailCon,string SmtpHost)
        {
            MailMessage mail = new MailMessage();
            mail.From = new MailAddress(MailFrom, "");
            mail.To.Add(new MailAddress(MailTo));
            mail.Subject = Mailtitle;
            mail.Body = MailCon;
            mail.IsBodyHtml = true;

            SmtpClient sc = new SmtpClient();
            sc.DeliveryMethod = SmtpDeliveryMethod.Network;
            sc.Host = SmtpHost;
            // The sender address doubles as the user name. Port and SSL are not set here, so the
            // client's defaults or configuration apply, and Send throws SmtpException if delivery
            // fails.
            sc.Credentials = new NetworkCredential(MailFrom, MailPwd);

            sc.Send(mail);
        }

    }
}
