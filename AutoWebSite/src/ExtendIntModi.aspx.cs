/*
 * Renames one ExtendInt field that is attached to a channel. Page_PreInit applies a theme chosen
 * in a cookie. Page_Load then parses Id and ChannelId from the query string and ends the response
 * with a script alert unless both name an existing ExtendInt, an existing Channel and a
 * Relation_Channel_ExtendInt row joining them. The first request fills TextBox1 with the stored
 * title. On postback, Button1_Click runs after those same checks, saves the trimmed text and
 * returns to ChannelSet.aspx.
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
    /// 扩展整数字段修改
    /// </summary>
    public class ExtendIntModi : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected TextBox TextBox1;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected Button Button1;
        protected Button Button2;
        protected ValidationSummary ValidationSummary1;

        int id = 0;
        int channelId = 0;
        /// <summary>
        /// One context per page instance serves both the checks in Page_Load and Button1_Click, so
        /// the entity changed there is tracked by the context whose SaveChanges writes it.
        /// </summary>
        AutoWebClass.AutoWebSiteEntities dc = new AutoWebClass.AutoWebSiteEntities(System.Configuration.ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());

        protected void Page_Load(object sender, EventArgs e)
        {
            #region 参数判断

            /*id*/
            if (Request.QueryString["Id"] == null || Request.QueryString["Id"].ToString().Length == 0)
            {
                id = 0;
            }
            else
            {
                // Only digits pass, so a sign, space or decimal point is rejected; an empty value
                // was handled above. A digit string beyond Int32 range, such as 3000000000, still
                // passes and makes Convert.ToInt32 throw OverflowException.
                if (!System.Text.RegularExpressions.Regex.IsMatch(Request.QueryString["Id"].ToString(), @"^[0-9]*$"))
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
                    Response.End();
                }
                else
                {
                    channelId = Convert.ToInt32(Request.QueryString["ChannelId"].ToString());
                }
            }

            // Zero here also covers a missing or empty Id, so both are rejected.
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

            if (dc.ExtendInt.Where(t => t.Id == id).Count() <= 0)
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

            // Both records existing is not enough; they must be linked, so an Id that belongs to
            // another channel is refused.
            if (dc.Relation_Channel_ExtendInt.Where(r => r.ChannelId == channelId && r.ExtendIntId == id).Count() <= 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('Relation_Channel_ExtendInt不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            #endregion

            // This runs only on the first request. On postback TextBox1 already holds the posted
            // text, which Button1_Click must read instead of the stored title.
            if (!Page.IsPostBack)
            {
                TextBox1.Text = dc.ExtendInt.Where(t => t.Id == id).First().Title;
            }
        }
        /// <summary>
        /// A theme can only be assigned during PreInit. The name from the Preferences cookie is
        /// used only when a matching folder exists under /App_Themes.
        /// </summary>
        protected void Page_PreInit(object sender, System.EventArgs e)
        {
            HttpCookie pref = Request.Cookies["Preferences"];

            if (pref != null)
            {
                // Any failure here is swallowed and the default theme stays, for example a cookie
                // without a Theme key making ToString throw on null.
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
            // First finds a row because Page_Load already ended the request when the record was
            // missing.
            AutoWebClass.ExtendInt item = dc.ExtendInt.Where(t => t.Id == id).First();
            item.Title = TextBox1.Text.Trim();

            dc.SaveChanges();

            Response.Redirect("ChannelSet.aspx?Id=" + channelId.ToString());
        }
    }
}
