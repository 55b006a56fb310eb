/*
 * Lets a master administrator rename a role. Page_Load first ends the response with an alert
 * unless the signed-in user's administrator record has IfMaster set, then parses Page and Id from
 * the query string, rejecting non-digit values and an Id with no matching role. Button1 saves the
 * trimmed title, and both buttons return to RoleList.aspx at the page number passed in.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using AutoWebClass;

namespace AutoWebSite.Admin
{
    public partial class RoleModi : System.Web.UI.Page
    {
        AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
        int id = 0;
        /// <summary>
        /// Only carried through to the return link so the list reopens on the same page; 0 when
        /// absent.
        /// </summary>
        int page = 0;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Checked before any parameter, so a non-master user gets only this alert.
            if (AutoWebClass.DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.IfMaster == true)
            {
            }
            else
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('仅限超级管理员操作');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            if (Request.QueryString["Page"] == null || Request.QueryString["Page"].ToString().Length == 0)
            {
                page = 0;
            }
            else
            {
                if (!System.Text.RegularExpressions.Regex.IsMatch(Request.QueryString["Page"].ToString(), @"^[0-9]*$"))
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('Page只能为数字');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    // Page may be any digit string within int range; it is not checked against the
                    // list's page count.
                    page = Convert.ToInt32(Request.QueryString["Page"].ToString());
                }
            }
            // An absent Id becomes 0, which then fails the role lookup below rather than being
            // rejected separately.
            if (Request.QueryString["Id"] == null || Request.QueryString["Id"].ToString().Length == 0)
            {
                id = 0;
            }
            else
            {
                if (!System.Text.RegularExpressions.Regex.IsMatch(Request.QueryString["Id"].ToString(), @"^[0-9]*$"))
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
            Role role = dc.Role.Where(r => r.Id == id).FirstOrDefault();
            if (role == null)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('Id不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            // Filled only on first load so the typed title survives the postback.
            if (!this.Page.IsPostBack)
            {
                TextBox3.Text = role.Title;
            }
        }

        /// <summary>
        /// Theme must be set in PreInit; a cookie theme is used only when its App_Themes folder
        /// exists, and errors are swallowed so the default theme stays.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            HttpCookie userPref = Request.Cookies["Preferences"];
            if (userPref != null)
            {
                try
                {
                    System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(Server.MapPath("/App_Themes/" + userPref["Theme"].ToString()));
                    if (di.Exists) { this.Page.Theme = userPref["Theme"]; }
                }
                catch
                { }
            }
        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            Response.Redirect("RoleList.aspx?Page=" + page.ToString());
        }

        /// <summary>
        /// Looks the role up again in this request; if it is gone, an alert is registered and the
        /// page stays instead of redirecting.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            Role role = dc.Role.Where(r => r.Id == id).FirstOrDefault();
            if (role == null)
            {
                ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt1", "alert('Id不存在');", true);
            }
            else
            {
                role.Title = TextBox3.Text.Trim();
                dc.SaveChanges();
                Response.Redirect("RoleList.aspx?Page=" + page.ToString());
            }
        }
    }
}
