/*
 * Deletes one integer extension field from a channel in the admin area. Page_Load reads Id and
 * ChannelId from the query string on every request. It stops the response with a script alert when
 * either value is non-numeric, zero or unknown, or when no Relation_Channel_ExtendInt row links
 * the two. Button1_Click removes the link row, one relation row per stored value, the values and
 * the field through the shared context dc, commits them with one SaveChanges and returns to
 * ChannelSet.aspx. Button2_Click returns there without changes.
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
    public class ExtendIntDel : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected Label Label1;
        protected Button Button1;
        protected Button Button2;

        /// <summary>
        /// Filled again by Page_Load on every request, postbacks included, because each request
        /// gets a new page instance; Button1_Click depends on that having already run.
        /// </summary>
        int id = 0;
        
        int channelId = 0;
        /// <summary>
        /// One context per page instance, shared by the checks in Page_Load and the deletes in
        /// Button1_Click, so every DeleteObject call is tracked here until SaveChanges.
        /// </summary>
        AutoWebSiteEntities dc = new AutoWebSiteEntities(System.Configuration.ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["Id"] == null || Request.QueryString["Id"].ToString().Length == 0)
            {
                id = 0;
            }
            else
            {
                // Only plain digits pass, so "12" becomes 12, while "-3" or "1a" ends the
                // response; a digit string beyond int range passes this test but makes
                // Convert.ToInt32 throw OverflowException.
                if (!Regex.IsMatch(Request.QueryString["Id"].ToString(), "^[0-9]*$"))
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('Id只能为数字');");
                    Response.Write("</SCRIPT>");
                    // Response.End stops the request here, so no later check or handler runs with
                    // a bad value.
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
            // Both a missing Id and a value such as "0" or "000" arrive here as 0.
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
            if ((from t in dc.ExtendInt where t.Id == id select t).Count() == 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('Id不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            if ((from c in dc.Channel where c.Id == channelId select c).Count() == 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('ChannelId不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            // Existence of both rows is not enough; the field must be linked to this particular
            // channel.
            if ((from r in dc.Relation_Channel_ExtendInt where r.ChannelId == channelId && r.ExtendIntId == id select r).Count() == 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('Relation_Channel_ExtendInt不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            // The label is filled only on the first GET, and view state keeps its text across
            // postbacks.
            if (!this.Page.IsPostBack)
            {
                Label1.Text = (from c in dc.Channel where c.Id == channelId select c).First().Title + " 频道所属的 " + (from t in dc.ExtendInt where t.Id == id select t).First().Title + " 扩展字段";
            }
        }
        protected void Page_PreInit(object sender, EventArgs e)
        {
            HttpCookie cookie = Request.Cookies["Preferences"];
            if (cookie != null)
            {
                try
                {
                    // The cookie's Theme value names a folder under /App_Themes and is applied
                    // only if that folder exists. A missing key or a bad path throws, and the
                    // empty catch leaves the default theme in place. The theme has to be set in
                    // PreInit for ASP.NET to use it.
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
            try
            {
                // First throws if the link disappeared after Page_Load's check; the catch below
                // then shows the message and nothing is saved.
                Relation_Channel_ExtendInt r1 = (from r in dc.Relation_Channel_ExtendInt where r.ChannelId == channelId && r.ExtendIntId == id select r).First();
                dc.DeleteObject(r1);
                ExtendInt extendInt = (from t in dc.ExtendInt where t.Id == id select t).First();
                // This stays a query rather than a list, so each foreach below runs it again; it
                // still returns every value because nothing is committed until SaveChanges.
                var ExtendIntValueId = from t in dc.ExtendIntValue where t.ExtendIntId == extendInt.Id select t;
                foreach (ExtendIntValue ExtendIntValueById in ExtendIntValueId)
                {
                    // Only the first relation row of each value is deleted, and a value with none
                    // makes First throw, which cancels the whole delete.
                    Relation_Information_ExtendIntValue l1 = (from r in dc.Relation_Information_ExtendIntValue where r.ExtendIntValueId == ExtendIntValueById.Id select r).First();
                    dc.DeleteObject(l1);
                }
                foreach (ExtendIntValue ExtendIntValueById in ExtendIntValueId)
                {
                    dc.DeleteObject(ExtendIntValueById);
                }
                dc.DeleteObject(extendInt);
                // The link row, the relation rows, the values and the field are all marked deleted
                // before this single commit.
                dc.SaveChanges();
                Response.Redirect("ChannelSet.aspx?Id=" + channelId.ToString());
            }
            catch (Exception f)
            {
                // The exception text is shown in the browser through a startup script registered
                // on Button1.
                ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt0", "alert('" + f.Message + "');", true);
            }
        }
    }
}
