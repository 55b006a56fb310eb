/*
 * Creates a new ExtendRadio field and links it to a channel. Page_PreInit applies a cookie-chosen
 * theme. Page_Load reads ChannelId and ends the response with an alert unless it is a positive
 * digit string naming an existing Channel; it then puts the channel title and a slash into Label1.
 * Button1_Click saves the new field together with its relation row, and then, like Button2_Click,
 * returns to ChannelSet.aspx for the channel.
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
using System.Data.Linq;
using System.IO;

namespace AutoWebSite.Admin
{
    /// <summary>
    /// 扩展选择字段增加
    /// </summary>
    public class ExtendRadioAdd : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected Label Label1;
        protected TextBox TextBox1;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected Button Button1;
        protected Button Button2;
        protected ValidationSummary ValidationSummary1;

        /// <summary>
        /// Recomputed from the query string on every request; 0 stands for a missing or empty
        /// value.
        /// </summary>
        int channelId = 0;
        AutoWebClass.AutoWebSiteEntities dc = new AutoWebClass.AutoWebSiteEntities(System.Configuration.ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());

        protected void Page_Load(object sender, EventArgs e)
        {
            #region 参数判断

            /*ChannelId为了参数是否是自己输入*/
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
                    // Response.End throws ThreadAbortException to stop the request, so nothing
                    // after it runs, including the Label1 update and the click handlers.
                    Response.End();
                }
                else
                {
                    channelId = Convert.ToInt32(Request.QueryString["ChannelId"].ToString());
                }
            }

            // Catches both a missing ChannelId and an explicit 0; the digit check already excludes
            // negatives.
            if (channelId <= 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('ChannelId不能为0');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            else
            {
                if (dc.Channel.Where(c => c.Id == channelId).Count() == 0)
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('扩展字段所属频道不存在');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    // Set on every request, postbacks included; a channel titled News shows
                    // 'News/'.
                    Label1.Text = dc.Channel.Where(c => c.Id == channelId).First().Title + "/";
                }
            }

            #endregion
        }
        /// <summary>
        /// Themes must be chosen in PreInit. The cookie's theme is used only if its /App_Themes
        /// folder exists, and any error keeps the default.
        /// </summary>
        protected void Page_PreInit(object sender, System.EventArgs e)
        {
            HttpCookie pref = Request.Cookies["Preferences"];

            if (pref != null)
            {
                try
                {
                    DirectoryInfo tmpSkin = new DirectoryInfo(Server.MapPath("/App_Themes/" + pref["Theme"].ToString()));
                    if (tmpSkin.Exists)
                    {
                        Page.Theme = pref["Theme"];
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
            AutoWebClass.ExtendRadio extendRadio = new AutoWebClass.ExtendRadio();
            extendRadio.Title = TextBox1.Text.Trim();
            AutoWebClass.Relation_Channel_ExtendRadio relation = new AutoWebClass.Relation_Channel_ExtendRadio();
            relation.ChannelId = channelId;
            // The relation is never added to the context on its own. Setting this navigation
            // property ties it to extendRadio, so adding extendRadio below brings the relation
            // into the same save.
            relation.ExtendRadio = extendRadio;
            dc.AddToExtendRadio(extendRadio);
            // One SaveChanges writes both new rows together.
            dc.SaveChanges();

            Response.Redirect("ChannelSet.aspx?Id=" + channelId.ToString());
        }
    }
}
