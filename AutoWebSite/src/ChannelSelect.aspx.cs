/*
 * Builds the admin channel picker. After a permission gate, it loads root channels from the entity
 * context into TreeView1, and channelTree hangs each channel's children beneath it, depth first.
 * Each node's text shows the title in bold and a grey label for two channel types. It also shows
 * action links chosen by ChannelKind, and each link appears only if DataAccess.RoleCheck passes
 * for the current user on that channel. Page_PreInit applies a cookie theme before any of this
 * runs.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.IO;


using AutoWebClass;

namespace AutoWebSite.Admin
{
    public partial class ChannelSelect : System.Web.UI.Page
    {
        /// <summary>
        /// Entity context built from the AutoWebSiteConnectionString entry, created per page
        /// instance and shared by Page_Load and channelTree for every channel query.
        /// </summary>
        AutoWebClass.AutoWebSiteEntities dc = new AutoWebClass.AutoWebSiteEntities(System.Configuration.ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());

        protected void Page_Load(object sender, EventArgs e)
        {
            // Master administrators pass straight through; anyone else needs at least one record
            // in the channel role table.
            if (DataAccess.GetAdminByName(System.Web.HttpContext.Current.User.Identity.Name).Administrator.IfMaster == true)
            {
            }
            else if (DataAccess.RoleTableRrcordIds((int)RoleTableEnum.频道, DataAccess.GetAdminByName(System.Web.HttpContext.Current.User.Identity.Name).Administrator.Id, true).Count == 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('对不起，您没有权限执行此项操作！');");
                Response.Write("</SCRIPT>");
                // Response.End aborts the request here, which is what keeps a user without channel
                // rights from reaching the tree-building code below.
                Response.End();
            }

            TreeView1.Nodes.Clear();
            // Root channels only (ParentId null), sorted by Id descending with Xuhao, a null
            // counted as 0, as the secondary key.
            var channels = from c in dc.Channel where c.ParentId == null orderby c.Id descending, c.Xuhao ?? 0 descending select c;
            foreach (var channel in channels)
            {
                TreeNode ChannelNode = new TreeNode();

                // The channel Id travels as the node Value; channelTree parses it back to look up
                // the children.
                ChannelNode.Value = channel.Id.ToString();
                // The node text is raw HTML: the title, the type label and the links are all
                // appended to this one string.
                ChannelNode.Text = "<b>" + channel.Title + "</b>&nbsp;";
                if (channel.ChannelType == (int)ChannelType.留言板)
                {
                    ChannelNode.Text += "<font color=\"#666666\">(留言板)</font>";
                }
                if (channel.ChannelType == (int)ChannelType.自定义表单)
                {
                    ChannelNode.Text += "<font color=\"#666666\">(自定义表单)</font>";
                }
                ChannelNode.Text += "&nbsp;&nbsp;&nbsp;";
                // ChannelKind true gives only the publish link (insert right), false gives only
                // the introduction link (update right), and null gives both in that order.
                if (channel.ChannelKind == true)
                    if (DataAccess.RoleCheck((int)RoleTableEnum.频道, channel.Id, (int)ActiveEnum.插入, DataAccess.GetAdminByName(System.Web.HttpContext.Current.User.Identity.Name).Administrator.Id, true) == true)
                    {
                        ChannelNode.Text += "[<a href=\"InformationAdd.aspx?ChannelId=" + channel.Id.ToString() + "\">发布信息</a>]";
                    }
                if (channel.ChannelKind == false)
                {
                    if (DataAccess.RoleCheck((int)RoleTableEnum.频道, channel.Id, (int)ActiveEnum.更新, DataAccess.GetAdminByName(System.Web.HttpContext.Current.User.Identity.Name).Administrator.Id, true) == true)
                    {
                        ChannelNode.Text += "[<a href=\"ChannelContent.aspx?Id=" + channel.Id.ToString() + "\">设置频道简介</a>]";
                    }
                }
                if (channel.ChannelKind == null)
                {
                    if (DataAccess.RoleCheck((int)RoleTableEnum.频道, channel.Id, (int)ActiveEnum.更新, DataAccess.GetAdminByName(System.Web.HttpContext.Current.User.Identity.Name).Administrator.Id, true) == true)
                    {
                        ChannelNode.Text += "[<a href=\"ChannelContent.aspx?Id=" + channel.Id.ToString() + "\">设置频道简介</a>]";
                    }
                    if (DataAccess.RoleCheck((int)RoleTableEnum.频道, channel.Id, (int)ActiveEnum.插入, DataAccess.GetAdminByName(System.Web.HttpContext.Current.User.Identity.Name).Administrator.Id, true) == true)
                    {
                        ChannelNode.Text += "[<a href=\"InformationAdd.aspx?ChannelId=" + channel.Id.ToString() + "\">发布信息</a>]";
                    }
                }

                // channelTree fills in the node's whole subtree and returns the same node, so it
                // is added with all its descendants.
                TreeView1.Nodes.Add(channelTree(ChannelNode));
            }
        }

        /// <summary>
        /// Finds the children of treeNode by parsing its Value as ParentId and builds each one with
        /// the same text rules as Page_Load. Each child is attached and then recursed into before
        /// its next sibling. Example: root 5 with children 9 and 7 gets node 9 and all of 9's
        /// descendants, then node 7 and all of its descendants.
        /// </summary>
        private TreeNode channelTree(TreeNode treeNode)
        {
            int id = Convert.ToInt32(treeNode.Value);
            var channels = from c in dc.Channel where c.ParentId == id orderby c.Id descending, c.Xuhao ?? 0 descending select c;
            // Count() issues its own query before the loop enumerates; a leaf channel returns its
            // node unchanged.
            if (channels.Count() > 0)
            {
                foreach (var channel in channels)
                {
                    TreeNode ChannelNode = new TreeNode();

                    ChannelNode.Value = channel.Id.ToString();
                    ChannelNode.Text = "<b>" + channel.Title + "</b>&nbsp;";
                    if (channel.ChannelType == (int)ChannelType.留言板)
                    {
                        ChannelNode.Text += "<font color=\"#666666\">(留言板)</font>";
                    }
                    if (channel.ChannelType == (int)ChannelType.自定义表单)
                    {
                        ChannelNode.Text += "<font color=\"#666666\">(自定义表单)</font>";
                    }
                    ChannelNode.Text += "&nbsp;&nbsp;&nbsp;";
                    if (channel.ChannelKind == true)
                        if (DataAccess.RoleCheck((int)RoleTableEnum.频道, channel.Id, (int)ActiveEnum.插入, DataAccess.GetAdminByName(System.Web.HttpContext.Current.User.Identity.Name).Administrator.Id, true) == true)
                        {
                            ChannelNode.Text += "[<a href=\"InformationAdd.aspx?ChannelId=" + channel.Id.ToString() + "\">发布信息</a>]";
                        }
                    if (channel.ChannelKind == false)
                    {
                        if (DataAccess.RoleCheck((int)RoleTableEnum.频道, channel.Id, (int)ActiveEnum.更新, DataAccess.GetAdminByName(System.Web.HttpContext.Current.User.Identity.Name).Administrator.Id, true) == true)
                        {
                            ChannelNode.Text += "[<a href=\"ChannelContent.aspx?Id=" + channel.Id.ToString() + "\">设置频道简介</a>]";
                        }
                    }
                    if (channel.ChannelKind == null)
                    {
                        if (DataAccess.RoleCheck((int)RoleTableEnum.频道, channel.Id, (int)ActiveEnum.更新, DataAccess.GetAdminByName(System.Web.HttpContext.Current.User.Identity.Name).Administrator.Id, true) == true)
                        {
                            ChannelNode.Text += "[<a href=\"ChannelContent.aspx?Id=" + channel.Id.ToString() + "\">设置频道简介</a>]";
                        }
                        if (DataAccess.RoleCheck((int)RoleTableEnum.频道, channel.Id, (int)ActiveEnum.插入, DataAccess.GetAdminByName(System.Web.HttpContext.Current.User.Identity.Name).Administrator.Id, true) == true)
                        {
                            ChannelNode.Text += "[<a href=\"InformationAdd.aspx?ChannelId=" + channel.Id.ToString() + "\">发布信息</a>]";
                        }
                    }
                    treeNode.ChildNodes.Add(ChannelNode);
                    // The return value is ignored because the child is already attached and gets
                    // filled in place.
                    channelTree(ChannelNode);
                }
            }

            return treeNode;
        }

        /// <summary>
        /// PreInit is the latest stage at which ASP.NET accepts a Page.Theme assignment. The theme
        /// is used only if a matching folder exists under /App_Themes; a missing Theme key or any
        /// other exception is swallowed, and the default theme stays.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            string theme = "";
            //获得cookie   
            HttpCookie preferences = Request.Cookies["Preferences"];
            if (preferences != null)
            {
                try
                {
                    theme = preferences["Theme"].ToString();
                    DirectoryInfo dir = new DirectoryInfo(Server.MapPath("/App_Themes/" + theme));
                    if (dir.Exists)
                    {
                        this.Page.Theme = Request.Cookies["Preferences"]["Theme"];
                    }
                }
                catch
                {
                }
            }
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            Response.Redirect("InformationList.aspx");
        }
    }
}
