/*
 * Tests password recovery for administrators: asking for a check code by name, fetching the mailed
 * code, refusing a wrong or expired code, and signing in with the new password. NewAdministrator
 * makes an administrator whose e-mail address is its name at localhost. MailedCode polls the local
 * mail sink's log for the last message to that address and pulls out the code. The tests also read
 * and age GetPasswordCheckCode rows directly to check how codes are stored and expired.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using AutoWebClass;
using Xunit;

namespace AutoWeb.Tests
{
    /// <summary>
    /// Password recovery at /Images/GetPassword.aspx: name, e-mailed check code, new password. The
    /// mail goes to the local sink, which writes each message to .run/mail.log.
    /// </summary>
    public class PasswordRecoveryTests
    {
        /// <summary>
        /// Runs once, before the first use of this class.
        /// </summary>
        static PasswordRecoveryTests()
        {
            AutoWeb.Stubs.EdmSchemaResources.Register();
        }

        /// <summary>A new administrator with an e-mail address.</summary>
        private static string NewAdministrator(string password)
        {
            string name = LibraryDataTests.NewName("admin");
            Membership.CreateAdmin(name, password);
            // The address is built from the unique name, so MailedCode can pick out this
            // administrator's mail by its To line.
            Db.Scalar("update \"Administrator\" set \"Email\"=@p0 where \"Name\"=@p1", name + "@localhost", name);
            return name;
        }

        /// <summary>The check code in the last mail the sink took for <paramref name="to"/>.</summary>
        private static string MailedCode(string to)
        {
            // Walks up from the test binaries to the folder that holds AutoWeb.sln, where
            // .run/mail.log is kept. TrimEnd('/') makes GetDirectoryName move up a level even when
            // the path ends in a slash.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "AutoWeb.sln"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            // The sink may write the mail after the page has answered, so the log is read up to 20
            // times, 100 ms apart (about two seconds), before giving up with null.
            for (int i = 0; i < 20; i++)
            {
                string log;
                // FileShare.ReadWrite lets the log be opened while the sink still holds it for
                // writing.
                using (FileStream s = new FileStream(Path.Combine(dir, ".run", "mail.log"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (StreamReader reader = new StreamReader(s)) log = reader.ReadToEnd();
                // Each message has a header block, a blank line and a body between the sink's
                // markers. Only mails whose headers hold this To line count, and the last one
                // wins, so earlier codes for the same address are ignored.
                Match mail = Regex.Matches(log, "MESSAGE FOLLOWS -+\n(.*?)\n\n(.*?)\n-+ END MESSAGE", RegexOptions.Singleline).Cast<Match>()
                    .LastOrDefault(m => m.Groups[1].Value.Contains("\nTo: " + to + "\n"));
                if (mail != null)
                    return Regex.Match(Encoding.UTF8.GetString(Convert.FromBase64String(mail.Groups[2].Value)), "验证码：([0-9A-Za-z]{16})").Groups[1].Value;
                Thread.Sleep(100);
            }
            return null;
        }

        [Fact]
        public void AdministratorSetsANewPasswordWithTheMailedCode()
        {
            string name = NewAdministrator("old");
            WebSession web = new WebSession();
            web.Get("/Images/GetPassword.aspx");
            web.Post("Button1", new Dictionary<string, string> { { "TextBox1", name } });
            Assert.Contains("请登录" + name + "@localhost获取验证码，30分钟内有效。", web.Html);
            string code = MailedCode(name + "@localhost");
            Assert.Equal(1, Db.Count("select count(*) from \"GetPasswordCheckCode\" where \"CheckCode\"=@p0", code));

            // A wrong 16-character code is refused, and the password fields (TextBox3) are not
            // shown.
            web.Post("Button2", new Dictionary<string, string> { { "TextBox2", "0000000000000000" } });
            Assert.Contains("验证码无效", web.Html);
            Assert.DoesNotContain("TextBox3", web.Html);
            // The right code reveals TextBox3 and TextBox4 on the same page, which Button3 then
            // posts.
            web.Post("Button2", new Dictionary<string, string> { { "TextBox2", code } });
            web.Post("Button3", new Dictionary<string, string> { { "TextBox3", "new1" }, { "TextBox4", "new1" } });
            Assert.Contains("用户名密码修改成功，请登录", web.Html);

            WebSession admin = WebSession.LogIn(name, "new1");
            Assert.EndsWith("/Admin/Default.aspx", admin.Url);
        }

        [Fact]
        public void CodesOlderThanHalfAnHourAreRemovedAndRefused()
        {
            string name = NewAdministrator("pw"), old = LibraryDataTests.NewName("code");
            // A code 31 minutes old is already past the 30-minute limit. Asking for a new code
            // deletes it.
            Db.Scalar("insert into \"GetPasswordCheckCode\" (\"CheckCode\",\"AddTime\") values (@p0,@p1)", old, DateTime.Now.AddMinutes(-31));
            WebSession web = new WebSession();
            web.Get("/Images/GetPassword.aspx");
            web.Post("Button1", new Dictionary<string, string> { { "TextBox1", name } });
            Assert.Equal(0, Db.Count("select count(*) from \"GetPasswordCheckCode\" where \"CheckCode\"=@p0", old));

            string code = MailedCode(name + "@localhost");
            // Ageing the freshly mailed code past the limit makes the page refuse it as expired.
            Db.Scalar("update \"GetPasswordCheckCode\" set \"AddTime\"=@p0 where \"CheckCode\"=@p1", DateTime.Now.AddMinutes(-31), code);
            web.Post("Button2", new Dictionary<string, string> { { "TextBox2", code } });
            Assert.Contains("验证码已过期", web.Html);
        }
    }
}
