/*
 * Builds an admin page that shows, as a TreeView, which permissions one role holds over channels,
 * advertisements, members, orders and site configuration, with each entry linking to
 * RoleRuleSet.aspx to edit that permission. Page_PreInit first applies a theme named in a cookie.
 * Page_Load then validates the Page and Id query values, loads the role and its RoleRule rows into
 * the roleRules field, and adds one root node per category. Channel nodes are nested by
 * channelTree, which reads roleRules, page and roleId from the same fields and recurses through
 * child channels. Button1_Click returns to the role list, carrying the page number along.
 */
using System;
using System.Data;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using AutoWebClass;
using System.Data.Objects;
using System.Linq.Expressions;
using System.Web.Script.Serialization;
using System.Web.Script.Services;
using System.IO;

namespace AutoWebSite.Admin
{
    public partial class RoleRuleList : System.Web.UI.Page
    {
        /// <summary>
        /// One data context per page instance, created when the page object is constructed; if the
        /// named connection string is absent, the indexer returns null and ToString throws before
        /// any handler runs.
        /// </summary>
        AutoWebSiteEntities dc = new AutoWebSiteEntities(System.Configuration.ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
        /// <summary>
        /// Zero means no Id was given; in that case Page_Load builds no tree at all, because every
        /// node is created inside the branch that parses Id.
        /// </summary>
        private int roleId = 0;
        /// <summary>
        /// The list page number, taken from the query string and only passed through, into every
        /// edit link and into the redirect of Button1_Click, so the admin can return to the same
        /// page of the role list.
        /// </summary>
        private int page = 0;
        /// <summary>
        /// Filled once in Page_Load from the role's RoleRule navigation property and then read by
        /// channelTree, so it must be set before channelTree is first called.
        /// </summary>
        private List<RoleRule> roleRules;

        /// <summary>
        /// A missing or empty value falls back to zero; anything else must be all digits or the
        /// response is ended with a script alert.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["Page"] == null || Request.QueryString["Page"].ToString().Length == 0) { page = 0; }
            else
            {
                // The pattern admits only the characters 0-9, so signs, spaces and decimals are
                // rejected. A digit string beyond int range, such as "99999999999", passes the
                // pattern but makes Convert.ToInt32 throw OverflowException, which this method
                // does not catch.
                if (Regex.IsMatch(Request.QueryString["Page"].ToString(), @"^[0-9]*$") == false) { Response.Write("<SCRIPT language=JavaScript>"); Response.Write("alert('Page只能为数字');"); Response.Write("</SCRIPT>"); Response.End(); }
                else { page = Convert.ToInt32(Request.QueryString["Page"].ToString()); }
            }
            // Same validation as for Page; the whole tree is built only inside the branch where a
            // numeric Id was supplied.
            if (Request.QueryString["Id"] == null || Request.QueryString["Id"].ToString().Length == 0) { roleId = 0; }
            else
            {
                if (Regex.IsMatch(Request.QueryString["Id"].ToString(), @"^[0-9]*$") == false) { Response.Write("<SCRIPT language=JavaScript>"); Response.Write("alert('Id只能为数字');"); Response.Write("</SCRIPT>"); Response.End(); }
                else
                {
                    roleId = Convert.ToInt32(Request.QueryString["Id"].ToString());
                    // FirstOrDefault yields null when no Role has this Id, which the next line
                    // turns into an alert.
                    Role m = (from r in dc.Role where r.Id == roleId select r).FirstOrDefault();
                    // Response.End stops the request here, which is what keeps the following line
                    // from dereferencing a null role.
                    if (m == null) { Response.Write("<SCRIPT language=JavaScript>"); Response.Write("alert('Role.Id=" + roleId.ToString() + "不存在');"); Response.Write("</SCRIPT>"); Response.End(); }
                    else { Label1.Text = m.Title; }

                    // Materialized to a list so that every scan below, including the recursive
                    // ones in channelTree, runs over memory instead of querying again.
                    roleRules = m.RoleRule.ToList();
                    // Cleared before rebuilding, so nodes restored from view state on a postback
                    // are not doubled.
                    TreeView1.Nodes.Clear();
                    TreeNode treenodeChannel = new TreeNode();
                    treenodeChannel.Value = "频道权限";
                    treenodeChannel.Text = "频道权限";
                    treenodeChannel.ToolTip = "添加频道后显示授权链接";
                    // Only root channels (ParentId null) start here; their descendants are added
                    // by channelTree. With two orderby clauses, the later one, Xuhao descending,
                    // is the primary sort key.
                    foreach (Channel c in (from c in dc.Channel where c.ParentId == null orderby c.Id descending orderby c.Xuhao descending select c))
                    {
                        TreeNode tn = new TreeNode();
                        tn.Value = c.Id.ToString();
                        tn.Text = "<b>" + c.Title + "</b>";
                        // a records that a channel rule (TableEnum 0) was found for this channel,
                        // b that an information rule (TableEnum 1) was found; each missing one
                        // gets a grey unauthorized link afterwards.
                        bool a = false, b = false;
                        // Sorting by TableEnum puts every kind-0 rule before any kind-1 rule, so
                        // the channel link is always written before the information link in the
                        // node text.
                        foreach (RoleRule r in roleRules.OrderBy(r => r.TableEnum))
                        {
                            RoleRule rr = r;
                            // A granted rule renders as a dark link listing browse, add, edit and
                            // delete as a tick or a cross, in that fixed order.
                            if (rr.TableEnum == 0 && rr.RecordId == c.Id)
                            {
                                tn.Text += "&nbsp;&nbsp;&nbsp;&nbsp;<a href=\"RoleRuleSet.aspx?RoleId=" + roleId.ToString() + "&Page=" + page.ToString() + "&TableEunm=0&RecordId=" + c.Id.ToString() + "\" style=\"color:#666666\" title=\"点击编辑权限\">[频道权限:";
                                if (rr.SelectTo == true) { tn.Text += "<span title=\"浏览\">√</span>"; }
                                else { tn.Text += "<span title=\"浏览\">×</span>"; }
                                if (rr.InsertTo == true) { tn.Text += "<span title=\"增加\">√</span>"; }
                                else { tn.Text += "<span title=\"增加\">×</span>"; }
                                if (rr.UpdateTo == true) { tn.Text += "<span title=\"修改\">√</span>"; }
                                else { tn.Text += "<span title=\"修改\">×</span>"; }
                                if (rr.DeleteTo == true) { tn.Text += "<span title=\"删除\">√</span>"; }
                                else { tn.Text += "<span title=\"删除\">×</span>"; }
                                tn.Text += "]</a>";
                                a = true;
                            }//频道
                            // The information rule shows six flags, adding review and lock after
                            // the four used for the channel rule.
                            if (rr.TableEnum == 1 && rr.RecordId == c.Id)
                            {
                                tn.Text += "&nbsp;<a href=\"RoleRuleSet.aspx?RoleId=" + roleId.ToString() + "&Page=" + page.ToString() + "&TableEunm=1&RecordId=" + c.Id.ToString() + "\" style=\"color:#666666\" title=\"点击编辑权限\">[信息权限:";
                                if (rr.SelectTo == true) { tn.Text += "<span title=\"浏览\">√</span>"; }
                                else { tn.Text += "<span title=\"浏览\">×</span>"; }
                                if (rr.InsertTo == true) { tn.Text += "<span title=\"增加\">√</span>"; }
                                else { tn.Text += "<span title=\"增加\">×</span>"; }
                                if (rr.UpdateTo == true) { tn.Text += "<span title=\"修改\">√</span>"; }
                                else { tn.Text += "<span title=\"修改\">×</span>"; }
                                if (rr.DeleteTo == true) { tn.Text += "<span title=\"删除\">√</span>"; }
                                else { tn.Text += "<span title=\"删除\">×</span>"; }
                                if (rr.CheckTo == true) { tn.Text += "<span title=\"审核\">√</span>"; }
                                else { tn.Text += "<span title=\"审核\">×</span>"; }
                                if (rr.LockTo == true) { tn.Text += "<span title=\"锁定\">√</span>"; }
                                else { tn.Text += "<span title=\"锁定\">×</span>"; }
                                tn.Text += "]</a>";
                                b = true;
                            }//信息
                            // The loop stops once both kinds are found. Example: rules [0 for
                            // channel 5, 0 for channel 5, 1 for channel 5] append two channel
                            // links and then one information link, because the break is only
                            // checked once a kind-1 rule has also matched.
                            if (a && b) { break; }
                        }
                        // The grey color and the unauthorized text mark a missing rule; the link
                        // still opens RoleRuleSet.aspx with the same TableEunm and RecordId, so a
                        // permission can be created from here.
                        if (!a)
                        {
                            tn.Text += "&nbsp;&nbsp;&nbsp;&nbsp;<a href=\"RoleRuleSet.aspx?RoleId=" + roleId.ToString() + "&Page=" + page.ToString() + "&TableEunm=0&RecordId=" + c.Id.ToString() + "\" style=\"color:#C5C5C5\" title=\"点击编辑权限\">[频道权限:未授权]</a>";
                        }
                        if (!b)
                        {
                            tn.Text += "&nbsp;<a href=\"RoleRuleSet.aspx?RoleId=" + roleId.ToString() + "&Page=" + page.ToString() + "&TableEunm=1&RecordId=" + c.Id.ToString() + "\" style=\"color:#C5C5C5\" title=\"点击编辑权限\">[信息权限:未授权]</a>";
                        }
                        //在这里实现迭代递归操作
                        treenodeChannel.ChildNodes.Add(channelTree(tn));
                    }
                    // The channel root is attached only after all its children, including the
                    // recursive descendants, have been built.
                    this.TreeView1.Nodes.Add(treenodeChannel);

                    // Advertisement words, images and videos share this one root, told apart in
                    // the links by TableEunm 2, 3 and 4.
                    TreeNode treenodeAdvertisement = new TreeNode();
                    treenodeAdvertisement.Value = "广告权限";
                    treenodeAdvertisement.Text = "广告权限";
                    treenodeAdvertisement.ToolTip = "添加广告后显示授权链接";
                    // Each advertisement word gets one child node; the rule match below needs
                    // TableEnum 2 and the word's Id as RecordId.
                    foreach (AdvertisementWord w in dc.AdvertisementWord)
                    {
                        TreeNode tn = new TreeNode();
                        tn.Value = w.Id.ToString();
                        tn.Text = "<b>" + w.Title + "</b>";
                        bool b = false;
                        // roleRules is scanned in stored order here, so when several rules match,
                        // only the first one found is shown.
                        foreach (RoleRule r in roleRules)
                        {
                            RoleRule rr = r;
                            if (rr.TableEnum == 2 && rr.RecordId == w.Id)
                            {
                                tn.Text += "&nbsp;&nbsp;&nbsp;&nbsp;<a href=\"RoleRuleSet.aspx?RoleId=" + roleId.ToString() + "&Page=" + page.ToString() + "&TableEunm=2&RecordId=" + w.Id.ToString() + "\" style=\"color:#666666\" title=\"点击编辑权限\">[广告权限:";
                                if (rr.SelectTo == true) { tn.Text += "<span title=\"浏览\">√</span>"; }
                                else { tn.Text += "<span title=\"浏览\">×</span>"; }
                                // For advertisements, a missing add or delete right renders as a
                                // hollow circle with a distinct title instead of a cross; browse
                                // and edit still use the cross.
                                if (rr.InsertTo == true) { tn.Text += "<span title=\"增加\">√</span>"; }
                                else { tn.Text += "<span title=\"增加(禁用)\">○</span>"; }
                                if (rr.UpdateTo == true) { tn.Text += "<span title=\"修改\">√</span>"; }
                                else { tn.Text += "<span title=\"修改\">×</span>"; }
                                if (rr.DeleteTo == true) { tn.Text += "<span title=\"删除\">√</span>"; }
                                else { tn.Text += "<span title=\"删除(禁用)\">○</span>"; }
                                tn.Text += "]</a>";
                                b = true;
                            }//广告文字
                            // Breaking right after the first match means duplicate rules for one
                            // advertisement yield a single link, unlike the channel loops.
                            if (b) { break; }
                        }
                        if (!b)
                        {
                            tn.Text += "&nbsp;&nbsp;&nbsp;&nbsp;<a href=\"RoleRuleSet.aspx?RoleId=" + roleId.ToString() + "&Page=" + page.ToString() + "&TableEunm=2&RecordId=" + w.Id.ToString() + "\" style=\"color:#C5C5C5\" title=\"点击编辑权限\">[广告权限:未授权]</a>";
                        }
                        treenodeAdvertisement.ChildNodes.Add(tn);
                    }
                    // Same pattern as for words, keyed by TableEnum 3 and the image Id.
                    foreach (AdvertisementImage i in dc.AdvertisementImage)
                    {
                        TreeNode tn = new TreeNode();
                        tn.Value = i.Id.ToString();
                        tn.Text = "<b>" + i.Title + "</b>";
                        bool b = false;
                        foreach (RoleRule r in roleRules)
                        {
                            RoleRule rr = r;
                            if (rr.TableEnum == 3 && rr.RecordId == i.Id)
                            {
                                tn.Text += "&nbsp;&nbsp;&nbsp;&nbsp;<a href=\"RoleRuleSet.aspx?RoleId=" + roleId.ToString() + "&Page=" + page.ToString() + "&TableEunm=3&RecordId=" + i.Id.ToString() + "\" style=\"color:#666666\" title=\"点击编辑权限\">[广告权限:";
                                if (rr.SelectTo == true) { tn.Text += "<span title=\"浏览\">√</span>"; }
                                else { tn.Text += "<span title=\"浏览\">×</span>"; }
                                if (rr.InsertTo == true) { tn.Text += "<span title=\"增加\">√</span>"; }
                                else { tn.Text += "<span title=\"增加(禁用)\">○</span>"; }
                                if (rr.UpdateTo == true) { tn.Text += "<span title=\"修改\">√</span>"; }
                                else { tn.Text += "<span title=\"修改\">×</span>"; }
                                if (rr.DeleteTo == true) { tn.Text += "<span title=\"删除\">√</span>"; }
                                else { tn.Text += "<span title=\"删除(禁用)\">○</span>"; }
                                tn.Text += "]</a>";
                                b = true;
                            }
                            if (b) { break; }
                        }
                        if (!b)
                        {
                            tn.Text += "&nbsp;&nbsp;&nbsp;&nbsp;<a href=\"RoleRuleSet.aspx?RoleId=" + roleId.ToString() + "&Page=" + page.ToString() + "&TableEunm=3&RecordId=" + i.Id.ToString() + "\" style=\"color:#C5C5C5\" title=\"点击编辑权限\">[广告权限:未授权]</a>";
                        }
                        treenodeAdvertisement.ChildNodes.Add(tn);
                    }
                    // Same pattern again, keyed by TableEnum 4 and the video Id.
                    foreach (AdvertisementVideo v in dc.AdvertisementVideo)
                    {
                        TreeNode tn = new TreeNode();
                        tn.Value = v.Id.ToString();
                        tn.Text = "<b>" + v.Title + "</b>";
                        bool b = false;
                        foreach (RoleRule r in roleRules)
                        {
                            RoleRule rr = r;
                            if (rr.TableEnum == 4 && rr.RecordId == v.Id)
                            {
                                tn.Text += "&nbsp;&nbsp;&nbsp;&nbsp;<a href=\"RoleRuleSet.aspx?RoleId=" + roleId.ToString() + "&Page=" + page.ToString() + "&TableEunm=4&RecordId=" + v.Id.ToString() + "\" style=\"color:#666666\" title=\"点击编辑权限\">[广告权限:";
                                if (rr.SelectTo == true) { tn.Text += "<span title=\"浏览\">√</span>"; }
                                else { tn.Text += "<span title=\"浏览\">×</span>"; }
                                if (rr.InsertTo == true) { tn.Text += "<span title=\"增加\">√</span>"; }
                                else { tn.Text += "<span title=\"增加(禁用)\">○</span>"; }
                                if (rr.UpdateTo == true) { tn.Text += "<span title=\"修改\">√</span>"; }
                                else { tn.Text += "<span title=\"修改\">×</span>"; }
                                if (rr.DeleteTo == true) { tn.Text += "<span title=\"删除\">√</span>"; }
                                else { tn.Text += "<span title=\"删除(禁用)\">○</span>"; }
                                tn.Text += "]</a>";
                                b = true;
                            }
                            if (b) { break; }
                        }
                        if (!b)
                        {
                            tn.Text += "&nbsp;&nbsp;&nbsp;&nbsp;<a href=\"RoleRuleSet.aspx?RoleId=" + roleId.ToString() + "&Page=" + page.ToString() + "&TableEunm=4&RecordId=" + v.Id.ToString() + "\" style=\"color:#C5C5C5\" title=\"点击编辑权限\">[广告权限:未授权]</a>";
                        }
                        treenodeAdvertisement.ChildNodes.Add(tn);
                    }
                    this.TreeView1.Nodes.Add(treenodeAdvertisement);

                    TreeNode treenodeMember = new TreeNode();
                    treenodeMember.Value = "会员权限";
                    treenodeMember.Text = "会员权限";
                    treenodeMember.ToolTip = "添加会员后显示授权链接";
                    // The member entry is shown only when at least one user exists; it is a single
                    // node with RecordId 0, because member rights are not kept per record.
                    if (dc.Users.Count() > 0)
                    {
                        TreeNode tn = new TreeNode();
                        tn.Value = "0";
                        tn.Text = "<b>会员</b>";
                        bool b = false;
                        foreach (RoleRule r in roleRules)
                        {
                            RoleRule rr = r;
                            // TableEnum 5 with RecordId 0 is the one member rule; any other
                            // RecordId under kind 5 is ignored.
                            if (rr.TableEnum == 5 && rr.RecordId == 0)
                            {
                                tn.Text += "&nbsp;&nbsp;&nbsp;&nbsp;<a href=\"RoleRuleSet.aspx?RoleId=" + roleId.ToString() + "&Page=" + page.ToString() + "&TableEunm=5&RecordId=0\" style=\"color:#666666\" title=\"点击编辑权限\">[会员权限:";
                                if (rr.SelectTo == true) { tn.Text += "<span title=\"浏览\">√</span>"; }
                                else { tn.Text += "<span title=\"浏览\">×</span>"; }
                                if (rr.InsertTo == true) { tn.Text += "<span title=\"增加\">√</span>"; }
                                else { tn.Text += "<span title=\"增加\">×</span>"; }
                                if (rr.UpdateTo == true) { tn.Text += "<span title=\"修改\">√</span>"; }
                                else { tn.Text += "<span title=\"修改\">×</span>"; }
                                if (rr.DeleteTo == true) { tn.Text += "<span title=\"删除\">√</span>"; }
                                else { tn.Text += "<span title=\"删除\">×</span>"; }
                                tn.Text += "]</a>";
                                b = true;
                            }//会员列表
                            if (b) { break; }
                        }
                        if (!b)
                        {
                            tn.Text += "&nbsp;&nbsp;&nbsp;&nbsp;<a href=\"RoleRuleSet.aspx?RoleId=" + roleId.ToString() + "&Page=" + page.ToString() + "&TableEunm=5&RecordId=0\" style=\"color:#C5C5C5\" title=\"点击编辑权限\">[会员权限:未授权]</a>";
                        }
                        treenodeMember.ChildNodes.Add(tn);
                    }
                    this.TreeView1.Nodes.Add(treenodeMember);

                    TreeNode treenodeOrder = new TreeNode();
                    treenodeOrder.Value = "订单权限";
                    treenodeOrder.Text = "订单权限";
                    treenodeOrder.ToolTip = "订单授权链接";
                    // The order node appears only when a Config row exists, and it uses TableEnum
                    // 7 with RecordId 0.
                    if (dc.Config.Count() > 0)
                    {
                        TreeNode tn = new TreeNode();
                        tn.Value = "0";
                        tn.Text = "<b>订单</b>";
                        bool b = false;
                        foreach (RoleRule r in roleRules)
                        {
                            RoleRule rr = r;
                            if (rr.TableEnum == 7 && rr.RecordId == 0)
                            {
                                tn.Text += "&nbsp;&nbsp;&nbsp;&nbsp;<a href=\"RoleRuleSet.aspx?RoleId=" + roleId.ToString() + "&Page=" + page.ToString() + "&TableEunm=7&RecordId=0\" style=\"color:#666666\" title=\"点击编辑权限\">[订单权限:";
                                if (rr.SelectTo == true) { tn.Text += "<span title=\"浏览\">√</span>"; }
                                else { tn.Text += "<span title=\"浏览\">×</span>"; }
                                if (rr.InsertTo == true) { tn.Text += "<span title=\"增加\">√</span>"; }
                                else { tn.Text += "<span title=\"增加(禁用)\">○</span>"; }
                                if (rr.UpdateTo == true) { tn.Text += "<span title=\"修改\">√</span>"; }
                                else { tn.Text += "<span title=\"修改\">×</span>"; }
                                if (rr.DeleteTo == true) { tn.Text += "<span title=\"删除\">√</span>"; }
                                else { tn.Text += "<span title=\"删除(禁用)\">○</span>"; }
                                tn.Text += "]</a>";
                                b = true;
                            }
                            if (b) { break; }
                        }
                        if (!b)
                        {
                            tn.Text += "&nbsp;&nbsp;&nbsp;&nbsp;<a href=\"RoleRuleSet.aspx?RoleId=" + roleId.ToString() + "&Page=" + page.ToString() + "&TableEunm=7&RecordId=0\" style=\"color:#C5C5C5\" title=\"点击编辑权限\">[订单权限:未授权]</a>";
                        }
                        treenodeOrder.ChildNodes.Add(tn);
                    }
                    this.TreeView1.Nodes.Add(treenodeOrder);

                    TreeNode treenodeSystem = new TreeNode();
                    treenodeSystem.Value = "站点配置";
                    treenodeSystem.Text = "站点配置";
                    treenodeSystem.ToolTip = "站点配置授权链接";
                    // Site configuration also needs a Config row and shows as one node labelled
                    // with the first row's Title.
                    if (dc.Config.Count() > 0)
                    {
                        TreeNode tn = new TreeNode();
                        tn.Value = "0";
                        // Safe against an empty set only because the Count check above guarantees
                        // First has a row to return.
                        tn.Text = "<b>" + dc.Config.First().Title + "</b>";
                        bool b = false;
                        foreach (RoleRule r in roleRules)
                        {
                            RoleRule rr = r;
                            // TableEnum 6 with RecordId 0 is the site-configuration rule; as with
                            // orders, add and delete show a circle when not granted.
                            if (rr.TableEnum == 6 && rr.RecordId == 0)
                            {
                                tn.Text += "&nbsp;&nbsp;&nbsp;&nbsp;<a href=\"RoleRuleSet.aspx?RoleId=" + roleId.ToString() + "&Page=" + page.ToString() + "&TableEunm=6&RecordId=0\" style=\"color:#666666\" title=\"点击编辑权限\">[站点配置权限:";
                                if (rr.SelectTo == true) { tn.Text += "<span title=\"浏览\">√</span>"; }
                                else { tn.Text += "<span title=\"浏览\">×</span>"; }
                                if (rr.InsertTo == true) { tn.Text += "<span title=\"增加\">√</span>"; }
                                else { tn.Text += "<span title=\"增加(禁用)\">○</span>"; }
                                if (rr.UpdateTo == true) { tn.Text += "<span title=\"修改\">√</span>"; }
                                else { tn.Text += "<span title=\"修改\">×</span>"; }
                                if (rr.DeleteTo == true) { tn.Text += "<span title=\"删除\">√</span>"; }
                                else { tn.Text += "<span title=\"删除(禁用)\">○</span>"; }
                                tn.Text += "]</a>";
                                b = true;
                            }
                            if (b) { break; }
                        }
                        if (!b)
                        {
                            tn.Text += "&nbsp;&nbsp;&nbsp;&nbsp;<a href=\"RoleRuleSet.aspx?RoleId=" + roleId.ToString() + "&Page=" + page.ToString() + "&TableEunm=6&RecordId=0\" style=\"color:#C5C5C5\" title=\"点击编辑权限\">[站点配置权限:未授权]</a>";
                        }
                        treenodeSystem.ChildNodes.Add(tn);
                    }
                    this.TreeView1.Nodes.Add(treenodeSystem);
                }
            }
        }
        //递归，实现频道子类权限的方法
        TreeNode channelTree(TreeNode treeNode)
        {
            // The node Value always holds a channel Id, set either by Page_Load or by the previous
            // level of this recursion, so the conversion parses a plain integer.
            int id = Convert.ToInt32(treeNode.Value);
            // Here Id descending is the last orderby and so the primary key, while root channels
            // in Page_Load sort by Xuhao.
            var c = (from r in dc.Channel where r.ParentId == id orderby r.Xuhao descending orderby r.Id descending select r);
            // A channel with no children ends this branch; recursion stops only when that happens,
            // so it depends on ParentId links containing no cycle.
            if (c.Count() > 0)
            {
                foreach (Channel ch in c)
                {
                    TreeNode tn = new TreeNode();
                    tn.Value = ch.Id.ToString();
                    tn.Text = "<b>" + ch.Title + "</b>";
                    bool a = false, b = false;
                    // Builds the same channel and information links as the root loop in Page_Load,
                    // with the same ordering by TableEnum and the same break rule.
                    foreach (RoleRule r in roleRules.OrderBy(r => r.TableEnum))
                    {
                        RoleRule rr = r;
                        if (rr.TableEnum == 0 && rr.RecordId == ch.Id)
                        {
                            tn.Text += "&nbsp;&nbsp;&nbsp;&nbsp;<a href=\"RoleRuleSet.aspx?RoleId=" + roleId.ToString() + "&Page=" + page.ToString() + "&TableEunm=0&RecordId=" + ch.Id.ToString() + "\" style=\"color:#666666\" title=\"点击编辑权限\">[频道权限:";
                            if (rr.SelectTo == true) { tn.Text += "<span title=\"浏览\">√</span>"; }
                            else { tn.Text += "<span title=\"浏览\">×</span>"; }
                            if (rr.InsertTo == true) { tn.Text += "<span title=\"增加\">√</span>"; }
                            else { tn.Text += "<span title=\"增加\">×</span>"; }
                            if (rr.UpdateTo == true) { tn.Text += "<span title=\"修改\">√</span>"; }
                            else { tn.Text += "<span title=\"修改\">×</span>"; }
                            if (rr.DeleteTo == true) { tn.Text += "<span title=\"删除\">√</span>"; }
                            else { tn.Text += "<span title=\"删除\">×</span>"; }
                            tn.Text += "]</a>";
                            a = true;
                        }//频道
                        if (rr.TableEnum == 1 && rr.RecordId == ch.Id)
                        {
                            tn.Text += "&nbsp;<a href=\"RoleRuleSet.aspx?RoleId=" + roleId.ToString() + "&Page=" + page.ToString() + "&TableEunm=1&RecordId=" + ch.Id.ToString() + "\" style=\"color:#666666\" title=\"点击编辑权限\">[信息权限:";
                            if (rr.SelectTo == true) { tn.Text += "<span title=\"浏览\">√</span>"; }
                            else { tn.Text += "<span title=\"浏览\">×</span>"; }
                            if (rr.InsertTo == true) { tn.Text += "<span title=\"增加\">√</span>"; }
                            else { tn.Text += "<span title=\"增加\">×</span>"; }
                            if (rr.UpdateTo == true) { tn.Text += "<span title=\"修改\">√</span>"; }
                            else { tn.Text += "<span title=\"修改\">×</span>"; }
                            if (rr.DeleteTo == true) { tn.Text += "<span title=\"删除\">√</span>"; }
                            else { tn.Text += "<span title=\"删除\">×</span>"; }
                            if (rr.CheckTo == true) { tn.Text += "<span title=\"审核\">√</span>"; }
                            else { tn.Text += "<span title=\"审核\">×</span>"; }
                            if (rr.LockTo == true) { tn.Text += "<span title=\"锁定\">√</span>"; }
                            else { tn.Text += "<span title=\"锁定\">×</span>"; }
                            tn.Text += "]</a>";
                            b = true;
                        }//信息
                        if (a && b) { break; }
                    }
                    if (!a)
                    {
                        tn.Text += "&nbsp;&nbsp;&nbsp;&nbsp;<a href=\"RoleRuleSet.aspx?RoleId=" + roleId.ToString() + "&Page=" + page.ToString() + "&TableEunm=0&RecordId=" + ch.Id.ToString() + "\" style=\"color:#C5C5C5\" title=\"点击编辑权限\">[频道权限:未授权]</a>";
                    }
                    if (!b)
                    {
                        tn.Text += "&nbsp;<a href=\"RoleRuleSet.aspx?RoleId=" + roleId.ToString() + "&Page=" + page.ToString() + "&TableEunm=1&RecordId=" + ch.Id.ToString() + "\" style=\"color:#C5C5C5\" title=\"点击编辑权限\">[信息权限:未授权]</a>";
                    }
                    // The child is attached to the node passed in, so the tree is built by
                    // mutating treeNode rather than from the return value.
                    treeNode.ChildNodes.Add(tn);
                    // The return value is discarded because tn is already linked into treeNode;
                    // this call fills tn's own children before the next sibling is handled.
                    channelTree(tn);//调用一次当前方法，实现递归，查找所有子级栏目
                }
            }
            // Returns the very node it received, letting Page_Load add it to the channel root in
            // one expression.
            TreeNode result = treeNode;
            return result;
        }

