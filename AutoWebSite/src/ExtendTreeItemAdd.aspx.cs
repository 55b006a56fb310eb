/*
 * Serves a form for adding one item to an existing tree, optionally under a parent item. On every
 * request, including button postbacks, Page_Load reads ParentId and ExtendId from the query
 * string, checks that each is made of digits and exists, and fills the labels, or ends the
 * response with an alert. Button1_Click saves a new ExtendTreeItem built from the trimmed text box
 * and those ids. Both buttons then redirect to ChannelSet.aspx using the tree's first linked
 * channel. Page_PreInit applies a theme named in a cookie when that theme folder exists.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using AutoWebClass;
using System.IO;
using System.Text.RegularExpressions;
using System.Configuration;

namespace AutoWebSite.Admin
{
    public partial class ExtendTreeItemAdd : System.Web.UI.Page
    {
        /// <summary>
        /// Zero means the new item has no parent, so Button1_Click leaves ParentId unset.
        /// </summary>
        private int parentId = 0;
        private int extendId = 0;
        /// <summary>
        /// One context per page instance, shared by the lookups in Page_Load and the insert in the
        /// click handlers.
        /// </summary>
        private AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["ParentId"] == null || Request.QueryString["ParentId"].ToString().Length == 0)
            {
                parentId = 0;
            }
            else
            {
                // The pattern accepts only digit strings, since the empty case is already handled
                // above. A value past Int32.MaxValue, such as 3000000000, still passes it, and
                // Convert.ToInt32 then throws an OverflowException.
                if (!Regex.IsMatch(Request.QueryString["ParentId"].ToString(),
                       "^[0-9]*$"))
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('ParentId只能为数字');");
                    Response.Write("</SCRIPT>");
                    // Response.End stops the page here, so no later code or click handler runs
                    // with an unparsed id.
                    Response.End();
                }
                else
                {
                    parentId = Convert.ToInt32(Request.QueryString["ParentId"].ToString());
                }
            }
            if (Request.QueryString["ExtendId"] == null || Request.QueryString["ExtendId"].ToString().Length == 0)
            {
                extendId = 0;
            }
            else
            {
                if (!Regex.IsMatch(Request.QueryString["ExtendId"].ToString(),
                       "^[0-9]*$"))
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('ExtendId只能为数字');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    extendId = Convert.ToInt32(Request.QueryString["ExtendId"].ToString());
                }
            }
            if (parentId > 0)
            {
                // An id given for a parent must exist before the label can show that parent's
                // name.
                if (dc.ExtendTreeItem.Where(c => c.Id == parentId).Count() == 0)
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('父节点不存在');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    // The parent name is HTML-encoded and suffixed with "/" so the label reads as
                    // a path prefix.
                    Label2.Text = HttpUtility.HtmlEncode(dc.ExtendTreeItem.Where(c => c.Id == parentId).First().ItemName) + "/";
                    Label2.Visible = true;
                }
            }
            else
            {
                Label2.Visible = false;
            }
            if (extendId > 0)
            {
                // A missing or zero ExtendId takes the else branch and ends the request, so the
                // click handlers only ever run with an existing tree id.
                if (dc.ExtendTree.Where(c => c.Id == extendId).Count() == 0)
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('根节点不存在');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    Label1.Text = HttpUtility.HtmlEncode(dc.ExtendTree.Where(c => c.Id == extendId).First().Title) + "：";
                }
            }
            else
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('Id不能为0');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
        }

        #region 设置皮肤
        /// <summary>
        /// A theme can only be assigned in PreInit. A missing cookie key makes ToString throw, and
        /// the empty catch then keeps the default theme.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            HttpCookie skin = Request.Cookies["Preferences"];
            if (skin != null)
            {
                try
                {
                    DirectoryInfo yourFolder = new DirectoryInfo(Server.MapPath("/App_Themes/" + skin["Theme"].ToString()));
                    if (yourFolder.Exists)
                    {
                        this.Page.Theme = skin["Theme"];
                    }
                }
                catch { ;}
            }
        }
        #endregion

        protected void Button2_Click(object sender, EventArgs e)
        {
            // Uses the first Relation_Channel_ExtendTree row of the tree, and First throws if the
            // tree has no linked channel.
            Response.Redirect("ChannelSet.aspx?Id=" + dc.ExtendTree.Where(c => c.Id == extendId).First().Relation_Channel_ExtendTree.First().ChannelId);
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            ExtendTreeItem item = new ExtendTreeItem();
            item.ItemName = TextBox1.Text.Trim();
            item.ExtendTreeId = extendId;
            if (parentId > 0)
            {
                item.ParentId = (Int32)parentId;
            }
            // The item is saved before the redirect, which needs the same linked channel as
            // Button2_Click.
            dc.AddToExtendTreeItem(item);
            dc.SaveChanges();

            Response.Redirect("ChannelSet.aspx?Id=" + dc.ExtendTree.Where(c => c.Id == extendId).First().Relation_Channel_ExtendTree.First().ChannelId);
        }
    }
}
