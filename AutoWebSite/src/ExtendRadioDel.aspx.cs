/*
 * Detaches an ExtendRadio field from a channel and deletes the field along with its items and
 * stored values. On every request Page_Load parses Id and ChannelId from the query string. It ends
 * the response with an alert unless both are numeric, non-zero, present in their tables and linked
 * by a Relation_Channel_ExtendRadio row. On the first view it puts the channel and field titles in
 * Label1. Button1 stages every deletion on the shared context and commits them with one
 * SaveChanges before returning to ChannelSet.aspx, while Button2 returns without changes. An
 * exception raised before SaveChanges is shown as an alert, and no deletion reaches the database.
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
    public partial class ExtendRadioDel : System.Web.UI.Page
    {
        /// <summary>
        /// Left at 0 for a missing or empty query value. Page_Load then ends the request, so the
        /// click handlers always work with a non-zero id.
        /// </summary>
        private int id = 0;
        private int channelId = 0;

        /// <summary>
        /// One context per page instance, and so per request. The Page_Load checks and every
        /// DeleteObject in Button1_Click use it.
        /// </summary>
        AutoWebSiteEntities dc = new AutoWebSiteEntities(System.Configuration.ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["Id"] == null || Request.QueryString["Id"].ToString().Length == 0)
            { id = 0; }
            else
            {
                // Digits only. "0" passes and is rejected by the zero check below. A digit string
                // beyond int range passes but makes Convert.ToInt32 throw OverflowException.
                if (!System.Text.RegularExpressions.Regex.IsMatch(Request.QueryString["Id"].ToString(), "^[0-9]*$"))
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('Id只能为数字');");
                    Response.Write("</SCRIPT>");
                    // Response.End stops the request, so no later check or handler runs after a
                    // failed test.
                    Response.End();
                }
                else
                {
                    id = Convert.ToInt32(Request.QueryString["Id"].ToString());
                }
            }
            if (Request.QueryString["ChannelId"] == null || Request.QueryString["ChannelId"].ToString().Length == 0)
            { channelId = 0; }
            else
            {
                if (!System.Text.RegularExpressions.Regex.IsMatch(Request.QueryString["ChannelId"].ToString(), "^[0-9]*$"))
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
            if (dc.ExtendRadio.Where(t => t.Id == id).Count() <= 0)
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
            // Requires the field to be linked to this channel. A valid Id that belongs to another
            // channel stops here.
            if (dc.Relation_Channel_ExtendRadio.Where(r => r.ChannelId == channelId && r.ExtendRadioId == id).Count() <= 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('Relation_Channel_ExtendRadio不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            if (!Page.IsPostBack)
            {
                // Filled only on the first view, from the channel title and the field title joined
                // by fixed text.
                Label1.Text = dc.Channel.Where(c => c.Id == channelId).First().Title + " 频道所属的 " + dc.ExtendRadio.Where(t => t.Id == id).First().Title + " 扩展字段";
            }

        }
        protected void Page_PreInit(object sender, System.EventArgs e)
        {
            // The theme must be chosen in PreInit, and the cookie's Theme value is used only if a
            // matching folder exists under /App_Themes. A missing key or any other exception is
            // swallowed and the default theme stays.
            HttpCookie aCookie = Request.Cookies["Preferences"];
            if (aCookie != null)
            {
                try
                {
                    System.IO.DirectoryInfo theme1 = new System.IO.DirectoryInfo(Server.MapPath("/App_Themes/" + aCookie["Theme"].ToString()));
                    if (theme1.Exists)
                    {
                        Page.Theme = aCookie["Theme"];
                    }
                }
                catch
                {
                }
            }
        }
        protected void Button2_Click(object sender, EventArgs e)
        {
            // Uses the channelId that Page_Load parsed during this same postback.
            Response.Redirect("ChannelSet.aspx?Id=" + channelId.ToString());
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            try
            {
                // 先删除 关系表 中的 Relation_Channel_ExtendRadio 信息
                Relation_Channel_ExtendRadio relation_channel_extendradio = dc.Relation_Channel_ExtendRadio.Where(r => r.ChannelId == channelId && r.ExtendRadioId == id).First();
                // Only marked here. Nothing is written until SaveChanges, so a throw at any later
                // step leaves all rows untouched.
                dc.DeleteObject(relation_channel_extendradio);

                // 再删除 关系表 中的 Relation_Information_ExtendRadioValue 信息 和 ExtendRadioValue 信息
                ExtendRadio extendRadio = dc.ExtendRadio.Where(t => t.Id == id).First();
                // This query is deferred and runs again at each foreach below. It still returns
                // the same rows then, because deletions are staged rather than executed.
                var extendRadioValues = dc.ExtendRadioValue.Where(t => t.ExtendRadioId == extendRadio.Id);
                foreach (var extendRadioValue in extendRadioValues)
                {
                    // Stages only the first information link for each value. A value without one
                    // makes First() throw, and the catch then shows the message with nothing
                    // saved.
                    Relation_Information_ExtendRadioValue relation_information_extendradiovalue = dc.Relation_Information_ExtendRadioValue.Where(r => r.ExtendRadioValueId == extendRadioValue.Id).First();
                    dc.DeleteObject(relation_information_extendradiovalue);
                }
                foreach (ExtendRadioValue extendRadioValue in extendRadioValues)
                {
                    dc.DeleteObject(extendRadioValue);
                }

                // 再删除 ExtendRadioItem 信息
                var extendRadioItems = dc.ExtendRadioItem.Where(r => r.ExtendRadioId == extendRadio.Id);
                // Every item row for this field is staged. An empty result stages nothing and the
                // steps that follow still run.
                foreach (var extendRadioItem in extendRadioItems)
                {
                    dc.DeleteObject(extendRadioItem);
                }

                // 再删除 ExtendRadio 信息
                dc.DeleteObject(extendRadio);

                // 保存删除
                dc.SaveChanges();

                // 返回列表页
                Response.Redirect("ChannelSet.aspx?Id=" + channelId.ToString());
            }
            catch (Exception ex)
            {
                // JavaScriptStringEncode escapes quotes and line breaks in the exception message
                // so the alert string stays intact. The final true adds the surrounding script
                // tags.
                ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt0", "alert('" + HttpUtility.JavaScriptStringEncode(ex.Message) + "');", true);
            }
        }
    }
}
