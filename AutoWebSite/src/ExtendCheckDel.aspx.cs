/*
 * Confirms and carries out the deletion of a check-type extension field from a channel. Page_Load
 * reads Id and ChannelId from the query string. It ends the request with an alert unless both are
 * positive numbers naming an existing ExtendCheck, an existing Channel and a link between them. On
 * the first visit it shows which field of which channel will be removed. Button1 deletes the link,
 * the field's stored values with their information links, its items and the field itself in one
 * save; Button2 returns to the channel settings page.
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
using System.IO;
using System.Text.RegularExpressions;
using AutoWebClass;
using System.Data.Linq;
using System.Linq;

namespace AutoWebSite.Admin
{
    public class ExtendCheckDel : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected Label Label1;
        protected Button Button1;
        protected Button Button2;

        AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());

        /// <summary>
        /// Both ids are parsed from the query string again on every request, postbacks included,
        /// because the button handlers rely on them.
        /// </summary>
        private Int32 id = 0;
        private Int32 channelId = 0;


        protected void Page_Load(object sender, EventArgs e)
        {

            #region 初始化
            // A missing or empty parameter leaves 0, which the checks below reject.
            if (Request.QueryString["Id"] == null || Request.QueryString["Id"].ToString().Length == 0)
            {
                id = 0;

            }
            else
            {

                // The pattern admits digits only, so "12" passes, "007" becomes 7, and "-3" or
                // "1a" stop the page. An empty string would match but is caught by the length test
                // above.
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
            // Response.End stops the page on each failed check, so later checks run only after
            // earlier ones pass.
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

            if (dc.ExtendCheck.Where(t => t.Id == id).Count() <= 0)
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
            // The field must belong to this channel, not merely exist.
            if (dc.Relation_Channel_ExtendCheck.Where(r => r.ChannelId == channelId && r.ExtendCheckId == id).Count() <= 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('Relation_Channel_ExtendCheck不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }

            // The label is filled only on the first visit; on a postback it keeps its earlier
            // text.
            if (!this.IsPostBack)
            {

                Label1.Text = dc.Channel.Where(c => c.Id == channelId).First().Title + " 频道所属的 " + dc.ExtendCheck.Where(t => t.Id == id).First().Title + " 扩展字段";

            }
            #endregion
        }
        protected void Page_PreInit(object sender, EventArgs e)
        {

            HttpCookie userPreferencesCookie = Request.Cookies["Preferences"];

            if (userPreferencesCookie != null)
            {                                                                          //存在Cookie

                try
                {
                    DirectoryInfo di = new DirectoryInfo(Server.MapPath("/App_Themes/" + userPreferencesCookie["Theme"].ToString()));
                    if (di.Exists) { Page.Theme = userPreferencesCookie["Theme"]; }
                }
                catch
                {
                }
            }

        }
        protected void Button2_Click(object sender, EventArgs e)
        {
            Response.Redirect("ChannelSet.aspx?Id=" + channelId);
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            try
            {
                //删除 Relation_Channel_ExtendCheck
                Relation_Channel_ExtendCheck r_c = dc.Relation_Channel_ExtendCheck.Where(r => r.ChannelId == channelId && r.ExtendCheckId == id).First();
                // DeleteObject only marks rows for deletion; nothing reaches the database until
                // SaveChanges below.
                dc.DeleteObject(r_c);


                //删除 ExtendCheck             
                //删除 ExtendCheckItem 其中每个Item挂载下的所有值和关系
                ExtendCheck extendCheck = dc.ExtendCheck.Where(t => t.Id == id).First();

                //删除 Relation_Information_ExtendCheckValue
                //删除 ExtendCheckValue
                var et1 = dc.ExtendCheckValue.Where(t => t.ExtendCheckId == extendCheck.Id);
                foreach (ExtendCheckValue t in et1)
                {
                    // For each value, First takes one matching information link and marks it. A
                    // value with no link makes First throw, which the catch below reports.
                    Relation_Information_ExtendCheckValue relation = dc.Relation_Information_ExtendCheckValue.Where(r => r.ExtendCheckValueId == t.Id).First();
                    dc.DeleteObject(relation);
                }
                // Values are marked after their links, and items and the field last, so that every
                // dependent row is in the same change set as the field.
                foreach (ExtendCheckValue t in et1)
                {
                    dc.DeleteObject(t);
                }

                var et2 = dc.ExtendCheckItem.Where(r => r.ExtendCheckId == extendCheck.Id);
                foreach (ExtendCheckItem t in et2)
                {
                    dc.DeleteObject(t);
                }

                dc.DeleteObject(extendCheck);


                // A single SaveChanges commits every marked deletion; if anything throws before or
                // during it, the redirect is skipped.
                dc.SaveChanges();

                Response.Redirect("ChannelSet.aspx?Id=" + channelId);
            }
            catch (Exception ex)
            {
                // The exception message is shown in a browser alert through a startup script
                // registered on Button1.
                System.Web.UI.ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt0", "alert('" + ex.Message + "');", true);
            }
        }
    }
}
