/*
 * Adds an extended text field to one channel. Page_Load runs on every request, the button postback
 * included. It reads ChannelId from the query string and stops the request unless it is a positive
 * number naming an existing Channel, then shows that channel's title. Button1_Click creates the
 * ExtendText with a Relation_Channel_ExtendText row linking it to the channel and saves it. Both
 * buttons return to ChannelSet.aspx for that channel.
 */
using System;
using System.Data;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using AutoWebClass;
using System.Text.RegularExpressions;

namespace AutoWebSite.Admin
{
    public partial class ExtendTextAdd : System.Web.UI.Page
    {
        /// <summary>
        /// Set in Page_Load; the handlers rely on it being valid because Page_Load ends the
        /// response otherwise.
        /// </summary>
        private int channelId = 0;
        /// <summary>
        /// One context per page instance, shared by Page_Load and Button1_Click.
        /// </summary>
        private AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["ChannelId"] == null || Request.QueryString["ChannelId"].ToString().Length == 0)
            {
                channelId = 0;
            }
            else
            {
                if (!Regex.IsMatch(Request.QueryString["ChannelId"].ToString(), @"^[0-9]*$"))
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

            // Catches both a missing ChannelId, which leaves it 0, and an explicit 0.
            if (channelId <= 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('ChannelId不能为0');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            else
            {
                // Existence is tested before First is used for the label, so First cannot throw
                // there.
                if (dc.Channel.Where(c => c.Id == channelId).Count()==0)
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('扩展字段所属频道不存在');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    this.Label1.Text = dc.Channel.Where(c => c.Id == channelId).First().Title + "/";
                }
            }
        }
        /// <summary>
        /// Same cookie theme selection as the other admin pages; it has to happen in PreInit.
        /// </summary>
        protected void Page_PreInit(Object sender, EventArgs e)
        {
            //加载样式
            HttpCookie cookie = Request.Cookies["Preferences"];
            if (cookie != null)
            {
                try
                {
                    DirectoryInfo cookieThemeDir = new DirectoryInfo(Server.MapPath("/App_Themes/" + cookie["Theme"].ToString()));
                    if (cookieThemeDir.Exists)
                    {
                        this.Page.Theme = cookie["Theme"];
                    }
                }
                catch
                { }
            }
        }
        protected void Button2_Click(object sender, EventArgs e)
        {
            Response.Redirect("ChannelSet.aspx?Id=" + channelId.ToString());
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            ExtendText et = new ExtendText();
            et.Title = TextBox1.Text.Trim();
            // rc is tied to et through its ExtendText navigation property, so adding et to the
            // context also brings the link row into the same SaveChanges.
            Relation_Channel_ExtendText rc = new Relation_Channel_ExtendText();
            rc.ChannelId = channelId;
            rc.ExtendText = et;
            dc.AddToExtendText(et);
            dc.SaveChanges();
            Response.Redirect("ChannelSet.aspx?Id=" + channelId.ToString());
        }
    }
}
