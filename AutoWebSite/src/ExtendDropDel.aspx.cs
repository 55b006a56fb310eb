/*
 * Removes one drop-down extension field from a channel, along with its stored values and items,
 * once the administrator confirms. Page_Load parses Id and ChannelId into fields. It ends the
 * response with an alert when either is missing, zero, non-numeric, not found, or unlinked in
 * Relation_Channel_ExtendDrop, and on the first request it shows a caption naming the channel and
 * the field. The delete handler marks the channel link, each value's information link, the values,
 * the items and the field for deletion in the shared context. It commits them with one SaveChanges
 * and then redirects to ChannelSet.aspx. Any exception raised in that handler is shown to the user
 * as an alert.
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
    public partial class ExtendDropDel : System.Web.UI.Page
    {
        /// <summary>
        /// Stays 0 when Id is absent or empty, so the zero check rejects the request.
        /// </summary>
        private int id = 0;
        /// <summary>
        /// Stays 0 when ChannelId is absent or empty, and is used for every redirect back to the
        /// channel.
        /// </summary>
        private int channelId = 0;
        /// <summary>
        /// The only context on the page, so all deletions in the handler accumulate here until the
        /// single SaveChanges.
        /// </summary>
        private AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
        /// <summary>
        /// Repeats every check on each postback before Button1_Click runs, so the handler sees id
        /// and channelId already parsed and verified.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            //***处理Request.QueryString["Id"]开始***
            if (Request.QueryString["Id"] == null || Request.QueryString["Id"].ToString().Length == 0)
            {
                // Not rejected yet; the zero check further down produces the alert.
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
                    // Digits only: "7" becomes id 7, "7x" ends the request here.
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
                // Also catches a missing Id, and values such as "0" that pass the digit pattern.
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
            if (dc.ExtendDrop.Where(t => t.Id == id).Count() <= 0)
            {
                //服务器端显示内容
                Response.Write("<SCRIPT language=JavaScript>");
                // The Id is looked up among drop-down fields, not attachments.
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
            //***判断Relation_Channel_ExtendDrop是否存在开始***
            if (dc.Relation_Channel_ExtendDrop.Where(r => r.ChannelId == channelId && r.ExtendDropId == id).Count() <= 0)
            {
                //服务器端显示内容
                Response.Write("<SCRIPT language=JavaScript>");
                // Ensures the field really belongs to this channel before anything can be deleted.
                Response.Write("alert('Relation_Channel_ExtendDrop不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            //***判断Relation_Channel_ExtendDrop是否存在结束***
            if (this.Page.IsPostBack == false)
            {
                // Both First calls find a row because the checks above would otherwise have ended
                // the response. For a channel "News" and a field "Color" the caption reads "News
                // 频道所属的 Color 扩展字段".
                Label1.Text = dc.Channel.Where(c => c.Id == channelId).First().Title + " 频道所属的 " + dc.ExtendDrop.Where(t => t.Id == id).First().Title + " 扩展字段";
            }
        }
        /// <summary>
        /// The theme has to be chosen at PreInit, before the page applies themes.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            HttpCookie httpCookie = Request.Cookies["Preferences"];
            if (!(httpCookie == null))
            {
                try
                {
                    // Applied only when a matching /App_Themes folder exists; a missing Theme key
                    // or a bad path throws and is ignored, leaving the default theme.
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
            // Returns without deleting anything.
            Response.Redirect("ChannelSet.aspx?Id=" + channelId.ToString());
        }
        //删除按钮
        protected void Button1_Click(object sender, EventArgs e)
        {
            // Every step below only marks objects for deletion, and nothing reaches the database
            // until SaveChanges. If anything throws first, no row is removed and the catch shows
            // the message.
            try
            {
                //***删除Relation_Channel_ExtendDrop, 变更为前台不可用开始***
                Relation_Channel_ExtendDrop r_channel_extendDrop = dc.Relation_Channel_ExtendDrop.Where(r => r.ChannelId == channelId && r.ExtendDropId == id).First();
                // The link is marked first so that it goes away in the same commit as the field it
                // refers to.
                dc.DeleteObject(r_channel_extendDrop);
                //***删除Relation_Channel_ExtendDrop, 变更为前台不可用结束***
                //***删除ExtendDropValue开始，
                //1. Relation_Information_ExtendDropValue如果有记录，需删除该些记录，
                //2. ExtendDropValue如果有记录，则需要删除,
                //3. ExtendDropItem如果有记录，则需要删除***
                ExtendDrop extendDrop = dc.ExtendDrop.Where(t => t.Id == id).First();
                // A deferred query, run each time it is enumerated rather than here.
                IQueryable<ExtendDropValue> extendDropValues = dc.ExtendDropValue.Where(t => t.ExtendDropId == extendDrop.Id);
                foreach (ExtendDropValue extendDropValue in extendDropValues)
                {
                    // Takes one information link per value. A value without a link makes First
                    // throw, which abandons the whole delete through the catch.
                    Relation_Information_ExtendDropValue r_information_extendDropValue = dc.Relation_Information_ExtendDropValue.Where(r => r.ExtendDropValueId == extendDropValue.Id).First();
                    dc.DeleteObject(r_information_extendDropValue);
                }
                foreach (ExtendDropValue extendDropValue in extendDropValues)
                {
                    // Enumerating again reruns the query. The deletions are still pending, so the
                    // same value rows come back and are marked here after their links.
                    dc.DeleteObject(extendDropValue);
                }
                // Items hang off the field itself, not off its values, so they are found by the
                // field's Id.
                IQueryable<ExtendDropItem> extendDropItems = dc.ExtendDropItem.Where(r => r.ExtendDropId == extendDrop.Id);
                foreach (ExtendDropItem extendDropItem in extendDropItems)
                {
                    dc.DeleteObject(extendDropItem);
                }
                //***删除ExtendDropValue结束***
                //***删除ExtendDrop开始***
                dc.DeleteObject(extendDrop);
                //***删除ExtendDrop结束***
                dc.SaveChanges();
                // Reached only after the commit succeeds.
                Response.Redirect("ChannelSet.aspx?Id=" + channelId.ToString());
            }
            catch (Exception ex)
            {
                // The message is registered as a startup script on Button1 under the key "Alt0",
                // so it runs when the page comes back.
                System.Web.UI.ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt0", "alert('" + ex.Message.ToString() + "');", true);
            }
        }
    }
}
