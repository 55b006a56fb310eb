/*
 * Exercises the admin pages for information items and their replies over HTTP. It covers
 * publishing into a channel that has one custom field of each kind, refusing bad field values,
 * searching the list, editing, deleting, and bad query-string Ids. TestChannel builds the channel
 * and its fields through the entity context and keeps their Ids, which name the form fields the
 * pages render, such as ExtendText_<id>. Publish uploads a generated picture and then saves,
 * leaving the WebSession on the add page. PostBadValues, Search, ClickInRow and Value then post
 * to, read from or query that session and the database. Download fetches site files and turns a
 * 404 into null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using AutoWebClass;
using Xunit;

namespace AutoWeb.Tests
{
    /// <summary>Publishing information in a channel with custom fields, finding, modifying and deleting it, and its replies.</summary>
    public class InformationTests
    {
        /// <summary>
        /// A static constructor runs once, before the first member of the class is used, so the
        /// registration precedes every test here.
        /// </summary>
        static InformationTests()
        {
            AutoWeb.Stubs.EdmSchemaResources.Register();
        }

        /// <summary>A channel with a text field, a radio field with the items 高 and 低, an 80×60 picture field,
        /// and the int 数量, money 价格, date 生日 and attachment 附件 fields.</summary>
        private class TestChannel
        {
            /// <summary>
            /// Filled in by the constructor once both saves have run. HighId and LowId are the
            /// radio field's two items.
            /// </summary>
            public int Id, TextId, RadioId, HighId, LowId, PictureId, IntId, MoneyId, DateId, AttachmentId;

            public TestChannel()
            {
                AutoWebSiteEntities dc = LibraryDataTests.Context();
                Channel channel = new Channel { Title = LibraryDataTests.NewName("频道"), ChannelType = 0, ChannelKind = true };
                ExtendText text = new ExtendText { Title = "作者" };
                ExtendRadio radio = new ExtendRadio { Title = "级别" };
                ExtendRadioItem high = new ExtendRadioItem { ItemName = "高" }, low = new ExtendRadioItem { ItemName = "低" };
                ExtendPicture picture = new ExtendPicture { Title = "图片", Width = 80, Height = 60 };
                ExtendInt number = new ExtendInt { Title = "数量" };
                ExtendMoney money = new ExtendMoney { Title = "价格" };
                ExtendDate date = new ExtendDate { Title = "生日" };
                ExtendAttachment attachment = new ExtendAttachment { Title = "附件" };
                dc.AddToChannel(channel);
                dc.AddToExtendText(text);
                dc.AddToExtendRadio(radio);
                dc.AddToExtendPicture(picture);
                dc.AddToExtendInt(number);
                dc.AddToExtendMoney(money);
                dc.AddToExtendDate(date);
                dc.AddToExtendAttachment(attachment);
                // This first save gives Ids to the channel and the seven field definitions. The
                // radio items and relation rows below need those Ids, so they are added only after
                // it.
                dc.SaveChanges();
                // Both items belong to the one radio field.
                high.ExtendRadioId = low.ExtendRadioId = radio.Id;
                dc.AddToExtendRadioItem(high);
                dc.AddToExtendRadioItem(low);
                // One relation row per field ties that field to the channel.
                dc.Relation_Channel_ExtendText.AddObject(new Relation_Channel_ExtendText { ChannelId = channel.Id, ExtendTextId = text.Id });
                dc.Relation_Channel_ExtendRadio.AddObject(new Relation_Channel_ExtendRadio { ChannelId = channel.Id, ExtendRadioId = radio.Id });
                dc.Relation_Channel_ExtendPicture.AddObject(new Relation_Channel_ExtendPicture { ChannelId = channel.Id, ExtendPictureId = picture.Id });
                dc.Relation_Channel_ExtendInt.AddObject(new Relation_Channel_ExtendInt { ChannelId = channel.Id, ExtendIntId = number.Id });
                dc.Relation_Channel_ExtendMoney.AddObject(new Relation_Channel_ExtendMoney { ChannelId = channel.Id, ExtendMoneyId = money.Id });
                dc.Relation_Channel_ExtendDate.AddObject(new Relation_Channel_ExtendDate { ChannelId = channel.Id, ExtendDateId = date.Id });
                dc.Relation_Channel_ExtendAttachment.AddObject(new Relation_Channel_ExtendAttachment { ChannelId = channel.Id, ExtendAttachmentId = attachment.Id });
                dc.SaveChanges();
                // Item and field Ids are read only after the second save has assigned them.
                Id = channel.Id; TextId = text.Id; RadioId = radio.Id; HighId = high.Id; LowId = low.Id; PictureId = picture.Id;
                IntId = number.Id; MoneyId = money.Id; DateId = date.Id; AttachmentId = attachment.Id;
            }

            public string Radio(int itemId)
            {
                // The value a radio field posts for an item: ExtendRadio_<RadioId> and the item Id
                // joined by |. With RadioId 7 and item 9 it is "ExtendRadio_7|9". The form field
                // itself is named by the bare RadioId.
                return "ExtendRadio_" + RadioId + "|" + itemId;
            }
        }

        /// <summary>
        /// Clicks the picture and the attachment upload button with no file chosen: each gets the
        /// message, and its box keeps what it held. Then saves with one bad custom-field value at a
        /// time: each gets its field's message.
        /// </summary>
        private static void PostBadValues(WebSession web, TestChannel channel, string title)
        {
            // Each box holds a stored path. Its upload button's name is the box name with _
            // replaced by ButtonUpload_, as in ExtendPictureButtonUpload_<id>.
            foreach (string box in new[] { "ExtendPicture_" + channel.PictureId, "ExtendAttachment_" + channel.AttachmentId })
            {
                // Posts the upload button with no file chosen while the box already holds a path.
                web.Post(box.Replace("_", "ButtonUpload_"), new Dictionary<string, string> { { box, "/UploadFile/kept.jpg" } });
                Assert.Equal(new[] { "请选择上传文件" }, web.Alerts);
                // web.Field reads the box from the returned page, which must still hold the path
                // that was posted.
                Assert.Equal("/UploadFile/kept.jpg", web.Field(box));
            }
            // Each row holds a field name, a value that field rejects, and the alert it gets.
            string[,] bad =
            {
                { "ExtendInt_" + channel.IntId, "x1", "数量只能为数字" },
                { "ExtendMoney_" + channel.MoneyId, "12,50", "价格只能输入0～9的数字和两位小数" },
                { "ExtendDate_" + channel.DateId, "2012-13-45", "生日日期输入无效，请输入如：2012-8-12" },
                { "ExtendPicture_" + channel.PictureId, "a|b.jpg", "图片包含无效字符" },
                { "ExtendAttachment_" + channel.AttachmentId, "a|b.txt", "附件包含无效字符" },
            };
            // For row i, field i gets its bad value and every other custom field is posted empty,
            // so exactly one alert, field i's, is expected. With five rows that makes five saves.
            for (int i = 0; i < bad.GetLength(0); i++)
            {
                // The title is filled on every save, so a missing title is not what the page
                // reports.
                Dictionary<string, string> form = new Dictionary<string, string> { { "TextBox1", title } };
                for (int j = 0; j < bad.GetLength(0); j++) form[bad[j, 0]] = i == j ? bad[j, 1] : "";
                web.Post("Button1", form);
                Assert.Equal(new[] { bad[i, 2] }, web.Alerts);
            }
        }

        /// <summary>The file at the site path, or null when the site answers 404.</summary>
        private static byte[] Download(string path)
        {
            try
            {
                // WebSession.Admin is the site base that the path is appended to.
                using (WebClient client = new WebClient()) return client.DownloadData(WebSession.Admin + path);
            }
            catch (WebException e) when (e.Response is HttpWebResponse && ((HttpWebResponse)e.Response).StatusCode == HttpStatusCode.NotFound)
            {
                // Only a 404 becomes null. Any other WebException escapes and fails the test.
                return null;
            }
        }

        /// <summary>Uploads a 200×150 JPEG through the picture field and publishes; returns the new Id.</summary>
        private static int Publish(WebSession web, TestChannel channel, string title)
        {
            web.Get("/Admin/InformationAdd.aspx?ChannelId=" + channel.Id);
            // Each call uses a unique temp file name. The 200×150 bitmap is saved as JPEG and
            // deleted once the upload post returns.
            string file = Path.Combine(Path.GetTempPath(), LibraryDataTests.NewName("up") + ".jpg");
            using (Bitmap bitmap = new Bitmap(200, 150)) bitmap.Save(file, ImageFormat.Jpeg);
            // The upload button posts the file under ExtendPictureFileUpload_<id>. The save below
            // sends no picture value itself, so the picture it stores comes from this upload's
            // page.
            web.Post("ExtendPictureButtonUpload_" + channel.PictureId, null, new Dictionary<string, string> { { "ExtendPictureFileUpload_" + channel.PictureId, file } });
            File.Delete(file);

            // Only the title, the body content1, the text field, the radio field set to the high
            // item, and the money field are posted.
            web.Post("Button1", new Dictionary<string, string>
            {
                { "TextBox1", title }, { "content1", "<p>正文</p>" },
                { "ExtendText_" + channel.TextId, "张三" }, { channel.RadioId.ToString(), channel.Radio(channel.HighId) },
                { "ExtendMoney_" + channel.MoneyId, "12.50" },
            });
            // The new item's Id is looked up by its title.
            return (int)Db.Scalar("select \"Id\" from \"Information\" where \"Title\"=@p0", title);
        }

        /// <summary>Clicks the link button with the given ID in the grid row that shows <paramref name="text"/>.</summary>
        private static void ClickInRow(WebSession web, string text, string linkButton)
        {
            // Finds the first <tr> ... </tr> containing the text without crossing a row end,
            // because each (?:(?!</tr>).)* part stops at </tr>. Regex.Escape makes the text match
            // literally.
            Match row = Regex.Match(web.Html, @"<tr>(?:(?!</tr>).)*" + Regex.Escape(text) + @"(?:(?!</tr>).)*</tr>", RegexOptions.Singleline);
            Assert.True(row.Success, text + " is not listed");
            // The target is that row's GridView1$ctlNN$<linkButton> control, found by its control
            // ID rather than by link text.
            string target = Regex.Match(row.Value, @"__doPostBack\(&#39;(GridView1\$ctl\d+\$" + linkButton + ")&#39;").Groups[1].Value;
            // Only __EVENTTARGET is posted, with no __EVENTARGUMENT.
            web.Post(null, new Dictionary<string, string> { { "__EVENTTARGET", target } });
        }

        /// <summary>Searches the information list with the given names and values of the filter boxes; returns the grid.</summary>
        private static string Search(WebSession web, params string[] filters)
        {
            // Each call opens the list afresh and then posts Button5 with just the given filter
            // fields.
            web.Get("/Admin/InformationList.aspx");
            Dictionary<string, string> values = new Dictionary<string, string>();
            // Names sit at even positions and their values at the following odd ones.
            for (int i = 0; i < filters.Length; i += 2) values[filters[i]] = filters[i + 1];
            web.Post("Button5", values);
            // Returns only the GridView1 table, so callers match text in the grid rows rather than
            // anywhere on the page. The result is empty when no grid is found.
            return Regex.Match(web.Html, "<table[^>]*id=\"GridView1\".*?</table>", RegexOptions.Singleline).Value;
        }

        private static string Value(string table, int informationId)
        {
            // Reads the value that one custom field kind holds for an item. For "ExtendTextValue"
            // it joins Relation_Information_ExtendTextValue on ExtendTextValueId. The table name
            // is spliced into the SQL, and callers pass only fixed names.
            return (string)Db.Scalar("select v.\"Value\" from \"" + table + "\" v join \"Relation_Information_" + table + "\" r on r.\"" + table + "Id\"=v.\"Id\" where r.\"InformationId\"=@p0", informationId);
        }

        [Fact]
        public void InformationIsPublishedWithTextRadioAndPictureFields()
        {
            TestChannel channel = new TestChannel();
            WebSession web = WebSession.LogIn();
            web.Get("/Admin/ChannelSelect.aspx");
            // The channel-select page links to the add page for the new channel.
            Assert.Contains("InformationAdd.aspx?ChannelId=" + channel.Id + "\"", web.Html);

            string title = LibraryDataTests.NewName("信息");
            web.Get("/Admin/InformationAdd.aspx?ChannelId=" + channel.Id);
            // The bad values go first, and none of those saves creates an item with this title.
            PostBadValues(web, channel, title);
            Assert.Equal(0L, Db.Count("select count(*) from \"Information\" where \"Title\"=@p0", title));
            int id = Publish(web, channel, title);

            // Checked with Contains, because the alerts after Publish are not compared whole.
            Assert.Contains("信息发布成功", web.Alerts);
            // The money field posted as 12.50 is stored as 12.50 for this item.
            Assert.Equal(1L, Db.Count("select count(*) from \"ExtendMoneyValue\" v join \"Relation_Information_ExtendMoneyValue\" r on r.\"ExtendMoneyValueId\"=v.\"Id\" where r.\"InformationId\"=@p0 and v.\"Value\"=12.50", id));
            // A published item is checked, not locked, has zero clicks, has Xuhao equal to its own
            // Id, and keeps the body as posted.
            Assert.Equal(1L, Db.Count("select count(*) from \"Information\" where \"Id\"=@p0 and \"ChannelId\"=@p1 and \"Checked\" and not \"Locked\" and \"Click\"=0 and \"Xuhao\"=\"Id\" and \"Contents\"='<p>正文</p>'", id, channel.Id));
            Assert.Equal("张三", Value("ExtendTextValue", id));
            Assert.Equal(channel.HighId, (int)Db.Scalar("select v.\"ExtendRadioItemId\" from \"ExtendRadioValue\" v join \"Relation_Information_ExtendRadioValue\" r on r.\"ExtendRadioValueId\"=v.\"Id\" where r.\"InformationId\"=@p0", id));

            // The value is the thumbnail "/UploadFile/<time>_<code>.jpg"; the upload itself is "<time>.jpg".
            string picture = Value("ExtendPictureValue", id);
            // Digits, an underscore, four word characters, then .jpg. Group 1 is the digits that
            // also name the original upload.
            Match name = Regex.Match(picture, @"^/UploadFile/(\d+)_\w{4}\.jpg$");
            Assert.True(name.Success, picture);
            // The thumbnail is scaled from the 200×150 upload to the field's 80×60.
            using (Image thumbnail = Image.FromStream(new MemoryStream(Download(picture)))) Assert.Equal(new Size(80, 60), thumbnail.Size);
            Assert.NotNull(Download("/UploadFile/" + name.Groups[1].Value + ".jpg"));

            // The next opening of the page deletes that upload, but not another one whose name starts with the same digits.
            string other = name.Groups[1].Value + "5.jpg";
            // Writes a file named by the same digits plus 5 straight into the site's UploadFile
            // folder, found five levels up from the test output. Its name starts like the
            // upload's.
            File.WriteAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../site/admin/UploadFile", other), new byte[1]);
            // Reopening the add page removes the earlier upload but leaves that other file in
            // place.
            web.Get("/Admin/InformationAdd.aspx?ChannelId=" + channel.Id);
            Assert.Null(Download("/UploadFile/" + name.Groups[1].Value + ".jpg"));
            Assert.NotNull(Download("/UploadFile/" + other));
        }

        [Fact]
        public void InformationIsFoundInTheListByTitleAndDateRange()
        {
            WebSession web = WebSession.LogIn();
            string title = LibraryDataTests.NewName("信息");
            Publish(web, new TestChannel(), title);
            // Day strings in yyyy-MM-dd, the form the date filters read.
            string today = DateTime.Today.ToString("yyyy-MM-dd"), yesterday = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd"), tomorrow = DateTime.Today.AddDays(1).ToString("yyyy-MM-dd");

            Assert.Contains(title, Search(web, "TextBox1", title));
            // With the from-day and to-day both set to today, an item added today is still listed,
            // so the to-day covers the whole day.
            Assert.Contains(title, Search(web, "TextBox1", title, "TextBox9", today, "TextBox10", today));
            // A malformed from-day gets an alert.
            Search(web, "TextBox9", "x");
            Assert.Equal(new[] { "日期格式不正确" }, web.Alerts);
            Assert.DoesNotContain(title, Search(web, "TextBox1", title, "TextBox9", yesterday, "TextBox10", yesterday));
            // Searches the first four characters of the title with a from-day of tomorrow, and the
            // item, added today, is out of range.
            Assert.DoesNotContain(title, Search(web, "TextBox1", title.Substring(0, 4), "TextBox9", tomorrow));
        }

        [Fact]
        public void InformationListFiltersByStateChannelAuthorAndClicks()
        {
            TestChannel channel = new TestChannel();
            string member = LibraryDataTests.NewName("user");
            Membership.CreateUsers(member, "pw");
            int userId = DataAccess.GetUserByName(member).Users.Id;
            AutoWebSiteEntities dc = LibraryDataTests.Context();
            // Inserted straight into the database: unchecked, locked, five clicks, owned by the
            // member. Every filter therefore has a known value to hit or miss.
            Information information = new Information { Title = LibraryDataTests.NewName("信息"), ChannelId = channel.Id, UserId = userId, Checked = false, Locked = true, Click = 5, AddTime = DateTime.Now };
            dc.AddToInformation(information);
            dc.SaveChanges();
            WebSession web = WebSession.LogIn();
            // TextBox2 filters by channel title, so every search here is limited to this test's
            // channel.
            string inChannel = dc.Channel.First(c => c.Id == channel.Id).Title;

            // Checked RadioButton2 selects unchecked items and Locked RadioButton3 selects locked
            // ones, matching the item.
            string grid = Search(web, "TextBox2", inChannel, "Checked", "RadioButton2", "Locked", "RadioButton3");
            Assert.Contains(information.Title, grid);
            Assert.Contains("title=\"未审核\"", grid);
            Assert.Contains("title=\"已锁定\"", grid);
            // The author cell links to the member's edit page.
            Assert.Contains("UserModi.aspx?Id=" + userId + "\"", grid);
            Assert.DoesNotContain(information.Title, Search(web, "TextBox2", inChannel, "Checked", "RadioButton1"));
            Assert.DoesNotContain(information.Title, Search(web, "TextBox2", inChannel, "Locked", "RadioButton4"));
            // TextBox12 filters by member name. TextBox11, given admin, excludes the item, which a
            // member wrote.
            Assert.Contains(information.Title, Search(web, "TextBox2", inChannel, "TextBox12", member));
            Assert.DoesNotContain(information.Title, Search(web, "TextBox2", inChannel, "TextBox12", LibraryDataTests.NewName("nobody")));
            Assert.DoesNotContain(information.Title, Search(web, "TextBox2", inChannel, "TextBox11", "admin"));
            // Click bounds of 5 to 5 include five clicks. A minimum of 6 or a maximum of 4
            // excludes it.
            Assert.Contains(information.Title, Search(web, "TextBox2", inChannel, "TextBox7", "5", "TextBox8", "5"));
            Assert.DoesNotContain(information.Title, Search(web, "TextBox2", inChannel, "TextBox7", "6"));
            Assert.DoesNotContain(information.Title, Search(web, "TextBox2", inChannel, "TextBox8", "4"));
            Search(web, "TextBox7", "x");
            Assert.Equal(new[] { "浏览次数只能为数字" }, web.Alerts);
        }

        [Fact]
        public void InformationIsModifiedFromTheList()
        {
            TestChannel channel = new TestChannel();
            WebSession web = WebSession.LogIn();
            string title = LibraryDataTests.NewName("信息");
            int id = Publish(web, channel, title);

            Search(web, "TextBox1", title);
            // LinkButton1 opens the edit page, with Page=0 carried in the address.
            ClickInRow(web, title, "LinkButton1");
            Assert.Contains("/Admin/InformationModi.aspx?Id=" + id + "&Page=0", web.Url);
            // The edit form is filled from the stored item.
            Assert.Equal(title, web.Field("TextBox1"));
            Assert.Equal("张三", web.Field("ExtendText_" + channel.TextId));
            Assert.Equal("<p>正文</p>", web.Field("content1"));
            Assert.Equal(channel.Radio(channel.HighId), web.Field(channel.RadioId.ToString()));

            string changed = LibraryDataTests.NewName("改");
            // Bad values on the edit page leave the stored title unchanged.
            PostBadValues(web, channel, changed);
            Assert.Equal(1L, Db.Count("select count(*) from \"Information\" where \"Id\"=@p0 and \"Title\"=@p1", id, title));
            // Reloads the edit page before the real save.
            web.Get(web.Url);
            // Sets clicks to 7 in TextBox3, Locked RadioButton4, new text and the low radio item.
            // content1 is not posted, yet the body stays as before.
            web.Post("Button1", new Dictionary<string, string>
            {
                { "TextBox1", changed }, { "TextBox3", "7" }, { "Locked", "RadioButton4" },
                { "ExtendText_" + channel.TextId, "李四" }, { channel.RadioId.ToString(), channel.Radio(channel.LowId) },
            });

            Assert.Contains("信息修改成功", web.Alerts);
            Assert.Equal(1L, Db.Count("select count(*) from \"Information\" where \"Id\"=@p0 and \"Title\"=@p1 and \"Click\"=7 and \"Locked\" and \"Contents\"='<p>正文</p>'", id, changed));
            Assert.Equal("李四", Value("ExtendTextValue", id));
            Assert.Equal(channel.LowId, (int)Db.Scalar("select v.\"ExtendRadioItemId\" from \"ExtendRadioValue\" v join \"Relation_Information_ExtendRadioValue\" r on r.\"ExtendRadioValueId\"=v.\"Id\" where r.\"InformationId\"=@p0", id));
        }

        [Fact]
        public void InformationIsDeletedWithItsValuesAndPicture()
        {
            TestChannel channel = new TestChannel();
            WebSession web = WebSession.LogIn();
            string title = LibraryDataTests.NewName("信息");
            int id = Publish(web, channel, title);
            string picture = Value("ExtendPictureValue", id);
            string[] kinds = { "Text", "Radio", "Picture" };
            // Ids of the text, radio and picture relation rows, kept before the delete so that
            // each can be looked up afterwards.
            object[] relations = kinds.Select(k => Db.Scalar("select \"Id\" from \"Relation_Information_Extend" + k + "Value\" where \"InformationId\"=@p0", id)).ToArray();

            Search(web, "TextBox1", title);
            ClickInRow(web, title, "LinkButton2");
            // LinkButton2 opens a confirmation naming the title, and Button1 confirms.
            Assert.Contains(title + "及所属信息", web.Html);
            web.Post("Button1");

            Assert.Contains("/Admin/InformationList.aspx?Page=0", web.Url);
            Assert.Equal(0L, Db.Count("select count(*) from \"Information\" where \"Id\"=@p0", id));
            for (int i = 0; i < kinds.Length; i++)
                Assert.Equal(0L, Db.Count("select count(*) from \"Relation_Information_Extend" + kinds[i] + "Value\" where \"Id\"=@p0", relations[i]));
            // No value rows remain for this channel's fields at all, which can hold only because
            // the fields were made for this test.
            Assert.Equal(0L, Db.Count("select count(*) from \"ExtendTextValue\" where \"ExtendTextId\"=@p0", channel.TextId));
            Assert.Equal(0L, Db.Count("select count(*) from \"ExtendRadioValue\" where \"ExtendRadioId\"=@p0", channel.RadioId));
            Assert.Equal(0L, Db.Count("select count(*) from \"ExtendPictureValue\" where \"ExtendPictureId\"=@p0", channel.PictureId));
            // The thumbnail file is gone from the site too.
            Assert.Null(Download(picture));
        }

        [Fact]
        public void EmptyTitleGetsThePagesMessageInTheBrowser()
        {
            TestChannel channel = new TestChannel();
            WebSession web = WebSession.LogIn();
            // A raw request sends the session's cookies and a desktop browser user agent. ASP.NET
            // Web Forms decides from the user agent whether to render client-side validation
            // script.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(WebSession.Admin + "/Admin/InformationAdd.aspx?ChannelId=" + channel.Id);
            request.CookieContainer = web.Cookies;
            request.UserAgent = "Mozilla/5.0 (X11; Linux x86_64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/120.0 Safari/537.36";
            string html;
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream())) html = reader.ReadToEnd();

            // The browser checks the title before posting and shows the message in a message box.
            Assert.Contains("RequiredFieldValidator1.controltovalidate = \"TextBox1\";", html);
            // The validator's message is written into the script.
            Assert.Contains("RequiredFieldValidator1.errormessage = \"标题不能为空\";", html);
            Assert.Contains("ValidationSummary1.showmessagebox = \"True\";", html);
            // The form's submit hook runs the validators before posting.
            Assert.Contains("window.WebForm_OnSubmit()", html);
        }

        [Fact]
        public void BadIdsGetThePagesAlerts()
        {
            WebSession web = WebSession.LogIn();
            // Each malformed or unknown Id gets its own alert, and a negative Page counts as not a
            // number.
            web.Get("/Admin/InformationAdd.aspx?ChannelId=x1");
            Assert.Equal(new[] { "ChannelId只能为数字" }, web.Alerts);
            web.Get("/Admin/InformationAdd.aspx?ChannelId=999999999");
            Assert.Equal(new[] { "ChannelId不存在" }, web.Alerts);
            web.Get("/Admin/InformationModi.aspx?Id=999999999");
            Assert.Equal(new[] { "Information.Id=999999999不存在" }, web.Alerts);
            web.Get("/Admin/InformationDel.aspx?Id=999999999");
            Assert.Equal(new[] { "Id不存在" }, web.Alerts);
            web.Get("/Admin/InformationList.aspx?Page=-1");
            Assert.Equal(new[] { "Page只能为数字" }, web.Alerts);
        }

        [Fact]
        public void ReplyIsAddedListedAndModified()
        {
            AutoWebSiteEntities dc = LibraryDataTests.Context();
            Information information = new Information { Title = LibraryDataTests.NewName("信息"), ChannelId = new TestChannel().Id, AddTime = DateTime.Now };
            dc.AddToInformation(information);
            dc.SaveChanges();
            WebSession web = WebSession.LogIn();

            web.Get("/Admin/InformationReAdd.aspx");
            // Posting with TextBox1 as __EVENTTARGET acts like its automatic postback. The page
            // looks up the item Id and shows either the not-found text or a link with the item's
            // title.
            web.Post(null, new Dictionary<string, string> { { "__EVENTTARGET", "TextBox1" }, { "TextBox1", "999999999" } });
            Assert.Contains("信息ID不存在", web.Html);
            web.Post(null, new Dictionary<string, string> { { "__EVENTTARGET", "TextBox1" }, { "TextBox1", information.Id.ToString() } });
            Assert.Contains(">" + information.Title + "</a>", web.Html);
            string contents = LibraryDataTests.NewName("回复");
            // Button1 saves the reply with body content1 and remark TextBox2.
            web.Post("Button1", new Dictionary<string, string> { { "content1", contents }, { "TextBox2", "备注" } });

            Assert.Contains("信息回复发布成功", web.Alerts);
            // A new reply is unchecked, unlocked, and has Xuhao equal to its Id. The cast throws
            // if no such row is found.
            int id = (int)Db.Scalar("select \"Id\" from \"InformationRe\" where \"InformationId\"=@p0 and \"Contents\"=@p1 and \"Demo\"='备注' and not \"Checked\" and not \"Locked\" and \"Xuhao\"=\"Id\"", information.Id, contents);
            // The information list links to the item's replies through InfoId.
            Assert.Contains("InformationReList.aspx?InfoId=" + information.Id, Search(web, "TextBox1", information.Title));

            string today = DateTime.Today.ToString("yyyy-MM-dd"), yesterday = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd");
            web.Get("/Admin/InformationReList.aspx");
            // Unchecked replies from yesterday only, so the reply added today is not shown.
            web.Post("Button5", new Dictionary<string, string> { { "Checked", "RadioButton2" }, { "TextBox9", yesterday }, { "TextBox10", yesterday } });
            Assert.DoesNotContain(contents, web.Html);
            // Today's range lists it again, this time without the Checked filter.
            web.Post("Button5", new Dictionary<string, string> { { "TextBox9", today }, { "TextBox10", today } });
            ClickInRow(web, contents, "LinkButton1");
            Assert.Contains("/Admin/InformationReModi.aspx?Id=" + id + "&Page=0", web.Url);
            // The reply edit page shows the parent item's title in Label1.
            Assert.Equal(information.Title, Regex.Match(web.Html, "<span id=\"Label1\">(.*?)</span>").Groups[1].Value);

            string changed = LibraryDataTests.NewName("改");
            // Saving with Checked RadioButton2 stores the reply as checked and returns to page 0
            // of the reply list.
            web.Post("Button1", new Dictionary<string, string> { { "content1", changed }, { "Checked", "RadioButton2" } });
            Assert.Contains("/Admin/InformationReList.aspx?Page=0", web.Url);
            Assert.Equal(1L, Db.Count("select count(*) from \"InformationRe\" where \"Id\"=@p0 and \"Contents\"=@p1 and \"Checked\"", id, changed));
        }

        [Fact]
        public void ReplyListShowsAChannelAdministratorTheRepliesInHisChannels()
        {
            TestChannel channel = new TestChannel();
            AutoWebSiteEntities dc = LibraryDataTests.Context();
            // Two items, so that one has an Id other than the channel's.
            Information[] items = { new Information { Title = "a", ChannelId = channel.Id }, new Information { Title = "b", ChannelId = channel.Id } };
            foreach (Information item in items) dc.AddToInformation(item);
            dc.SaveChanges();
            // The two items have different Ids, so at most one equals the channel's Id and First
            // always finds the other.
            InformationRe reply = new InformationRe { InformationId = items.First(i => i.Id != channel.Id).Id, Contents = LibraryDataTests.NewName("回复"), AddTime = DateTime.Now };
            dc.AddToInformationRe(reply);
            string name = LibraryDataTests.NewName("admin");
            Membership.CreateAdmin(name, "pw");
            Role role = new Role { Title = LibraryDataTests.NewName("role") };
            dc.AddToRole(role);
            dc.SaveChanges();
            // The rule grants view on TableEnum 1 with the channel's Id as RecordId, the same
            // pairing the rule-set page uses for a channel.
            dc.AddToRoleRule(new RoleRule { RoleId = role.Id, TableEnum = 1, RecordId = channel.Id, SelectTo = true });
            dc.Relation_Role_Administrator.AddObject(new Relation_Role_Administrator { RoleId = role.Id, AdministratorId = DataAccess.GetAdminByName(name).Administrator.Id });
            dc.SaveChanges();

            WebSession web = WebSession.LogIn(name, "pw");
            // Signed in as that administrator, the reply list shows the reply in his channel.
            web.Get("/Admin/InformationReList.aspx");
            Assert.Contains(reply.Contents, web.Html);
        }

        [Fact]
        public void ReplyIsDeletedFromTheList()
        {
            AutoWebSiteEntities dc = LibraryDataTests.Context();
            Information information = new Information { Title = LibraryDataTests.NewName("信息"), ChannelId = new TestChannel().Id, AddTime = DateTime.Now };
            dc.AddToInformation(information);
            dc.SaveChanges();
            // The highest 序号 puts the reply at the top of the first list page.
            InformationRe reply = new InformationRe { InformationId = information.Id, Contents = LibraryDataTests.NewName("回复"), AddTime = DateTime.Now, Xuhao = int.MaxValue };
            dc.AddToInformationRe(reply);
            dc.SaveChanges();
            WebSession web = WebSession.LogIn();

            web.Get("/Admin/InformationReList.aspx");
            ClickInRow(web, reply.Contents, "LinkButton2");
            // LinkButton2 opens the reply's delete page, carrying Page=0.
            Assert.Contains("/Admin/InformationReDel.aspx?Id=" + reply.Id + "&Page=0", web.Url);
            Assert.Contains(information.Title, web.Html);
            // Button1 confirms the delete and returns to page 0 of the list.
            web.Post("Button1");

            Assert.Contains("/Admin/InformationReList.aspx?Page=0", web.Url);
            Assert.DoesNotContain(reply.Contents, web.Html);
            Assert.Equal(0L, Db.Count("select count(*) from \"InformationRe\" where \"Id\"=@p0", reply.Id));
            // Afterwards a non-numeric Id and the deleted Id each get their own alert.
            web.Get("/Admin/InformationReDel.aspx?Id=x1");
            Assert.Equal(new[] { "Id只能为数字" }, web.Alerts);
            web.Get("/Admin/InformationReDel.aspx?Id=" + reply.Id);
            Assert.Equal(new[] { "InformationRe.Id=" + reply.Id + "不存在" }, web.Alerts);
        }
    }
}
