/*
 * Renames one item of an extended tree, with the item Id and its tree ExtendId taken from the
 * query string. Page_Load refuses values that are not numeric or not positive, and refuses an item
 * Id that does not exist. It shows the tree title when the tree exists and fills the name box on
 * the first request. Saving writes both the name and the tree id, and both buttons then return to
 * ChannelSet.aspx for the channel linked to the tree.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text.RegularExpressions;
using AutoWebClass;

namespace AutoWebSite.Admin
{
    public partial class ExtendTreeItemModi : System.Web.UI.Page
    {
        int id = 0;
        int extendId = 0;
        AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
        protected void Page_Load(object sender, EventArgs e)
        {
            //获取参数
            if ((Request.QueryString["Id"] == null) || (Request.QueryString["Id"].ToString().Length == 0))
            {
                id = 0;
            }
            else
            {
                // Digits only; a value beyond Int32 range makes Convert.ToInt32 throw
                // OverflowException.
                if (!Regex.IsMatch(Request.QueryString["Id"].ToString(), @"^[0-9]*$"))
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('Id只能为数字');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                  id = Convert.ToInt32(Request.QueryString["Id"].ToString());
                }
            }
            if ((Request.QueryString["ExtendId"] == null) || (Request.QueryString["ExtendId"].ToString().Length == 0))
            {
                extendId = 0;
            }
            else
            {
                if (!Regex.IsMatch(Request.QueryString["ExtendId"].ToString(), @"^[0-9]*$"))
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
            // A missing ExtendId was turned into 0 above, so it stops here.
            if (extendId <= 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('ExtendId不能为0');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            // A missing tree only leaves Label2 unchanged, and the page goes on.
            if (dc.ExtendTree.Where(c=>c.Id==extendId).Count()>0)
            {
                Label2.Text = dc.ExtendTree.Where(c => c.Id == extendId).First().Title;
            }
            if (id <= 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('Id不能为0');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            //检查Id是否存在
            if (dc.ExtendTreeItem.Where(c=>c.Id==id).Count()==0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('节点Id不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            //检查扩展项是否存在，存在则赋值
            if (!IsPostBack)
            {
                // The existence check above ends the response when the item is missing, so First
                // cannot fail here.
                TextBox1.Text = dc.ExtendTreeItem.Where(c => c.Id == id).First().ItemName;
            }
        }
        /// <summary>
        /// Applies the theme named in the Preferences cookie when its folder exists under
        /// /App_Themes; this is done in PreInit, the last stage at which Page.Theme can be set, and
        /// errors are swallowed so the default theme stays.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            HttpCookie th = Request.Cookies["Preferences"];
            if (th != null)
            {
                try
                {
                    System.IO.DirectoryInfo dyr = new System.IO.DirectoryInfo(Server.MapPath("/App_Themes/" + th["Theme"].ToString()));
                    if (dyr.Exists)
                    {
                        this.Page.Theme = th["Theme"];
                    }
                }
                catch { }
            }
        }
        protected void Button2_Click(object sender, EventArgs e)
        {
            // Uses the ChannelId of the tree's first Relation_Channel_ExtendTree row; First throws
            // InvalidOperationException when the tree or such a row is missing.
            Response.Redirect("ChannelSet.aspx?Id=" + dc.ExtendTree.Where(c=>c.Id==extendId).First().Relation_Channel_ExtendTree.First().ChannelId.ToString());
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            ExtendTreeItem eti = dc.ExtendTreeItem.Where(t => t.Id == id).First();
                eti.ItemName = TextBox1.Text.Trim();
                // The tree id comes from the URL, so saving also moves the item to that tree if it
                // belonged to another one.
                eti.ExtendTreeId = extendId;
                dc.SaveChanges();
                Response.Redirect("ChannelSet.aspx?Id=" + dc.ExtendTree.Where(c => c.Id == extendId).First().Relation_Channel_ExtendTree.First().ChannelId.ToString());
        }
    }
}
