/*
 * Confirms and performs the deletion of one administrator record, for super administrators only.
 * Page_Load runs on every request: it first stops non-master users, then reads Page and Id from
 * the query string into fields that both button handlers later use, and on first display it shows
 * the target's name. Button1_Click refuses to remove the last master. Otherwise it deletes the
 * target's role links, clears AdminId on its Information rows, deletes the record and saves once,
 * then returns to the list page.
 */
using System;
using System.Data;
using System.Configuration;
using System.Collections;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using AutoWebClass;
using System.Text.RegularExpressions;

namespace AutoWebSite.Admin
{
    public partial class AdministratorDel : System.Web.UI.Page
    {

        /// <summary>
        /// Key of the administrator to delete, taken from the query string; it stays 0 when Id is
        /// absent.
        /// </summary>
        private int id = 0;
        /// <summary>
        /// List page number that both buttons pass back to AdministratorList.aspx.
        /// </summary>
        private int page = 0;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Any IfMaster value other than true stops the request, and Response.End ends the
            // response, so nothing after it runs, including the click handlers.
            if (DataAccess.GetAdminByName(System.Web.HttpContext.Current.User.Identity.Name).Administrator.IfMaster != true)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('仅限超级管理员操作');");
                Response.Write("</SCRIPT>");
                Response.End();
            }

            if (Request.QueryString["Page"] == null || Request.QueryString["Page"].ToString().Length == 0)
            {
                this.page = 0;
            }
            else
            {
                // The pattern allows only digits; a digit string larger than the Int32 range still
                // passes and makes Convert.ToInt32 throw.
                if (!Regex.IsMatch(Request.QueryString["Page"].ToString(), @"^[0-9]*$"))
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('Page只能为数字');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    this.page = Convert.ToInt32(Request.QueryString["Page"].ToString());
                }
            }

            // Id is parsed the same way as Page. Both are re-read on every request, postbacks
            // included, because the fields are not kept between requests and Button1_Click depends
            // on them.
            if (Request.QueryString["Id"] == null || Request.QueryString["Id"].ToString().Length == 0)
            {
                this.id = 0;
            }
            else
            {
                if (!Regex.IsMatch(Request.QueryString["Id"].ToString(), @"^[0-9]*$"))
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('Id只能为数字');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    this.id = Convert.ToInt32(Request.QueryString["Id"].ToString());
                }
            }
            // Shows the target's name on first display only; First throws when no row has this Id,
            // which includes the default 0 when Id is missing.
            if (!this.Page.IsPostBack)
            {
                //实例化数据连接对象
                AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
                Administrator admin = dc.Administrator.Where(a => a.Id == this.id).First();
                Label1.Text = admin.Name;
            }
        }

        /// <summary>
        /// Themes must be chosen in PreInit. The cookie's Theme value is applied only when a
        /// matching folder exists under /App_Themes, and any error, such as a cookie with no Theme
        /// key, is swallowed so the default theme stays.
        /// </summary>
        protected void Page_PreInit(Object sender, EventArgs e)
        {
            //加载样式
            HttpCookie cookie = Request.Cookies["Preferences"];
            if (cookie != null)
            {
                try
                {
                    DirectoryInfo cookieThemeDir = new DirectoryInfo(Server.MapPath("/App_Themes/" + cookie["Theme"].ToString()));
                    if (cookieThemeDir.Exists)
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
            Response.Redirect("AdministratorList.aspx?Page=" + page.ToString());
        }

        /// <summary>
        /// Runs after Page_Load, so id and page already hold the query-string values.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
            Administrator admin = dc.Administrator.Where(a => a.Id == id).First();
            if (admin.IfMaster == true)
            {
                // Counts all masters, the target included: with two masters the count is 2 and
                // deletion continues; with one it is refused.
                if (dc.Administrator.Where(a => a.IfMaster == true).Count() <= 1)
                {
                    ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt1", "alert('对不起，不能删除唯一的系统管理员！请先添加系统管理员，然后再进行此操作。');", true);
                    return;
                }

            }
            //删除角色
            System.Collections.ArrayList al_relationRoleAdministrator = new System.Collections.ArrayList();
            // Role link ids are copied into a list first, so the deletes below do not change the
            // collection while it is being enumerated.
            foreach (Relation_Role_Administrator r in admin.Relation_Role_Administrator)
            {
                al_relationRoleAdministrator.Add(r.Id);
            }
            if (al_relationRoleAdministrator.Count > 0)
            {
                for (int i = 0; i < al_relationRoleAdministrator.Count; i++)
                {
                    int relationRoleAdministratorId = Convert.ToInt32(al_relationRoleAdministrator[i]);
                    // Each link is looked up again by its id and removed from the context only if
                    // found.
                    Relation_Role_Administrator ra = dc.Relation_Role_Administrator.Where(r => r.Id == relationRoleAdministratorId).FirstOrDefault();
                    if (ra != null)
                    {
                        dc.DeleteObject(ra);
                    }
                }
            }

            //处理信息发布
            System.Collections.ArrayList al_information = new System.Collections.ArrayList();
            // Information rows are kept but unlinked: AdminId is set to null on each row that
            // belongs to this administrator.
            foreach (Information i in admin.Information)
            {
                al_information.Add(i.Id);
            }
            if (al_information.Count > 0)
            {
                for (int i = 0; i < al_information.Count; i++)
                {
                    int informationId = Convert.ToInt32(al_information[i]);
                    Information ii = dc.Information.Where(f => f.Id == informationId).FirstOrDefault();
                    if (ii != null)
                    {
                        ii.AdminId = null;
                    }
                }
            }

            //删除管理员
            dc.DeleteObject(admin);
            // One SaveChanges commits the link deletions, the AdminId updates and the
            // administrator deletion together.
            dc.SaveChanges();

            Response.Redirect("AdministratorList.aspx?Page=" + page.ToString());
        }
    }
}
