/*
 * Adds an integer-type extension field to a channel. Page_Load requires a positive ChannelId
 * naming an existing channel and shows that channel's title in Label1. Button1 creates the field
 * from the trimmed text, links it to the channel, saves, and returns to the channel settings page;
 * Button2 returns there without saving.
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
    public class ExtendIntAdd : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected Label Label1;
        protected TextBox TextBox1;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected Button Button1;
        protected Button Button2;
        protected ValidationSummary ValidationSummary1;

        AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());

        /// <summary>
        /// Parsed again from the query string on every request, so Button1_Click links the new
        /// field to the channel the page was opened for.
        /// </summary>
        private Int32 channelId = 0;

        protected void Page_Load(object sender, EventArgs e)
        {

            #region 初始化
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

            // 0 comes from a missing or empty ChannelId or the literal "0". The digits-only
            // pattern above already rules out negatives.
            if (channelId <= 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('ChannelId不能为0');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            else
            {
                //数据存在检查
                if (dc.Channel.Where(c => c.Id == channelId).Count() == 0)
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('扩展字段所属频道不存在');");
                    Response.Write("</SCRIPT>");
                    Response.End();

                }
                else
                {

                    // Set on every request, postbacks included; a channel titled "News" shows
                    // "News/".
                    Label1.Text = dc.Channel.Where(c => c.Id == channelId).First().Title + "/";

                }
            }
            #endregion
        }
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
            ExtendInt extendInt = new ExtendInt();
            extendInt.Title = TextBox1.Text.Trim();

            // The relation is tied to the new field through its ExtendInt property and is not
            // added on its own. It enters the context with the field when AddToExtendInt adds it.
            Relation_Channel_ExtendInt relation = new Relation_Channel_ExtendInt();
            relation.ChannelId = channelId;
            relation.ExtendInt = extendInt;

            dc.AddToExtendInt(extendInt);
            // The field and its relation are written in this one save before the redirect.
            dc.SaveChanges();


            Response.Redirect("ChannelSet.aspx?Id=" + channelId);
        }
    }
}
