/*
 * Lists administrator records in a paged GridView, filtered by name, master or non-master, lock
 * state, error-count range and last-time date range, all read from the page's text boxes and radio
 * buttons. Page_Load reads a digit-only Page query value and calls bindGridView. bindGridView
 * builds an Entity SQL where clause piece by piece with named ObjectParameters, uses a plain LINQ
 * query when no condition applies, and binds the rows ordered by Id descending. A user who is not
 * a master sees only their own record. Row commands redirect to the delete, modify and role pages
 * with the current page index, and per-row helpers query the database again to render type, lock
 * and role text and to blank two cells on master rows.
 */
using System;
using System.Data;
using System.Configuration;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text.RegularExpressions;
using System.Data.Objects;
using AutoWebClass;
using System.Linq;


namespace AutoWebSite.Admin
{
    public partial class AdministratorList : System.Web.UI.Page
    {
        /// <summary>
        /// Requested grid page index. bindGridView copies it to GridView1.PageIndex only when it is
        /// greater than zero, so 0 leaves whatever index the grid already holds.
        /// </summary>
        private int page = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            // A missing or empty Page value means page 0.
            if (Request.QueryString["Page"] == null || Request.QueryString["Page"].ToString().Length == 0)
            {
                page = 0;
            }
            else
            {
                  // The pattern accepts only digits. Any other text writes an alert script and
                  // ends the response, so no binding happens.
                  if (Regex.IsMatch(Request.QueryString["Page"].ToString(), "^[0-9]*$") == false)
                  {
                        Response.Write("<SCRIPT language=JavaScript>");
                        Response.Write("alert('Page只能为数字');");
                        Response.Write("</SCRIPT>");
                        Response.End();
                   }
                   else
                   {
                        // A digit string beyond the Int32 range makes Convert.ToInt32 throw
                        // OverflowException.
                        page = Convert.ToInt32(Request.QueryString["Page"].ToString());
                   }
            }
            // This runs on every request, postbacks included, so the current filter values are
            // applied before Button5_Click or the paging handler bind again.
            bindGridView(page);
        }
        /// <summary>
        /// The theme can only be set in PreInit. The name from the Preferences cookie is used only
        /// if a folder of that name exists under /App_Themes. A missing Theme key or a path MapPath
        /// rejects throws, the exception is swallowed, and the default theme stays.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            //主题设置，基于Cookie
            HttpCookie Cookie = Request.Cookies["Preferences"];
            if (Cookie != null)
            {
                try
                {
                    DirectoryInfo directory = new DirectoryInfo(Server.MapPath("/App_Themes/" + Cookie["Theme"].ToString()));
                    if (directory.Exists == true)
                    {
                        Page.Theme = Cookie["Theme"];
                    }
                }
                catch { }
            }
        }
        /// <summary>
        /// CommandArgument carries the administrator Id. The current PageIndex goes with it, named
        /// Page for delete and modify but PageAdm for roles. Response.Redirect ends the response,
        /// so at most one branch takes effect.
        /// </summary>
        protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            //删除
            if (e.CommandName == "Del")
            {
                Response.Redirect("AdministratorDel.aspx?Id=" + e.CommandArgument.ToString()+"&Page="+GridView1.PageIndex.ToString());
            }
            //修改
            if (e.CommandName == "Modi")
            {
                Response.Redirect("AdministratorModi.aspx?Id=" + e.CommandArgument.ToString() + "&Page=" + GridView1.PageIndex.ToString());
            }
            //授权
            if (e.CommandName == "Role")
            {
                Response.Redirect("AdministratorRole.aspx?Id=" + e.CommandArgument.ToString() + "&PageAdm=" + GridView1.PageIndex.ToString());
            }
        }

         //用来显示管理员属性
        protected string UserType(object dateItem)
        {
            // Called from binding expressions with a row's data item. The row is loaded again by
            // Id through a new context, and HTML is built from IfMaster and Lock. For example, a
            // locked master gives the bold label followed by the red lock marker.
            string tmp="";
            string tmpId = DataBinder.Eval(dateItem, "Id").ToString();
            int Id=0;
            try
            {
                // If Id does not convert, Id stays 0 and the query below looks for an Id of 0.
                Id = Convert.ToInt32(tmpId);
            }
            catch { }
            AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
            var query = from a in dc.Administrator
                        where a.Id == Id
                        select a;
            // First throws InvalidOperationException when no administrator has this Id.
            Administrator admin= query.First();
            if (admin.IfMaster==true )
            {
                tmp= "<b>超级管理员</b>";
            }
            else
            {
                tmp= "管理员"; 
            }
            if (admin.Lock == true)
            {
                tmp += "<font color=\"#FF0000\">[锁定]</font>";
            }
            return tmp;
        }
        //用来显示管理员权限
        protected string UserRole(object dateItem)
        {
            // With no Relation_Role_Administrator rows, the red default text is returned.
            // Otherwise every role title is followed by two non-breaking spaces inside one blue
            // font tag. For example, roles A and B give A&nbsp;&nbsp;B&nbsp;&nbsp; inside the tag.
            string tmp = "<font color=\"#FF0000\">未授权</font>";
            int id = Convert.ToInt32(DataBinder.Eval(dateItem, "Id").ToString());
            AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
            var query = from r in dc.Relation_Role_Administrator
                        where r.AdministratorId == id
                        select r;
            List<Relation_Role_Administrator> rlist = query.ToList<Relation_Role_Administrator>();
            if (rlist.Count > 0)
            {
                tmp = "<font color=\"#0066FF\">";
                foreach (Relation_Role_Administrator r in rlist)
                {
                    tmp += r.Role.Title + "&nbsp;&nbsp;";
                }
                tmp += "</font>";
            }
            return tmp;
        }
        //翻页
        protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // page is reset to 0 so that bindGridView keeps the index set here.
            GridView1.PageIndex = e.NewPageIndex;
            page = 0;
            bindGridView(page); 
        }

        private void bindGridView(int page)
        {
            // Counts that are not digits and dates that do not parse get an alert, and the grid stays
            // as it was.
            DateTime date;
            // Both counts are concatenated and tested with one pattern, so both must be digits.
            // Empty boxes pass because * allows zero characters.
            if (!Regex.IsMatch(TextBox7.Text.Trim() + TextBox8.Text.Trim(), "^[0-9]*$"))
            {
                ClientScript.RegisterStartupScript(GetType(), "Alt1", "alert('错误次数只能为数字');", true);
                return;
            }
            // TryParse is used only to validate here, and its result is discarded. The conversions
            // further down parse the same trimmed text again.
            if ((TextBox9.Text.Trim().Length > 0 && !DateTime.TryParse(TextBox9.Text.Trim(), out date)) || (TextBox10.Text.Trim().Length > 0 && !DateTime.TryParse(TextBox10.Text.Trim(), out date)))
            {
                ClientScript.RegisterStartupScript(GetType(), "Alt1", "alert('日期格式不正确');", true);
                return;
            }
            AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
            // query holds a where fragment over the alias a. Each condition either starts the
            // fragment or is appended with "and". Values are passed as ObjectParameters named
            // without @ and referenced in the text with @.
            string query = "";
            List<ObjectParameter> parameters = new List<ObjectParameter>();

            if (TextBox1.Text.Trim().Length > 0)
            {
                query = " a.Name like @name";
                // Wrapping the name in % lets like match it anywhere in Name. For example, "ad"
                // matches both "admin" and "road".
                parameters.Add(new ObjectParameter("name", "%" + TextBox1.Text.Trim() + "%"));
            }

            // Each checked radio button adds one fixed boolean test on IfMaster or Lock. Unchecked
            // buttons add nothing for their column.
            if (RadioButton1.Checked)
            {
                if (query.Length == 0 )
                {
                    query = " a.IfMaster=true";
                }
                else
                {
                    query += " and  a.IfMaster=true";
                }
            }
            if (RadioButton2.Checked)
            {
                if (query.Length == 0)
                {
                    query = " a.IfMaster=false";
                }
                else
                {
                    query += " and  a.IfMaster=false";
                }
            }
            if (RadioButton3.Checked)
            {
                if (query.Length == 0)
                {
                    query = " a.Lock=true";
                }
                else
                {
                    query += " and  a.Lock=true";
                }
            }
            if (RadioButton4.Checked)
            {
                if (query.Length == 0)
                {
                    query = " a.Lock=false";
                }
                else
                {
                    query += " and  a.Lock=false";
                }
            }

            // These three branches cover both bounds, the lower bound only and the upper bound
            // only. The between test is inclusive, so 2 and 5 match counts 2 through 5.
            if (TextBox7.Text.Trim().Length > 0 && TextBox8.Text.Trim().Length > 0)
            {
                // The text already passed the digit check, so Convert.ToInt32 fails only on values
                // beyond the Int32 range.
                parameters.Add(new ObjectParameter("minError", Convert.ToInt32(TextBox7.Text.Trim())));
                parameters.Add(new ObjectParameter("maxError", Convert.ToInt32(TextBox8.Text.Trim())));
                if (query.Length == 0)
                {
                    query = " a.ErrorNum between @minError and @maxError";
                }
                else
                {
                    query = query + " and a.ErrorNum between @minError and @maxError";
                }
            }
            if (TextBox7.Text.Trim().Length > 0 && TextBox8.Text.Trim().Length == 0)
            {
                parameters.Add(new ObjectParameter("minError", Convert.ToInt32(TextBox7.Text.Trim())));
                if (query.Length == 0)
                {
                    query = " a.ErrorNum >= @minError";
                }
                else
                {
                    query = query +  " and a.ErrorNum >= @minError";
                }
            }
            if (TextBox7.Text.Trim().Length == 0 && TextBox8.Text.Trim().Length > 0)
            {
                parameters.Add(new ObjectParameter("maxError", Convert.ToInt32(TextBox8.Text.Trim())));
                if (query.Length == 0)
                {
                    query = " a.ErrorNum <= @maxError";
                }
                else
                {
                    query = query + " and a.ErrorNum <= @maxError";
                }
            }
            // DATEDIFF by DAY compares calendar days and ignores the time. The end date is used
            // as given, so the end day itself is included.
            if (TextBox9.Text.Trim().Length > 0 && TextBox10.Text.Trim().Length > 0)
            {
                parameters.Add(new ObjectParameter("startTime", Convert.ToDateTime(TextBox9.Text.Trim())));
                parameters.Add(new ObjectParameter("endTime", Convert.ToDateTime(TextBox10.Text.Trim())));
                if (query.Length == 0)
                {
                    // DATEDIFF('DAY', start, LastTime) >= 0 keeps rows whose LastTime falls on or
                    // after the start day. For example, with a start on day 3, a LastTime of day 2
                    // at 23:00 gives -1 and is excluded.
                    query = " (SqlServer.DATEDIFF('DAY', @startTime, a.LastTime) >=0 and SqlServer.DATEDIFF('DAY', @endTime, a.LastTime) <=0)";
                }
                else
                {
                    query = query + " and   (SqlServer.DATEDIFF('DAY', @startTime, a.LastTime) >=0 and SqlServer.DATEDIFF('DAY', @endTime, a.LastTime) <=0)";
                }
            }
            if (TextBox9.Text.Trim().Length > 0 && TextBox10.Text.Trim().Length == 0)
            {
                parameters.Add(new ObjectParameter("startTime", Convert.ToDateTime(TextBox9.Text.Trim())));
                if (query.Length == 0)
                {
                    query = " SqlServer.DATEDIFF('DAY', @startTime, a.LastTime) >=0";
                }
                else
                {
                    query = query + " and SqlServer.DATEDIFF('DAY', @startTime, a.LastTime) >=0";
                }
            }
            if (TextBox9.Text.Trim().Length == 0 && TextBox10.Text.Trim().Length > 0)
            {
                parameters.Add(new ObjectParameter("endTime", Convert.ToDateTime(TextBox10.Text.Trim())));
                if (query.Length == 0)
                {
                    query = " SqlServer.DATEDIFF('DAY', @endTime, a.LastTime) <=0";
                }
                else
                {
                    query = query + " and SqlServer.DATEDIFF('DAY', @endTime, a.LastTime) <=0";
                }
            }

            // The signed-in user's own record is looked up by name. When it is not a master, an
            // equality test on that record's Id is appended, so the grid can show only that one
            // administrator.
            if (DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.IfMaster != true)
            {
                if (query.Length == 0)
                {
                    query = " a.Id=" + DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.Id.ToString();
                }
                else
                {
                    query = query + " and a.Id=" + DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.Id.ToString();
                }
            }

            // With no conditions, a LINQ query returns every administrator, in the same
            // Id-descending order as the Entity SQL branch.
            if (query.Length == 0)
            {
                var  Administrator = from a in dc.Administrator orderby a.Id descending select a;
                // this.page reads the field, not the parameter. A value of 0 keeps the PageIndex
                // the grid already has, such as the one set by GridView1_PageIndexChanging.
                if (this.page > 0)
                {
                    this.GridView1.PageIndex = this.page;
                }
                // The full list is bound, and the GridView pages through it in memory.
                GridView1.DataSource = Administrator.ToList();
                
            }
            else
            {
                // The fragment begins with a space, so appending it after "where" yields a valid
                // full Entity SQL statement over the Administrator entity set.
                query = "select VALUE a from AutoWebSiteEntities.Administrator as a where " + query + " order by a.Id desc";
                ObjectQuery<Administrator> Administrator = dc.CreateQuery<Administrator>(query, parameters.ToArray());
                if (this.page > 0)
                {
                    this.GridView1.PageIndex = this.page;
                }
                GridView1.DataSource = Administrator.ToList();
            }
            GridView1.DataBind();
        }

          protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
        {

            // Header and footer rows have RowIndex -1, so only data rows are checked.
            if (e.Row.RowIndex != -1)
            {
                // For master administrators the zero-based cells 4 and 5, the fifth and sixth
                // columns, are emptied.
                if (ifMaster(Convert.ToInt32(GridView1.DataKeys[e.Row.RowIndex].Value)) == true)
                {
                    e.Row.Cells[4].Text = "";
                    e.Row.Cells[5].Text = "";
                }
            }
        }
        /// <summary>
        /// Runs one query through a new context per bound row. First throws if the Id is absent.
        /// </summary>
        private bool ifMaster(int id)
        {
            bool truefalse = false;
            AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
            var administrator = dc.Administrator.Where(a => a.Id == id).First();
            if (administrator.IfMaster == true)
            {
                truefalse = true;
            }
            return truefalse;
        }

        protected void Button5_Click(object sender, EventArgs e)
        {
            // Binds again with the current filter values. Because page is 0, the grid keeps its
            // current PageIndex.
            page = 0;
             bindGridView(page);     
        }
        protected void Button4_Click(object sender, EventArgs e)
        {
           // Opens the page for adding an administrator.
           Response.Redirect("AdministratorAdd.aspx");
        }
    }
}
