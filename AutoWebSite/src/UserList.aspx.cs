/*
 * Lists members in a paged GridView, filtered by name, review state, lock state, error count and
 * last-time range. Page_Load checks view permission, reads the page index from the "Page" query
 * value, and binds the grid on every request. bindGridView either runs a plain LINQ query or
 * builds an Entity SQL where-clause from the filled-in controls with ObjectParameters; both sort
 * by Id descending. UserType and UserRole read the row's Id through DataBinder.Eval and return
 * HTML labels for each row. Row commands redirect to the delete, edit and role pages with the user
 * Id and the current grid page.
 */
using System;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text.RegularExpressions;
using System.Linq;
using System.Configuration;
using System.Collections.Generic;
using AutoWebClass;
using System.Data.Entity;
using System.Data.Objects;
using System.Data.Objects.SqlClient;

namespace AutoWebSite.Admin
{
    public partial class UserList : System.Web.UI.Page
    {
        /// <summary>
        /// Holds the requested page index; bindGridView applies it to the grid only when it is
        /// above zero.
        /// </summary>
        private int page = 0;
        /// <summary>
        /// Every admin must pass this view check; there is no bypass for a master admin here.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            int AdminId = DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.Id;
            if (!DataAccess.RoleCheck(5, 0, 0, AdminId, true))    //查看权限是否可用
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
                // The pattern allows only digits, but a very long digit string still makes
                // Convert.ToInt32 throw OverflowException.
                if (!Regex.IsMatch(Request.QueryString["Page"].ToString(), @"^[0-9]*$"))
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
            // Binding happens on postbacks too, before any event handler runs; handlers that
            // change the page or filters bind again afterwards.
            bindGridView(page);
        }
        protected void Page_PreInit(object sender, EventArgs e)
        {
            HttpCookie cookie = Request.Cookies["Preferences"];
            if (cookie != null)
            {
                try
                {
                    DirectoryInfo Dir = new DirectoryInfo(Server.MapPath("/App_Themes/" + cookie["Theme"].ToString()));
                    if (Dir.Exists)
                        this.Page.Theme = cookie["Theme"];
                }
                catch { }
            }
        }
        /// <summary>
        /// Passes the command argument as Id and the current grid page. The role page receives the
        /// page as "PageUser", not "Page".
        /// </summary>
        protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "Del")
            {
                Response.Redirect("UserDel.aspx?Id=" + e.CommandArgument.ToString() + "&Page=" + GridView1.PageIndex.ToString());
            }
            if (e.CommandName == "Modi")
            {
                Response.Redirect("UserModi.aspx?Id=" + e.CommandArgument.ToString() + "&Page=" + GridView1.PageIndex.ToString());
            }
            if (e.CommandName == "Role")
            {
                Response.Redirect("UserRole.aspx?Id=" + e.CommandArgument.ToString() + "&PageUser=" + GridView1.PageIndex.ToString()); 
            }

        }
        //获取会员类型
        protected string UserType(object dateItem)
        {
            string tstr = "";
            // One database query runs per row to fetch the user by Id.
            string tId = DataBinder.Eval(dateItem, "Id").ToString();
            int id=0;
            try
            {
                // If the Id does not convert, id stays 0, and First() below then throws unless a
                // user with Id 0 exists.
                id = Convert.ToInt32(tId);
            }
            catch { }
            AutoWebClass.AutoWebSiteEntities AutoWebDB = new AutoWebClass.AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
            AutoWebClass.Users psUser=(from sec in AutoWebDB.Users where sec.Id==id select sec).First();
            // A null Checked is shown as not reviewed, in green.
            if (psUser.Checked == null || psUser.Checked == false)
            {
                tstr = "<font color=\"#00FF00\">[未审核]</font>";
            }
            else
                tstr = "[已审核]";
            // The lock label is added after the review label; a reviewed, locked user shows
            // "[已审核]" followed by the red "[锁定]".
            if (psUser.Locked == true)
            {
                if (tstr.Length == 0)
                    tstr = "<font color=\"#FF0000\">[锁定]</font>";
                else
                    tstr = tstr + "<font color=\"#FF0000\">[锁定]</font>";
            }




            return tstr;
        }

        //获取会员权限

        protected string UserRole(object dateItem)
        {
            // Users with no role rows keep this red default label.
            string tstr = "<font color=\"#FF0000\">未授权</font>";
            int id=Convert.ToInt32(DataBinder.Eval(dateItem, "Id").ToString());
            AutoWebClass.AutoWebSiteEntities AutoWebDB = new AutoWebClass.AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
            List<AutoWebClass.Relation_Role_Users> ps = (from r in AutoWebDB.Relation_Role_Users where r.UserId == id select r).ToList();
            if (ps.Count > 0)
            {
                tstr = "<font color=\"#0066FF\">";
                foreach (AutoWebClass.Relation_Role_Users pss in ps)
                {
                    // Each role title is followed by two non-breaking spaces, so two roles A and B
                    // give "A&nbsp;&nbsp;B&nbsp;&nbsp;" inside a blue font tag.
                    tstr = tstr + pss.Role.Title + "&nbsp;&nbsp;";
                }
                tstr = tstr + "</font>";
            }
            return tstr;
        }



        /// <summary>
        /// Stores the new index both on the grid and in the page field, then rebinds with the
        /// current filters.
        /// </summary>
        protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            GridView1.PageIndex = e.NewPageIndex;
            page = e.NewPageIndex;
            bindGridView(page);

        }
        //邦定数据
        private void bindGridView(int page)
        {
            AutoWebClass.AutoWebSiteEntities AutoWebDB = new AutoWebClass.AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
            // Clauses are added in a fixed order; the first one sets the string and each later one
            // is appended with "and".
            string wherestr = "";
            List<ObjectParameter> parameters = new List<ObjectParameter>();
            if (TextBox1.Text.Trim().Length > 0)
            {
                wherestr = " a.Name like @name";
                // The name filter matches names that contain the text, because the value is
                // wrapped in %…%.
                parameters.Add(new ObjectParameter("name", "%" + TextBox1.Text.Trim() + "%"));
            }
            // Each checked radio button adds an equality test on Checked or Locked.
            if (RadioButton1.Checked == true)
            {
                if (wherestr.Length == 0)
                    wherestr = " a.Checked=true";
                else
                    wherestr = wherestr + " and  a.Checked=true";
            }
            if (RadioButton2.Checked == true)
            {
                if (wherestr.Length == 0)
                    wherestr = " a.Checked=false";
                else
                    wherestr = wherestr + " and  a.Checked=false";
            }
            if (RadioButton3.Checked == true)
            {
                if (wherestr.Length == 0)
                    wherestr = " a.Locked=true";
                else
                    wherestr = wherestr + " and  a.Locked=true";
            }
            if (RadioButton4.Checked == true)
            {
                if (wherestr.Length == 0)
                    wherestr = " a.Locked=false";
                else
                    wherestr = wherestr + " and  a.Locked=false";
            }
            //错误次数
            if (TextBox7.Text.Trim().Length > 0 && TextBox8.Text.Trim().Length > 0)
            {
                if (wherestr.Length == 0)
                    wherestr = " a.ErrorNum between @errorMin and @errorMax";
                else
                    wherestr = wherestr + " and a.ErrorNum between @errorMin and @errorMax";
                parameters.Add(new ObjectParameter("errorMin", Convert.ToInt32(TextBox7.Text.Trim())));
                parameters.Add(new ObjectParameter("errorMax", Convert.ToInt32(TextBox8.Text.Trim())));
            }
            if (TextBox7.Text.Trim().Length > 0 && TextBox8.Text.Trim().Length == 0)
            {
                if (wherestr.Length == 0)
                    wherestr = " a.ErrorNum >= @errorMin";
                else
                    wherestr = wherestr + " and a.ErrorNum >= @errorMin";
                parameters.Add(new ObjectParameter("errorMin", Convert.ToInt32(TextBox7.Text.Trim())));
            }
            if (TextBox7.Text.Trim().Length == 0 && TextBox8.Text.Trim().Length > 0)
            {
                if (wherestr.Length == 0)
                    wherestr = " a.ErrorNum <= @errorMax";
                else
                    wherestr = wherestr + " and a.ErrorNum <= @errorMax";
                parameters.Add(new ObjectParameter("errorMax", Convert.ToInt32(TextBox8.Text.Trim())));
            }

            //按照提交的时间查询
            if (TextBox9.Text.Trim().Length > 0 && TextBox10.Text.Trim().Length > 0)
            {
                if (wherestr.Length == 0)
                {
                    wherestr = " (SqlServer.DATEDIFF('DAY', @startDate, a.LastTime) >=0 and SqlServer.DATEDIFF('DAY', @endDate, a.LastTime) <=0)";
                }
                else
                {
                    wherestr = wherestr + " and   (SqlServer.DATEDIFF('DAY', @startDate, a.LastTime) >=0 and SqlServer.DATEDIFF('DAY', @endDate, a.LastTime) <=0)";
                }
                parameters.Add(new ObjectParameter("startDate", TextBox9.Text.Trim()));
                // Only in this branch is the end date parsed first, so text that is not a date
                // throws FormatException here.
                parameters.Add(new ObjectParameter("endDate", Convert.ToDateTime(TextBox10.Text.Trim()).ToString()));
            }


            if (TextBox9.Text.Trim().Length > 0 && TextBox10.Text.Trim().Length == 0)
            {
                if (wherestr.Length == 0)
                    wherestr = " SqlServer.DATEDIFF('DAY', @startDate, a.LastTime) >=0";
                else
                    wherestr = wherestr + " and SqlServer.DATEDIFF('DAY', @startDate, a.LastTime) >=0";
                parameters.Add(new ObjectParameter("startDate", TextBox9.Text.Trim()));
            }

            if (TextBox9.Text.Trim().Length == 0 && TextBox10.Text.Trim().Length > 0)
            {
                if (wherestr.Length == 0)
                    wherestr = " SqlServer.DATEDIFF('DAY', @endDate, a.LastTime) <=0";
                else
                    wherestr = wherestr + " and SqlServer.DATEDIFF('DAY', @endDate, a.LastTime) <=0";
                parameters.Add(new ObjectParameter("endDate", TextBox10.Text.Trim()));
            }
            IQueryable<Users> pss;
            // No filter gives a LINQ query; otherwise the Entity SQL string is built with the
            // collected parameters, and both sort newest Id first.
            if (wherestr.Length == 0)
            {
                pss = (from Users in AutoWebDB.Users orderby Users.Id descending select Users);
            }
            else
            {
                string strSQL = "select VALUE a from AutoWebSiteEntities.Users as a where " + wherestr + " order by a.Id desc";
                pss = AutoWebDB.CreateQuery<Users>(strSQL, parameters.ToArray());
            }
            // A page of 0 leaves the grid's current PageIndex as it is.
            if(this.page > 0 )
                GridView1.PageIndex=this.page;
            // The whole filtered list is loaded into memory, and the GridView pages through it.
            GridView1.DataSource = pss.ToList();
            GridView1.DataBind();
        }



        /// <summary>
        /// Search button: resets the page field to 0 and rebinds with the current filter values.
        /// </summary>
        protected void Button5_Click(object sender, EventArgs e)
        {
            page = 0;
            bindGridView(page);
        }

        /// <summary>
        /// Opens the page for adding a user.
        /// </summary>
        protected void Button4_Click(object sender, EventArgs e)
        {
            Response.Redirect("UserAdd.aspx");
        }
    }
}
