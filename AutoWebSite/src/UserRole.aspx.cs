/*
 * Grants and removes roles for one user, chosen by the Id query string, after a permission check
 * on the signed-in administrator. Page_Load reads PageUser, Page and Id (each must be digits),
 * loads the user, then binds a grid of roles that can be filtered by title. Row commands add or
 * delete Relation_Role_Users rows for that user and redirect with the paging values kept, and
 * Station marks each row as granted or not. Page_PreInit applies a theme from a cookie.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Text.RegularExpressions;
using System.Configuration;
using System.Data.Objects;
using AutoWebClass;

namespace AutoWebSite.Admin
{
    public class UserRole : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected Label Label3;
        protected Button Button4;
        protected GridView GridView1;
        protected Button Button5;
        protected TextBox TextBox1;

        /// <summary>
        /// Shared by GridView1_RowCommand and Station; bindGridView opens its own context instead.
        /// </summary>
        AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
        /// <summary>
        /// These three are reset on every request and filled from the query string in Page_Load,
        /// which runs before postback event handlers, so row commands see the current user's Id.
        /// </summary>
        private int page = 0;
        private int pageUser = 0;
        private int userId = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            // A false result writes an alert and Response.End stops the request.
            if (!DataAccess.RoleCheck(5, 0, 2, DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.Id, true))
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('对不起，您没有权限执行此项操作！');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            if (Request.QueryString["PageUser"] == null || Request.QueryString["PageUser"].ToString().Length == 0)
            {
                pageUser = 0;
            }
            else
            {
                // The pattern allows digits only; a digit string above 2147483647 still matches,
                // and Convert.ToInt32 then throws OverflowException.
                if (!Regex.IsMatch(Request.QueryString["PageUser"].ToString(), "^[0-9]*$"))
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('PageUser只能为数字');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    pageUser = Convert.ToInt32(Request.QueryString["PageUser"].ToString());
                }
            }
            if (Request.QueryString["Page"] == null || (Request.QueryString["Page"].ToString() == "") || (Request.QueryString["Page"].ToString() == null))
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
            // A missing Id becomes 0 and goes on to the user lookup; unless a Users row has Id 0,
            // the not-found alert ends the response.
            if (Request.QueryString["Id"] == null || (Request.QueryString["Id"].ToString() == "") || (Request.QueryString["Id"].ToString() == null))
            {
                userId = 0;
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
                    userId = Convert.ToInt32(Request.QueryString["Id"].ToString());
                }
            }
            //查询用户
            Users users = dc.Users.Where(a => a.Id == userId).FirstOrDefault();
            if (users == null)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('Users.Id=" + userId.ToString() + "不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            else
            {
                // The name is HTML-encoded before it goes into the label.
                Label3.Text = HttpUtility.HtmlEncode(users.Name);
            }
            // Binding happens on every request, so postback handlers run after the grid has
            // already been filled once.
            bindGridView(page);
        }
        /// <summary>
        /// Page.Theme may only be set during PreInit. The theme is applied only if its folder
        /// exists under App_Themes, and any exception, such as a null Theme subkey making ToString
        /// throw, is swallowed so the page keeps its default theme.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            //前台风格
            HttpCookie hc = Request.Cookies["Preferences"];
            if (hc != null)
            {
                try
                {
                    System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(Server.MapPath("/App_Themes/" + hc["Theme"].ToString()));
                    if (dir.Exists)
                    {
                        this.Page.Theme = hc["Theme"];
                    }
                }
                catch { }
            }
        }
        protected void GridView1_RowCommand(object sender, System.Web.UI.WebControls.GridViewCommandEventArgs e)
        {
            // Every command, including RoleSet, carries a role Id as its argument.
            int rId = Convert.ToInt32(e.CommandArgument.ToString());
            if (e.CommandName == "Del")
            {
                Relation_Role_Users rru = dc.Relation_Role_Users.Where(r => r.RoleId == rId && r.UserId == userId).FirstOrDefault();
                if (rru != null)
                {
                    dc.DeleteObject(rru);
                    dc.SaveChanges();
                }
                Response.Redirect("UserRole.aspx?Id=" + userId.ToString() + "&Page=" + GridView1.PageIndex.ToString() + "&PageUser=" + pageUser.ToString());
            }
            if (e.CommandName == "Role")
            {
                Relation_Role_Users rru = dc.Relation_Role_Users.Where(r => r.RoleId == rId && r.UserId == userId).FirstOrDefault();
                // Adds the link only if none exists, so repeating the command never creates a
                // duplicate row.
                if (rru == null)
                {
                    Relation_Role_Users rru1 = new Relation_Role_Users();
                    rru1.UserId = userId;
                    rru1.RoleId = rId;
                    dc.AddToRelation_Role_Users(rru1);
                    dc.SaveChanges();
                }
                Response.Redirect("UserRole.aspx?Id=" + userId.ToString() + "&Page=" + GridView1.PageIndex.ToString() + "&PageUser=" + pageUser.ToString());
            }
            if (e.CommandName == "RoleSet")
            {
                // PageUser is not passed on to RoleRuleList.
                Response.Redirect("RoleRuleList.aspx?Id=" + e.CommandArgument.ToString() + "&Page=" + GridView1.PageIndex.ToString());
            }
        }
        protected void GridView1_PageIndexChanging(object sender, System.Web.UI.WebControls.GridViewPageEventArgs e)
        {
            // Page_Load has already bound the old page, so binding again here shows the new index.
            GridView1.PageIndex = e.NewPageIndex;
            page = 0;
            bindGridView(page);
        }
        /// <summary>
        /// 绑定数据
        /// </summary>
        private void bindGridView(int page)
        {
            AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
            string where = "";
            if (TextBox1.Text.Trim().Length > 0)
            {
                where = " a.Title like @title";
            }
            IQueryable<Role> RoleList;
            if (where.Length == 0)
            {
                RoleList = dc.Role.OrderByDescending(Role => Role.Id);
            }
            else
            {
                // Entity SQL with the title as the @title parameter; wrapping it in '%' gives a
                // contains match, so "admin" becomes "%admin%".
                string strWhere = "select VALUE a from AutoWebSiteEntities.Role as a where " + where + " order by a.Id desc";
                RoleList = dc.CreateQuery<Role>(strWhere, new ObjectParameter("title", "%" + TextBox1.Text.Trim() + "%"));
            }
            // A Page value above 0 from the query string overrides any PageIndex set before
            // binding; PageIndexChanging clears it so the new index holds.
            if (this.page > 0)
                GridView1.PageIndex = this.page;
            // ToList loads every matching role, and the GridView pages through that list in
            // memory.
            GridView1.DataSource = RoleList.ToList();
            GridView1.DataBind();
        }
        protected void Button5_Click(object sender, EventArgs e)
        {
            // Search resets the page value and rebinds using the current TextBox1 filter.
            page = 0;
            bindGridView(page);
        }
        protected void Button4_Click(object sender, EventArgs e)
        {
            // Returns to the user list on the page the user came from.
            Response.Redirect("UserList.aspx?Page=" + pageUser.ToString());
        }
        /// <summary>
        /// Reads the row's Id through DataBinder.Eval and runs one query per call for a link
        /// between userId and that role. It returns a blue check span when the link exists and a
        /// grey cross otherwise.
        /// </summary>
        protected string Station(object dateItem)
        {
            int id = Convert.ToInt32(DataBinder.Eval(dateItem, "Id").ToString());
            string str = "<span title=\"未授权\" style=\"color:#666666\">×</span>";
            Relation_Role_Users rru = dc.Relation_Role_Users.Where(i => i.UserId == userId && i.RoleId == id).FirstOrDefault();
            if (rru != null)
            {
                str = "<span title=\"已授权\" style=\"color:#0066FF\">√</span>";
            }
            return str;
        }
    }
}
