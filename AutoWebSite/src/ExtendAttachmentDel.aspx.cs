/*
 * Removes one extend attachment field from a channel, together with its stored values. Page_Load
 * reads Id and ChannelId from the query string on every request, postbacks included. If either is
 * missing, non-numeric, zero or unknown, or the two are not linked, it ends the response with a
 * script alert. Otherwise the button handlers run with both fields already checked. Page_PreInit
 * applies a theme from a cookie, Button1 performs the delete and Button2 returns to the channel
 * settings page.
 */
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text.RegularExpressions;
using System.Configuration;
using AutoWebClass;

namespace AutoWebSite.Admin
{
    public partial class ExtendAttachmentDel : System.Web.UI.Page
    {
        /// <summary>
        /// Stays 0 when the Id parameter is absent, and the zero check below then rejects it.
        /// </summary>
        private int id = 0;
        private int channelId = 0;
        /// <summary>
        /// One context per page instance, so the lookups and the deletes in Button1_Click share it
        /// and are written by a single SaveChanges.
        /// </summary>
        private AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["Id"] == null || Request.QueryString["Id"].ToString().Length == 0)
            {
                id = 0;
            }
            else
            {
                // The pattern accepts digits only, so signs and spaces fail. A digit string too
                // large for an int, such as 99999999999, passes it and makes Convert.ToInt32
                // throw.
                if (!Regex.IsMatch(Request.QueryString["Id"].ToString(), "^[0-9]*$"))
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('Id只能为数字');");
                    Response.Write("</SCRIPT>");
                    // Response.End stops the page, so no later check or handler runs after the
                    // first failing one.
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

            if (dc.ExtendAttachment.Where(t => t.Id == id).Count() <= 0)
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

            // Both rows must exist and also be linked to each other: for Id=5&ChannelId=2 there
            // must be a row with ChannelId 2 and ExtendAttachmentId 5.
            if (dc.Relation_Channel_ExtendAttachment.Where(r => r.ChannelId == channelId && r.ExtendAttachmentId == id).Count() <= 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('Relation_Channel_ExtendAttachment不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }

            if (!this.Page.IsPostBack)
            {
                Label1.Text = dc.Channel.Where(c => c.Id == channelId).First().Title + " 频道所属的 " + dc.ExtendAttachment.Where(t => t.Id == id).First().Title + " 扩展字段";
            }
        }
        /// <summary>
        /// Page.Theme can only be set in PreInit. The Theme subkey is used only if a matching
        /// folder exists under /App_Themes; a missing subkey throws, the exception is swallowed and
        /// the default theme stays.
        /// </summary>
        protected void Page_PreInit(Object sender, EventArgs e)
        {
            HttpCookie preferencesCookie = Request.Cookies["Preferences"];
            if (preferencesCookie != null)
            {
                try
                {
                    DirectoryInfo themePath = new DirectoryInfo(Server.MapPath("/App_Themes/" + preferencesCookie["Theme"].ToString()));
                    if (themePath.Exists)
                    {
                        this.Page.Theme = preferencesCookie["Theme"];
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
        /// <summary>
        /// Deletes in dependency order: this channel's link row, then each value's
        /// Relation_Information_ExtendAttachmentValue row, then the values, then the field itself.
        /// Nothing is written until SaveChanges. A value with no information link makes First
        /// throw, and the error is shown as an alert.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            try
            {
                #region 删除

                //删除次频道下的次扩展字段
                Relation_Channel_ExtendAttachment relation_Channel_ExtendAttachment = dc.Relation_Channel_ExtendAttachment.Where(r => r.ChannelId == channelId && r.ExtendAttachmentId == id).First();
                dc.DeleteObject(relation_Channel_ExtendAttachment);
                ExtendAttachment extendAttachment = dc.ExtendAttachment.Where(t => t.Id == id).First();
                //删除所有数据模型下本扩展字段信息
                IQueryable<ExtendAttachmentValue> values = dc.ExtendAttachmentValue.Where(t => t.ExtendAttachmentId == extendAttachment.Id);
                foreach (ExtendAttachmentValue value in values)
                {
                    Relation_Information_ExtendAttachmentValue relation_Information_ExtendAttachmentValue = dc.Relation_Information_ExtendAttachmentValue.Where(r => r.ExtendAttachmentValueId == value.Id).First();
                    dc.DeleteObject(relation_Information_ExtendAttachmentValue);
                }
                foreach (ExtendAttachmentValue value in values)
                {
                    dc.DeleteObject(value);
                }
                //最后删除次扩展字段自身
                dc.DeleteObject(extendAttachment);
                dc.SaveChanges();
                Response.Redirect("ChannelSet.aspx?Id=" + channelId.ToString());
                #endregion
            }
            catch (Exception ex)
            {
                // JavaScriptStringEncode escapes quotes and line breaks in the message so they do
                // not end the alert's string literal early.
                ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt0", "alert('" + HttpUtility.JavaScriptStringEncode(ex.Message) + "');", true);
            }
        }
    }
}
