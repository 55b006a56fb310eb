/*
 * Drives the admin pages over HTTP with WebSession to add, search, edit, lock, grant and delete
 * administrators, roles, role rules and members. Each outcome is checked both in the alerts the
 * pages raise and in the database through Db. Most tests create rows named by
 * LibraryDataTests.NewName and act as the master account from the parameterless WebSession.LogIn.
 * Where rights matter, a second account is signed in by name. Grid actions go through Click, which
 * replays the ASP.NET postback behind a row's link. Searches go through Lists, which opens the
 * page with a GET before every search post. Rows needed only as setup are inserted straight into
 * the database with Id or Db.Scalar.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using AutoWebClass;
using Xunit;

namespace AutoWeb.Tests
{
    /// <summary>Administrators, roles and their rights, and members, run through the admin pages.</summary>
    public class AdministratorsRolesMembersTests
    {
        /// <summary>
        /// Alert the pages raise when the signed-in administrator lacks the right for an action. It
        /// is compared whole against WebSession.Alerts.
        /// </summary>
        private const string Refused = "对不起，您没有权限执行此项操作！";
        /// <summary>
        /// Alert returned to an ordinary administrator by the pages in the loop of the
        /// ordinary-administrator test.
        /// </summary>
        private const string MasterOnly = "仅限超级管理员操作";

        /// <summary>
        /// A static constructor runs once, before the first member of the class is used, so this
        /// registration happens ahead of every test here.
        /// </summary>
        static AdministratorsRolesMembersTests()
        {
            AutoWeb.Stubs.EdmSchemaResources.Register();
        }

        /// <summary>
        /// Turns alternating name and value arguments into form fields, so Form("a", "1", "b", "2")
        /// gives a=1 and b=2. A repeated name keeps its last value. An odd count throws
        /// IndexOutOfRangeException when reading the missing value.
        /// </summary>
        private static Dictionary<string, string> Form(params string[] pairs)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            for (int i = 0; i < pairs.Length; i += 2) values[pairs[i]] = pairs[i + 1];
            return values;
        }

        /// <summary>Clicks the link with the given text in the grid row that shows <paramref name="rowText"/>.</summary>
        private static void Click(WebSession web, string rowText, string linkText)
        {
            // Splits the page into rows non-greedily; Singleline lets a row span lines. It takes
            // the first row holding rowText as the whole text between > and <. First throws when
            // no row matches, so the test fails there.
            string row = Regex.Matches(web.Html, "<tr>(.*?)</tr>", RegexOptions.Singleline).Cast<Match>()
                .Select(m => m.Groups[1].Value).First(r => r.Contains(">" + rowText + "<"));
            // Pulls the postback target from the link whose text is linkText. The quotes in the
            // page are HTML-encoded as &#39;, and the pattern needs the event argument to be
            // empty.
            string target = Regex.Match(row, @"__doPostBack\(&#39;([^&]+)&#39;,&#39;&#39;\)"">" + linkText + "<").Groups[1].Value;
            // Posting with no button name and __EVENTTARGET set to the link's target is how a
            // __doPostBack click reaches the server.
            web.Post(null, Form("__EVENTTARGET", target, "__EVENTARGUMENT", ""));
        }

        /// <summary>Opens a list page, searches it for <paramref name="name"/> with the given filters and tells whether its row is listed.</summary>
        private static bool Lists(WebSession web, string page, string name, params string[] filters)
        {
            // Every search begins with a GET of the page, then posts Button5.
            web.Get(page);
            // The name goes into TextBox1 ahead of the filter pairs, so a filter pair that also
            // names TextBox1 would replace it, because Form keeps the last value.
            web.Post("Button5", Form(new[] { "TextBox1", name }.Concat(filters).ToArray()));
            // A row counts only when the name fills a whole cell, so a longer name that merely
            // contains it does not match.
            return web.Html.Contains("<td>" + name + "</td>");
        }

        /// <summary>
        /// Runs a scalar query, often an insert ending in returning "Id", and converts the result
        /// with Convert.ToInt32, which accepts long as well as int results.
        /// </summary>
        private static int Id(string sql, params object[] values)
        {
            return Convert.ToInt32(Db.Scalar(sql, values));
        }

        [Fact]
        public void MasterAddsAnAdministratorButNotANameTakenByAnAdministratorOrMember()
        {
            // One name is for the new administrator, the other is taken by a member created
            // directly, so both account tables meet the duplicate check.
            string name = LibraryDataTests.NewName("admin"), member = LibraryDataTests.NewName("user");
            Membership.CreateUsers(member, "pw");
            WebSession web = WebSession.LogIn();
            web.Get("/Admin/AdministratorAdd.aspx");

            // TextBox3 is the name, and TextBox1 and TextBox2 are the password and its repeat.
            web.Post("Button1", Form("TextBox3", name, "TextBox1", "secret", "TextBox2", "secret"));
            Assert.Equal(new[] { "管理员添加成功" }, web.Alerts);
            // Signing in with the new account lands on /Admin/Default.aspx, so the stored password
            // works.
            Assert.EndsWith("/Admin/Default.aspx", WebSession.LogIn(name, "secret").Url);

            // The same form is posted with the administrator's own name and then with the member's
            // name. Each is refused with that name quoted in the alert.
            foreach (string taken in new[] { name, member })
            {
                web.Post("Button1", Form("TextBox3", taken, "TextBox1", "other", "TextBox2", "other"));
                Assert.Equal(new[] { "用户名：" + taken + " 已存在，不能重复注册" }, web.Alerts);
            }
            // Only the first add wrote a row, and the member's name never reached the
            // Administrator table.
            Assert.Equal(1, Db.Count("select count(*) from \"Administrator\" where \"Name\"=@p0", name));
            Assert.Equal(0, Db.Count("select count(*) from \"Administrator\" where \"Name\"=@p0", member));
        }

        [Fact]
        public void RoleRuleLetsAnAdministratorAddChannelsButNotDeleteThem()
        {
            string name = LibraryDataTests.NewName("admin"), role = LibraryDataTests.NewName("role");
            string channel = LibraryDataTests.NewName("channel"), sub = LibraryDataTests.NewName("sub");
            // The parent channel is inserted straight into the database. Its Id finds its entry in
            // the rule tree and is the parent of the sub-channel added later.
            int channelId = Id("insert into \"Channel\" (\"Title\", \"ChannelType\") values (@p0, 0) returning \"Id\"", channel);
            WebSession master = WebSession.LogIn();
            master.Get("/Admin/AdministratorAdd.aspx");
            master.Post("Button1", Form("TextBox3", name, "TextBox1", "pw", "TextBox2", "pw"));
            master.Get("/Admin/RoleAdd.aspx");
            // Master creates the administrator and the role through their add pages.
            master.Post("Button1", Form("TextBox3", role));

            // Rights of the role: the channel's link in the rule tree, then allow view and insert only.
            Lists(master, "/Admin/RoleList.aspx", role);
            // Clicking 权限 in the role's row opens its rights tree.
            Click(master, role, "权限");
            // Picks this channel's rule-set link, the one with TableEunm=0 and RecordId equal to
            // the channel's Id.
            string link = Regex.Match(master.Html, "href=\"(RoleRuleSet.aspx[^\"]*&TableEunm=0&RecordId=" + channelId + ")\"").Groups[1].Value;
            master.Get(link);
            // Each right has a pair of radio buttons, and the lower number allows it. View 1 and
            // insert 3 are allowed, while update 6 and delete 8 are refused. The tree then shows √
            // or × for each right.
            master.Post("Button1", Form("SelectTo", "RadioButton1", "InsertTo", "RadioButton3", "UpdateTo", "RadioButton6", "DeleteTo", "RadioButton8"));
            Assert.Contains("[频道权限:<span title=\"浏览\">√</span><span title=\"增加\">√</span><span title=\"修改\">×</span><span title=\"删除\">×</span>]", master.Html);

            // The role goes to the administrator.
            Lists(master, "/Admin/AdministratorList.aspx", name);
            // 授权 in the administrator's row opens his role page. Lists then searches that page for
            // the role by posting back to master.Url.
            Click(master, name, "授权");
            Lists(master, master.Url, role);
            Click(master, role, "授权");
            // The grant is a single Relation_Role_Administrator row joining this administrator to
            // this role.
            Assert.Equal(1, Db.Count("select count(*) from \"Relation_Role_Administrator\" r join \"Administrator\" a on a.\"Id\"=r.\"AdministratorId\" join \"Role\" o on o.\"Id\"=r.\"RoleId\" where a.\"Name\"=@p0 and o.\"Title\"=@p1", name, role));

            WebSession admin = WebSession.LogIn(name, "pw");
            // The new administrator adds a sub-channel under the channel where his role allows
            // insert.
            admin.Get("/Admin/ChannelAdd.aspx?ParentId=" + channelId);
            admin.Post("Button1", Form("TextBox3", sub));
            // Finding the sub-channel by title and parent shows that the add went through.
            int subId = Id("select \"Id\" from \"Channel\" where \"Title\"=@p0 and \"ParentId\"=@p1", sub, channelId);
            // Delete is refused for the channel and for its new sub-channel alike. The count after
            // the loop shows that both rows remain.
            foreach (int id in new[] { channelId, subId })
            {
                admin.Get("/Admin/ChannelDel.aspx?Id=" + id);
                Assert.Equal(new[] { Refused }, admin.Alerts);
            }
            Assert.Equal(2, Db.Count("select count(*) from \"Channel\" where \"Id\" in (@p0, @p1)", channelId, subId));

            // Once the role is revoked, adding is refused too.
            Lists(master, master.Url, role);
            // 取消授权 on the same role page removes the grant. After that, even opening the add page
            // gets the refusal.
            Click(master, role, "取消授权");
            admin.Get("/Admin/ChannelAdd.aspx?ParentId=" + channelId);
            Assert.Equal(new[] { Refused }, admin.Alerts);
        }

        [Fact]
        public void OrdinaryAdministratorKeepsToHimselfAndToTheRightsOfHisRoles()
        {
            string name = LibraryDataTests.NewName("admin");
            // Membership.CreateAdmin makes the account directly, and this test signs in only as
            // that account, never as master.
            Membership.CreateAdmin(name, "pw");
            int id = DataAccess.GetAdminByName(name).Administrator.Id;
            // The master account is the one named admin.
            int masterId = DataAccess.GetAdminByName("admin").Administrator.Id;
            WebSession web = WebSession.LogIn(name, "pw");

            // The ordinary administrator's list shows his own row but not the master's.
            web.Get("/Admin/AdministratorList.aspx");
            Assert.Contains("<td>" + name + "</td>", web.Html);
            Assert.DoesNotContain("<td>admin</td>", web.Html);
            // Another administrator's edit page, asked for by Id, is refused. Without an Id, the
            // page edits the signed-in administrator.
            web.Get("/Admin/AdministratorModi.aspx?Id=" + masterId);
            Assert.Equal(new[] { "普通管理员仅限修改自身信息" }, web.Alerts);
            web.Get("/Admin/AdministratorModi.aspx");
            // IfMaster RadioButton1 asks to make him master. The Email is saved, but IfMaster
            // stays false, so the flag is ignored for him.
            web.Post("Button1", Form("IfMaster", "RadioButton1", "TextBox11", "me@example.com"));
            Assert.Equal("me@example.com", Db.Scalar("select \"Email\" from \"Administrator\" where \"Id\"=@p0", id));
            Assert.Equal(0, Db.Count("select count(*) from \"Administrator\" where \"Id\"=@p0 and \"IfMaster\"", id));

            // The administrator add, delete and role pages, the role add page and the rule-set
            // page all answer him with the master-only alert.
            foreach (string page in new[] { "AdministratorAdd.aspx", "AdministratorDel.aspx?Id=" + id, "AdministratorRole.aspx?Id=" + id,
                "RoleAdd.aspx", "RoleRuleSet.aspx?RoleId=0&TableEunm=5&RecordId=0" })
            {
                web.Get("/Admin/" + page);
                Assert.Equal(new[] { MasterOnly }, web.Alerts);
            }

            // Without any role he is refused the member list.
            web.Get("/Admin/UserList.aspx");
            Assert.Equal(new[] { Refused }, web.Alerts);
            // A role with a TableEnum 5, RecordId 0 rule that sets view on and delete off is
            // inserted and linked to him straight in the database.
            int roleId = Id("insert into \"Role\" (\"Title\") values (@p0) returning \"Id\"", LibraryDataTests.NewName("role"));
            Db.Scalar("insert into \"RoleRule\" (\"RoleId\", \"TableEnum\", \"RecordId\", \"SelectTo\", \"DeleteTo\") values (@p0, 5, 0, true, false)", roleId);
            Db.Scalar("insert into \"Relation_Role_Administrator\" (\"RoleId\", \"AdministratorId\") values (@p0, @p1)", roleId, id);
            // With that rule the member list opens with no alert. The member add page is still
            // refused, since the rule never sets InsertTo.
            web.Get("/Admin/UserList.aspx");
            Assert.Empty(web.Alerts);
            Assert.Contains("会员列表", web.Html);
            web.Get("/Admin/UserAdd.aspx");
            Assert.Equal(new[] { Refused }, web.Alerts);
        }

        [Fact]
        public void AdministratorListSearchesByNameMasterLockErrorCountAndLastLogin()
        {
            string name = LibraryDataTests.NewName("admin");
            Membership.CreateAdmin(name, "pw");
            // Puts the administrator in a known state: not master, locked, three errors, and an
            // afternoon last-login time.
            Db.Scalar("update \"Administrator\" set \"IfMaster\"=false, \"Lock\"=true, \"ErrorNum\"=3, \"LastTime\"='2020-05-10 13:00' where \"Name\"=@p0", name);
            WebSession web = WebSession.LogIn();
            string page = "/Admin/AdministratorList.aspx";

            // All filters match at once: IfMaster RadioButton2 (not master), Lock RadioButton3
            // (locked), error bounds TextBox7 and TextBox8 both 3, and day bounds TextBox9 and
            // TextBox10 both on the stored day. The afternoon time is still listed, so the upper
            // day bound covers the whole day.
            Assert.True(Lists(web, page, name, "IfMaster", "RadioButton2", "Lock", "RadioButton3",
                "TextBox7", "3", "TextBox8", "3", "TextBox9", "2020-05-10", "TextBox10", "2020-05-10"));
            // A locked administrator's row carries the red lock mark.
            Assert.Contains("管理员<font color=\"#FF0000\">[锁定]</font>", web.Html);
            // Each following search breaks one filter: master, unlocked, minimum errors 4, maximum
            // 2, a from-day after the stored day, a to-day before it, and a range ending before
            // it.
            Assert.False(Lists(web, page, name, "IfMaster", "RadioButton1"));
            Assert.False(Lists(web, page, name, "Lock", "RadioButton4"));
            Assert.False(Lists(web, page, name, "TextBox7", "4"));
            Assert.False(Lists(web, page, name, "TextBox8", "2"));
            Assert.False(Lists(web, page, name, "TextBox9", "2020-05-11"));
            Assert.False(Lists(web, page, name, "TextBox10", "2020-05-09"));
            Assert.False(Lists(web, page, name, "TextBox9", "2020-05-09", "TextBox10", "2020-05-09"));
            // A name that no administrator has lists nothing.
            Assert.False(Lists(web, page, name + "x"));
            // A non-numeric error count or day gets an alert instead of a search, and the result
            // of Lists is not used.
            Lists(web, page, name, "TextBox7", "x");
            Assert.Equal(new[] { "错误次数只能为数字" }, web.Alerts);
            Lists(web, page, name, "TextBox9", "x");
            Assert.Equal(new[] { "日期格式不正确" }, web.Alerts);
        }

        [Fact]
        public void MasterChangesAPasswordAndALockedAdministratorCannotSignIn()
        {
            string name = LibraryDataTests.NewName("admin");
            Membership.CreateAdmin(name, "old");
            WebSession web = WebSession.LogIn();
            Lists(web, "/Admin/AdministratorList.aspx", name);
            // 修改 in the row opens that administrator's edit page as master.
            Click(web, name, "修改");

            // Sends the new password twice, an Email, and Sex RadioButton5, which the later query
            // reads as Sex true.
            web.Post("Button1", Form("TextBox1", "new", "TextBox2", "new", "TextBox11", "a@example.com", "Sex", "RadioButton5"));
            Assert.Equal(new[] { "管理员设置成功" }, web.Alerts);
            Assert.EndsWith("/Admin/Default.aspx", WebSession.LogIn(name, "new").Url);
            // The old password now gets the wrong-password alert.
            Assert.Equal(new[] { "密码错误！" }, WebSession.LogIn(name, "old").Alerts);
            Assert.Equal(1, Db.Count("select count(*) from \"Administrator\" where \"Name\"=@p0 and \"Email\"='a@example.com' and \"Sex\"", name));

            // Lock RadioButton3 is posted on the same edit page, still open in web. The next
            // sign-in then gets the locked alert even with the right password.
            web.Post("Button1", Form("Lock", "RadioButton3"));
            Assert.Equal(new[] { "管理员被锁定，请联系超级管理员！" }, WebSession.LogIn(name, "new").Alerts);
        }

        [Fact]
        public void HeadPicturesOfAdministratorsAndMembersAreUploadedAndOtherFilesRefused()
        {
            string admin = LibraryDataTests.NewName("admin"), member = LibraryDataTests.NewName("user");
            Membership.CreateAdmin(admin, "pw");
            Membership.CreateUsers(member, "pw");
            // Two small files under fixed names in the temp folder, one with a .jpg and one with a
            // .exe extension, so runs reuse the same paths.
            string picture = Path.Combine(Path.GetTempPath(), "head.jpg"), program = Path.Combine(Path.GetTempPath(), "head.exe");
            File.WriteAllBytes(picture, new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 });
            File.WriteAllBytes(program, new byte[] { 0x4D, 0x5A });
            WebSession web = WebSession.LogIn();

            web.Get("/Admin/AdministratorModi.aspx?Id=" + DataAccess.GetAdminByName(admin).Administrator.Id);
            // Button3 uploads FileUpload1. The third argument of Post maps upload fields to local
            // paths, and the extra fields are null.
            web.Post("Button3", null, new Dictionary<string, string> { { "FileUpload1", program } });
            Assert.Equal(new[] { "文件类型不匹配，水印文件允许格式：.jpg|.gif|.bmp|.png" }, web.Alerts);
            web.Post("Button3", null, new Dictionary<string, string> { { "FileUpload1", picture } });
            // The accepted administrator picture is stored in Head as /Images/ followed by digits
            // and .jpg.
            string head = (string)Db.Scalar("select \"Head\" from \"Administrator\" where \"Name\"=@p0", admin);
            Assert.Matches("^/Images/[0-9]+\\.jpg$", head);
            // A fresh WebSession with no sign-in gets the stored path with status OK, so the file
            // is served at that address.
            WebSession file = new WebSession();
            file.Get(head);
            Assert.Equal(HttpStatusCode.OK, file.Status);

            // Members get the same refusal for the .exe, but their picture lands under
            // /UploadFile/, and the edit page shows it as an img src.
            web.Get("/Admin/UserModi.aspx?Id=" + DataAccess.GetUserByName(member).Users.Id);
            web.Post("Button3", null, new Dictionary<string, string> { { "FileUpload1", program } });
            Assert.Single(web.Alerts, a => a.StartsWith("文件类型不匹配"));
            web.Post("Button3", null, new Dictionary<string, string> { { "FileUpload1", picture } });
            head = (string)Db.Scalar("select \"Head\" from \"Users\" where \"Name\"=@p0", member);
            Assert.Matches("^/UploadFile/[0-9]+\\.jpg$", head);
            Assert.Contains("src=\"" + head + "\"", web.Html);
        }

        [Fact]
        public void DeletedAdministratorTakesHisRoleLinksAlong()
        {
            string name = LibraryDataTests.NewName("admin");
            Membership.CreateAdmin(name, "pw");
            int roleId = Id("insert into \"Role\" (\"Title\") values (@p0) returning \"Id\"", LibraryDataTests.NewName("role"));
            // Links the role to the administrator, found by name, in one insert ... select. It
            // returns the link's Id to look up after the delete.
            int linkId = Id("insert into \"Relation_Role_Administrator\" (\"RoleId\", \"AdministratorId\") select @p0, \"Id\" from \"Administrator\" where \"Name\"=@p1 returning \"Id\"", roleId, name);
            WebSession web = WebSession.LogIn();
            Lists(web, "/Admin/AdministratorList.aspx", name);
            // 删除 opens a confirmation page naming the administrator. Button1 confirms it and
            // returns to the list.
            Click(web, name, "删除");
            Assert.Contains(name, web.Html);

            web.Post("Button1");
            Assert.Contains("/Admin/AdministratorList.aspx", web.Url);
            Assert.Equal(0, Db.Count("select count(*) from \"Administrator\" where \"Name\"=@p0", name));
            // The link row is removed along with the administrator.
            Assert.Equal(0, Db.Count("select count(*) from \"Relation_Role_Administrator\" where \"Id\"=@p0", linkId));
        }

        [Fact]
        public void RoleIsAddedOnceRenamedAndDeletedWithItsRulesAndLinks()
        {
            string role = LibraryDataTests.NewName("role"), renamed = role + "x";
            WebSession web = WebSession.LogIn();
            web.Get("/Admin/RoleAdd.aspx");
            web.Post("Button1", Form("TextBox3", role));
            Assert.Contains("/Admin/RoleList.aspx", web.Url);
            // Adding the same title again is refused, and one Role row remains.
            web.Get("/Admin/RoleAdd.aspx");
            web.Post("Button1", Form("TextBox3", role));
            Assert.Equal(new[] { "角色：" + role + " 已存在，不能重复添加" }, web.Alerts);
            Assert.Equal(1, Db.Count("select count(*) from \"Role\" where \"Title\"=@p0", role));

            Lists(web, "/Admin/RoleList.aspx", role);
            Click(web, role, "修改");
            // The edit page renames the role to role + "x", and its Id is then found by the new
            // title.
            web.Post("Button1", Form("TextBox3", renamed));
            int roleId = Id("select \"Id\" from \"Role\" where \"Title\"=@p0", renamed);

            // A rule, an administrator link and a member link are inserted with their Ids kept.
            // After the delete, one query sums three counts, one per Id, and expects zero.
            int ruleId = Id("insert into \"RoleRule\" (\"RoleId\", \"TableEnum\", \"RecordId\", \"SelectTo\") values (@p0, 5, 0, true) returning \"Id\"", roleId);
            int adminLink = Id("insert into \"Relation_Role_Administrator\" (\"RoleId\") values (@p0) returning \"Id\"", roleId);
            int userLink = Id("insert into \"Relation_Role_Users\" (\"RoleId\") values (@p0) returning \"Id\"", roleId);
            Lists(web, "/Admin/RoleList.aspx", renamed);
            Click(web, renamed, "删除");
            web.Post("Button1");
            Assert.Equal(0, Db.Count("select count(*) from \"Role\" where \"Id\"=@p0", roleId));
            Assert.Equal(0, Db.Count("select (select count(*) from \"RoleRule\" where \"Id\"=@p0) + (select count(*) from \"Relation_Role_Administrator\" where \"Id\"=@p1) + (select count(*) from \"Relation_Role_Users\" where \"Id\"=@p2)", ruleId, adminLink, userLink));

            // Back on the list with a Page in its address, as the edit pages return, the pager
            // still moves to the page clicked. Newest first, p1 is on the second page, p0 on the third.
            for (int i = 0; i <= 20; i++) Db.Scalar("insert into \"Role\" (\"Title\") values (@p0)", role + "p" + i);
            // The loop runs i from 0 through 20, so twenty-one titles, p0 to p20, are added after
            // the renamed role was deleted. Page=1 opens the list already on its second page.
            web.Get("/Admin/RoleList.aspx?Page=1");
            Assert.Contains("<td>" + role + "p1</td>", web.Html);
            // The pager is driven as a GridView1 postback with argument Page$3, the third page in
            // the grid's own numbering.
            web.Post(null, Form("__EVENTTARGET", "GridView1", "__EVENTARGUMENT", "Page$3"));
            Assert.Contains("<td>" + role + "p0</td>", web.Html);
            // Removes the twenty-one pager titles, with % in the LIKE pattern matching any suffix
            // after role + "p".
            Db.Scalar("delete from \"Role\" where \"Title\" like @p0", role + "p%");
        }

        [Fact]
        public void RuleSetOffersCheckAndLockForInformationOnlyAndNoInsertOrDeleteForSiteConfig()
        {
            int roleId = Id("insert into \"Role\" (\"Title\") values (@p0) returning \"Id\"", LibraryDataTests.NewName("role"));
            int channelId = Id("insert into \"Channel\" (\"Title\", \"ChannelType\") values (@p0, 0) returning \"Id\"", LibraryDataTests.NewName("channel"));
            WebSession web = WebSession.LogIn();

            // For TableEunm=1 with a channel's Id, the page offers the 审核 field.
            web.Get("/Admin/RoleRuleSet.aspx?RoleId=" + roleId + "&TableEunm=1&RecordId=" + channelId);
            Assert.Contains("审核：", web.Html);
            // SelectTo and CheckTo are allowed, and LockTo is refused by RadioButton12. The saved
            // rule is checked field by field.
            web.Post("Button1", Form("SelectTo", "RadioButton1", "CheckTo", "RadioButton9", "LockTo", "RadioButton12"));
            Assert.Equal(1, Db.Count("select count(*) from \"RoleRule\" where \"RoleId\"=@p0 and \"TableEnum\"=1 and \"RecordId\"=@p1 and \"SelectTo\" and \"CheckTo\" and not \"LockTo\"", roleId, channelId));

            // For TableEunm=6 with RecordId 0 there is no 审核 field. Only SelectTo and UpdateTo are
            // posted, and the saved rule has InsertTo and DeleteTo false.
            web.Get("/Admin/RoleRuleSet.aspx?RoleId=" + roleId + "&TableEunm=6&RecordId=0");
            Assert.DoesNotContain("审核：", web.Html);
            web.Post("Button1", Form("SelectTo", "RadioButton1", "UpdateTo", "RadioButton5"));
            Assert.Equal(1, Db.Count("select count(*) from \"RoleRule\" where \"RoleId\"=@p0 and \"TableEnum\"=6 and \"RecordId\"=0 and \"UpdateTo\" and not \"InsertTo\" and not \"DeleteTo\"", roleId));

            // A RecordId that does not fit TableEunm=5 gets an alert naming both values.
            web.Get("/Admin/RoleRuleSet.aspx?RoleId=" + roleId + "&TableEunm=5&RecordId=3");
            Assert.Equal(new[] { "TableEunm=5与RecordId=3不匹配" }, web.Alerts);
        }

        [Fact]
        public void MasterAddsAMemberButNotATakenName()
        {
            string name = LibraryDataTests.NewName("user");
            WebSession web = WebSession.LogIn();
            web.Get("/Admin/UserAdd.aspx");

            web.Post("Button1", Form("TextBox3", name, "TextBox1", "secret", "TextBox2", "secret"));
            Assert.Equal(new[] { "会员添加成功" }, web.Alerts);
            // The password is checked with Membership.CheckUserPassword on the stored Users row
            // rather than by signing in.
            Assert.True(Membership.CheckUserPassword(DataAccess.GetUserByName(name).Users, "secret"));

            // admin is the master administrator's name. A member of that name is refused, and no
            // Users row appears.
            web.Post("Button1", Form("TextBox3", "admin", "TextBox1", "x", "TextBox2", "x"));
            Assert.Equal(new[] { "用户名：admin 已存在，不能重复注册" }, web.Alerts);
            Assert.Equal(0, Db.Count("select count(*) from \"Users\" where \"Name\"='admin'"));
        }

        [Fact]
        public void MemberListSearchesByNameCheckLockErrorCountAndLastLogin()
        {
            string name = LibraryDataTests.NewName("user");
            Membership.CreateUsers(name, "pw");
            // Known state: checked, unlocked, two errors, and an evening last-login time.
            Db.Scalar("update \"Users\" set \"Checked\"=true, \"Locked\"=false, \"ErrorNum\"=2, \"LastTime\"='2021-03-04 20:00' where \"Name\"=@p0", name);
            WebSession web = WebSession.LogIn();
            string page = "/Admin/UserList.aspx";

            // All filters match at once: Checked RadioButton1, Locked RadioButton4 (unlocked),
            // error bounds 2 to 2, and day bounds on the stored day, which still include the
            // evening time.
            Assert.True(Lists(web, page, name, "Checked", "RadioButton1", "Locked", "RadioButton4",
                "TextBox7", "2", "TextBox8", "2", "TextBox9", "2021-03-04", "TextBox10", "2021-03-04"));
            // Each following search breaks exactly one of those filters.
            Assert.False(Lists(web, page, name, "Checked", "RadioButton2"));
            Assert.False(Lists(web, page, name, "Locked", "RadioButton3"));
            Assert.False(Lists(web, page, name, "TextBox7", "3"));
            Assert.False(Lists(web, page, name, "TextBox8", "1"));
            Assert.False(Lists(web, page, name, "TextBox9", "2021-03-05"));
            Assert.False(Lists(web, page, name, "TextBox10", "2021-03-03"));
            Assert.False(Lists(web, page, name, "TextBox9", "2021-03-03", "TextBox10", "2021-03-03"));
        }

        [Fact]
        public void MasterModifiesAndLocksAMember()
        {
            string name = LibraryDataTests.NewName("user");
            Membership.CreateUsers(name, "old");
            WebSession web = WebSession.LogIn();
            Lists(web, "/Admin/UserList.aspx", name);
            Click(web, name, "修改");

            // One post sets a new password, Checked true with RadioButton1, Locked true with
            // RadioButton3, and the name, mobile and Email fields.
            web.Post("Button1", Form("TextBox1", "new", "TextBox2", "new", "Checked", "RadioButton1", "Locked", "RadioButton3",
                "TextBox3", "小王", "TextBox5", "13800000000", "TextBox11", "w@example.com"));
            Assert.Equal(new[] { "会员设置成功" }, web.Alerts);
            // Rereads the member and compares the five fields as one array, so a mismatch reports
            // all of them.
            Users users = DataAccess.GetUserByName(name).Users;
            Assert.True(Membership.CheckUserPassword(users, "new"));
            Assert.Equal(new object[] { true, true, "小王", "13800000000", "w@example.com" },
                new object[] { users.Checked, users.Locked, users.MyName, users.Mobile, users.Email });

            Lists(web, "/Admin/UserList.aspx", name);
            // The list row marks the member as checked and, in red, as locked.
            Assert.Contains("[已审核]<font color=\"#FF0000\">[锁定]</font>", web.Html);
        }

        [Fact]
        public void DeletedMemberTakesHisRoleLinksAndLeavesHisOrdersWithHisDetails()
        {
            string name = LibraryDataTests.NewName("user");
            Membership.CreateUsers(name, "pw");
            int userId = DataAccess.GetUserByName(name).Users.Id;
            // Both the member and his order get a Tel, so the delete can be seen writing the
            // member's number into the order.
            Db.Scalar("update \"Users\" set \"Tel\"='555' where \"Id\"=@p0", userId);
            int roleId = Id("insert into \"Role\" (\"Title\") values (@p0) returning \"Id\"", LibraryDataTests.NewName("role"));
            int linkId = Id("insert into \"Relation_Role_Users\" (\"RoleId\", \"UserId\") values (@p0, @p1) returning \"Id\"", roleId, userId);
            // An order owned by the member, with its own buyer name and Tel.
            int orderId = Id("insert into \"Order\" (\"UserId\", \"Name\", \"Tel\") values (@p0, 'buyer', '666') returning \"Id\"", userId);
            WebSession web = WebSession.LogIn();
            Lists(web, "/Admin/UserList.aspx", name);
            Click(web, name, "删除");
            Assert.Contains(name, web.Html);

            web.Post("Button1");
            Assert.Contains("/Admin/UserList.aspx", web.Url);
            Assert.Equal(0, Db.Count("select count(*) from \"Users\" where \"Id\"=@p0", userId));
            Assert.Equal(0, Db.Count("select count(*) from \"Relation_Role_Users\" where \"Id\"=@p0", linkId));
            // After the delete the order stays with UserId null. Its Tel becomes the order's
            // number, then the member's number and a note in parentheses, which for 666 and 555 is
            // the exact string expected.
            Assert.Equal("666(555,  删除会员时系统添加)", Db.Scalar("select \"Tel\" from \"Order\" where \"Id\"=@p0 and \"UserId\" is null", orderId));
        }

        [Fact]
        public void MemberIsGrantedARoleAndRevoked()
        {
            string name = LibraryDataTests.NewName("user"), role = LibraryDataTests.NewName("role");
            Membership.CreateUsers(name, "pw");
            Db.Scalar("insert into \"Role\" (\"Title\") values (@p0)", role);
            // Counts grants of this role to this member by name and title. It is reused before and
            // after revoking.
            string granted = "select count(*) from \"Relation_Role_Users\" r join \"Users\" u on u.\"Id\"=r.\"UserId\" join \"Role\" o on o.\"Id\"=r.\"RoleId\" where u.\"Name\"=@p0 and o.\"Title\"=@p1";
            WebSession web = WebSession.LogIn();
            Lists(web, "/Admin/UserList.aspx", name);
            Click(web, name, "授权");
            // The member's role page address; each Lists call below posts its search back to it.
            string rolePage = web.Url;

            Lists(web, rolePage, role);
            Click(web, role, "授权");
            Assert.Equal(1, Db.Count(granted, name, role));
            Lists(web, rolePage, role);
            // The role row then carries the granted mark.
            Assert.Contains("<td>" + role + "</td><td><span title=\"已授权\"", web.Html);
            Lists(web, "/Admin/UserList.aspx", name);
            // The member list shows the role's title in blue in his row.
            Assert.Contains("<font color=\"#0066FF\">" + role + "&nbsp;&nbsp;</font>", web.Html);

            Lists(web, rolePage, role);
            // 取消授权 in the role row removes the grant, and the count drops to zero.
            Click(web, role, "取消授权");
            Assert.Equal(0, Db.Count(granted, name, role));
        }
    }
}
