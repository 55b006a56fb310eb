/*
 * Lets an administrator rename one extended attachment field that belongs to a channel. Page_Load
 * parses the Id and ChannelId query values into the id and channelId fields. It writes an alert
 * script and ends the response when either value is missing, zero, non-numeric, not found, or not
 * linked by a Relation_Channel_ExtendAttachment row. On the first request it fills TextBox1 with
 * the current title. Page_Load runs again on every postback before the button handlers, so both
 * handlers rely on it to reset id and channelId. The save handler writes the trimmed title through
 * the shared context, both handlers return the browser to ChannelSet.aspx for the same channel,
 * and Page_PreInit applies a theme chosen in the Preferences cookie.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using AutoWebClass;
using System.Text.RegularExpressions;

namespace AutoWebSite.Admin
{
    public partial class ExtendAttachmentModi : System.Web.UI.Page
    {
        /// <summary>
        /// Stays 0 when the query value is absent or empty, and the zero check in Page_Load then
        /// turns that into an alert.
        /// </summary>
        private int id = 0;
        /// <summary>
        /// Follows the same rule as id, and also supplies the channel for the return redirect in
        /// both handlers.
        /// </summary>
        private int channelId = 0;
        /// <summary>
        /// One context is created per page instance, so each request gets its own, and the read and
        /// the SaveChanges in the save handler share it.
        /// </summary>
        private AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
        /// <summary>
        /// Runs its checks in a fixed order: parse, reject zero, confirm that both records exist,
        /// then confirm that they are linked. Each failure calls Response.End, which aborts the
        /// request, so no later check or click handler runs.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            //***处理Request.QueryString["Id"]开始***
            if (Request.QueryString["Id"] == null || Request.QueryString["Id"].ToString().Length == 0)
            {
                // A missing or empty Id is not rejected here; it falls through to the zero check
                // further down.
                id = 0;
            }
            else
            {
                //判断Request.QueryString["Id"]是否为数字
                if (Regex.IsMatch(Request.QueryString["Id"].ToString(), "^[0-9]*$") != true)
                {
                    //不是数字
                    //服务器端显示内容
                    Response.Write("<SCRIPT language=JavaScript>");
                    // The pattern admits only digits, so "12a" ends here while "12" becomes id 12.
                    Response.Write("alert('Id只能为数字');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    //是数字
                    id = Convert.ToInt32(Request.QueryString["Id"].ToString());
                }
            }
            //***处理Request.QueryString["Id"]结束***
            //***处理Request.QueryString["ChannelId"]开始***
            if (Request.QueryString["ChannelId"] == null || Request.QueryString["ChannelId"].ToString().Length == 0)
            {
                channelId = 0;
            }
            else
            {
                //判断Request.QueryString["ChannelId"]是否为数字
                if (Regex.IsMatch(Request.QueryString["ChannelId"].ToString(), "^[0-9]*$") != true)
                {
                    //不是数字
                    //服务器端显示内容
                    Response.Write("<SCRIPT language=JavaScript>");
                    // Same digits-only rule, e.g. "5" gives channelId 5.
                    Response.Write("alert('ChannelId只能为数字');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    //是数字
                    channelId = Convert.ToInt32(Request.QueryString["ChannelId"].ToString());
                }
            }
            //***处理Request.QueryString["ChannelId"]结束***
            //***判断Id是否为0开始***
            if (id == 0)
            {
                //服务器端显示内容
                Response.Write("<SCRIPT language=JavaScript>");
                // Reached both for an explicit "0" or "000", which pass the pattern, and for a
                // missing Id that left id at its default.
                Response.Write("alert('Id不能为0');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            //***判断Id是否为0结束***
            //***判断ChannelId是否为0开始***
            if (channelId == 0)
            {
                //服务器端显示内容
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('ChannelId不能为0');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            //***判断ChannelId是否为0结束***
            //***判断Id是否存在开始***
            if (dc.ExtendAttachment.Where(t => t.Id == id).Count() <= 0)
            {
                //服务器端显示内容
                Response.Write("<SCRIPT language=JavaScript>");
                // This count runs against the database on every request, postbacks included.
                Response.Write("alert('Id不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            //***判断Id是否存在结束***
            //***判断ChannelId是否存在开始***
            if (dc.Channel.Where(c => c.Id == channelId).Count() <= 0)
            {
                //服务器端显示内容
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('ChannelId不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            //***判断ChannelId是否存在结束***
            //***判断Relation_Channel_ExtendAttachment是否存在开始***
            if (dc.Relation_Channel_ExtendAttachment.Where(r => r.ChannelId == channelId && r.ExtendAttachmentId == id).Count() <= 0)
            {
                //服务器端显示内容
                Response.Write("<SCRIPT language=JavaScript>");
                // The attachment and the channel can each exist and still be unlinked; this
                // rejects such a pair, so only an attachment that belongs to the given channel is
                // edited.
                Response.Write("alert('Relation_Channel_ExtendAttachment不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            //***判断Relation_Channel_ExtendAttachment是否存在结束***
            if (Page.IsPostBack == false)
            {
                //***获取对应记录开始***
                ExtendAttachment extendAttachment = dc.ExtendAttachment.Where(t => t.Id == id).First();
                //***获取对应记录结束***
                TextBox1.Text = extendAttachment.Title;
            }
        }
        /// <summary>
        /// Page.Theme may only be set up to the PreInit stage, which is why the cookie is read here
        /// rather than in Page_Load.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            HttpCookie httpCookie = Request.Cookies["Preferences"];
            if (!(httpCookie == null))
            {
                try
                {
                    // The theme is applied only if a folder of that name exists under /App_Themes.
                    // A cookie without a Theme key, or with a path MapPath refuses, throws, and
                    // the empty catch keeps the default theme.
                    System.IO.DirectoryInfo directoryInfo = new System.IO.DirectoryInfo(Server.MapPath("/App_Themes/" + httpCookie["Theme"].ToString()));
                    if (directoryInfo.Exists)
                        this.Page.Theme = httpCookie["Theme"];
                }
                catch
                {
                }
            }
        }
        //返回按钮
        protected void Button2_Click(object sender, EventArgs e)
        {
            // Leaves without saving anything.
            Response.Redirect("ChannelSet.aspx?Id=" + channelId.ToString());
        }
        //修改按钮
        protected void Button1_Click(object sender, EventArgs e)
        {
            //***获取对应记录开始***
            ExtendAttachment extendAttachment = dc.ExtendAttachment.Where(t => t.Id == id).First();
            //***获取对应记录结束***
            //***保存修改开始***
            extendAttachment.Title = TextBox1.Text.Trim();
            //***保存修改结束***
            dc.SaveChanges();
            // The record is fetched again because the one read on the first request is not kept
            // across postbacks. The title is stored trimmed, so "  Doc " is saved as "Doc".
            Response.Redirect("ChannelSet.aspx?Id=" + channelId.ToString());
        }
    }
}
