/*
 * Renames a date-type extension field of a channel. Page_Load reads Id and ChannelId from the
 * query string and ends the request with an alert unless both are positive numbers naming an
 * existing ExtendDate, an existing Channel and a link between them. On the first visit it fills
 * the text box with the current title. Button1 stores the trimmed text as the new title, and
 * Button2 cancels; both return to the channel settings page.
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
using System.Text.RegularExpressions;
using AutoWebClass;
using System.Data.Linq;
using System.Linq;

namespace AutoWebSite.Admin
{
    public class ExtendDateModi : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected TextBox TextBox1;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected Button Button1;
        protected Button Button2;
        protected ValidationSummary ValidationSummary1;

        AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());

        /// <summary>
        /// Set from the query string on every request, postbacks included, so Button1_Click works
        /// on the field and channel the page was opened with.
        /// </summary>
        private Int32 id = 0;
        private Int32 channelId = 0;


        protected void Page_Load(object sender, EventArgs e)
        {

            #region 初始化
            if (Request.QueryString["Id"] == null || Request.QueryString["Id"].ToString().Length == 0)
            {
                id = 0;

            }
            else
            {

                // Digits only: "15" passes and "-1" or "x" ends the page. "0" passes here but is
                // stopped by the zero check below.
                if (!Regex.IsMatch(Request.QueryString["Id"].ToString(), "^[0-9]*$"))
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
            if (Request.QueryString["ChannelId"] == null || Request.QueryString["ChannelId"].ToString().Length == 0)
            {
                channelId = 0;

            }
            else
            {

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

            if (dc.ExtendDate.Where(t => t.Id == id).Count() <= 0)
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
            // The field must be linked to this channel; an existing field of another channel is
            // rejected.
            if (dc.Relation_Channel_ExtendDate.Where(r => r.ChannelId == channelId && r.ExtendDateId == id).Count() <= 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('Relation_Channel_ExtendDate不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }

            // Filling the box only on the first visit keeps the admin's edit. Refilling it on a
            // postback would overwrite the typed text before Button1_Click reads it.
            if (!this.IsPostBack)
            {

                TextBox1.Text = dc.ExtendDate.Where(t => t.Id == id).First().Title;

            }
            #endregion
        }
        /// <summary>
        /// Same theme step as the other admin pages: the cookie's theme is applied only if its
        /// folder exists, and errors leave the default.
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
        protected void Button2_Click(object sender, EventArgs e)
        {
            Response.Redirect("ChannelSet.aspx?Id=" + channelId);
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            ExtendDate extendDate = dc.ExtendDate.Where(t => t.Id == id).First();
            // Leading and trailing spaces are dropped, so "  Start " is stored as "Start".
            extendDate.Title = TextBox1.Text.Trim();

            // Only the title changes; the field's link to the channel is left as it is.
            dc.SaveChanges();
            Response.Redirect("ChannelSet.aspx?Id=" + channelId);
        }
    }
}
