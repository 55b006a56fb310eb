/*
 * Adds a textarea extension field to a channel from the admin area. Page_Load requires ChannelId
 * to be numeric, positive and to name an existing Channel; otherwise a script alert ends the
 * response. On success it writes the channel title followed by "/" into Label1. Button1_Click
 * builds the new ExtendTextarea and its channel link, saves both and redirects to ChannelSet.aspx,
 * and Button2_Click returns there without saving.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Text.RegularExpressions;
using System.Linq;
using System.Data.Linq;
using AutoWebClass;
using System.Data.Objects;

namespace AutoWebSite.Admin
{
    public class ExtendTextareaAdd : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected Label Label1;
        protected TextBox TextBox1;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected Button Button1;
        protected Button Button2;
        protected ValidationSummary ValidationSummary1;

        /// <summary>
        /// Set only by Page_Load, which runs before the click handlers on every postback.
        /// </summary>
        int channelId = 0;
        AutoWebSiteEntities dc = new AutoWebSiteEntities(System.Configuration.ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["ChannelId"] == null || Request.QueryString["ChannelId"].ToString().Length == 0)
            {
                channelId = 0;
            }
            else
            {
                // Only digits pass, so a sign or letter ends the response here and an over-long
                // digit string makes Convert.ToInt32 throw.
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

            // The regex already excludes negatives, so only zero reaches this branch, whether from
            // a missing value or from "0".
            if (channelId <= 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('ChannelId不能为0');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            else
            {
                if ((from c in dc.Channel where c.Id == channelId select c).Count() == 0)
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('扩展字段所属频道不存在');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    // This runs on postbacks too, so the label is rebuilt from the database on
                    // every request.
                    Label1.Text = (from c in dc.Channel where c.Id == channelId select c).First().Title + "/";
                }
            }
        }
        protected void Page_PreInit(object sender, EventArgs e)
        {
            HttpCookie cookie = Request.Cookies["Preferences"];
            if (cookie != null)
            {
                try
                {
                    DirectoryInfo di = new DirectoryInfo(Server.MapPath("/App_Themes/" + cookie["Theme"].ToString()));
                    if (di.Exists)
                    {
                        this.Page.Theme = cookie["Theme"];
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
        protected void Button1_Click(object sender, EventArgs e)
        {
            ExtendTextarea extendTextarea = new ExtendTextarea();
            // The text is trimmed before storing, so "  Notes " is saved as "Notes".
            extendTextarea.Title = TextBox1.Text.Trim();
            Relation_Channel_ExtendTextarea ct = new Relation_Channel_ExtendTextarea();
            ct.ChannelId = channelId;
            // ct reaches the context only through this navigation link. Adding extendTextarea adds
            // its related objects as well, so SaveChanges inserts both the field row and the
            // relation row.
            ct.ExtendTextarea = extendTextarea;
            dc.AddToExtendTextarea(extendTextarea);
            // No try/catch surrounds the save, so a database error goes to ASP.NET's normal error
            // handling instead of a script alert.
            dc.SaveChanges();
            Response.Redirect("ChannelSet.aspx?Id=" + channelId.ToString());
        }
    }
}
