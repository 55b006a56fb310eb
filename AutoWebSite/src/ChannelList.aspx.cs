/*
 * Shows all channels as a tree on an admin page. Each node carries the channel's name, its type
 * and kind labels, and links to set, delete or add under it; each link appears only if the current
 * admin's role check allows it. Page_Load first stops a non-master admin who has no role records.
 * It then adds each top-level channel and hands its node to channelTree, which fills in the
 * children by recursion. Page_PreInit applies a theme named in a cookie before the page is built.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using AutoWebClass;
using System.Data.Linq;
using System.Linq;



namespace AutoWebSite.Admin
{
    public class ChannelList : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected Button Button1;
        protected TreeView TreeView1;

        /// <summary>
        /// Opened from the named connection string when the page object is created; Page_Load and
        /// channelTree both query through it.
        /// </summary>
        AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());

        protected void Page_Load(object sender, EventArgs e)
        {
            #region 权限检查
            // Only an explicit IfMaster of true skips the role check; null counts the same as
            // false.
            if (DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.IfMaster == null || DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.IfMaster == false)
            {

                // An empty result ends the request after the alert, and Response.End stops the
                // page, so the tree below is never built.
                if (DataAccess.RoleTableRrcordIds(0, DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.Id, true).Count == 0)
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('对不起，您没有权限执行此项操作！');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }

            }
            #endregion


            //清除TreeView
            #region 清除TreeView
            TreeView1.Nodes.Clear();
            #endregion


            //递归生成栏目树
            #region 递归生成栏目树
            TreeNode tempTreeNode;
            // Top-level channels have no ParentId. The last OrderByDescending sets the order:
            // Xuhao highest first, with a missing Xuhao counted as 0, so Xuhao 5, null, 2 gives 5,
            // 2, null.
            foreach (Channel channel in dc.Channel.Where(c => c.ParentId == null).OrderByDescending(c => c.Id).OrderByDescending(c => c.Xuhao ?? 0))
            {

                tempTreeNode = new TreeNode();
                // channelTree parses this Value back to an id to find the channel's children.
                tempTreeNode.Value = channel.Id.ToString();
                tempTreeNode.Text = "<b>" + channel.Title + "</b>&nbsp;";

                if (channel.ChannelType == (Int32)AWCConst.ChannelEnum.BoardModel)
                {
                    tempTreeNode.Text += "<font color=\"#666666\">(留言板)</font>";
                }
                if (channel.ChannelType == (Int32)AWCConst.ChannelEnum.FormModel)
                {
                    tempTreeNode.Text += "<font color=\"#666666\">(自定义表单)</font>";
                }

                // ChannelKind is a nullable bool, so exactly one of these three checks matches.
                if (channel.ChannelKind == null)
                {
                    tempTreeNode.Text += "<font color=\"#666666\">〔列表型(+简介)〕</font>";
                }
                if (channel.ChannelKind == true)
                {
                    tempTreeNode.Text += "<font color=\"#666666\">〔列表型〕</font>";
                }
                if (channel.ChannelKind == false)
                {
                    tempTreeNode.Text += "<font color=\"#666666\">〔简介型〕</font>";
                }

                tempTreeNode.Text += "&nbsp;&nbsp;&nbsp;";

                // The settings link needs either the set or the generate permission; the delete
                // and add-child links each need their own.
                if (DataAccess.RoleCheck(0, channel.Id, (Int32)AWCConst.Operate.Set, DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.Id, true)
                    || DataAccess.RoleCheck(0, channel.Id, (Int32)AWCConst.Operate.Generate, DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.Id, true))
                {
                    tempTreeNode.Text += "[<a href=\"ChannelSet.aspx?Id=" + channel.Id + "\">设置</a>]";
                }

                if (DataAccess.RoleCheck(0, channel.Id, (Int32)AWCConst.Operate.Del, DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.Id, true))
                {
                    tempTreeNode.Text += "[<a href=\"ChannelDel.aspx?Id=" + channel.Id + "\">删除</a>]";
                }
                if (DataAccess.RoleCheck(0, channel.Id, (Int32)AWCConst.Operate.Add, DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.Id, true))
                {
                    // Passing this channel as ParentId makes the new channel its child.
                    tempTreeNode.Text += "[<a href=\"ChannelAdd.aspx?ParentId=" + channel.Id + "\">添加子频道</a>]";
                }

                // channelTree attaches all descendants to this node in place and returns the same
                // node, which becomes a root.
                TreeView1.Nodes.Add(channelTree(tempTreeNode));

            }
            #endregion
        }
        /// <summary>
        /// A theme can only be set up to PreInit. The cookie's Theme is used only if a folder of
        /// that name exists under /App_Themes; any exception, such as a missing Theme key, is
        /// swallowed and the default theme stays.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {

            HttpCookie userPreferencesCookie = Request.Cookies["Preferences"];

            if (userPreferencesCookie != null)
            {                                                                          //存在Cookie

                try
                {
                    DirectoryInfo di = new DirectoryInfo(Server.MapPath("/App_Themes/" + userPreferencesCookie["Theme"].ToString()));
                    if (di.Exists) { Page.Theme = userPreferencesCookie["Theme"]; }
                }
                catch
                {
                }
            }

        }

        /// <summary>
        /// Builds the tree depth-first. For the channel whose id is in treeNode.Value, it makes a
        /// node per child with the same labels and permission links as Page_Load, adds it under
        /// treeNode and recurses into it. Root 1 with children 3 and 4, where 3 has child 7, yields
        /// 1→3→7 and 1→4. A channel with no children leaves treeNode unchanged.
        /// </summary>
        private TreeNode channelTree(TreeNode treeNode)
        {

            Int32 id = Convert.ToInt32(treeNode.Value);

            IQueryable<Channel> channelArray = dc.Channel.Where(c => c.ParentId == id).OrderByDescending(c => c.Id).OrderByDescending(c => c.Xuhao ?? 0);

            TreeNode newTreeNode;
            if (channelArray.Count() > 0)
            {
                foreach (Channel channel in channelArray)
                {
                    newTreeNode = new TreeNode();
                    newTreeNode.Value = channel.Id.ToString();
                    newTreeNode.Text = "<b>" + channel.Title + "</b>&nbsp;";

                    if (channel.ChannelType == (Int32)AWCConst.ChannelEnum.BoardModel)
                    {
                        newTreeNode.Text += "<font color=\"#666666\">(留言板)</font>";
                    }
                    if (channel.ChannelType == (Int32)AWCConst.ChannelEnum.FormModel)
                    {
                        newTreeNode.Text += "<font color=\"#666666\">(自定义表单)</font>";
                    }

                    if (channel.ChannelKind == null)
                    {
                        newTreeNode.Text += "<font color=\"#666666\">〔列表型(+简介)〕</font>";
                    }
                    if (channel.ChannelKind == true)
                    {
                        newTreeNode.Text += "<font color=\"#666666\">〔列表型〕</font>";
                    }
                    if (channel.ChannelKind == false)
                    {
                        newTreeNode.Text += "<font color=\"#666666\">〔简介型〕</font>";
                    }

                    newTreeNode.Text += "&nbsp;&nbsp;&nbsp;";


                    if (DataAccess.RoleCheck(0, channel.Id, (Int32)AWCConst.Operate.Set, DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.Id, true)
                        || DataAccess.RoleCheck(0, channel.Id, (Int32)AWCConst.Operate.Generate, DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.Id, true))
                    {
                        newTreeNode.Text += "[<a href=\"ChannelSet.aspx?Id=" + channel.Id + "\">设置</a>]";
                    }

                    if (DataAccess.RoleCheck(0, channel.Id, (Int32)AWCConst.Operate.Del, DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.Id, true))
                    {
                        newTreeNode.Text += "[<a href=\"ChannelDel.aspx?Id=" + channel.Id + "\">删除</a>]";
                    }
                    if (DataAccess.RoleCheck(0, channel.Id, (Int32)AWCConst.Operate.Add, DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.Id, true))
                    {
                        newTreeNode.Text += "[<a href=\"ChannelAdd.aspx?ParentId=" + channel.Id + "\">添加子频道</a>]";
                    }

                    treeNode.ChildNodes.Add(newTreeNode);

                    // The return value is not needed here, because the recursion adds
                    // grandchildren straight into newTreeNode, which is already attached.
                    channelTree(newTreeNode);

                }

            }
            return treeNode;
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            // Opens the add page without a ParentId.
            Response.Redirect("ChannelAdd.aspx");
        }
    }
}
