/*
 * Lets an administrator rename one ExtendMoney record reached from a channel, with Id and
 * ChannelId given in the query string. Page_Load runs on every request, postbacks included, and
 * parses both ids into fields. It then checks that the record, the channel and a relation row
 * joining them all exist, and any failure writes an alert script and ends the response. On first
 * load the title is copied into the text box. Button1 saves the trimmed text as the new title, and
 * both buttons return to ChannelSet for the same channel.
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

namespace AutoWebSite.Admin
{
    public partial class ExtendMoneyModi : System.Web.UI.Page
    {
        /// <summary>
        /// Set from the query string on each request; 0 stands for missing and is refused below.
        /// </summary>
        private int id = 0;
        private int channelId = 0;
        /// <summary>
        /// One context per page instance; Button1_Click saves through it after Page_Load has
        /// validated the ids.
        /// </summary>
        private AutoWebSiteEntities dc = new AutoWebSiteEntities(System.Configuration.ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["Id"] == null || Request.QueryString["Id"].ToString().Length == 0)
            {
                id = 0;
            }
            else
            {
                // Digits only, so a leading sign fails. A digit string past Int32 range, such as
                // 3000000000, passes and then makes Convert.ToInt32 throw OverflowException.
                if (System.Text.RegularExpressions.Regex.IsMatch(Request.QueryString["Id"].ToString(), "^[0-9]*$") == false)
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('Id只能为数字');");
                    Response.Write("</SCRIPT>");
                    // Response.End ends the request, so the remaining checks and the click handler
                    // are skipped.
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
                if (System.Text.RegularExpressions.Regex.IsMatch(Request.QueryString["ChannelId"].ToString(), "^[0-9]*$") == false)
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
            if (dc.ExtendMoney.Where(t => t.Id == id).Count() <= 0)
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
            // A record that exists but is not linked to this channel is refused, so ChannelId
            // cannot be swapped for an unrelated channel.
            if (dc.Relation_Channel_ExtendMoney.Where(r => r.ChannelId == channelId && r.ExtendMoneyId == id).Count() <= 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('Relation_Channel_ExtendMoney不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            // Runs only on the first request, because on postback it would overwrite what the user
            // typed before Button1_Click reads it.
            if (!this.Page.IsPostBack)
            {
                this.TextBox1.Text = dc.ExtendMoney.Where(t => t.Id == id).First().Title;
            }
        }

        /// <summary>
        /// 处理主题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            HttpCookie CurCookie = Request.Cookies["Preferences"];
            if (CurCookie != null)
            {
                try
                {
                    System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(Server.MapPath("/App_Themes/" + CurCookie["Theme"].ToString()));
                    if (di.Exists == true)
                    {
                        this.Page.Theme = CurCookie["Theme"];
                    }
                }
                catch { }
            }
        }
        /// <summary>
        /// 返回
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Button2_Click(object sender, EventArgs e)
        {
            // Leaves without saving.
            Response.Redirect("ChannelSet.aspx?Id=" + channelId);
        }
        /// <summary>
        /// 确定修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Button1_Click(object sender, EventArgs e)
        {
            // Page_Load of this same request confirmed that the id exists, so First() finds the
            // row.
            ExtendMoney extendMoney = dc.ExtendMoney.Where(t => t.Id == id).First();
            // Leading and trailing spaces are dropped; for example, '  Fee ' is stored as 'Fee'.
            extendMoney.Title = TextBox1.Text.Trim();

            dc.SaveChanges();

            Response.Redirect("ChannelSet.aspx?Id=" + channelId);
        }
    }
}
