/*
 * Adds a picture extension field with a title, width and height to one channel. Page_PreInit picks
 * a theme from the Preferences cookie. Page_Load reads and checks ChannelId from the query string
 * on every request, postbacks included, so the channelId field is set before either button handler
 * runs. Button1_Click saves the new field linked to that channel, and Button2_Click returns to
 * ChannelSet.aspx without saving.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using AutoWebClass;
namespace AutoWebSite.Admin
{
    public partial class ExtendPictureAdd : System.Web.UI.Page
    {
        /// <summary>
        /// One context per page instance, and each request builds a new page, so nothing tracked
        /// here carries over between requests.
        /// </summary>
        private AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
        private int channelId = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["ChannelId"] == null || Request.QueryString["ChannelId"].ToString().Length == 0)
            {
                this.channelId = 0;
            }
            else
            {
                // The pattern accepts only digits, so "-3" or "1a" ends the request here; a digit
                // string beyond Int32 range, such as "99999999999", passes the pattern and then
                // makes Convert.ToInt32 throw.
                if (!Regex.IsMatch(Request.QueryString["ChannelId"].ToString(), "^[0-9]*$"))
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('ChannelId只能为数字');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                    this.channelId = System.Convert.ToInt32(Request.QueryString["ChannelId"].ToString());
            }
            // Catches both a missing ChannelId and a literal "0"; Response.End stops the request,
            // so nothing later in the page runs.
            if (this.channelId <= 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('ChannelId不能为0');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            else
            {
                // A well-formed id that is not in the Channel table also ends the request;
                // otherwise its title, for example "News", is shown as "News/".
                if (dc.Channel.Where(c=>c.Id==this.channelId).Count()==0)
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('扩展字段所属频道不存在');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                    this.Label1.Text = dc.Channel.Where(c => c.Id == this.channelId).First().Title + "/";

            }
        }

        /// <summary>
        /// The theme has to be set in PreInit, before ASP.NET applies page themes. The cookie value
        /// is used only when it names an existing folder directly inside /App_Themes/: "Blue"
        /// passes, while "Blue\Sub" or "..\Other" resolve to a folder with a different parent and
        /// are ignored. Any exception, such as a missing Theme key or an invalid path, is swallowed
        /// and the default theme stays.
        /// </summary>
        protected void Page_PreInit(object sender, System.EventArgs e)
        {
            HttpCookie myCookieObj = Request.Cookies["Preferences"];
            if (myCookieObj != null)
            {
                try
                {
                    string theme = myCookieObj["Theme"].ToString();
                    System.IO.DirectoryInfo themesDir = new System.IO.DirectoryInfo(Server.MapPath("/App_Themes/"));
                    System.IO.DirectoryInfo tDir = new System.IO.DirectoryInfo(System.IO.Path.Combine(themesDir.FullName, theme));
                    if (tDir.Exists && tDir.Parent != null
                        && string.Equals(tDir.Parent.FullName.TrimEnd(System.IO.Path.DirectorySeparatorChar), themesDir.FullName.TrimEnd(System.IO.Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase))
                    {
                        this.Page.Theme = theme;
                    }
                }
                catch { }
            }
        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            Response.Redirect("ChannelSet.aspx?Id="+this.channelId.ToString());
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            ExtendPicture ep = new ExtendPicture();
            ep.Title = this.TextBox1.Text.Trim();
            // Non-integer text in either box makes Convert.ToInt32 throw here, and nothing in this
            // handler catches it.
            ep.Width = Convert.ToInt32(this.TextBox2.Text.Trim());
            ep.Height = Convert.ToInt32(this.TextBox3.Text.Trim());
            // The channel link is tied to ep through its ExtendPicture property rather than being
            // added to the context on its own.
            Relation_Channel_ExtendPicture rcep = new Relation_Channel_ExtendPicture();
            rcep.ChannelId = this.channelId;
            rcep.ExtendPicture = ep;
            dc.AddToExtendPicture(ep);
            dc.SaveChanges();
            // The redirect happens only after SaveChanges returns, so a failed save never reaches
            // ChannelSet.aspx.
            Response.Redirect("ChannelSet.aspx?Id=" + this.channelId.ToString());
        }
    }
}
