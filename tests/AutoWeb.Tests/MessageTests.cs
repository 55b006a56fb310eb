/*
 * Drives the admin message pages through a logged-in WebSession and checks the results both in the
 * returned HTML, alerts and URL and directly in the database through Db. Test rows are seeded
 * either by NewMember or by raw inserts, and every message text comes from
 * LibraryDataTests.NewName, so the assertions can search the whole page or table for it without
 * being confused by rows from other tests. RowButton finds the postback name of a button in the
 * table row that shows a given text, which the delete and edit tests then post as the clicked
 * button.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace AutoWeb.Tests
{
    /// <summary>Member messages: sending one, the list's filters, deleting.</summary>
    public class MessageTests
    {
        /// <summary>
        /// Inserts a Users row with only a name set; the "returning" clause makes the generated Id
        /// the scalar result.
        /// </summary>
        private static int NewMember(string name)
        {
            return Convert.ToInt32(Db.Scalar("insert into \"Users\" (\"Name\") values (@p0) returning \"Id\"", name));
        }

        /// <summary>The name of the row button <paramref name="text"/> in the row that shows <paramref name="cell"/>.</summary>
        private static string RowButton(WebSession web, string cell, string text)
        {
            // The tempered part (?:(?!</tr>).)* cannot cross a closing row tag, so the match
            // starts at the nearest <tr> before cell rather than at an earlier row; Singleline
            // lets the dots span line breaks. If cell is absent the value is empty.
            string row = Regex.Match(web.Html, "<tr>(?:(?!</tr>).)*" + Regex.Escape(cell) + ".*?</tr>", RegexOptions.Singleline).Value;
            // The button's name is read from the attribute directly before its value; text goes
            // into the pattern unescaped, and a missing match yields an empty string.
            return Regex.Match(row, "name=\"([^\"]*)\" value=\"" + text + "\"").Groups[1].Value;
        }

        [Fact]
        public void AdministratorSendsAMessageFiltersTheListAndDeletesIt()
        {
            string name = LibraryDataTests.NewName("member"), contents = LibraryDataTests.NewName("message");
            int memberId = NewMember(name);
            WebSession web = WebSession.LogIn();
            web.Get("/Admin/MessageAdd.aspx");
            // Posting with __EVENTTARGET set to TextBox1 and no button stands for the text box's
            // own postback, after which the page must show the member's name as a link.
            web.Post(null, new Dictionary<string, string> { { "TextBox1", memberId.ToString() }, { "__EVENTTARGET", "TextBox1" } });
            Assert.Contains(">" + name + "</a>", web.Html);
            web.Post("Button1", new Dictionary<string, string> { { "TextBox2", contents } });
            Assert.Equal(new[] { "用户消息发布成功" }, web.Alerts);
            Assert.Equal(1, Db.Count("select count(*) from \"Message\" where \"Contents\"=@p0 and \"ToUserId\"=@p1", contents, memberId));

            // The message was just sent, so a range from today to today must include it.
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            web.Get("/Admin/MessageList.aspx");
            // Under the RadioButton1 choice for Checked the new message must not be listed, while
            // RadioButton2 with RadioButton4 for Locked and today's range below lists it with a
            // link to the member.
            web.Post("Button5", new Dictionary<string, string> { { "Checked", "RadioButton1" } });
            Assert.DoesNotContain(contents, web.Html);
            web.Post("Button5", new Dictionary<string, string> { { "Checked", "RadioButton2" }, { "Locked", "RadioButton4" }, { "TextBox9", today }, { "TextBox10", today } });
            Assert.Contains(contents, web.Html);
            Assert.Contains("<a href=\"UserModi.aspx?Id=" + memberId + "\" title=\"会员\">" + name + "</a>", web.Html);
            // A range covering only yesterday excludes a message sent today.
            web.Post("Button5", new Dictionary<string, string> { { "TextBox9", DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd") }, { "TextBox10", DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd") } });
            Assert.DoesNotContain(contents, web.Html);
            // A start two days ahead with an empty end must still exclude it.
            web.Post("Button5", new Dictionary<string, string> { { "TextBox9", DateTime.Now.AddDays(2).ToString("yyyy-MM-dd") }, { "TextBox10", "" } });
            Assert.DoesNotContain(contents, web.Html);
            // A start date that is not a date gives the format alert.
            web.Post("Button5", new Dictionary<string, string> { { "TextBox9", "x" } });
            Assert.Equal(new[] { "日期格式不正确" }, web.Alerts);

            web.Get("/Admin/MessageList.aspx");
            // The row's delete button leads to a confirmation page naming the message; Button1
            // there deletes and returns to page 0.
            web.Post(RowButton(web, contents, "删除"));
            Assert.Contains("/Admin/MessageDel.aspx?Id=", web.Url);
            Assert.Contains("的用户消息", web.Html);
            web.Post("Button1");
            Assert.Contains("/Admin/MessageList.aspx?Page=0", web.Url);
            // Counting by contents alone confirms no copy of the message remains for any
            // recipient.
            Assert.Equal(0, Db.Count("select count(*) from \"Message\" where \"Contents\"=@p0", contents));
        }

        [Fact]
        public void ListFiltersBySenderName()
        {
            string name = LibraryDataTests.NewName("sender"), fromMember = LibraryDataTests.NewName("message"), fromAdmin = LibraryDataTests.NewName("message");
            int memberId = NewMember(name);
            // One message sent by the member and one addressed to it; only the first must match a
            // sender-name filter.
            Db.Scalar("insert into \"Message\" (\"FromUserId\",\"Contents\",\"SendTime\") values (@p0,@p1,now())", memberId, fromMember);
            Db.Scalar("insert into \"Message\" (\"ToUserId\",\"Contents\",\"SendTime\") values (@p0,@p1,now())", memberId, fromAdmin);

            WebSession web = WebSession.LogIn();
            web.Get("/Admin/MessageList.aspx");
            web.Post("Button5", new Dictionary<string, string> { { "TextBox12", name } });
            Assert.Contains(fromMember, web.Html);
            Assert.DoesNotContain(fromAdmin, web.Html);

            web.Post("Button5", new Dictionary<string, string> { { "TextBox12", LibraryDataTests.NewName("nobody") } });
            Assert.DoesNotContain(fromMember, web.Html);
            // With no match the list must have no table cells at all.
            Assert.DoesNotContain("<td>", web.Html);
        }

        [Fact]
        public void MessageToAnUnknownOrNonNumericMemberIdIsRefused()
        {
            string contents = LibraryDataTests.NewName("message");
            WebSession web = WebSession.LogIn();
            web.Get("/Admin/MessageAdd.aspx");
            // An Id with no Users row and one that is not a number each give their own message on
            // the page, and neither post stores the message.
            web.Post("Button1", new Dictionary<string, string> { { "TextBox1", "99999999" }, { "TextBox2", contents } });
            Assert.Contains("用户ID不存在", web.Html);
            web.Post("Button1", new Dictionary<string, string> { { "TextBox1", "1a" }, { "TextBox2", contents } });
            Assert.Contains("用户ID只能输入数字", web.Html);
            Assert.Equal(0, Db.Count("select count(*) from \"Message\" where \"Contents\"=@p0", contents));
        }

        [Fact]
        public void MessageIsEditedFromTheList()
        {
            string contents = LibraryDataTests.NewName("message"), changed = LibraryDataTests.NewName("改");
            int id = Convert.ToInt32(Db.Scalar("insert into \"Message\" (\"Contents\",\"SendTime\") values (@p0,now()) returning \"Id\"", contents));

            WebSession web = WebSession.LogIn();
            web.Get("/Admin/MessageList.aspx");
            // The edit button carries the row's Id and the current page into the edit URL.
            web.Post(RowButton(web, contents, "修改"));
            Assert.Contains("/Admin/MessageModi.aspx?Id=" + id + "&Page=0", web.Url);
            Assert.Equal(contents, web.Field("TextBox1"));
            web.Post("Button1", new Dictionary<string, string> { { "TextBox1", changed }, { "Checked", "RadioButton2" }, { "Locked", "RadioButton4" } });
            Assert.Contains("/Admin/MessageList.aspx?Page=0", web.Url);
            Assert.Contains(changed, web.Html);
            // Saving with RadioButton2 and RadioButton4 must set both the Checked and Locked flags
            // on that same row.
            Assert.Equal(1L, Db.Count("select count(*) from \"Message\" where \"Id\"=@p0 and \"Contents\"=@p1 and \"Checked\" and \"Locked\"", id, changed));

            // An Id with no row gives an alert that names the entity and Id.
            web.Get("/Admin/MessageModi.aspx?Id=99999999");
            Assert.Equal(new[] { "Message.Id=99999999不存在" }, web.Alerts);
        }
    }
}
