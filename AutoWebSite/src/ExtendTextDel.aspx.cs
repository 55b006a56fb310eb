/*
 * Removes one text extension field from a channel together with every stored value of that field.
 * Page_PreInit picks a theme from the Preferences cookie. On every request, Page_Load reads Id and
 * ChannelId from the query string. When Id is non-zero, it stops the page if ChannelId is zero or
 * malformed, or if the field, the channel or their link row is missing. Button1_Click then marks
 * the link, each value's information link, the values and the field for deletion and commits them
 * in one SaveChanges, while Button2_Click goes back to ChannelSet.aspx.
 */
using System;
using System.Linq;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using AutoWebClass;
namespace AutoWebSite.Admin
{
    public partial class ExtendTextDel : System.Web.UI.Page
    {
        /// <summary>
        /// Created with the page, so each request, including each postback, works with a fresh
        /// context.
        /// </summary>
        private AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
        private int id = 0;
        private int channelId = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["Id"] == null || Request.QueryString["Id"].ToString().Length == 0)
            {
                this.id = 0;
            }
            else
            {
                // Only digits pass, so "1a" ends the request, while a digit string too large for
                // Int32 passes and then makes Convert.ToInt32 throw.
                if (!Regex.IsMatch(Request.QueryString["Id"].ToString(), "^[0-9]*$"))
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('Id只能为数字');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                    this.id = System.Convert.ToInt32(Request.QueryString["Id"].ToString());
            }
            if (Request.QueryString["ChannelId"] == null || Request.QueryString["ChannelId"].ToString().Length == 0)
            {
                this.channelId = 0;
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
                    this.channelId = System.Convert.ToInt32(Request.QueryString["ChannelId"].ToString());
            }
            // A missing or zero Id does not end the request. It only queues an alert and skips
            // every check below, so the page still renders; a later Button1_Click then finds no
            // matching link, First throws, and the catch shows that error.
            if (this.id == 0)
            {
                ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt1", "alert('Id不能为0');", true);
            }
            else
            {
                // Unlike the Id case, a zero ChannelId ends the request at once; because
                // Response.End stops execution, the checks that follow need no else branches.
                if (this.channelId == 0)
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('ChannelId不能为0');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                if (dc.ExtendText.Where(t => t.Id == id).Count() == 0)
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('Id不存在');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                if (dc.Channel.Where(c => c.Id == this.channelId).Count() == 0)
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('ChannelId不存在');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                // The field and the channel can both exist without being linked, and only a link
                // row for this exact pair lets the delete proceed.
                if (dc.Relation_Channel_ExtendText.Where(r => r.ChannelId == this.channelId && r.ExtendTextId == this.id).Count() == 0)
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('Relation_Channel_ExtendText不存在');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                // Filled only on the first request; on postback the label keeps its earlier text
                // through view state, while the checks above still run each time.
                if (!Page.IsPostBack)
                {
                    this.Label1.Text = dc.Channel.Where(c => c.Id == this.channelId).First().Title + " 频道所属的 " + dc.ExtendText.Where(t => t.Id == this.id).First().Title + " 扩展字段";
                }
            }
        }

        /// <summary>
        /// Applies a cookie-chosen theme only when it names an existing folder directly inside
        /// /App_Themes/; any failure leaves the default theme.
        /// </summary>
        protected void Page_PreInit(object sender, System.EventArgs e)
        {
            HttpCookie myCookieObj = Request.Cookies["Preferences"];
            if (myCookieObj != null)
            {
                try
                {
                    string theme = myCookieObj["Theme"].ToString();
                    System.IO.DirectoryInfo themesDir = new System.IO.DirectoryInfo(Server.MapPath("/App_Themes/"));
                    System.IO.DirectoryInfo tDir = new System.IO.DirectoryInfo(System.IO.Path.Combine(themesDir.FullName, theme));
                    if (tDir.Exists && tDir.Parent != null
                        && string.Equals(tDir.Parent.FullName.TrimEnd(System.IO.Path.DirectorySeparatorChar), themesDir.FullName.TrimEnd(System.IO.Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase))
                    {
                        this.Page.Theme = theme;
                    }
                }
                catch { }
            }
        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            Response.Redirect("ChannelSet.aspx?Id=" + this.channelId.ToString());
        }
        /// <summary>
        /// Deletions are only marked on the context until SaveChanges, so if anything before that
        /// call throws, no row is removed.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            try
            {
                var relation = dc.Relation_Channel_ExtendText.Where(r => r.ChannelId == this.channelId && r.ExtendTextId == this.id).First();
                dc.DeleteObject(relation);
                var et = dc.ExtendText.Where(t => t.Id == this.id).First();
                // ets is a query, not a list, so each foreach below runs it against the database
                // again; since the first loop marks only the information links, the second run
                // still returns the same values.
                var ets = dc.ExtendTextValue.Where(t => t.ExtendTextId == et.Id);
                foreach (var etv in ets)
                {
                    // First throws when a value has no Relation_Information_ExtendTextValue row,
                    // which sends control to the catch before anything is saved; when a value has
                    // several such rows, only the first is marked.
                    var ReIETV = dc.Relation_Information_ExtendTextValue.Where(r => r.ExtendTextValueId == etv.Id).First();
                    dc.DeleteObject(ReIETV);
                }
                // Values are marked after their information links, and the field after its values,
                // so all dependent rows are queued before the row they reference.
                foreach (var etv in ets)
                {
                    dc.DeleteObject(etv);
                }
                dc.DeleteObject(et);
                dc.SaveChanges();
                Response.Redirect("ChannelSet.aspx?Id=" + this.channelId.ToString());
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing row making First throw, is shown as a browser
                // alert built from the exception message, and the user stays on this page.
                ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt0", "alert('" + ex.Message + "');", true);
            }
        }
    }
}