        /// <summary>
        /// Runs before Page_Load, at the only stage where Page.Theme may still be assigned.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            // The Preferences cookie's Theme value is expected to name a folder under App_Themes.
            HttpCookie cookie = Request.Cookies["Preferences"];      
            if (cookie != null) 
            {    
                //cookie不为空表示以前设置过主题，开始获取以前设置的主题   
                try
                {//注：cookie["Theme"]的Theme这个值表示主题的文件夹名字，因为当时存储的就是文件夹名 
                    // If the cookie has no Theme key, ToString on null throws; the empty catch
                    // below then leaves the default theme in place.
                    System.IO.DirectoryInfo dirInfo = new DirectoryInfo(Server.MapPath("/App_Themes/" + cookie["Theme"].ToString())); //找到cookie["Theme"]这个文件        
                    // Checking that the folder exists keeps a stale or unknown theme name from
                    // being assigned.
                    if (dirInfo.Exists)
                    {//如果这个文件夹存在则设置主题           
                        this.Page.Theme = cookie["Theme"];       
                    }    
                }    
                catch { } 
            }
        }

        /// <summary>
        /// Click handlers run after Page_Load, so page already holds the parsed query value at this
        /// point.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            // Sends the admin back to the role list on the same page number, which is zero when no
            // Page value was given.
            Response.Redirect("RoleList.aspx?Page=" +page.ToString ());
        }
    }
}
