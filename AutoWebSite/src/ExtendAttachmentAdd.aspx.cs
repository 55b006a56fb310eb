/*
 * Adds a named attachment extension field to an existing channel. Page_Load requires a ChannelId
 * query value that is a positive number naming an existing channel and writes its title as a label
 * prefix; otherwise it alerts and ends the response. Button1_Click then creates the attachment and
 * its link to the channel, and both buttons return to the channel's settings page. One context,
 * created with the page, serves both Page_Load and the click handler.
 */
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AutoWebClass;
using System.IO;
using System.Text.RegularExpressions;
using System.Configuration;
using System.Web.UI.HtmlControls;
using System.Xml.XPath;

namespace AutoWebSite.Admin
{
    public class ExtendAttachmentAdd : Page
    {
        protected HtmlForm form1;
        protected Label Label1;
        protected TextBox TextBox1;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected Button Button1;
        protected Button Button2;
        protected ValidationSummary ValidationSummary1;

        /// <summary>
        /// Page_Load parses this again on each request, including postbacks, before the button
        /// handlers read it.
        /// </summary>
        int channelId = 0;
        AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["ChannelId"] == null || Request.QueryString["ChannelId"].ToString().Length == 0)
            {
                channelId = 0;
            }
            else
            {
                // Empty values were handled above; "0" passes this digit check but is refused
                // further down.
                if (!Regex.IsMatch(Request.QueryString["ChannelId"].ToString(), "^[0-9]*$"))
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
            if (channelId > 0)
            {
                // Existence is checked with Count before First, so a missing channel produces an
                // alert instead of an exception.
                if (dc.Channel.Where(c => c.Id == channelId).Count() == 0)
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('扩展字段所属频道不存在');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                Label1.Text = dc.Channel.Where(c => c.Id == channelId).First().Title + "/";
            }
            else
            {
                // An absent, empty or zero ChannelId ends here, so the page is never usable
                // without a channel.
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('ChannelId不能为0');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
        }

        protected void Page_PreInit(object sender, System.EventArgs e)
        {
            HttpCookie cookie;
            cookie = Request.Cookies["Preferences"];
            if (cookie != null)
            {
                try
                {
                    // The cookie's Theme value is both the folder probed under App_Themes and the
                    // theme name; any exception leaves the default theme.
                    DirectoryInfo myDI = new DirectoryInfo(Server.MapPath("/App_Themes/" + cookie["Theme"].ToString()));
                    if (myDI.Exists)
                    {
                        Page.Theme = cookie["Theme"];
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
            ExtendAttachment extendAttachment = new ExtendAttachment();
            extendAttachment.Title = TextBox1.Text.Trim();

            // The relation is never passed to dc itself; it is linked to the new attachment
            // through its ExtendAttachment reference before the single SaveChanges.
            AutoWebClass.Relation_Channel_ExtendAttachment relation_Channel_ExtendAttachment = new Relation_Channel_ExtendAttachment();
            relation_Channel_ExtendAttachment.ChannelId = channelId;
            relation_Channel_ExtendAttachment.ExtendAttachment = extendAttachment;

            dc.AddToExtendAttachment(extendAttachment);
            dc.SaveChanges();

            Response.Redirect("ChannelSet.aspx?Id=" + channelId.ToString());
        }
    }
}
