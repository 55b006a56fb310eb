/*
 * Lets an administrator rename one drop-down extension field that belongs to a channel. Page_Load
 * parses the Id and ChannelId query values into fields. It ends the response with an alert script
 * when either is missing, zero, non-numeric, not found, or not linked by a
 * Relation_Channel_ExtendDrop row, and on the first request it copies the current title into
 * TextBox1. Because Page_Load repeats this on every postback before the click handlers, they can
 * use id and channelId directly. The save handler writes the trimmed title through the shared
 * context and returns to ChannelSet.aspx, the back button returns without saving, and Page_PreInit
 * applies a theme from the Preferences cookie.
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
    public partial class ExtendDropModi : System.Web.UI.Page
    {
        /// <summary>
        /// Left at 0 for an absent or empty Id, which the zero check then rejects.
        /// </summary>
        private int id = 0;
        /// <summary>
        /// Left at 0 for an absent or empty ChannelId, and used in both redirects.
        /// </summary>
        private int channelId = 0;
        /// <summary>
        /// Each page instance, and so each request, gets its own context; the read and SaveChanges
        /// in the save handler use it.
        /// </summary>
        private AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
        /// <summary>
        /// Each failed check calls Response.End, which aborts the request, so later checks and any
        /// click handler are skipped.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            //***处理Request.QueryString["Id"]开始***
            if (Request.QueryString["Id"] == null || Request.QueryString["Id"].ToString().Length == 0)
            {
                // No alert here; the missing value is caught later as a zero id.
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
                    // Only digits pass, so "3" gives id 3 while "-3" or "3.0" ends here.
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
                    // Same digits-only rule for the channel.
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
                // Covers both a missing Id and an explicit "0", which the digit pattern accepts.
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
                // Covers both a missing and an explicit zero ChannelId.
                Response.Write("alert('ChannelId不能为0');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            //***判断ChannelId是否为0结束***
            //***判断Id是否存在开始***
            if (dc.ExtendDrop.Where(t => t.Id == id).Count() <= 0)
            {
                //服务器端显示内容
                Response.Write("<SCRIPT language=JavaScript>");
                // Looked up among drop-down fields.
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
                // Confirms that the channel exists before checking the link.
                Response.Write("alert('ChannelId不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            //***判断ChannelId是否存在结束***
            //***判断Relation_Channel_ExtendDrop是否存在开始***
            if (dc.Relation_Channel_ExtendDrop.Where(r => r.ChannelId == channelId && r.ExtendDropId == id).Count() <= 0)
            {
                //服务器端显示内容
                Response.Write("<SCRIPT language=JavaScript>");
                // Rejects a field and channel that both exist but are not linked, so only this
                // channel's fields can be renamed here.
                Response.Write("alert('Relation_Channel_ExtendDrop不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            //***判断Relation_Channel_ExtendDrop是否存在结束***
            if (Page.IsPostBack == false)
            {
                //***获取对应记录开始***
                ExtendDrop extendDrop = dc.ExtendDrop.Where(t => t.Id == id).First();
                //***获取对应记录结束***
                TextBox1.Text = extendDrop.Title;
            }
        }
        /// <summary>
        /// The theme must be set no later than PreInit, hence the cookie is read here.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            // Without a Preferences cookie the page keeps its default theme.
            HttpCookie httpCookie = Request.Cookies["Preferences"];
            if (!(httpCookie == null))
            {
                try
                {
                    // A missing Theme key or a path MapPath refuses throws, and the empty catch
                    // leaves the default theme in place.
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
            // Returns to the channel settings without saving.
            Response.Redirect("ChannelSet.aspx?Id=" + channelId.ToString());
        }
        //修改按钮
        protected void Button1_Click(object sender, EventArgs e)
        {
            //***获取对应记录开始***
            ExtendDrop extendDrop = dc.ExtendDrop.Where(t => t.Id == id).First();
            //***获取对应记录结束***
            //***保存修改开始***
            extendDrop.Title = TextBox1.Text.Trim();
            //***保存修改结束***
            dc.SaveChanges();
            // The record is re-read on this postback because entities are not kept between
            // requests. The stored title is trimmed, e.g. " Size " becomes "Size".
            Response.Redirect("ChannelSet.aspx?Id=" + channelId.ToString());
        }
    }
}
