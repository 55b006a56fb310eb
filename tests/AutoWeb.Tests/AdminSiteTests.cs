/*
 * Drives the admin site through a WebSession and checks each step by the returned HTML, script
 * alerts, cookies and database rows. Every test opens its own session, so the tests share only the
 * database. Tests that create an administrator name it through LibraryDataTests.NewName, so their
 * ErrorNum checks and logins do not touch the default administrator that the other tests sign in
 * as.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using AutoWebClass;
using Xunit;

namespace AutoWeb.Tests
{
    /// <summary>Signing in and out of the admin site, the top bar, themes and registration.</summary>
    public class AdminSiteTests
    {
        /// <summary>
        /// A static constructor runs before the class is first used, so the registration comes
        /// before every test here.
        /// </summary>
        static AdminSiteTests()
        {
            AutoWeb.Stubs.EdmSchemaResources.Register();
        }

        [Fact]
        public void AdministratorLogsInToTheFramesetAndTheTopBar()
        {
            WebSession web = WebSession.LogIn();
            Assert.EndsWith("/Admin/Default.aspx", web.Url);
            Assert.Contains("<frame name=\"Right\"", web.Html);

            web.Get("Top.aspx");
            // The count is read from the database just after Top.aspx is loaded, so the figure in
            // the bar is compared with the row count at that moment.
            long total = Db.Count("select count(*) from \"Information\"");
            Assert.Contains("欢迎您: admin", web.Html);
            Assert.Contains("超级管理员", web.Html);
            Assert.Contains("信息数:" + total, web.Html);
            // The three function buttons are empty links: the page's own style shows their titles.
            Assert.Contains("title=\"信息发布\" class=\"Top_function_UL_N01\"", web.Html);
            // The function links have no text of their own. Their labels appear only through this
            // CSS rule, so the test checks both the title attribute and the rule.
            Assert.Contains(".Top_function_UL a:after { content: attr(title); }", web.Html);
        }

        [Fact]
        public void WrongPasswordIsRefusedAndCounted()
        {
            string name = LibraryDataTests.NewName("admin");
            // With a new account, ErrorNum counts only this test's attempts, so one wrong password
            // must leave it at exactly 1.
            Membership.CreateAdmin(name, "right");

            WebSession web = WebSession.LogIn(name, "wrong");
            Assert.Equal(new[] { "密码错误！" }, web.Alerts);
            // A missing .ASPXAUTH cookie means forms authentication issued no ticket for the
            // refused login.
            Assert.Null(web.Cookies.GetCookies(new Uri(WebSession.Admin))[".ASPXAUTH"]);
            Assert.Equal(1, DataAccess.GetAdminByName(name).Administrator.ErrorNum);
        }

        [Fact]
        public void EmptyUserNameGetsTheMessage()
        {
            WebSession web = WebSession.LogIn("", "x");
            Assert.Equal(new[] { "用户名不能为空" }, web.Alerts);
        }

        [Fact]
        public void LogoutReturnsToTheLoginPage()
        {
            WebSession web = WebSession.LogIn();
            web.Get("/Admin/Logout.aspx");
            Assert.Contains("/Admin/Login.aspx", web.Url);

            // A protected page must also send the browser back to the login page. This shows the
            // sign-in itself is gone, not just that Logout.aspx redirected.
            web.Get("/Admin/Top.aspx");
            Assert.Contains("/Admin/Login.aspx", web.Url);
        }

        [Fact]
        public void ChosenThemeIsKeptInACookieAndApplied()
        {
            WebSession web = WebSession.LogIn();
            web.Get("/Admin/ThemeSelect.aspx");
            Assert.DoesNotContain("App_Themes/Default/Default.css", web.Html);
            Assert.Contains("App_Themes/Default/Sample.jpg", web.Html);

            // The 0.x and 0.y pair is how a browser posts a click on an image input named 0. The
            // cookie check that follows shows this click chooses the Default theme.
            web.Post(null, new Dictionary<string, string> { { "0.x", "3" }, { "0.y", "3" } });
            Assert.Contains("top.document.location.reload()", web.Html);
            Assert.Equal("Theme=Default", web.Cookies.GetCookies(new Uri(WebSession.Admin))["Preferences"].Value);

            web.Get("/Admin/Top.aspx");
            Assert.Contains("App_Themes/Default/Default.css", web.Html);
        }

        [Fact]
        public void RegistrationRedirectCarriesTheMd5OfMacAndPath()
        {
            WebSession web = WebSession.LogIn();
            web.Get("/Admin/RegisterSerialCode.aspx", false);
            Assert.Equal(HttpStatusCode.Found, web.Status);
            Uri target = new Uri(web.Redirect);
            Assert.Equal("http://web.vendor.example/Copyright/Register.aspx", target.GetLeftPart(UriPartial.Path));

            // Splits the query into name/value pairs at the first '=' of each pair and unescapes
            // only the value. For example, "Code=0A-FF" gives the key Code and the value "0A-FF".
            var query = target.Query.TrimStart('?').Split('&').ToDictionary(p => p.Split('=')[0], p => Uri.UnescapeDataString(p.Substring(p.IndexOf('=') + 1)));
            // Code must be the MD5 of Mac followed by Path, as UTF-8 bytes, written the way
            // BitConverter does: uppercase hex pairs joined by hyphens. For example, the bytes
            // 0x0A and 0xFF give "0A-FF".
            byte[] md5 = new MD5CryptoServiceProvider().ComputeHash(Encoding.UTF8.GetBytes(query["Mac"] + query["Path"]));
            Assert.Equal(BitConverter.ToString(md5), query["Code"]);
            Assert.Contains("AutoWebClass", query["Path"]);
        }
    }
}
