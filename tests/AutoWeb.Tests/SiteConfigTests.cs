/*
 * Tests the admin site settings page against the single Config row. One test saves the text
 * settings and sees them on the login page and top bar. The other switches the watermark on,
 * uploads its picture, and checks that an administrator who may only view the settings is refused.
 * Each test first reads the columns it will change and writes them back in finally, because other
 * test classes read the same row.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace AutoWeb.Tests
{
    /// <summary>
    /// Site settings. The one Config row is shared with the other test classes, so the site stays
    /// open, SMTP and Email keep their values, and whatever a test changes is put back.
    /// </summary>
    public class SiteConfigTests
    {
        [Fact]
        public void SavedSettingsShowOnTheLoginPageAndTopBar()
        {
            // The values are read in the same order as the finally update's parameters, so the
            // array can be passed to it unchanged.
            object[] before = { Db.Scalar("select \"Domain\" from \"Config\""), Db.Scalar("select \"Title\" from \"Config\""), Db.Scalar("select \"Keys\" from \"Config\""),
                Db.Scalar("select \"PageSize\" from \"Config\""), Db.Scalar("select \"FileSize\" from \"Config\""), Db.Scalar("select \"FileExtName\" from \"Config\"") };
            string title = LibraryDataTests.NewName("title"), domain = LibraryDataTests.NewName("www") + ".example";
            try
            {
                WebSession web = WebSession.LogIn();
                web.Get("/Admin/SiteConfig.aspx");
                // The page's title box shows the stored title before anything is saved.
                Assert.Equal(before[1], web.Field("TextBox2"));
                web.Post("Button2", new Dictionary<string, string> { { "TextBox1", domain }, { "TextBox2", title }, { "TextBox3", "keys" }, { "TextBox4", "15" }, { "TextBox5", "2048" }, { "TextBox6", ".jpg|.png" } });
                Assert.Equal(new[] { "操作成功!" }, web.Alerts);
                // Station is checked as well, so saving the form must leave the site open.
                Assert.Equal(1, Db.Count("select count(*) from \"Config\" where \"Domain\"=@p0 and \"Title\"=@p1 and \"Keys\"='keys' and \"PageSize\"=15 and \"FileSize\"=2048 and \"FileExtName\"='.jpg|.png' and \"Station\"", domain, title));

                // A fresh session has no login cookie, yet it sees the new title and domain on the
                // login page.
                WebSession visitor = new WebSession();
                visitor.Get("/Admin/Login.aspx");
                Assert.Contains(title + "&nbsp;&nbsp;http://" + domain, visitor.Html);
                web.Get("/Admin/Top.aspx");
                Assert.Contains(title, web.Html);
            }
            finally
            {
                // Only the six columns saved above are put back; Station, SMTP and Email are left
                // as they are.
                Db.Scalar("update \"Config\" set \"Domain\"=@p0, \"Title\"=@p1, \"Keys\"=@p2, \"PageSize\"=@p3, \"FileSize\"=@p4, \"FileExtName\"=@p5", before);
            }
        }

        [Fact]
        public void WatermarkIsSwitchedOnAndItsPictureUploaded()
        {
            object picture = Db.Scalar("select \"WaterMarkPicture\" from \"Config\"");
            // GetTempFileName creates a file, and the added extension gives a new path. The upload
            // check sees .txt for one and .png for the other.
            string text = Path.GetTempFileName() + ".txt", png = Path.GetTempFileName() + ".png";
            File.WriteAllText(text, "not a picture");
            File.WriteAllBytes(png, Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNk+M9QDwADhgGAWjR9awAAAABJRU5ErkJggg=="));
            try
            {
                WebSession web = WebSession.LogIn();
                web.Get("/Admin/SiteConfig.aspx");
                // No button is sent; __EVENTTARGET names CheckBox1, so the page handles the
                // checkbox's postback, and the setting is saved without Button2.
                web.Post(null, new Dictionary<string, string> { { "CheckBox1", "on" }, { "__EVENTTARGET", "CheckBox1" } });
                Assert.Equal(true, Db.Scalar("select \"IfWaterMark\" from \"Config\""));

                // Passing files makes Send post multipart form data. The .txt file is refused by
                // its extension.
                web.Post("Button1", null, new Dictionary<string, string> { { "FileUpload1", text } });
                Assert.Equal(new[] { "文件类型不匹配，水印文件允许格式：.jpg|.gif|.bmp|.png" }, web.Alerts);

                web.Post("Button1", null, new Dictionary<string, string> { { "FileUpload1", png } });
                // The accepted picture is shown in Image1 under /Images with a numeric name, and
                // Button2 then stores that path in Config.
                string src = Regex.Match(web.Html, "<img id=\"Image1\" src=\"(/Images/[0-9]+\\.png)\"").Groups[1].Value;
                Assert.NotEqual("", src);
                web.Post("Button2");
                Assert.Equal(src, Db.Scalar("select \"WaterMarkPicture\" from \"Config\""));
                WebSession image = new WebSession();
                // A session with no login can fetch the uploaded picture.
                image.Get(src);
                Assert.Equal(HttpStatusCode.OK, image.Status);

                // An administrator who may only view the settings cannot switch the watermark off.
                string name = LibraryDataTests.NewName("admin");
                AutoWebClass.Membership.CreateAdmin(name, "pw");
                object roleId = Db.Scalar("insert into \"Role\" (\"Title\") values (@p0) returning \"Id\"", name);
                Db.Scalar("insert into \"RoleRule\" (\"RoleId\", \"TableEnum\", \"RecordId\", \"SelectTo\", \"UpdateTo\") values (@p0, 6, 0, true, false)", roleId);
                Db.Scalar("insert into \"Relation_Role_Administrator\" (\"RoleId\", \"AdministratorId\") select @p0, \"Id\" from \"Administrator\" where \"Name\"=@p1", roleId, name);
                WebSession viewer = WebSession.LogIn(name, "pw");
                viewer.Get("/Admin/SiteConfig.aspx");
                // A null value drops the checked box from the form, so the postback asks to switch
                // the watermark off. The refusal leaves IfWaterMark true.
                viewer.Post(null, new Dictionary<string, string> { { "CheckBox1", null }, { "__EVENTTARGET", "CheckBox1" } });
                Assert.Equal(new[] { "对不起，您没有权限执行此项操作！" }, viewer.Alerts);
                Assert.Equal(true, Db.Scalar("select \"IfWaterMark\" from \"Config\""));
            }
            finally
            {
                // The watermark is turned off and the earlier picture path restored, whether or
                // not the test passed.
                Db.Scalar("update \"Config\" set \"IfWaterMark\"=false, \"WaterMarkPicture\"=@p0", picture);
            }
        }
    }
}
