/*
 * Exercises the text, image and video advertisement pages. Each test logs in, adds rows through
 * the add pages, finds them again by searching a group on the list page, and opens rows through
 * the grid's link buttons. Results are checked in the returned HTML, directly in the database, and
 * by fetching uploaded files from the server. Private helpers do the shared steps: searching a
 * list, reading grid titles, firing a row's link button by its postback target, and writing upload
 * files to the temp directory.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using AutoWebClass;
using Xunit;

namespace AutoWeb.Tests
{
    /// <summary>Text, image and video advertisements: lists with search, add, modify, delete, uploads.</summary>
    public class AdvertisementTests
    {
        /// <summary>
        /// Runs once before the class is first used, so the registration comes before every test.
        /// </summary>
        static AdvertisementTests()
        {
            AutoWeb.Stubs.EdmSchemaResources.Register();
        }

        [Fact]
        public void TextAdvertisementsAreAddedSearchedModifiedAndDeleted()
        {
            // The group name is the search key, so the list searches below should show only the
            // rows made under this group.
            string group = LibraryDataTests.NewName("g"), first = LibraryDataTests.NewName("w"), second = LibraryDataTests.NewName("w");
            WebSession web = WebSession.LogIn();
            foreach (string title in new[] { first, second })
            {
                web.Get("/Admin/AdvertisementWordList.aspx");
                // Button4 on the list opens the add form and Button1 saves it. Each save is
                // expected to return to the list page.
                web.Post("Button4");
                // TextBox3 is the maximum word count (the modify step shows it lands in MaxWord),
                // and TextBox4 is the content it limits.
                web.Post("Button1", new Dictionary<string, string> { { "TextBox1", title }, { "TextBox2", group }, { "TextBox3", "20" }, { "TextBox4", "内容" + title }, { "TextBox5", "http://example.com/" } });
                Assert.EndsWith("/Admin/AdvertisementWordList.aspx", web.Url);
            }

            Search(web, group);
            // The expected order puts the row added later first.
            Assert.Equal(new[] { second, first }, Titles(web));

            Click(web, second, "LinkButton1");
            Assert.Contains("/Admin/AdvertisementWordModi.aspx?Id=", web.Url);
            Assert.Equal("内容" + second, web.Field("TextBox4"));
            // Only the changed fields are posted, and the others are expected to keep what the
            // modify page loaded. Here TextBox6 is the order number stored in Xuhao.
            web.Post("Button1", new Dictionary<string, string> { { "TextBox1", second + "b" }, { "TextBox6", "5" }, { "TextBox3", "30" } });
            Assert.Equal(1L, Db.Count("select count(*) from \"AdvertisementWord\" where \"Title\"=@p0 and \"Xuhao\"=5 and \"MaxWord\"=30", second + "b"));

            Search(web, group);
            // LinkButton2 opens a delete page that shows the row. Nothing is removed until Button1
            // is posted.
            Click(web, first, "LinkButton2");
            Assert.Contains(first, web.Html);
            web.Post("Button1");
            Assert.Equal(0L, Db.Count("select count(*) from \"AdvertisementWord\" where \"Title\"=@p0", first));
            // Search returns the session it was given, so its result can go straight into Titles.
            Assert.Equal(new[] { second + "b" }, Titles(Search(web, group)));
        }

        [Fact]
        public void TextAdvertisementRefusesContentsOverMaxWordAndABadUrl()
        {
            string title = LibraryDataTests.NewName("w");
            WebSession web = WebSession.LogIn();
            web.Get("/Admin/AdvertisementWordAdd.aspx");
            // A limit of 3 against the four characters of this content triggers the length alert.
            web.Post("Button1", new Dictionary<string, string> { { "TextBox1", title }, { "TextBox3", "3" }, { "TextBox4", "四个字数" } });
            Assert.Equal(new[] { "内容长度大于最大字数，请修改后重新提交" }, web.Alerts);

            web.Post("Button1", new Dictionary<string, string> { { "TextBox3", "10" }, { "TextBox5", "ftp://example.com" } });
            Assert.Equal(new[] { "链接网址必须以 http:// 或 https:// 开头" }, web.Alerts);
            // Neither refused post may leave a row behind.
            Assert.Equal(0L, Db.Count("select count(*) from \"AdvertisementWord\" where \"Title\"=@p0", title));
        }

        [Fact]
        public void ImageAdvertisementsAreUploadedSearchedAndDeleted()
        {
            string group = LibraryDataTests.NewName("g"), first = LibraryDataTests.NewName("i"), second = LibraryDataTests.NewName("i");
            WebSession web = WebSession.LogIn();
            foreach (string title in new[] { first, second })
            {
                web.Get("/Admin/AdvertisementImageAdd.aspx");
                // Button3 uploads the picture with width 20 (TextBox3) and height 15 (TextBox6),
                // and Button1 then saves the advertisement.
                web.Post("Button3", new Dictionary<string, string> { { "TextBox1", title }, { "TextBox2", group }, { "TextBox3", "20" }, { "TextBox6", "15" } }, Picture());
                web.Post("Button1");
                Assert.EndsWith("/Admin/AdvertisementImageList.aspx", web.Url);
            }
            string src = (string)Db.Scalar("select \"Src\" from \"AdvertisementImage\" where \"Title\"=@p0", first);
            // Picture draws a 40×30 image, so a served file of 20×15 shows the upload was resized
            // to the entered size.
            using (Image thumbnail = Image.FromStream(new MemoryStream(new WebClient().DownloadData(WebSession.Admin + src))))
                Assert.Equal(new Size(20, 15), thumbnail.Size);

            Search(web, group, "/Admin/AdvertisementImageList.aspx");
            Assert.Equal(new[] { second, first }, Titles(web));
            // The grid shows the size as width×height.
            Assert.Contains("<td>20×15</td>", web.Html);

            Click(web, first, "LinkButton2");
            web.Post("Button1");
            Assert.Equal(0L, Db.Count("select count(*) from \"AdvertisementImage\" where \"Title\"=@p0", first));
            // Deleting the row also removes its file, so the old Src now answers with NotFound.
            Assert.Equal(HttpStatusCode.NotFound, StatusOf(src));
            Assert.Equal(new[] { second }, Titles(Search(web, group, "/Admin/AdvertisementImageList.aspx")));
        }

        [Fact]
        public void UploadWithoutAFileOrOfANonImageGetsTheMessage()
        {
            WebSession web = WebSession.LogIn();
            web.Get("/Admin/AdvertisementImageAdd.aspx");
            // The first post has no file and gets the choose-a-file alert. The second sends the
            // Video file, whose zero bytes are no image, and gets the not-an-image alert.
            web.Post("Button3", new Dictionary<string, string> { { "TextBox1", "x" }, { "TextBox3", "20" }, { "TextBox6", "15" } });
            Assert.Equal(new[] { "请选择上传文件" }, web.Alerts);
            web.Post("Button3", null, Video());
            Assert.Equal(new[] { "上传文件不是图片类型" }, web.Alerts);
        }

        [Fact]
        public void VideoAdvertisementsAreUploadedSearchedModifiedAndDeleted()
        {
            string group = LibraryDataTests.NewName("g"), first = LibraryDataTests.NewName("v"), second = LibraryDataTests.NewName("v");
            WebSession web = WebSession.LogIn();
            foreach (string title in new[] { first, second })
            {
                web.Get("/Admin/AdvertisementVideoAdd.aspx");
                web.Post("Button3", new Dictionary<string, string> { { "TextBox1", title }, { "TextBox2", group }, { "TextBox3", "320" }, { "TextBox6", "240" } }, Video());
                // The upload step fills TextBox4 with the stored path under /UploadFile/ before
                // the advertisement is saved.
                Assert.StartsWith("/UploadFile/", web.Field("TextBox4"));
                web.Post("Button1");
                Assert.EndsWith("/Admin/AdvertisementVideoList.aspx", web.Url);
            }
            string src = (string)Db.Scalar("select \"Src\" from \"AdvertisementVideo\" where \"Title\"=@p0", first);
            // The file is served while its row exists, which gives meaning to the NotFound check
            // after deletion.
            Assert.Equal(HttpStatusCode.OK, StatusOf(src));

            Search(web, group, "/Admin/AdvertisementVideoList.aspx");
            Assert.Equal(new[] { second, first }, Titles(web));

            Click(web, second, "LinkButton1");
            Assert.Contains("查看视频", web.Html);
            // On the video modify page the order number is TextBox7 (it lands in Xuhao), and
            // TextBox3 is the width.
            web.Post("Button1", new Dictionary<string, string> { { "TextBox1", second + "b" }, { "TextBox7", "3" }, { "TextBox3", "640" } });
            Assert.Equal(1L, Db.Count("select count(*) from \"AdvertisementVideo\" where \"Title\"=@p0 and \"Xuhao\"=3 and \"Width\"=640", second + "b"));

            Search(web, group, "/Admin/AdvertisementVideoList.aspx");
            Click(web, first, "LinkButton2");
            web.Post("Button1");
            Assert.Equal(0L, Db.Count("select count(*) from \"AdvertisementVideo\" where \"Title\"=@p0", first));
            Assert.Equal(HttpStatusCode.NotFound, StatusOf(src));
            Assert.Equal(new[] { second + "b" }, Titles(Search(web, group, "/Admin/AdvertisementVideoList.aspx")));
        }

        /// <summary>A browser with script checks the title before posting and shows the validator's message.</summary>
        [Fact]
        public void MissingTitleGetsThePageMessage()
        {
            WebSession web = WebSession.LogIn();
            foreach (string page in new[] { "AdvertisementWordAdd", "AdvertisementImageAdd", "AdvertisementVideoAdd" })
            {
                // Only the browser fetch carries the validator script. The patterns check the
                // validator's target field and message, the message-box summary, and that
                // Button1's postback call passes true.
                string html = AsBrowser(web, "/Admin/" + page + ".aspx");
                Assert.Matches("RequiredFieldValidator1.controltovalidate = \"TextBox1\";\\s*RequiredFieldValidator1.errormessage = \"标题不能为空\";", html);
                Assert.Contains("ValidationSummary1.showmessagebox = \"True\";", html);
                Assert.Matches("name=\"Button1\"[^>]*onclick=\"WebForm_DoPostback\\([^)]*true", html);
            }
        }

        [Fact]
        public void OtherAdministratorsAreTurnedAway()
        {
            string name = LibraryDataTests.NewName("admin");
            Membership.CreateAdmin(name, "pw");
            // This new administrator is not the super administrator, and each of the two pages
            // refuses it with its own alert.
            WebSession web = WebSession.LogIn(name, "pw");

            web.Get("/Admin/AdvertisementWordAdd.aspx");
            Assert.Equal(new[] { "仅限超级管理员操作" }, web.Alerts);
            web.Get("/Admin/AdvertisementImageList.aspx");
            Assert.Equal(new[] { "对不起，您没有权限执行此项操作！" }, web.Alerts);
        }

        /// <summary>
        /// The list page is loaded first so the post goes to its form. Button5 searches for the
        /// group typed in TextBox2. The default list is the text advertisements.
        /// </summary>
        private static WebSession Search(WebSession web, string group, string list = "/Admin/AdvertisementWordList.aspx")
        {
            web.Get(list);
            web.Post("Button5", new Dictionary<string, string> { { "TextBox2", group } });
            return web;
        }

        private static string[] Titles(WebSession web)
        {
            // Takes the first cell of every row whose first child is a plain td, in page order.
            // Header rows made of th cells do not match, and neither do cells that contain markup.
            return Regex.Matches(web.Html, "<tr>\\s*<td>([^<]*)</td>").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }

        /// <summary>Clicks the link button of the grid row showing <paramref name="title"/>.</summary>
        private static void Click(WebSession web, string title, string button)
        {
            // Finds the title's cell, then lazily the first later postback link whose control id
            // ends in $ plus the button name, which is the link in that same row. Singleline lets
            // the match cross lines. For example,
            // "__doPostBack(&#39;ctl00$G$ctl02$LinkButton1&#39;" captures
            // "ctl00$G$ctl02$LinkButton1".
            Match row = Regex.Match(web.Html, "<td>" + title + "</td>.*?__doPostBack\\(&#39;([^&]*\\$" + button + ")&#39;", RegexOptions.Singleline);
            Assert.True(row.Success, title);
            // Posting that id as __EVENTTARGET, with an empty argument, is what the link's script
            // would submit.
            web.Post(null, new Dictionary<string, string> { { "__EVENTTARGET", row.Groups[1].Value }, { "__EVENTARGUMENT", "" } });
        }

        internal static Dictionary<string, string> Picture()
        {
            string path = Path.Combine(Path.GetTempPath(), "autoweb-ad.png");
            // Each call overwrites one temp file with a blank 40×30 PNG, so every test uploads
            // from the same path.
            using (Bitmap bitmap = new Bitmap(40, 30)) bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            return new Dictionary<string, string> { { "FileUpload1", path } };
        }

        private static Dictionary<string, string> Video()
        {
            string path = Path.Combine(Path.GetTempPath(), "autoweb-ad.mp4");
            // 512 zero bytes under an .mp4 name. The video page stores it, and the image page
            // refuses it as no picture.
            File.WriteAllBytes(path, new byte[512]);
            return new Dictionary<string, string> { { "FileUpload1", path } };
        }

        private static HttpStatusCode StatusOf(string path)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(WebSession.Admin + path);
            // A status such as 404 raises WebException, but the attached response still carries
            // the code. Failures that come with no response are not caught.
            try { using (HttpWebResponse response = (HttpWebResponse)request.GetResponse()) return response.StatusCode; }
            catch (WebException e) when (e.Response != null) { return ((HttpWebResponse)e.Response).StatusCode; }
        }

        /// <summary>The page as a browser with script gets it (the server writes client validation only for such browsers).</summary>
        private static string AsBrowser(WebSession web, string path)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(WebSession.Admin + path);
            request.CookieContainer = web.Cookies;
            // A desktop browser user agent makes the server treat the request as script-capable.
            // The session's cookies keep the login.
            request.UserAgent = "Mozilla/5.0 (X11; Linux x86_64; rv:115.0) Gecko/20100101 Firefox/115.0";
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                return reader.ReadToEnd();
        }

        [Fact]
        public void ImageAdvertisementIsModifiedWithANewPicture()
        {
            string group = LibraryDataTests.NewName("g"), title = LibraryDataTests.NewName("i");
            WebSession web = WebSession.LogIn();
            web.Get("/Admin/AdvertisementImageAdd.aspx");
            web.Post("Button3", new Dictionary<string, string> { { "TextBox1", title }, { "TextBox2", group }, { "TextBox3", "20" }, { "TextBox6", "15" } }, Picture());
            web.Post("Button1");
            // The cast expects the Id column to come back as an int.
            int id = (int)Db.Scalar("select \"Id\" from \"AdvertisementImage\" where \"Title\"=@p0", title);

            Search(web, group, "/Admin/AdvertisementImageList.aspx");
            Click(web, title, "LinkButton1");
            // The grid link carries the row's Id and page 0 to the modify page, and saving is
            // expected to return to the same list page.
            Assert.Contains("/Admin/AdvertisementImageModi.aspx?Id=" + id + "&Page=0", web.Url);
            Assert.Equal(title, web.Field("TextBox1"));
            // A second upload on the modify page, at 30×25, replaces the picture. TextBox4 then
            // holds the new Src, which the saved row must carry.
            web.Post("Button3", new Dictionary<string, string> { { "TextBox3", "30" }, { "TextBox6", "25" } }, Picture());
            string src = web.Field("TextBox4");
            web.Post("Button1", new Dictionary<string, string> { { "TextBox1", title + "b" }, { "TextBox7", "4" }, { "TextBox5", "https://example.com/" } });

            Assert.Contains("/Admin/AdvertisementImageList.aspx?Page=0", web.Url);
            // The row keeps its Id while each edited field takes its new value.
            Assert.Equal(1L, Db.Count("select count(*) from \"AdvertisementImage\" where \"Id\"=@p0 and \"Title\"=@p1 and \"Src\"=@p2 and \"Url\"='https://example.com/' and \"Width\"=30 and \"Height\"=25 and \"Xuhao\"=4", id, title + "b", src));
            using (Image thumbnail = Image.FromStream(new MemoryStream(new WebClient().DownloadData(WebSession.Admin + src))))
                Assert.Equal(new Size(30, 25), thumbnail.Size);
            // A non-numeric Id and an Id with no row each produce their own alert.
            web.Get("/Admin/AdvertisementImageModi.aspx?Id=x");
            Assert.Equal(new[] { "Id只能为数字" }, web.Alerts);
            web.Get("/Admin/AdvertisementImageModi.aspx?Id=999999999");
            Assert.Equal(new[] { "AdvertisementImage.Id=999999999不存在" }, web.Alerts);
        }
    }
}
