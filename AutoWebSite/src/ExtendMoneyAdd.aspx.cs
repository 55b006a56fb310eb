/*
 * Admin page code-behind that adds a named money-type extend field to a channel. A theme from the
 * Preferences cookie is applied in Page_PreInit. Page_Load validates ChannelId from the query
 * string on each request and ends the response with an alert when it is missing, not numeric or
 * not found; otherwise it labels the page with the channel title. Button1 saves an ExtendMoney
 * titled with the trimmed TextBox1 text, and both buttons go back to ChannelSet.aspx for that
 * channel.
 */
using System;
using System.Data;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using AutoWebClass;

namespace AutoWebSite.Admin
{
    public partial class ExtendMoneyAdd : System.Web.UI.Page
    {
        /// <summary>
        /// Set by Page_Load from the query string on every request, postbacks included, before
        /// Button1_Click or Button2_Click reads it.
        /// </summary>
        private int channelId = 0;
        /// <summary>
        /// Entity context created per page instance from the AutoWebSiteConnectionString setting
        /// and shared by the lookups and the save.
        /// </summary>
        private AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["ChannelId"] == null || Request.QueryString["ChannelId"].ToString().Length == 0)
            {
                this.channelId = 0;
            }
            else
            {
                // The pattern accepts digits only. A value such as 3000000000 matches but exceeds
                // Int32.MaxValue, so Convert.ToInt32 throws.
                if (!System.Text.RegularExpressions.Regex.IsMatch(Request.QueryString["ChannelId"].ToString(), @"^[0-9]*$"))
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('ChannelId只能为数字');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    this.channelId = Convert.ToInt32(Request.QueryString["ChannelId"].ToString());
                }
            }
            // A missing or "0" ChannelId ends here through Response.End, so no query runs with id
            // 0.
            if (!(this.channelId > 0))
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('ChannelId不能为0');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            else if (dc.Channel.Where(c => c.Id == this.channelId).Count() == 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('扩展字段所属频道不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            else
            {
                Label1.Text = dc.Channel.Where(c => c.Id == this.channelId).First().Title + "/";
            }
        }

        /// <summary>
        /// The theme is taken from the cookie only when a matching folder exists under /App_Themes;
        /// any exception, for example a missing Theme key, is ignored and the default theme stays.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            HttpCookie preferencesCookie = Request.Cookies.Get("Preferences");
            if(preferencesCookie != null)
            {
                try
                {
                    DirectoryInfo dir = new DirectoryInfo(Server.MapPath("/App_Themes/" + preferencesCookie["Theme"].ToString()));
                    if (dir.Exists)
                    {
                        this.Page.Theme = preferencesCookie["Theme"];
                    }
                }
                catch
                {
                }
            }
        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            Response.Redirect("ChannelSet.aspx?Id=" + this.channelId.ToString());
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            ExtendMoney extendMoney = new ExtendMoney();
            extendMoney.Title = TextBox1.Text.Trim();
            Relation_Channel_ExtendMoney obj = new Relation_Channel_ExtendMoney();
            obj.ChannelId = this.channelId;
            // Only this navigation property links the relation row to the new field; the row
            // itself is not added to the context directly.
            obj.ExtendMoney = extendMoney;
            dc.AddToExtendMoney(extendMoney);
            dc.SaveChanges();
            Response.Redirect("ChannelSet.aspx?Id=" + this.channelId.ToString());
        }
    }
}
