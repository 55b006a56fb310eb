/*
 * Removes an ExtendMoney field from a channel, together with the values stored for it. On every
 * request Page_Load checks that Id and ChannelId are numeric and non-zero, that both rows exist,
 * and that a Relation_Channel_ExtendMoney row joins them. On the first view it fills Label1 with
 * the channel and field titles. Button1 stages deletion of the channel link, each value's
 * information link, the values and the field, then commits them with one SaveChanges and returns
 * to ChannelSet.aspx. Button2 returns without deleting, and an exception in Button1 is shown to
 * the user as an alert.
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
    public partial class ExtendMoneyDel : System.Web.UI.Page
    {
        private int id = 0;
        private int channelId = 0;

        /// <summary>
        /// This is a per-request context. Page_Load's checks and Button1_Click's staged deletions
        /// share it.
        /// </summary>
        AutoWebSiteEntities dc = new AutoWebSiteEntities(System.Configuration.ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["Id"] == null || Request.QueryString["Id"].ToString().Length == 0)
            { id = 0; }
            else
            {
                // Only digits pass. "0" is caught by the zero check below, and a digit string
                // beyond int range makes Convert.ToInt32 throw OverflowException.
                if (!System.Text.RegularExpressions.Regex.IsMatch(Request.QueryString["Id"].ToString(), "^[0-9]*$"))
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('Id只能为数字');");
                    Response.Write("</SCRIPT>");
                    // Response.End stops the request, so the checks act as a chain that halts at
                    // the first failure.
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
            // Checks that the field belongs to this particular channel, not just that both rows
            // exist.
            if (dc.Relation_Channel_ExtendMoney.Where(r => r.ChannelId == channelId && r.ExtendMoneyId == id).Count() <= 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('Relation_Channel_ExtendMoney不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            if (!Page.IsPostBack)
            {
                // Built only on the first view, by joining the channel title and the field title
                // with fixed text.
                Label1.Text = dc.Channel.Where(c => c.Id == channelId).First().Title + " 频道所属的 " + dc.ExtendMoney.Where(t => t.Id == id).First().Title + " 扩展字段";
            }

        }
        protected void Page_PreInit(object sender, System.EventArgs e)
        {
            // Applies the cookie's theme only if a matching folder exists under /App_Themes. Any
            // exception leaves the default theme in place.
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
            // channelId was filled by Page_Load earlier in this postback, so the return link
            // points at the same channel.
            Response.Redirect("ChannelSet.aspx?Id=" + channelId.ToString());
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            try
            {
                // DeleteObject only marks the entity. Nothing reaches the database until
                // SaveChanges below, so a throw before that point leaves every row in place.
                Relation_Channel_ExtendMoney relation_channel_extendmoney = dc.Relation_Channel_ExtendMoney.Where(r => r.ChannelId == channelId && r.ExtendMoneyId == id).First();
                dc.DeleteObject(relation_channel_extendmoney);
                ExtendMoney extendMoney = dc.ExtendMoney.Where(t => t.Id == id).First();
                // This query is deferred, so each foreach below runs it again. The rows are still
                // in the database then, because the deletions are only staged.
                var extendMoneyValues = dc.ExtendMoneyValue.Where(t => t.ExtendMoneyId == extendMoney.Id);
                foreach (var extendMoneyValue in extendMoneyValues)
                {
                    // Only the first matching information link for each value is staged. A value
                    // with no link makes First() throw, and the catch turns that into an alert
                    // before anything is saved.
                    Relation_Information_ExtendMoneyValue relation_information_extendmoneyvalue = dc.Relation_Information_ExtendMoneyValue.Where(r => r.ExtendMoneyValueId == extendMoneyValue.Id).First();
                    dc.DeleteObject(relation_information_extendmoneyvalue);
                }
                // Values are staged after their links, and the field after its values, so each
                // dependent row is marked before the row it refers to.
                foreach (ExtendMoneyValue extendMoneyValue in extendMoneyValues)
                {
                    dc.DeleteObject(extendMoneyValue);
                }
                dc.DeleteObject(extendMoney);
                dc.SaveChanges();
                Response.Redirect("ChannelSet.aspx?Id=" + channelId.ToString());
            }
            catch (Exception ex)
            {
                // JavaScriptStringEncode escapes quotes and line breaks in the message so the
                // alert string stays intact. The final true wraps the call in script tags.
                ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt0", "alert('" + HttpUtility.JavaScriptStringEncode(ex.Message) + "');", true);
            }
        }
    }
}
