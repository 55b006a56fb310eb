/*
 * Lets a master administrator grant or revoke roles for one administrator, chosen by the Id query
 * value. Page_Load checks the current user's master flag, parses the numeric query values PageAdm,
 * Page and Id into fields, loads the target administrator and binds a list of all roles,
 * optionally filtered by title text. Row commands read the adminId field set during Page_Load, add
 * or delete a Relation_Role_Administrator row, and redirect back with the same Id, Page and
 * PageAdm so paging survives the round trip. Station renders each row's granted mark by looking up
 * that link.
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
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Linq;
using AutoWebClass;

namespace AutoWebSite.Admin
{
    public partial class AdministratorRole : System.Web.UI.Page
    {
        /// <summary>
        /// Shared entity context for the link lookups in Station and the add and delete commands;
        /// each request gets a new page instance and so a new context.
        /// </summary>
        AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
        /// <summary>
        /// Role grid page index taken from the Page query value; bindGridView reads this field
        /// rather than its own argument.
        /// </summary>
        int page = 0;
        /// <summary>
        /// Page index of the administrator list, only carried through redirects so the way back
        /// lands on the same page.
        /// </summary>
        int pageAdm = 0;
        /// <summary>
        /// Id of the administrator whose roles are edited; it stays 0 when Id is absent, and the
        /// lookup below then looks for a row with Id 0.
        /// </summary>
        int adminId = 0;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Response.End stops the request here, so nothing below runs for a user whose master
            // flag is false or null; the ?? false turns a null flag into a refusal.
            if ((DataAccess.GetAdminByName(System.Web.HttpContext.Current.User.Identity.Name).Administrator.IfMaster ?? false) == false)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('仅限超级管理员操作');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            if (Request.QueryString["PageAdm"] == null || Request.QueryString["PageAdm"].ToString().Length == 0)
            {
                pageAdm = 0;
            }
            else
            {
                // The pattern admits digits only, so a signed value such as -1 is refused, while a
                // digit string beyond int range still makes Convert.ToInt32 throw.
                if (!Regex.IsMatch(Request.QueryString["PageAdm"].ToString(), "^[0-9]*$"))
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('Page只能为数字');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    pageAdm = Convert.ToInt32(Request.QueryString["PageAdm"].ToString());
                }
            }
            if (Request.QueryString["Page"] == null || Request.QueryString["Page"].ToString().Length == 0)
            {
                page = 0;
            }
            else
            {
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
                adminId = 0;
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
                    adminId = Convert.ToInt32(Request.QueryString["Id"].ToString());
                }
            }
            // The target administrator is loaded only to show its name; if no row has that Id, the
            // request ends with an alert naming the Id.
            Administrator admin = dc.Administrator.Where(a => a.Id == adminId).FirstOrDefault();
            if (admin == null)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('Administrator.Id=" + adminId.ToString() + "不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            else
            {
                Label3.Text = admin.Name;
            }
            // Binding runs on every request, postbacks included, so the grid has rows before any
            // row command or paging event is raised.
            bindGridView(page);
        }

        /// <summary>
        /// The theme has to be assigned in PreInit, the last point where ASP.NET accepts
        /// Page.Theme; the cookie value is used only if a matching folder exists under App_Themes,
        /// and any exception, such as a cookie without a Theme key, leaves the default theme.
        /// </summary>
        protected void Page_PreInit(object sender, System.EventArgs e)
        {
            HttpCookie cookies = Request.Cookies["Preferences"];
            if (cookies != null)
            {
                try
                {
                    System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(Server.MapPath("/App_Themes/" + cookies["Theme"].ToString()));
                    if (dir.Exists)
                    {
                        this.Page.Theme = cookies["Theme"];
                    }
                }
                catch { }
            }
        }

        protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // adminId was already filled by Page_Load, which runs before control events in the
            // page lifecycle.
            int aId = Convert.ToInt32(this.adminId);
            if (e.CommandName == "Del")
            {
                int rId=Convert.ToInt32(e.CommandArgument.ToString());
                // Deleting only when a link is found makes a repeated Del on the same row do
                // nothing.
                Relation_Role_Administrator record = dc.Relation_Role_Administrator.Where(r => r.RoleId == (int?)rId && r.AdministratorId == (int?)aId).FirstOrDefault();
                if(record!=null)
                {
                    ((System.Data.Objects.ObjectContext)dc).DeleteObject(record);
                    ((System.Data.Objects.ObjectContext)dc).SaveChanges();
                }
                // Redirecting instead of rebinding reloads the page so Station sees the changed
                // link, and the query keeps Id, the current grid page and PageAdm.
                Response.Redirect("AdministratorRole.aspx?Id=" + adminId.ToString() + "&Page=" + GridView1.PageIndex.ToString() + "&PageAdm=" + pageAdm.ToString());
            }
            if (e.CommandName == "Role")
            {
                int rId = Convert.ToInt32(e.CommandArgument.ToString());
                Relation_Role_Administrator record = dc.Relation_Role_Administrator.Where(r => r.RoleId == (int?)rId && r.AdministratorId == (int?)aId).FirstOrDefault();
                // Adding only when no link exists avoids a second link row when Role is clicked
                // again for an already granted role.
                if(record==null)
                {
                    Relation_Role_Administrator add = new Relation_Role_Administrator();
                    add.AdministratorId = Convert.ToInt32(adminId);
                    add.RoleId = rId;
                    dc.Relation_Role_Administrator.AddObject(add);
                    ((System.Data.Objects.ObjectContext)dc).SaveChanges();
                }
                Response.Redirect("AdministratorRole.aspx?Id=" + adminId.ToString() + "&Page=" + GridView1.PageIndex.ToString() + "&PageAdm=" + pageAdm.ToString());
            }
            if (e.CommandName == "RoleSet")
            {
                // The command argument is the role id, so RoleRuleList opens that role, not the
                // administrator being edited.
                Response.Redirect("RoleRuleList.aspx?Id=" + e.CommandArgument.ToString() + "&Page=" + GridView1.PageIndex.ToString());
            }
        }

        protected void GridView1_PageIndexChanging(object sender, System.Web.UI.WebControls.GridViewPageEventArgs e)
        {
            GridView1.PageIndex = e.NewPageIndex;
            // Storing the new index in page keeps bindGridView from setting PageIndex back to the
            // index parsed from the query.
            page = e.NewPageIndex;
            bindGridView(page);
        }

        private void bindGridView(int page) 
        {
            // A separate context serves the query that feeds the grid.
            AutoWebSiteEntities dc1 = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
            string WhereStr = "";
            System.Data.Objects.ObjectParameter[] parameters = new System.Data.Objects.ObjectParameter[0];
            if (TextBox1.Text.Trim().Length > 0)
            {
                // The title filter goes in as an Entity SQL parameter wrapped in % on both sides,
                // so typing ad matches any title containing ad; the typed text is never spliced
                // into the query string.
                WhereStr = " a.Title like @title";
                parameters = new System.Data.Objects.ObjectParameter[] { new System.Data.Objects.ObjectParameter("title", "%" + TextBox1.Text.Trim() + "%") };
            }
            IQueryable<Role> query;
            if (WhereStr.Length == 0)
            {
                query = dc1.Role.OrderByDescending(Role => Role.Id);
            }
            else
            {
                string EntitySQL = "select VALUE a from AutoWebSiteEntities.Role as a where " + WhereStr + " order by a.Id desc";
                query = (IQueryable<Role>)((System.Data.Objects.ObjectContext)dc1).CreateQuery<Role>(EntitySQL, parameters);
            }
            // Only a positive page overrides PageIndex, so page 0 leaves whatever index the grid
            // already holds.
            if (this.page > 0)
            {
                GridView1.PageIndex = this.page;
            }
            // ToList runs the query at once, so the grid pages over the full result held in
            // memory.
            GridView1.DataSource = query.ToList();
            GridView1.DataBind();
        }

        protected void Button5_Click(object sender, System.EventArgs e)
        {
            // Resetting page to 0 and rebinding applies the current title text starting from the
            // first page.
            page = 0;
            bindGridView(page);
        }

        protected void Button4_Click(object sender, System.EventArgs e)
        {
            // Returns to the administrator list at the page it was opened from.
            Response.Redirect("AdministratorList.aspx?Page=" + pageAdm.ToString());
        }

        /// <summary>
        /// Returns an HTML span for a bound role row: a blue check titled as granted when the
        /// edited administrator has a link to that role, otherwise a grey cross; it makes one
        /// database lookup per row through the shared context.
        /// </summary>
        protected string Station(object dateItem) {
            string str = "<span title=\"未授权\" style=\"color:#666666\">×</span>";
            int id = Convert.ToInt32(DataBinder.Eval(dateItem, "Id").ToString());
            int aId = Convert.ToInt32(this.adminId);
            Relation_Role_Administrator record = dc.Relation_Role_Administrator
                .Where(i => i.AdministratorId == (int?)aId
                    && i.RoleId == (int?)id).FirstOrDefault();
            if (record != null)
            {
                str = "<span title=\"已授权\" style=\"color:#0066FF\">√</span>";
            }
            return str;
        }
    }
}
