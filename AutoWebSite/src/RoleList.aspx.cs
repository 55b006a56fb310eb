/*
 * Lists roles in a paged GridView, newest id first, with an optional title search. The page index
 * arrives as Page in the query string, and Page_Load binds the grid on every request, postbacks
 * included. The search button and the grid's page change both rebind using the current search
 * text. Row commands pass the role id and the current page index on to the delete, edit and rule
 * pages, and the add button opens RoleAdd.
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
using System.Linq;

using AutoWebClass;


namespace AutoWebSite.Admin
{
    public partial class RoleList : System.Web.UI.Page
    {
        /// <summary>
        /// A zero-based grid page; 0 leaves the grid's PageIndex as it already is.
        /// </summary>
        private int page = 0;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["Page"] == null || Request.QueryString["Page"].ToString().Length == 0)
            {
                page = 0;
            }
            else
            {
                // Digits only; a value beyond Int32 range makes Convert.ToInt32 throw.
                if (System.Text.RegularExpressions.Regex.IsMatch(Request.QueryString["Page"].ToString(), "^[0-9]*$") == false)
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
            // Binding here on every request keeps the grid in line with the search box, because
            // TextBox1 already holds the posted text when Page_Load runs.
            bindGridView(page);
        }
        /// <summary>
        /// 主题加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            HttpCookie CurCookie = Request.Cookies["Preferences"];
            if (CurCookie != null)
            {
                try
                {
                    System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(Server.MapPath("/App_Themes/" + CurCookie["Theme"].ToString()));
                    if (di.Exists == true)
                    {
                        this.Page.Theme = CurCookie["Theme"];
                    }
                }
                catch { }
            }
        }
        /// <summary>
        /// 处理RowCommand
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // CommandArgument is sent on as the role Id. The current page index travels as Page,
            // the same parameter this page reads on load.
            if (e.CommandName == "Del")
            {
                Response.Redirect("RoleDel.aspx?Id=" + e.CommandArgument.ToString() + "&Page=" + GridView1.PageIndex);
            }
            if (e.CommandName == "Modi")
            {
                Response.Redirect("RoleModi.aspx?Id=" + e.CommandArgument.ToString() + "&Page=" + GridView1.PageIndex);
            }
            if (e.CommandName == "Role")
            {
                Response.Redirect("RoleRuleList.aspx?Id=" + e.CommandArgument.ToString() + "&Page=" + GridView1.PageIndex);
            }
        }
        /// <summary>
        /// GridView换页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The index must be set before rebinding so that DataBind shows the requested page;
            // for example, clicking page 3 gives NewPageIndex 2.
            this.GridView1.PageIndex = e.NewPageIndex;
            this.page = e.NewPageIndex;
            bindGridView(this.page);
        }
        /// <summary>
        /// 绑定GridView
        /// </summary>
        /// <param name="page"></param>
        private void bindGridView(int page)
        {
            AutoWebSiteEntities dc = new AutoWebSiteEntities(System.Configuration.ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
            string sqlwhere = "";
            string keyword = "";
            // A non-empty search switches to an Entity SQL query. The text goes in as the @title
            // parameter, not into the query text, wrapped as a LIKE pattern; for example, 'adm'
            // becomes '%adm%'.
            if (this.TextBox1.Text.Trim().Length > 0)
            {
                sqlwhere = " a.Title like @title";
                keyword = "%" + TextBox1.Text.Trim() + "%";
            }
            if (sqlwhere.Length == 0)
            {

                // Without a search, every role is listed in descending Id order.
                var model = dc.Role.OrderByDescending(Role => Role.Id);
                // ToList loads every matching role, and the GridView then pages through that list
                // in memory.
                GridView1.DataSource = model.ToList();
            }
            else
            {
                string sql = "select VALUE a from AutoWebSiteEntities.Role as a where " + sqlwhere + " order by a.Id desc";
                var model = dc.CreateQuery<AutoWebClass.Role>(sql, new System.Data.Objects.ObjectParameter("title", keyword));
                GridView1.DataSource = model.ToList();
            }
            if (this.page > 0)
            {
                this.GridView1.PageIndex = this.page;
            }
            GridView1.DataBind();

        }
        /// <summary>
        /// 搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Button5_Click(object sender, EventArgs e)
        {
            // A search starts again from page 0 and rebinds with the filter now in TextBox1.
            this.page = 0;
            this.bindGridView(this.page);
        }
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Button4_Click(object sender, EventArgs e)
        {
            Response.Redirect("RoleAdd.aspx");
        }
    }
}
