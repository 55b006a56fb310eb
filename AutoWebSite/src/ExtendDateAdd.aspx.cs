/*
 * Adds a new extended field (ExtendDate) to a channel. Page_Load requires a positive, digit-only
 * ChannelId query value naming an existing Channel and shows its title in Label1; any failure
 * writes an alert and ends the response. Button1 creates the ExtendDate from TextBox1's trimmed
 * text, links it to the channel through a Relation_Channel_ExtendDate, saves through the
 * page-level context and returns to ChannelSet. Button2 returns to ChannelSet without saving.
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
using AutoWebClass;
using System.Data.Objects;
using System.Linq;
using System.IO;


namespace AutoWebSite.Admin
{
    public partial class ExtendDateAdd : System.Web.UI.Page
    {
        /// <summary>
        /// One context per page instance, used both by the Page_Load checks and by Button1_Click's
        /// save in the same request.
        /// </summary>
        AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
        /// <summary>
        /// Read from the query string on every request. Postback handlers run after Page_Load, so
        /// they see the value already parsed.
        /// </summary>
        private int channelId = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["ChannelId"] == null || Request.QueryString["ChannelId"].ToString().Length == 0)
            {
                channelId = 0;
            }
            else
            {
                if (Regex.IsMatch(Request.QueryString["ChannelId"].ToString(), "^[0-9]*$") == false)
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
            // The digit pattern rules out negatives, so this catches a missing value and any
            // all-zero value such as "000".
            if (channelId <= 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('ChannelId不能为0');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            else
            {
                // The existence check and the title lookup are two separate queries on the same
                // Id.
                if (dc.Channel.Where(c => c.Id == channelId).Count() == 0)
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('扩展字段所属频道不存在');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    // A trailing "/" follows the channel title in the label.
                    Label1.Text = dc.Channel.Where(c => c.Id == channelId).First().Title + "/";
                }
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
                    DirectoryInfo directory = new DirectoryInfo(Server.MapPath("/App_Themes/" + Cookie["Theme"].ToString()));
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
            // Returns to the channel settings page without saving.
            Response.Redirect("ChannelSet.aspx?Id=" + channelId.ToString());
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            ExtendDate ed = new ExtendDate();
            ed.Title = TextBox1.Text.Trim();
            Relation_Channel_ExtendDate red = new Relation_Channel_ExtendDate();
            red.ChannelId = channelId;
            // The relation is never added to the context on its own. It is tied to ed only through
            // this navigation assignment, made before ed is added.
            red.ExtendDate = ed;
            dc.AddToExtendDate(ed);
            dc.SaveChanges();
            Response.Redirect("ChannelSet.aspx?Id=" + channelId.ToString());
        }
    }
}
