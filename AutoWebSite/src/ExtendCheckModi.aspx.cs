/*
 * Lets an admin rename an ExtendCheck field that is attached to a channel. Page_PreInit picks a
 * theme from the Preferences cookie. Page_Load reads and checks Id and ChannelId from the query
 * string on every request, postbacks included, and on the first view fills TextBox1 with the
 * stored title. Button1 saves the trimmed text and returns to ChannelSet.aspx for the channel, and
 * Button2 returns without saving. Both click handlers rely on the ids that Page_Load set earlier
 * in the same request.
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
using System.Linq;
using AutoWebClass;

namespace AutoWebSite.Admin
{
    public partial class ExtendCheckModi : System.Web.UI.Page
    {
        /// <summary>
        /// Stays 0 when the query value is missing or empty, and Page_Load ends the request on 0,
        /// so the click handlers only ever see a positive id.
        /// </summary>
        private int id = 0;
        private int channelId = 0;

        /// <summary>
        /// A new context is made for each page instance, so each request gets its own. Both the
        /// Page_Load lookups and the Button1_Click update go through it.
        /// </summary>
        AutoWebSiteEntities dc = new AutoWebSiteEntities(System.Configuration.ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());

        protected void Page_Load(object sender, EventArgs e)
        {


            if (Request.QueryString["Id"] == null || Request.QueryString["Id"].ToString().Length == 0)
            { id = 0; }
            else
            {
                // Only ASCII digits pass. "0" passes here and is then rejected by the zero check
                // below. A digit string too large for int also passes, but it makes
                // Convert.ToInt32 throw OverflowException.
                if (!System.Text.RegularExpressions.Regex.IsMatch(Request.QueryString["Id"].ToString(), "^[0-9]*$"))
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('Id只能为数字');");
                    Response.Write("</SCRIPT>");
                    // Response.End stops the request, so each later check runs only when every
                    // earlier one has passed.
                    Response.End();
                }
                else
                {
                    id = Convert.ToInt32(Request.QueryString["Id"].ToString());
                }
            }
            if (Request.QueryString["ChannelId"] == null || Request.QueryString["ChannelId"].ToString().Length == 0)
            { channelId = 0; }
            else
            {
                if (!System.Text.RegularExpressions.Regex.IsMatch(Request.QueryString["ChannelId"].ToString(), "^[0-9]*$"))
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('ChannelId只能为数字');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    channelId = Convert.ToInt32(Request.QueryString["ChannelId"].ToString());
                }
            }
            if (id == 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('Id不能为0');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            if (channelId == 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('ChannelId不能为0');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            if (dc.ExtendCheck.Where(t => t.Id == id).Count() <= 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('Id不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            if (dc.Channel.Where(c => c.Id == channelId).Count() <= 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('ChannelId不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            // An Id that exists but is linked to a different channel stops here, after both
            // single-table checks have passed.
            if (dc.Relation_Channel_ExtendCheck.Where(r => r.ChannelId == channelId && r.ExtendCheckId == id).Count() <= 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('Relation_Channel_ExtendCheck不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }

            // The box is filled only on the first view, so a postback does not overwrite the
            // user's text before Button1_Click reads it.
            if (!Page.IsPostBack)
            {
                TextBox1.Text = dc.ExtendCheck.Where(t => t.Id == id).First().Title;
            }
        }
        protected void Page_PreInit(object sender, System.EventArgs e)
        {
            // The theme has to be set in PreInit. The cookie's Theme value is used only if a
            // folder of that name exists under /App_Themes. Any exception, such as one from a
            // missing Theme key, is swallowed and the default theme stays.
            HttpCookie aCookie = Request.Cookies["Preferences"];
            if (aCookie != null)
            {
                try
                {
                    System.IO.DirectoryInfo theme1 = new System.IO.DirectoryInfo(Server.MapPath("/App_Themes/" + aCookie["Theme"].ToString()));
                    if (theme1.Exists)
                    {
                        Page.Theme = aCookie["Theme"];
                    }
                }
                catch
                {
                }
            }
        }
        protected void Button2_Click(object sender, EventArgs e)
        {
            Response.Redirect("ChannelSet.aspx?Id=" + channelId.ToString());
        }
        protected void Button1_Click(object sender, EventArgs e)
        {

            // Page_Load already confirmed in this request that a row with this Id exists. The
            // trimmed text becomes the new title, and SaveChanges writes it before the redirect.
            ExtendCheck extendCheck = dc.ExtendCheck.Where(t => t.Id == id).First();
            extendCheck.Title = TextBox1.Text.Trim();
            dc.SaveChanges();
            Response.Redirect("ChannelSet.aspx?Id=" + channelId.ToString());
        }
    }
}
