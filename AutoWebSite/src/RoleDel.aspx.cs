/*
 * Deletes a role together with the rows linking it to administrators, to users and to rules.
 * Page_Load runs on every request and ends the response unless the signed-in administrator has
 * IfMaster true. It then parses the Page and Id query values into fields that the button handlers
 * use later in the same request. On the first request it shows the role's Title, or alerts and
 * ends if no role has that Id. Button1 removes the dependent rows and the role in one SaveChanges
 * and returns to RoleList.aspx; Button2 returns without deleting.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text.RegularExpressions;
using AutoWebClass;
using System.IO;
namespace AutoWebSite.Admin
{
    public class RoleDel : System.Web.UI.Page
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::System.Web.UI.WebControls.Button Button2;

        /// <summary>
        /// Not kept between requests; Page_Load fills both before either click handler runs.
        /// </summary>
        private int id = 0;
        private int page = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            var admins = DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name);
            Administrator admin = admins.Administrator;
            // A null IfMaster is treated like false, so only an explicit true lets the page
            // continue; this check comes before any query value is read.
            if (admin.IfMaster == false || admin.IfMaster == null)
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
                // Empty values were already sent to 0 above, so this only rejects values
                // containing a non-digit character.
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
                // Each method creates its own context; this one is only used to read the title for
                // display.
                AutoWebSiteEntities aw = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
                Role r = aw.Role.Where(a => a.Id == id).FirstOrDefault();
                if (r != null)
                {
                    Label1.Text = r.Title;
                }
                else
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('Id不存在');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
            }
        }
        /// <summary>
        /// Same cookie-driven theme choice as the other admin pages: the name is used only if its
        /// folder exists, and failures leave the default theme.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {

            HttpCookie myCookie = Request.Cookies["Preferences"];
            if (myCookie != null)
            {
                try
                {
                    DirectoryInfo TempDirectoryInfo = new DirectoryInfo(Server.MapPath("/App_Themes/" + myCookie["Theme"].ToString()));
                    if (TempDirectoryInfo.Exists)
                    {
                        this.Page.Theme = myCookie["Theme"];
                    }
                }
                catch
                {

                }
            }
        }
        protected void Button2_Click(object sender, EventArgs e)
        {
            Response.Redirect("RoleList.aspx?Page=" + this.page.ToString());
        }

        protected void Button1_Click(object sender, EventArgs e)
        {

            try
            {

                AutoWebSiteEntities aw = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
                Role r = aw.Role.Where(a => a.Id == this.id).FirstOrDefault();
                if (r == null)
                {
                    // A missing role is reported through a startup script on the next render
                    // rather than by ending the response, and nothing is deleted.
                    ScriptManager.RegisterStartupScript(this.Button1, this.Button1.GetType(), "Alt1", "alert('Id不存在');", true);
                    return;
                }


                // Ids are gathered first and each row is then reloaded and deleted by Id, so no
                // deletion happens while the role's navigation collection is being enumerated.
                ArrayList ids1 = new ArrayList();
                foreach (Relation_Role_Administrator rr in r.Relation_Role_Administrator)
                {
                    Relation_Role_Administrator rra = rr;
                    ids1.Add(rra.Id);
                }
                if (ids1.Count > 0)
                {
                    for (int i = 0; i < ids1.Count; i++)
                    {
                        int k = Convert.ToInt32(ids1[i]);
                        // A row that no longer exists comes back null and is skipped.
                        Relation_Role_Administrator rra = aw.Relation_Role_Administrator.Where(a => a.Id == k).FirstOrDefault();
                        if (rra != null)
                        {
                            aw.DeleteObject(rra);
                        }
                    }
                }
                // The same collect-then-delete pattern, applied to the role's user links.
                ArrayList ids2 = new ArrayList();
                foreach (Relation_Role_Users rr in r.Relation_Role_Users)
                {
                    Relation_Role_Users rra = rr;
                    ids2.Add(rra.Id);
                }
                if (ids2.Count > 0)
                {
                    for (int i = 0; i < ids2.Count; i++)
                    {
                        int k = Convert.ToInt32(ids2[i]);
                        Relation_Role_Users rra = aw.Relation_Role_Users.Where(a => a.Id == k).FirstOrDefault();
                        if (rra != null)
                        {
                            aw.DeleteObject(rra);
                        }
                    }
                }
                // And once more for the role's rules.
                ArrayList ids3 = new ArrayList();
                foreach (RoleRule rr in r.RoleRule)
                {
                    RoleRule rra = rr;
                    ids3.Add(rra.Id);
                }
                if (ids3.Count > 0)
                {
                    for (int i = 0; i < ids3.Count; i++)
                    {
                        int k = Convert.ToInt32(ids3[i]);
                        RoleRule rra = aw.RoleRule.Where(a => a.Id == k).FirstOrDefault();
                        if (rra != null)
                        {
                            aw.DeleteObject(rra);
                        }
                    }
                }
                // The role itself is marked last, after every dependent row; SaveChanges then
                // sends all the deletions together, and if it throws, the catch below shows the
                // message and no redirect takes place.
                aw.DeleteObject(r);
                aw.SaveChanges();
                Response.Redirect("RoleList.aspx?Page=" + page.ToString());

            }
            catch (Exception err)
            {
                // err.Message is placed into the alert text as is.
                ScriptManager.RegisterStartupScript(this.Button1, this.Button1.GetType(), "Alt0", "alert('" + err.Message + "');", true);
            }
        }
    }
}
