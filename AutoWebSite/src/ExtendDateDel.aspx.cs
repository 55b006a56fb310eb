/*
 * Confirms and performs removal of an extend field from a channel. Page_Load validates Id and
 * ChannelId on every request, postbacks included, ending the response with an alert when a value
 * is non-numeric, zero, or matches no ExtendDate, Channel or linking row. The button handlers then
 * run with those checked fields. Button1_Click stages the deletions, commits them with a single
 * SaveChanges and returns to ChannelSet.aspx.
 */
using System;
using System.Data;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.IO;

using AutoWebClass;

namespace AutoWebSite.Admin
{
    public partial class ExtendDateDel : System.Web.UI.Page
    {
        /// <summary>
        /// Entity context per page instance; the lookups and the staged deletions share it until
        /// SaveChanges.
        /// </summary>
        AutoWebClass.AutoWebSiteEntities dc = new AutoWebClass.AutoWebSiteEntities(System.Configuration.ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
        /// <summary>
        /// Fields are not kept between requests, so Page_Load refills them from the query string
        /// before the click handlers read them.
        /// </summary>
        private int id = 0, channelId = 0;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["Id"] == null || Request.QueryString["Id"].ToString().Length == 0)
            {
                id = 0;
            }
            else
            {
                // The pattern accepts digits only, so signs and spaces are rejected. A digit
                // string above Int32.MaxValue still passes and makes Convert.ToInt32 throw
                // OverflowException.
                if (!System.Text.RegularExpressions.Regex.IsMatch(Request.QueryString["Id"].ToString(), "^[0-9]*$"))
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('Id只能为数字');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                id = Convert.ToInt32(Request.QueryString["Id"].ToString());
            }

            if (Request.QueryString["ChannelId"] == null || Request.QueryString["ChannelId"].ToString().Length == 0)
            {
                channelId = 0;
            }
            else
            {
                if (!System.Text.RegularExpressions.Regex.IsMatch(Request.QueryString["ChannelId"].ToString(), "^[0-9]*$"))
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('ChannelId只能为数字');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                channelId = Convert.ToInt32(Request.QueryString["ChannelId"].ToString());
            }
            // Missing or empty parameters were mapped to 0 above, so this catches both the absent
            // case and an explicit 0.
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
            // Each Response.End stops at the first failing check, so the First() lookups after
            // these checks find their rows.
            if (dc.ExtendDate.Where(t => t.Id == id).Count() == 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('Id不能为0');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            if (dc.Channel.Where(c => c.Id == channelId).Count() == 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('ChannelId不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }

            if (dc.Relation_Channel_ExtendDate.Where(r => r.ChannelId == channelId && r.ExtendDateId == id).Count() == 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('Relation_Channel_ExtendDate不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }


            if (!IsPostBack)
            {
                // Set only on the first request; on postback the label keeps its text through view
                // state.
                Label1.Text = dc.Channel.Where(c => c.Id == channelId).First().Title + " 频道所属的 " + dc.ExtendDate.Where(t => t.Id == id).First().Title + " 扩展字段";
            }
        }
        protected void Page_PreInit(object sender, EventArgs e)
        {
            string theme = "";
            //获得cookie   
            HttpCookie preferences = Request.Cookies["Preferences"];
            if (preferences != null)
            {
                try
                {
                    theme = preferences["Theme"].ToString();
                    DirectoryInfo dir = new DirectoryInfo(Server.MapPath("/App_Themes/" + theme));
                    if (dir.Exists)
                    {
                        this.Page.Theme = Request.Cookies["Preferences"]["Theme"];
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Returns to the channel settings page for the validated channelId without deleting
        /// anything.
        /// </summary>
        protected void Button2_Click(object sender, EventArgs e)
        {
            Response.Redirect("ChannelSet.aspx?Id=" + channelId.ToString());
        }
        /// <summary>
        /// Stages deletion of the channel link, then of the first information link row for each
        /// value of the field, then the values and the field. Nothing is written until SaveChanges.
        /// A value with no link row makes First() throw, and the catch shows the exception message
        /// as a browser alert.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            try
            {
                Relation_Channel_ExtendDate relation_Channel_ExtendDate = dc.Relation_Channel_ExtendDate.Where(r => r.ChannelId == channelId && r.ExtendDateId == id).First();
                dc.DeleteObject(relation_Channel_ExtendDate);

                ExtendDate extendDate = dc.ExtendDate.Where(t => t.Id == id).First();
                var ExtendDateValues = dc.ExtendDateValue.Where(t => t.ExtendDateId == extendDate.Id);
                foreach (var item in ExtendDateValues)
                {
                    var Relation_Information_ExtendDateValue = dc.Relation_Information_ExtendDateValue.Where(r => r.ExtendDateValueId == item.Id).First();
                    dc.DeleteObject(Relation_Information_ExtendDateValue);
                }
                // Enumerating the same query again reads the values from the database a second
                // time.
                foreach (var extendDateValue in ExtendDateValues)
                {
                    dc.DeleteObject(extendDateValue);
                }
                dc.DeleteObject(extendDate);

                dc.SaveChanges();
                Response.Redirect("ChannelSet.aspx?Id=" + channelId.ToString());
            }
            catch (Exception err)
            {
                System.Web.UI.ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt0", "alert('" + err.Message + "');", true);
            }
        }
    }
}
