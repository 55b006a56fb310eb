/*
 * Tests the public site over HTTP and the Membership class in-process. The home-page test seeds an
 * image ad through the admin pages and word ads and channels through the entity context, then
 * checks what the anonymous index page shows, in what order and what it leaves out. The demo-form
 * tests post WebForm2 and read the saved Information back with its radio and integer extension
 * values. The member tests build a fake HttpContext with an in-process session through Request and
 * make it HttpContext.Current, because Membership is called statically and reads whatever request
 * is current; each Request call replaces the one before, so later calls see only that request's
 * cookie and session.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Web;
using System.Web.SessionState;
using AutoWebClass;
using Xunit;

namespace AutoWeb.Tests
{
    /// <summary>The public site, and member sign-in through the library.</summary>
    public class PublicSiteTests
    {
        /// <summary>
        /// Runs once, before the first test of the class, so the schema resources and application
        /// paths are in place for every entity context and HttpContext the tests create.
        /// </summary>
        static PublicSiteTests()
        {
            AutoWeb.Stubs.EdmSchemaResources.Register();
            // On Mono the first use of System.Web puts the web configuration system in place of the
            // test's own; as the application path of a web application it reads the same file again.
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
            // The two keys are set together so System.Web takes the test directory as a web
            // application rooted at "/".
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
        }

        [Fact]
        public void HomePageShowsTheWrapperAdsAndTheNavigation()
        {
            string title = LibraryDataTests.NewName("ad");
            WebSession admin = WebSession.LogIn();
            admin.Get("/Admin/AdvertisementImageAdd.aspx");
            // TextBox2 puts the ad in the "wrapper" group that the home page shows; Picture
            // supplies the uploaded image.
            admin.Post("Button3", new Dictionary<string, string> { { "TextBox1", title }, { "TextBox2", "wrapper" }, { "TextBox3", "20" }, { "TextBox6", "15" }, { "TextBox5", "http://127.0.0.1/" + title } }, AdvertisementTests.Picture());
            admin.Post("Button1");
            // The stored Src is read back rather than predicted, since the page must show it and
            // serve it below.
            string src = (string)Db.Scalar("select \"Src\" from \"AdvertisementImage\" where \"Title\"=@p0", title);
            AutoWebSiteEntities dc = LibraryDataTests.Context();
            // Xuhao 2 and 1 check ordering, the "other" group checks group filtering, and
            // ChannelType 0 against 1 checks which channels reach the navigation.
            dc.AddToAdvertisementWord(new AdvertisementWord { Title = title, Groupby = "wrapper", Contents = "word " + title, Url = "http://127.0.0.1/w", Xuhao = 2 });
            dc.AddToAdvertisementWord(new AdvertisementWord { Title = title, Groupby = "wrapper", Contents = "later " + title, Url = "http://127.0.0.1/l", Xuhao = 1 });
            dc.AddToAdvertisementWord(new AdvertisementWord { Title = title, Groupby = "other", Contents = "other " + title, Url = "http://127.0.0.1/o" });
            dc.AddToChannel(new Channel { Title = "site " + title, ChannelType = 0 });
            dc.AddToChannel(new Channel { Title = "board " + title, ChannelType = 1 });
            dc.SaveChanges();

            WebSession web = new WebSession(WebSession.Public);
            web.Get("/index.aspx");
            Assert.Contains("<img src=\"" + src + "\" />", web.Html);
            Assert.Contains("word " + title + "</a>", web.Html);
            // Index of "word" (Xuhao 2) must be lower than index of "later" (Xuhao 1).
            Assert.True(web.Html.IndexOf("word " + title) < web.Html.IndexOf("later " + title), "the higher sequence number comes first");
            Assert.DoesNotContain("other " + title, web.Html);
            Assert.Contains("<li>site " + title + "</li>", web.Html);
            Assert.DoesNotContain("board " + title, web.Html);
            Assert.Contains("$('#slider').nivoSlider();", web.Html);
            // The uploaded image and the slider's script and style files must each answer 200.
            foreach (string file in new[] { src, "/Scripts/jquery.min.js", "/Scripts/jquery.nivo.slider.pack.js", "/Scripts/nivo-slider.css" })
            {
                web.Get(file);
                Assert.Equal(HttpStatusCode.OK, web.Status);
            }
        }

        [Fact]
        public void DemoFormSavesAnInformationWithItsRadioAndIntValues()
        {
            string title = LibraryDataTests.NewName("form");
            WebSession web = new WebSession(WebSession.Public);
            web.Get("/WebForm2.aspx");
            Assert.Contains(">女</option>", web.Html);
            // RadioButton2 is saved as ExtendRadioItemId 2 and the age as an ExtendIntValue with
            // ExtendIntId 1, under ChannelId 10.
            web.Post("Button1", new Dictionary<string, string> { { "TextBox1", title }, { "Sex", "RadioButton2" }, { "TextBox2", "30" }, { "content1", "hello" } });
            // Splitting on the option text gives one piece more than there are occurrences, so
            // after Skip(1) Single asserts it occurs exactly once after the postback.
            Assert.Single(web.Html.Split(new[] { ">请选择</option>" }, StringSplitOptions.None).Skip(1));

            Information info = LibraryDataTests.Context().Information.First(i => i.Title == title);
            Assert.Equal(10, info.ChannelId);
            Assert.Equal("hello", info.Contents);
            Assert.Equal(2, info.Relation_Information_ExtendRadioValue.Single().ExtendRadioValue.ExtendRadioItemId);
            ExtendIntValue age = info.Relation_Information_ExtendIntValue.Single().ExtendIntValue;
            Assert.Equal(30, age.Value);
            Assert.Equal(1, age.ExtendIntId);

            // An age that is not a number gets the message and nothing is saved; an empty age is saved as null.
            string refused = LibraryDataTests.NewName("form"), empty = LibraryDataTests.NewName("form");
            web.Post("Button1", new Dictionary<string, string> { { "TextBox1", refused }, { "TextBox2", "x" } });
            Assert.Equal(new[] { "年龄只能为数字" }, web.Alerts);
            Assert.False(LibraryDataTests.Context().Information.Any(i => i.Title == refused));
            web.Post("Button1", new Dictionary<string, string> { { "TextBox1", empty }, { "TextBox2", "" } });
            // An empty age still creates the relation row, with Value null.
            Assert.Null(LibraryDataTests.Context().Information.First(i => i.Title == empty).Relation_Information_ExtendIntValue.Single().ExtendIntValue.Value);
        }

        [Fact]
        public void DemoFormSavesWithNoSexChosen()
        {
            string title = LibraryDataTests.NewName("form");
            WebSession web = new WebSession(WebSession.Public);
            web.Get("/WebForm2.aspx");
            web.Post("Button1", new Dictionary<string, string> { { "TextBox1", title }, { "TextBox2", "30" } });
            Assert.Equal(HttpStatusCode.OK, web.Status);
            Information info = LibraryDataTests.Context().Information.First(i => i.Title == title);
            // With no Sex posted the radio value row is still saved, with a null item.
            Assert.Null(info.Relation_Information_ExtendRadioValue.Single().ExtendRadioValue.ExtendRadioItemId);
        }

        /// <summary>A request of the public site, with a session, as the member calls see it.</summary>
        private static HttpContext Request(HttpCookie cookie = null)
        {
            // The cookie goes on the request so Membership can read it as if the browser sent it.
            HttpRequest request = new HttpRequest("index.aspx", "http://127.0.0.1/index.aspx", "");
            if (cookie != null) request.Cookies.Add(cookie);
            HttpContext context = new HttpContext(request, new HttpResponse(new StringWriter()));
            // A 20-minute, new, cookie-based InProc session that is not read-only, so Membership
            // can both read and write it.
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("session", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            HttpContext.Current = context;
            return context;
        }

        [Fact]
        public void MemberSignsInIsFoundAgainFromTheCookieAndQuits()
        {
            string name = LibraryDataTests.NewName("member");
            Membership.CreateUsers(name, "secret");

            HttpContext login = Request();
            // Logging in with true must set the session Id, a cookie lasting more than 300 days
            // and the member's LastTime.
            Membership.Login(name, "secret", true);
            HttpCookie cookie = login.Response.Cookies["AutoWebSiteUserKey"];
            Users member = DataAccess.GetUserByName(name).Users;
            Assert.Equal(member.Id.ToString(), login.Session["AutoWebSiteUserId"]);
            Assert.True(cookie.Expires > DateTime.Now.AddDays(300));
            Assert.NotNull(member.LastTime);

            // The first lookup finds the member through the login request's session; the next
            // request carries only the cookie, so the second must find it from the cookie alone.
            Assert.Equal(member.Id, Membership.LoginStation().Id);
            Request(new HttpCookie("AutoWebSiteUserKey", cookie.Value));
            Assert.Equal(member.Id, Membership.LoginStation().Id);

            HttpContext quit = Request(new HttpCookie("AutoWebSiteUserKey", cookie.Value));
            // The session is filled first so UserQuit has something to clear.
            quit.Session["AutoWebSiteUserId"] = member.Id.ToString();
            Membership.UserQuit();
            Assert.Empty(quit.Session);
            // An expiry in the past is what tells the browser to drop the cookie.
            Assert.True(quit.Response.Cookies["AutoWebSiteUserKey"].Expires < DateTime.Now);
            Request();
            Assert.Null(Membership.LoginStation());

            // Once the member is locked, the same cookie must no longer sign it in.
            Db.Scalar("update \"Users\" set \"Locked\"=true where \"Id\"=@p0", member.Id);
            Request(new HttpCookie("AutoWebSiteUserKey", cookie.Value));
            Assert.Null(Membership.LoginStation());
        }

        [Fact]
        public void WrongMemberPasswordIsRefusedAndCounted()
        {
            string name = LibraryDataTests.NewName("member");
            Membership.CreateUsers(name, "secret");

            HttpContext context = Request();
            // A wrong password throws a plain Exception with a message, adds one to ErrorNum and
            // leaves the session unset; an unknown name throws as well.
            Exception refused = Assert.Throws<Exception>(() => Membership.Login(name, "wrong", false));
            Assert.Equal("密码错误！", refused.Message);
            Assert.Equal(1, DataAccess.GetUserByName(name).Users.ErrorNum);
            Assert.Null(context.Session["AutoWebSiteUserId"]);
            Assert.Throws<Exception>(() => Membership.Login(LibraryDataTests.NewName("nobody"), "x", false));
        }
    }
}
