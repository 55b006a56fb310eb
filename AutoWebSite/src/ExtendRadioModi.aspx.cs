/*
 * Edits the title of one ExtendRadio record linked to a channel. Page_Load reads Id and ChannelId
 * from the query string on every request, postbacks included, and ends the response with a script
 * alert unless both are non-zero digit strings naming an existing record, an existing channel and
 * a link between them. Only then does Button1 save the trimmed title, and both buttons return to
 * ChannelSet.aspx for that channel.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using AutoWebClass;

namespace AutoWebSite.Admin
{
    public partial class ExtendRadioModi : System.Web.UI.Page
    {
        /// <summary>
        /// Both ids come only from the query string and are reset on every request, so the button
        /// handlers rely on Page_Load having filled them first.
        /// </summary>
        int id = 0;
        int channelId = 0;
        AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["Id"] == null || Request.QueryString["Id"].ToString().Length == 0)
            {
                id = 0;
            }
            else
            {
                // The pattern admits digits only; an empty value never reaches it, and a digit
                // string beyond int range still makes Convert.ToInt32 throw.
                if (!System.Text.RegularExpressions.Regex.IsMatch(Request.QueryString["Id"].ToString(), @"^[0-9]*$"))
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('Id只能为数字');");
                    Response.Write("</SCRIPT>");
                    // Response.End stops the request here, so no later check or handler runs.
                    Response.End();
                }
                else
                {
                    id = Convert.ToInt32(Request.QueryString["Id"].ToString());
                }
            }
            if (Request.QueryString["ChannelId"] == null || Request.QueryString["ChannelId"].ToString().Length == 0)
            {
                channelId = 0;
            }
            else
            {
                if (!System.Text.RegularExpressions.Regex.IsMatch(Request.QueryString["ChannelId"].ToString(), @"^[0-9]*$"))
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
            // Zero means the parameter was missing or literally 0; both are rejected.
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
            if (dc.ExtendRadio.Where(t => t.Id == id).Count() <= 0)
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
            // The link row ties this record to the channel, so a record cannot be edited through a
            // channel it does not belong to.
            if (dc.Relation_Channel_ExtendRadio.Where(r => r.ChannelId == channelId && r.ExtendRadioId == id).Count() <= 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('Relation_Channel_ExtendRadio不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            // Loaded only on the first request so that a postback keeps the text the user typed,
            // which Button1 then saves.
            if (!this.Page.IsPostBack)
            {
                TextBox1.Text = dc.ExtendRadio.Where(t => t.Id == id).First().Title;
            }
        }

        /// <summary>
        /// Theme can only be set during PreInit; the cookie value is used only if a matching folder
        /// exists under App_Themes, and any error, such as a missing Theme key, leaves the default
        /// theme.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            HttpCookie userPref = Request.Cookies["Preferences"];
            if (userPref != null)
            {
                try
                {
                    System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(Server.MapPath("/App_Themes/" + userPref["Theme"].ToString()));
                    if (di.Exists) { this.Page.Theme = userPref["Theme"]; }
                }
                catch
                { }
            }
        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            Response.Redirect("ChannelSet.aspx?Id=" + channelId.ToString());
        }

        /// <summary>
        /// Page_Load has already validated id on this postback, so First finds the record; the
        /// trimmed text replaces the title before returning to the channel settings.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            ExtendRadio o = dc.ExtendRadio.Where(t => t.Id == id).First();
            o.Title = TextBox1.Text.Trim();
            dc.SaveChanges();
            Response.Redirect("ChannelSet.aspx?Id=" + channelId.ToString());
        }
    }
}
