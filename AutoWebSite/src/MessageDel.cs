/*
 * Deletes a single user message from the admin area. Page_Load first requires DataAccess.RoleCheck
 * to pass for the signed-in administrator. It then parses the optional Page and Id query values,
 * and on the first request loads the message and shows its send time in Label1. Button1_Click
 * opens its own context, deletes the message and returns to MessageList.aspx at the same list
 * page. Button2_Click returns there without deleting.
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
    public class MessageDel : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected Label Label1;
        protected Button Button1;
        protected Button Button2;

        int id = 0;
        
        /// <summary>
        /// The list page to return to; it stays 0 when the query has no Page value.
        /// </summary>
        int page = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            // The permission check runs before any query parsing, on postbacks too, and uses the
            // Id of the Administrator found by the current user's name.
            if (!DataAccess.RoleCheck(5, 0, 3, DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.Id, true))
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('对不起，您没有权限执行此项操作！');");
                Response.Write("</SCRIPT>");
                Response.End();
            }

            if (Request.QueryString["Page"] == null || Request.QueryString["Page"].ToString().Length == 0)
            {
                page = 0;
            }
            else
            {
                // Only digits pass; any other character ends the response with an alert.
                if (!Regex.IsMatch(Request.QueryString["Page"].ToString(), "^[0-9]*$"))
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('Page只能为数字');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    page = Convert.ToInt32(Request.QueryString["Page"].ToString());
                }
            }
            // A missing Id leaves 0 and is not rejected here, so the First call below throws
            // unless a message with Id 0 exists.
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
            if (!this.Page.IsPostBack)
            {
                // The context is local to this branch, so Button1_Click must create its own and
                // load the message again before it can delete it.
                AutoWebSiteEntities dc = new AutoWebSiteEntities(System.Configuration.ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
                AutoWebClass.Message info = (from a in dc.Message where a.Id == id select a).First();
                // SendTime is formatted with ToString, so the label follows the server's current
                // culture.
                Label1.Text = info.SendTime.ToString() + "的用户消息";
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
            Response.Redirect("MessageList.aspx?Page=" + page.ToString());
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            try
            {
                AutoWebSiteEntities dc = new AutoWebSiteEntities(System.Configuration.ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
                AutoWebClass.Message info = (from a in dc.Message where a.Id == id select a).First();
                dc.DeleteObject(info);
                // DeleteObject only marks the entity; the row is removed when SaveChanges runs.
                dc.SaveChanges();
                Response.Redirect("MessageList.aspx?Page=" + page.ToString());
            }
            catch (Exception f)
            {
                // A missing message or a database error is reported as a browser alert and the
                // page stays open.
                ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt0", "alert('" + f.Message + "');", true);
            }
        }
    }
}
