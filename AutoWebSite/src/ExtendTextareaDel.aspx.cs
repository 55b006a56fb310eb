/*
 * Confirms and performs removal of a text-area extension field from a channel. Page_Load needs a
 * positive Id for the field and a positive ChannelId for the channel, and ends the response with
 * an alert unless both rows and the link between them exist; on the first load it describes the
 * target in Label1. Button1_Click marks for deletion the channel link, one information link per
 * stored value, the stored values and the field itself, and commits them in one save.
 * Button2_Click returns to the channel's settings without deleting. The ids live in fields
 * refilled by Page_Load on each request and share one context with the click handler.
 */
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AutoWebClass;
using System.IO;
using System.Text.RegularExpressions;
using System.Configuration;
using System.Web.UI.HtmlControls;
using System.Xml.XPath;

namespace AutoWebSite.Admin
{
    public class ExtendTextareaDel : Page
    {
        protected HtmlForm form1;
        protected Label Label1;
        protected Button Button1;
        protected Button Button2;

        /// <summary>
        /// Id of the text-area field; 0 means the Id query value was absent or empty and is refused
        /// below.
        /// </summary>
        int id = 0;
        int channelId = 0;
        AutoWebClass.AutoWebSiteEntities dc = new AutoWebClass.AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["Id"] == null || Request.QueryString["Id"].ToString().Length == 0)
            {
                id = 0;
            }
            else
            {
                if (!Regex.IsMatch(Request.QueryString["Id"].ToString(), "^[0-9]*$"))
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

            // The zero checks come before the database lookups, so a missing id never reaches a
            // query.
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

            if (dc.ExtendTextarea.Where(t => t.Id == id).Count() <= 0)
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
            // Besides both rows existing, the field must be linked to this channel; the Id of a
            // field that is not linked to this channel stops here.
            if (dc.Relation_Channel_ExtendTextarea.Where(r => r.ChannelId == channelId && r.ExtendTextareaId == id).Count() <= 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('Relation_Channel_ExtendTextarea不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }

            // The label is built only on the first load, while the checks above still run on every
            // postback.
            if (!Page.IsPostBack)
            {
                Label1.Text = dc.Channel.Where(c => c.Id == channelId).First().Title + " 频道所属的 " + dc.ExtendTextarea.Where(t => t.Id == id).First().Title + " 扩展字段";
            }
        }

		protected void Page_PreInit(object sender, System.EventArgs e)
        {
            HttpCookie cookie;
            cookie = Request.Cookies["Preferences"];
            if (cookie != null)
            {
                try
                {
                    DirectoryInfo myDI = new DirectoryInfo(Server.MapPath("/App_Themes/" + cookie["Theme"].ToString()));
                    if (myDI.Exists)
                    {
                        Page.Theme = cookie["Theme"];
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
            try
            {
                // Page_Load runs its checks on this same request before the handler, so the link
                // row was already found to exist.
                AutoWebClass.Relation_Channel_ExtendTextarea relation_Channel_ExtendTextarea = dc.Relation_Channel_ExtendTextarea.Where(r => r.ChannelId == channelId && r.ExtendTextareaId == id).First();
                dc.DeleteObject(relation_Channel_ExtendTextarea);

                var extendTextarea = dc.ExtendTextarea.Where(t => t.Id == id).First();

                // This query is deferred and not materialized, so each of the two loops below
                // enumerates it separately.
                var extendTextareaValue = dc.ExtendTextareaValue.Where(t => t.ExtendTextareaId == extendTextarea.Id);

                foreach (var et in extendTextareaValue)
                {
                    // Only the first information link of each value is marked; First throws if a
                    // value has none, and the catch turns that into an alert.
                    var relation_Information_ExtendTextareaValue = dc.Relation_Information_ExtendTextareaValue.Where(r => r.ExtendTextareaValueId == et.Id).First();
                    dc.DeleteObject(relation_Information_ExtendTextareaValue);
                }
                // Values are marked after their information links and before the field, so the
                // rows referring to a value or to the field go in the same save.
                foreach (var item in extendTextareaValue)
                {
                    dc.DeleteObject(item);
                }
                dc.DeleteObject(extendTextarea);

                // Nothing is deleted until this single SaveChanges, which sends all the marked
                // deletions together.
                dc.SaveChanges();

                Response.Redirect("ChannelSet.aspx?Id=" + channelId.ToString());
            }
            catch (Exception ex)
            {
                // The exception message is JavaScript-string-encoded before it is placed inside
                // the quoted alert, so quotes or line breaks in it do not end the string early.
                ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt0", "alert('" + HttpUtility.JavaScriptStringEncode(ex.Message) + "');", true);
            }
        }
}
}
