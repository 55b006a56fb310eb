/*
 * Each test drives the admin pages through a logged-in WebSession, which fetches a page, posts its
 * form by button name and field values, and reports the resulting URL, HTML and alerts. Every page
 * step is checked against the database through Db. The helpers share the session's current page.
 * AddChannel reuses an open ChannelAdd page, Link reads hrefs from the last fetched HTML, and
 * AssertAt checks where the last post landed, so a page must be fetched before its links are
 * followed. Titles come from LibraryDataTests.NewName, so lookups by title find only this run's
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace AutoWeb.Tests
{
    /// <summary>Channels and their custom fields, run from the admin pages the way a user clicks through them.</summary>
    public class ChannelTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for every test case, so each test gets its own
        /// freshly logged-in session.
        /// </summary>
        private readonly WebSession web = WebSession.LogIn();

        [Fact]
        public void ChannelAndSubChannelAreAddedEditedAndListed()
        {
            // NewName appends 10 hex digits of a new GUID, so the title lookup in AddChannel
            // matches this channel alone.
            string top = LibraryDataTests.NewName("频道"), sub = LibraryDataTests.NewName("子频道");
            web.Get("/Admin/ChannelList.aspx");
            // Button1 on the list page has to lead to ChannelAdd; AddChannel then stays on that
            // page instead of opening a new one.
            web.Post("Button1");
            Assert.EndsWith("/Admin/ChannelAdd.aspx", web.Url);
            int topId = AddChannel(top);
            // A top-level channel keeps a null ParentId, so counting it with a non-null parent
            // must give 0.
            Assert.Equal(0, Db.Count("select count(*) from \"Channel\" where \"Id\" = @p0 and \"ParentId\" is not null", topId));

            // The sub-channel address is taken from an href on the list page, so this also proves
            // the list offers that link.
            web.Get(Link("ChannelAdd.aspx?ParentId=" + topId));
            // The add page shows the parent's path as "title/".
            Assert.Contains(top + "/", web.Html);
            int subId = AddChannel(sub);
            Assert.Equal(topId, Db.Scalar("select \"ParentId\" from \"Channel\" where \"Id\" = @p0", subId));

            web.Get(Link("ChannelSet.aspx?Id=" + subId));
            Assert.Equal(sub, web.Field("TextBox3"));
            // The check below maps the posted boxes to columns: TextBox4 to Xuhao, DropDownList1
            // to the boolean ChannelKind, DropDownList2 to ChannelType, and content1 to Contents.
            web.Post("Button1", new Dictionary<string, string>
            {
                { "TextBox3", sub + "改" }, { "TextBox4", "5" }, { "DropDownList1", "true" }, { "DropDownList2", "1" }, { "content1", "<p>简介</p>" }
            });
            Assert.EndsWith("/Admin/ChannelList.aspx", web.Url);
            // The bare "ChannelKind" condition only holds when that boolean column is true.
            Assert.Equal(1, Db.Count("select count(*) from \"Channel\" where \"Id\" = @p0 and \"Title\" = @p1 and \"Xuhao\" = 5 and \"ChannelKind\" and \"ChannelType\" = 1 and \"Contents\" = '<p>简介</p>'", subId, sub + "改"));

            Assert.Contains("<b>" + top + "</b>", web.Html);
            // The list renders the channel's two labels in grey after its bold title.
            Assert.Contains("<b>" + sub + "改</b>&nbsp;<font color=\"#666666\">(留言板)</font><font color=\"#666666\">〔列表型〕</font>", web.Html);
            Assert.Contains("ChannelDel.aspx?Id=" + subId, web.Html);

            // An intro-only channel (简介型) has no custom fields to set.
            web.Get("ChannelSet.aspx?Id=" + topId);
            // The top channel is still of the kind that shows the link for adding custom fields.
            Assert.Contains("ExtendTextAdd.aspx?ChannelId=" + topId, web.Html);
            // Only DropDownList1 is posted; setting it to false switches the channel to the
            // intro-only kind.
            web.Post("Button1", new Dictionary<string, string> { { "DropDownList1", "false" } });
            web.Get("ChannelSet.aspx?Id=" + topId);
            Assert.DoesNotContain("ExtendTextAdd.aspx", web.Html);
            Assert.Contains("content1", web.Html);
        }

        /// <summary>
        /// Each kind has its own Extend{kind} table and its own Relation_Channel_Extend{kind} link
        /// table, so the table names below are built from the kind.
        /// </summary>
        [Theory]
        [InlineData("Text")]
        [InlineData("Textarea")]
        [InlineData("Int")]
        [InlineData("Money")]
        [InlineData("Date")]
        [InlineData("Picture")]
        [InlineData("Attachment")]
        public void PlainFieldIsAddedModifiedAndDeleted(string kind)
        {
            string channel = LibraryDataTests.NewName("频道"), title = LibraryDataTests.NewName("字段");
            int channelId = AddChannel(channel);
            // The add page is opened directly first to check its label; AddField then opens it
            // again from the channel's settings page.
            web.Get("/Admin/Extend" + kind + "Add.aspx?ChannelId=" + channelId);
            Assert.Contains("<span id=\"Label1\">" + channel + "/</span>", web.Html);
            int fieldId = AddField(channelId, kind, title);

            web.Get(Link("Extend" + kind + "Modi.aspx?ChannelId=" + channelId + "&Id=" + fieldId));
            Assert.Equal(title, web.Field("TextBox1"));
            // FieldValues adds the two extra Picture boxes on the modify form as well.
            web.Post("Button1", FieldValues(kind, title + "改"));
            AssertAt("ChannelSet.aspx?Id=" + channelId);
            Assert.Equal(title + "改", Db.Scalar("select \"Title\" from \"Extend" + kind + "\" where \"Id\" = @p0", fieldId));

            web.Get(Link("Extend" + kind + "Del.aspx?ChannelId=" + channelId + "&Id=" + fieldId));
            Assert.Contains(channel + " 频道所属的 " + title + "改 扩展字段", web.Html);
            web.Post("Button1");
            AssertAt("ChannelSet.aspx?Id=" + channelId);
            Assert.Equal(0, Db.Count("select count(*) from \"Extend" + kind + "\" where \"Id\" = @p0", fieldId));
            // The channel holds only this field, so its relation rows for the kind must fall to
            // zero.
            Assert.Equal(0, Db.Count("select count(*) from \"Relation_Channel_Extend" + kind + "\" where \"ChannelId\" = @p0", channelId));
            // The renamed title contains the original one, so this also shows the renamed field is
            // gone from the settings page.
            Assert.DoesNotContain(title, web.Html);
        }

        /// <summary>
        /// Item kinds keep their options in Extend{kind}Item, tied to the field through an
        /// Extend{kind}Id column.
        /// </summary>
        [Theory]
        [InlineData("Radio")]
        [InlineData("Check")]
        [InlineData("Drop")]
        public void FieldWithItemsIsAddedModifiedAndDeleted(string kind)
        {
            string channel = LibraryDataTests.NewName("频道"), title = LibraryDataTests.NewName("颜色");
            int channelId = AddChannel(channel);
            int fieldId = AddField(channelId, kind, title);
            string item = "\"Extend" + kind + "Item\"", fk = "\"Extend" + kind + "Id\"";

            // Each post lands back on ChannelSet, and the next pass reads its add link from that
            // page. The first pass relies on AddField ending there.
            foreach (string name in new[] { "红", "绿" })
            {
                web.Get(Link("Extend" + kind + "ItemAdd.aspx?ChannelId=" + channelId + "&Id=" + fieldId));
                Assert.Contains(channel + "/" + title + "：", web.Html);
                web.Post("Button1", new Dictionary<string, string> { { "TextBox1", name } });
                AssertAt("ChannelSet.aspx?Id=" + channelId);
            }
            int red = Convert.ToInt32(Db.Scalar("select \"Id\" from " + item + " where " + fk + " = @p0 and \"ItemName\" = '红'", fieldId));
            int green = Convert.ToInt32(Db.Scalar("select \"Id\" from " + item + " where " + fk + " = @p0 and \"ItemName\" = '绿'", fieldId));
            // The settings page lists a field's items with a "└" prefix.
            Assert.Contains("└绿", web.Html);

            // The item modify and delete pages take ExtendId and ItemId, while the item add page
            // takes ChannelId and Id.
            web.Get(Link("Extend" + kind + "ItemModi.aspx?ExtendId=" + fieldId + "&ItemId=" + red));
            Assert.Equal("红", web.Field("TextBox1"));
            web.Post("Button1", new Dictionary<string, string> { { "TextBox1", "蓝" } });
            AssertAt("ChannelSet.aspx?Id=" + channelId);
            Assert.Equal("蓝", Db.Scalar("select \"ItemName\" from " + item + " where \"Id\" = @p0", red));

            web.Get(Link("Extend" + kind + "ItemDel.aspx?ExtendId=" + fieldId + "&ItemId=" + green));
            Assert.Contains(title + " 所属项 绿", web.Html);
            web.Post("Button1");
            AssertAt("ChannelSet.aspx?Id=" + channelId);
            // array_agg gives a PostgreSQL text array, which Npgsql returns as string[]. Only the
            // renamed item remains.
            Assert.Equal(new[] { "蓝" }, (string[])Db.Scalar("select array_agg(\"ItemName\") from " + item + " where " + fk + " = @p0", fieldId));

            // The field is renamed, and nothing is asserted about where the post lands.
            web.Get(Link("Extend" + kind + "Modi.aspx?ChannelId=" + channelId + "&Id=" + fieldId));
            web.Post("Button1", new Dictionary<string, string> { { "TextBox1", title + "改" } });
            Assert.Equal(title + "改", Db.Scalar("select \"Title\" from \"Extend" + kind + "\" where \"Id\" = @p0", fieldId));

            web.Get(Link("Extend" + kind + "Del.aspx?ChannelId=" + channelId + "&Id=" + fieldId));
            web.Post("Button1");
            AssertAt("ChannelSet.aspx?Id=" + channelId);
            Assert.Equal(0, Db.Count("select count(*) from \"Extend" + kind + "\" where \"Id\" = @p0", fieldId));
            // Deleting the field must also remove its remaining items and its channel relation.
            Assert.Equal(0, Db.Count("select count(*) from " + item + " where " + fk + " = @p0", fieldId));
            Assert.Equal(0, Db.Count("select count(*) from \"Relation_Channel_Extend" + kind + "\" where \"ChannelId\" = @p0", channelId));
        }

        /// <summary>
        /// Tree nodes live in ExtendTreeItem. Each node has a ParentId, which is null for a root
        /// node.
        /// </summary>
        [Fact]
        public void TreeFieldWithNodesIsAddedModifiedAndDeleted()
        {
            string channel = LibraryDataTests.NewName("频道"), title = LibraryDataTests.NewName("地区");
            int channelId = AddChannel(channel);
            int treeId = AddField(channelId, "Tree", title);

            // The tree node add link takes only ExtendId, with no ChannelId.
            web.Get(Link("ExtendTreeItemAdd.aspx?ExtendId=" + treeId));
            Assert.Contains(title + "：", web.Html);
            web.Post("Button1", new Dictionary<string, string> { { "TextBox1", "华东" } });
            AssertAt("ChannelSet.aspx?Id=" + channelId);
            // This is the tree's only root node, so the null-parent lookup returns it.
            int east = Convert.ToInt32(Db.Scalar("select \"Id\" from \"ExtendTreeItem\" where \"ExtendTreeId\" = @p0 and \"ParentId\" is null", treeId));

            // Link compares the start of the href exactly, so ParentId must come before ExtendId
            // just as the page writes it.
            web.Get(Link("ExtendTreeItemAdd.aspx?ParentId=" + east + "&ExtendId=" + treeId));
            Assert.Contains("华东/", web.Html);
            web.Post("Button1", new Dictionary<string, string> { { "TextBox1", "上海" } });
            AssertAt("ChannelSet.aspx?Id=" + channelId);
            int shanghai = Convert.ToInt32(Db.Scalar("select \"Id\" from \"ExtendTreeItem\" where \"ParentId\" = @p0 and \"ItemName\" = '上海'", east));

            web.Get(Link("ExtendTreeItemModi.aspx?ExtendId=" + treeId + "&Id=" + shanghai));
            Assert.Equal("上海", web.Field("TextBox1"));
            web.Post("Button1", new Dictionary<string, string> { { "TextBox1", "浦东" } });
            AssertAt("ChannelSet.aspx?Id=" + channelId);
            Assert.Equal("浦东", Db.Scalar("select \"ItemName\" from \"ExtendTreeItem\" where \"Id\" = @p0", shanghai));

            web.Get(Link("ExtendTreeModi.aspx?ChannelId=" + channelId + "&Id=" + treeId));
            web.Post("Button1", new Dictionary<string, string> { { "TextBox1", title + "改" } });
            AssertAt("ChannelSet.aspx?Id=" + channelId);
            Assert.Contains(title + "改", web.Html);

            // Deleting a node takes its sub-nodes with it.
            web.Get(Link("ExtendTreeItemDel.aspx?ExtendId=" + treeId + "&Id=" + east));
            Assert.Contains("所属节点华东及子节点", web.Html);
            web.Post("Button1");
            AssertAt("ChannelSet.aspx?Id=" + channelId);
            // Both the root node and its child are gone.
            Assert.Equal(0, Db.Count("select count(*) from \"ExtendTreeItem\" where \"ExtendTreeId\" = @p0", treeId));

            // A new root node is added so that deleting the tree has a node to remove with it.
            web.Get("ExtendTreeItemAdd.aspx?ExtendId=" + treeId);
            web.Post("Button1", new Dictionary<string, string> { { "TextBox1", "华北" } });
            web.Get(Link("ExtendTreeDel.aspx?ChannelId=" + channelId + "&Id=" + treeId));
            web.Post("Button1");
            AssertAt("ChannelSet.aspx?Id=" + channelId);
            Assert.Equal(0, Db.Count("select count(*) from \"ExtendTree\" where \"Id\" = @p0", treeId));
            Assert.Equal(0, Db.Count("select count(*) from \"ExtendTreeItem\" where \"ExtendTreeId\" = @p0", treeId));
            Assert.Equal(0, Db.Count("select count(*) from \"Relation_Channel_ExtendTree\" where \"ChannelId\" = @p0", channelId));
        }

        /// <summary>
        /// Value rows are inserted straight into the database with Use, because no page in this
        /// class creates them.
        /// </summary>
        [Fact]
        public void DeletingUsedItemsAndNodesTakesTheirValuesWithThem()
        {
            int channelId = AddChannel(LibraryDataTests.NewName("频道"));
            int textId = AddField(channelId, "Text", LibraryDataTests.NewName("作者"));
            // Two information rows show that the delete removes the values of every information,
            // not just one.
            int[] informations = new int[2];
            for (int i = 0; i < 2; i++)
            {
                informations[i] = Convert.ToInt32(Db.Scalar("insert into \"Information\" (\"ChannelId\", \"Title\", \"AddTime\") values (@p0, 'info', now()) returning \"Id\"", channelId));
                // These Text values are left alone; the end of the test checks they survive the
                // item deletes.
                Use(informations[i], "Text", textId, "Value", "作者" + i);
            }
            foreach (string kind in new[] { "Radio", "Check", "Drop", "Tree" })
            {
                int fieldId = AddField(channelId, kind, LibraryDataTests.NewName(kind));
                // A tree's node add link has a different shape from the item add link of the other
                // kinds.
                web.Get(Link(kind == "Tree" ? "ExtendTreeItemAdd.aspx?ExtendId=" + fieldId : "Extend" + kind + "ItemAdd.aspx?ChannelId=" + channelId + "&Id=" + fieldId));
                web.Post("Button1", new Dictionary<string, string> { { "TextBox1", "红" } });
                // The field has a single item, so filtering by field alone finds it. The tree
                // tables follow the same Extend{kind}Item / Extend{kind}Id naming.
                int itemId = Convert.ToInt32(Db.Scalar("select \"Id\" from \"Extend" + kind + "Item\" where \"Extend" + kind + "Id\" = @p0", fieldId));
                foreach (int informationId in informations) Use(informationId, kind, fieldId, "Extend" + kind + "ItemId", itemId);

                web.Get(Link(kind == "Tree" ? "ExtendTreeItemDel.aspx?ExtendId=" + fieldId + "&Id=" + itemId : "Extend" + kind + "ItemDel.aspx?ExtendId=" + fieldId + "&ItemId=" + itemId));
                web.Post("Button1");
                AssertAt("ChannelSet.aspx?Id=" + channelId);
                // The field's only item was deleted, so none of its value rows may remain.
                Assert.Equal(0, Db.Count("select count(*) from \"Extend" + kind + "Value\" where \"Extend" + kind + "Id\" = @p0", fieldId));
                // The relation rows linking both information rows to this kind's values must be
                // gone as well.
                Assert.Equal(0, Db.Count("select count(*) from \"Relation_Information_Extend" + kind + "Value\" where \"InformationId\" in (@p0, @p1)", informations[0], informations[1]));
            }
            for (int i = 0; i < 2; i++)
            {
                web.Get("/Admin/InformationModi.aspx?Id=" + informations[i]);
                // The information pages still open after the deletes, and each keeps its Text
                // value in the ExtendText_{id} box.
                Assert.Equal(HttpStatusCode.OK, web.Status);
                Assert.Equal("作者" + i, web.Field("ExtendText_" + textId));
            }
        }

        /// <summary>Gives the information a value of the field, linked to it the way InformationAdd links it.</summary>
        private static void Use(int informationId, string kind, int fieldId, string column, object value)
        {
            // One statement inserts the value row and then the relation row, using the Id from the
            // CTE. Parameters bind as @p0 to the information, @p1 to the field and @p2 to the
            // value. The column name is spliced into the text as a quoted identifier.
            Db.Scalar("with v as (insert into \"Extend" + kind + "Value\" (\"Extend" + kind + "Id\", \"" + column + "\") values (@p1, @p2) returning \"Id\") " +
                "insert into \"Relation_Information_Extend" + kind + "Value\" (\"InformationId\", \"Extend" + kind + "ValueId\") select @p0, \"Id\" from v", informationId, fieldId, value);
        }

        [Fact]
        public void DeletingAChannelRemovesItsSubChannelsTheirInformationAndFields()
        {
            string top = LibraryDataTests.NewName("频道"), sub = LibraryDataTests.NewName("子频道");
            int topId = AddChannel(top);
            // Opening ChannelAdd with a ParentId keeps AddChannel on this page, because its URL
            // check only looks for "/Admin/ChannelAdd.aspx".
            web.Get("ChannelAdd.aspx?ParentId=" + topId);
            int subId = AddChannel(sub);
            int textId = AddField(subId, "Text", LibraryDataTests.NewName("作者"));
            int radioId = AddField(subId, "Radio", LibraryDataTests.NewName("颜色"));
            // The radio item gives the channel delete an item row to remove.
            web.Get(Link("ExtendRadioItemAdd.aspx?ChannelId=" + subId + "&Id=" + radioId));
            web.Post("Button1", new Dictionary<string, string> { { "TextBox1", "红" } });
            // PostgreSQL runs every data-modifying statement in a WITH clause even when the final
            // select does not use it. So r adds two InformationRe rows (one per unnest element)
            // and l links the text value, even though only i is selected.
            int informationId = Convert.ToInt32(Db.Scalar(
                "with i as (insert into \"Information\" (\"ChannelId\", \"Title\", \"AddTime\") values (@p0, 'info', now()) returning \"Id\"), " +
                "r as (insert into \"InformationRe\" (\"InformationId\", \"Contents\") select \"Id\", c from i, unnest(array['re1', 're2']) c), " +
                "v as (insert into \"ExtendTextValue\" (\"ExtendTextId\", \"Value\") values (@p1, 'value') returning \"Id\"), " +
                "l as (insert into \"Relation_Information_ExtendTextValue\" (\"InformationId\", \"ExtendTextValueId\") select i.\"Id\", v.\"Id\" from i, v) " +
                "select \"Id\" from i", subId, textId));

            // The list page is opened first so that Link can find the top channel's delete link on
            // it.
            web.Get("/Admin/ChannelList.aspx");
            web.Get(Link("ChannelDel.aspx?Id=" + topId));
            // The confirmation names the channel together with its sub-channels.
            Assert.Contains("频道" + top + "和子频道", web.Html);
            web.Post("Button1");
            AssertAt("ChannelList.aspx");
            Assert.DoesNotContain(top, web.Html);
            Assert.DoesNotContain(sub, web.Html);

            Assert.Equal(0, Db.Count("select count(*) from \"Channel\" where \"Id\" in (@p0, @p1)", topId, subId));
            Assert.Equal(0, Db.Count("select count(*) from \"Information\" where \"Id\" = @p0", informationId));
            Assert.Equal(0, Db.Count("select count(*) from \"InformationRe\" where \"InformationId\" = @p0", informationId));
            Assert.Equal(0, Db.Count("select count(*) from \"Relation_Information_ExtendTextValue\" where \"InformationId\" = @p0", informationId));
            Assert.Equal(0, Db.Count("select count(*) from \"ExtendTextValue\" where \"ExtendTextId\" = @p0", textId));
            Assert.Equal(0, Db.Count("select count(*) from \"ExtendText\" where \"Id\" = @p0", textId));
            Assert.Equal(0, Db.Count("select count(*) from \"ExtendRadio\" where \"Id\" = @p0", radioId));
            Assert.Equal(0, Db.Count("select count(*) from \"ExtendRadioItem\" where \"ExtendRadioId\" = @p0", radioId));
            // The two subselects are added into one count, and @p0 is used in both.
            Assert.Equal(0, Db.Count("select (select count(*) from \"Relation_Channel_ExtendText\" where \"ChannelId\" = @p0) + (select count(*) from \"Relation_Channel_ExtendRadio\" where \"ChannelId\" = @p0)", subId));
        }

        /// <summary>
        /// The last two cases show that a minus sign or letters make an id non-numeric, on both id
        /// and ItemId parameters.
        /// </summary>
        [Theory]
        [InlineData("ChannelSet.aspx?Id=abc", "Id只能为数字")]
        [InlineData("ChannelDel.aspx?Id=1a", "Id只能为数字")]
        [InlineData("ChannelAdd.aspx?ParentId=x", "ParentId只能为数字")]
        [InlineData("ExtendTextModi.aspx?ChannelId=1&Id=abc", "Id只能为数字")]
        [InlineData("ExtendTreeDel.aspx?ChannelId=1&Id=-1", "Id只能为数字")]
        [InlineData("ExtendDropItemModi.aspx?ExtendId=1&ItemId=x", "ItemId只能为数字")]
        public void NonNumericIdGetsThePageAlert(string page, string alert)
        {
            web.Get("/Admin/" + page);
            // Exactly one alert is expected, and no form is rendered after it.
            Assert.Equal(new[] { alert }, web.Alerts);
            Assert.DoesNotContain("<form", web.Html);
        }

        /// <summary>Adds a channel on the ChannelAdd page already open (the top level when none is) and returns its id.</summary>
        private int AddChannel(string title)
        {
            // Url is null before the session fetches anything. Any page other than ChannelAdd
            // leads to the top-level add page, while an open ChannelAdd page keeps its ParentId.
            if (web.Url == null || !web.Url.Contains("/Admin/ChannelAdd.aspx")) web.Get("/Admin/ChannelAdd.aspx");
            web.Post("Button1", new Dictionary<string, string> { { "TextBox3", title } });
            AssertAt("ChannelList.aspx");
            Assert.Contains("<b>" + title + "</b>", web.Html);
            // This relies on titles being unique, as NewName makes them.
            return Convert.ToInt32(Db.Scalar("select \"Id\" from \"Channel\" where \"Title\" = @p0", title));
        }

        /// <summary>
        /// Adds a field from the channel's settings page and returns the field's id. The field's
        /// ids are first moved well past the relation rows' ids, so that a link carrying the
        /// wrong one of the two does not find the field.
        /// </summary>
        private int AddField(int channelId, string kind, string title)
        {
            // This moves the field table's Id sequence past the ids the relation table is likely
            // to hand out. For example, if nextval gives 12, setval stores 1012, and the field
            // inserted next gets 1013. The table name is passed quoted, as pg_get_serial_sequence
            // needs for mixed-case names.
            Db.Scalar("select setval(pg_get_serial_sequence(@p0, 'Id'), nextval(pg_get_serial_sequence(@p0, 'Id')) + 1000)", "\"Extend" + kind + "\"");
            web.Get("/Admin/ChannelSet.aspx?Id=" + channelId);
            // The add address is read from the settings page, so this also checks that the page
            // offers the link.
            web.Get(Link("Extend" + kind + "Add.aspx?ChannelId=" + channelId));
            web.Post("Button1", FieldValues(kind, title));
            AssertAt("ChannelSet.aspx?Id=" + channelId);
            Assert.Contains(title, web.Html);
            int fieldId = Convert.ToInt32(Db.Scalar("select \"Id\" from \"Extend" + kind + "\" where \"Title\" = @p0", title));
            int relationId = Convert.ToInt32(Db.Scalar("select \"Id\" from \"Relation_Channel_Extend" + kind + "\" where \"ChannelId\" = @p0 and \"Extend" + kind + "Id\" = @p1", channelId, fieldId));
            // If the two ids were equal, a page that mixed them up would still pass.
            Assert.NotEqual(relationId, fieldId);
            return fieldId;
        }

        /// <summary>
        /// Every kind posts its title in TextBox1. Picture pages also get TextBox2 and TextBox3
        /// filled.
        /// </summary>
        private static Dictionary<string, string> FieldValues(string kind, string title)
        {
            Dictionary<string, string> values = new Dictionary<string, string> { { "TextBox1", title } };
            if (kind == "Picture")
            {
                values["TextBox2"] = "120";
                values["TextBox3"] = "90";
            }
            return values;
        }

        /// <summary>The link on the current page that starts with the given address, as the browser reads it.</summary>
        private string Link(string start)
        {
            // This collects every double-quoted href and HTML-decodes it, turning &amp; into &. It
            // keeps the first one that equals the start or continues it with "&". So
            // "ChannelSet.aspx?Id=1" never matches "ChannelSet.aspx?Id=12".
            string link = Regex.Matches(web.Html, "href=\"([^\"]*)\"").Cast<Match>()
                .Select(m => WebUtility.HtmlDecode(m.Groups[1].Value))
                .FirstOrDefault(h => h == start || h.StartsWith(start + "&"));
            // A missing link fails the test with the address sought and the page it was sought on.
            Assert.True(link != null, "no link " + start + " on " + web.Url);
            return link;
        }

        private void AssertAt(string page)
        {
            // Including "/Admin/" and the query makes the match exact at the end.
            // "ChannelSet.aspx?Id=5" does not match a URL ending in "?Id=15".
            Assert.EndsWith("/Admin/" + page, web.Url);
        }

        [Fact]
        public void ChannelIntroIsSetFromChannelSelect()
        {
            string channel = LibraryDataTests.NewName("频道");
            int channelId = AddChannel(channel);
            web.Get("/Admin/ChannelSelect.aspx");
            // The intro page is reached through its link on ChannelSelect.
            web.Get(Link("ChannelContent.aspx?Id=" + channelId));
            Assert.Contains(channel, web.Html);
            web.Post("Button1", new Dictionary<string, string> { { "content1", "<p>简介</p>" } });
            AssertAt("ChannelSelect.aspx");
            Assert.Equal("<p>简介</p>", Db.Scalar("select \"Contents\" from \"Channel\" where \"Id\" = @p0", channelId));

            // Relative addresses here resolve against the ChannelSelect page just returned to. A
            // malformed id and an unknown id each give their own alert.
            web.Get("ChannelContent.aspx?Id=1a");
            Assert.Equal(new[] { "Id只能为数字" }, web.Alerts);
            web.Get("ChannelContent.aspx?Id=999999999");
            Assert.Equal(new[] { "Id=999999999不存在" }, web.Alerts);
        }
    }
}
