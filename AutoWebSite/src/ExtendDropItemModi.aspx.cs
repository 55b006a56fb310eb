/*
 * Edits the name of one item of a drop-down extended field. Page_Load validates the ItemId and
 * ExtendId query values (digits only, non-zero), checks that the ExtendDrop exists and that the
 * item belongs to it, and writes an alert and ends the response on each failure. On first load it
 * fills Label1 with the drop's title and TextBox1 with the item's current name. Button1 saves the
 * trimmed new name and redirects to ChannelSet for the channel of the drop's first
 * Relation_Channel_ExtendDrop. Button2 redirects there without saving. Both handlers rely on the
 * Ids parsed by Page_Load earlier in the same request.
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
using System.Text.RegularExpressions;
using System.Data.Objects;
using AutoWebClass;
using System.Linq;


namespace AutoWebSite.Admin
{
    public partial class ExtendDropItemModi : System.Web.UI.Page
    {
        /// <summary>
        /// The same context loads the item in Button1_Click and saves it, so SaveChanges writes the
        /// change tracked on that entity.
        /// </summary>
        AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
        private int itemId = 0;
        private int extendId = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["ItemId"] == null || Request.QueryString["ItemId"].ToString().Length == 0)
            {
                itemId = 0;
            }
            else
            {
                if (Regex.IsMatch(Request.QueryString["ItemId"].ToString(), "^[0-9]*$") == false)
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('ItemId只能为数字');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    itemId = Convert.ToInt32(Request.QueryString["ItemId"].ToString());
                }
            }
            if (Request.QueryString["ExtendId"] == null || Request.QueryString["ExtendId"].ToString().Length == 0)
            {
                extendId = 0;
            }
            else
            {
                if (Regex.IsMatch(Request.QueryString["ExtendId"].ToString(), "^[0-9]*$") == false)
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
            // A missing value and "0" both end up as 0 and stop here. Response.End halts
            // processing, so later checks do not run.
            if (itemId == 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('ItemId不能为0');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            if (extendId == 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('ExtendId不能为0');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            // The existence check comes first, so the First call in the next check always has a
            // row.
            if (dc.ExtendDrop.Where(t => t.Id == extendId).Count() <= 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('ExtendId不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            // Membership is tested through the drop's ExtendDropItem collection, so an item Id
            // that belongs to another drop is rejected.
            if (dc.ExtendDrop.Where(r => r.Id == extendId).First().ExtendDropItem.Where(c => c.Id == itemId).Count() <= 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('ItemId不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            // Filled only on first load, so on postback TextBox1 keeps the user's text for
            // Button1_Click to read.
            if (!Page.IsPostBack)
            {
                Label1.Text = dc.ExtendDrop.Where(t => t.Id == extendId).First().Title;
                TextBox1.Text = dc.ExtendDropItem.Where(r => r.Id == itemId).First().ItemName;
            }
        }

        protected void Page_PreInit(object sender, EventArgs e)
        {
            //主题设置，基于Cookie
            HttpCookie Cookie = Request.Cookies["Preferences"];
            if (Cookie != null)
            {
                try
                {
                    System.IO.DirectoryInfo directory = new System.IO.DirectoryInfo(Server.MapPath("/App_Themes/" + Cookie["Theme"].ToString()));
                    if (directory.Exists == true)
                    {
                        Page.Theme = Cookie["Theme"];
                    }
                }
                catch { }
            }
        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            // The channel Id is reached through the drop's first channel relation. First throws if
            // the drop has none.
            Response.Redirect("ChannelSet.aspx?Id=" + dc.ExtendDrop.Where(r => r.Id == extendId).First().Relation_Channel_ExtendDrop.First().ChannelId.ToString());
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            // Looked up by itemId alone. Page_Load has already checked that the item belongs to
            // the drop.
            var ExtendDropItem = dc.ExtendDropItem.Where(t => t.Id == itemId).First();
            ExtendDropItem.ItemName = TextBox1.Text.Trim();
            dc.SaveChanges();
            Response.Redirect("ChannelSet.aspx?Id=" + dc.ExtendDrop.Where(r => r.Id == extendId).First().Relation_Channel_ExtendDrop.First().ChannelId.ToString());
        }
    }
}
