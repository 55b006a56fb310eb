/*
 * Shows an admin list of messages in GridView1, filtered by check state, lock state, sender name
 * and send-date range. Page_Load first ends the response unless the signed-in administrator passes
 * a role check, then reads the Page query value and binds the grid only on the first request.
 * Paging and the search button rebind through bindGridView, which builds an Entity SQL where
 * clause from the form controls. Station, Author and AuthorTo render per-row HTML by reloading
 * each message through the shared context dc. Row commands redirect to the edit or delete pages,
 * carrying the row Id and the current page index.
 */
using System;
using System.Data;
using System.Configuration;
using System.Collections.Generic;
using System.Data.Objects;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Linq;
using System.Text.RegularExpressions;
using AutoWebClass;

namespace AutoWebSite.Admin
{
    public partial class MessageList : System.Web.UI.Page
    {
        /// <summary>
        /// Grid page index to show, taken from the Page query value; 0 means the grid's own
        /// PageIndex is left unchanged.
        /// </summary>
        private Int32 page = 0;
        /// <summary>
        /// One object context per page instance, shared by the binding code and the per-row
        /// helpers, so every lookup in a request goes through the same connection string entry.
        /// </summary>
        private AutoWebSiteEntities dc = new AutoWebSiteEntities(System.Configuration.ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
        protected void Page_Load(object sender, EventArgs e)
        {            
            
            // The role check uses the Id of the administrator found by the current login name; on
            // failure an alert script is written and Response.End stops all further processing, so
            // nothing below runs.
            if (!DataAccess.RoleCheck(5, 0, 0, DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.Id, true))
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('对不起，您没有权限执行此项操作！');");
                Response.Write("</SCRIPT>");
                Response.End();
            }

            // A missing or empty Page value falls back to the first page.
            if (Request.QueryString["Page"] == null || Request.QueryString["Page"].ToString().Length == 0)
            {
                page = 0;
            }
            else
            {
                // Only digit strings pass, so "3" gives page 3, while "-1" or "a" produce an alert
                // and end the response.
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
            // Binding only when not a postback keeps the grid's state on postbacks; those rebind
            // through the paging and button handlers instead.
            if (!this.Page.IsPostBack) bindGridView(page);
        }


        /// <summary>
        /// The theme is set here because ASP.NET allows Page.Theme to be changed only during
        /// PreInit.
        /// </summary>
        protected void Page_PreInit(Object sender, EventArgs e)
        {

            // 判断若之前登入过系统，则将相关的 Theme 风格资讯取出
            HttpCookie preferences = Request.Cookies["Preferences"];
            if (preferences != null)
            {
                try
                {
                    // 检查使用者指定的主题 Theme 所在的目录是否存在
                    // 系统会依据获取的 Cookie 值得出主题 Theme 的所在目录
                    System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(Server.MapPath("/App_Themes/"
              + preferences["Theme"].ToString()));
                    // The theme named in the cookie is applied only if its folder exists under
                    // /App_Themes/; any exception while reading it is swallowed, so the default
                    // theme stays.
                    if (dir.Exists)
                    {
                        this.Page.Theme = preferences["Theme"];
                    }
                }
                catch
                { }
            }

        }



        protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
        {        
            if (e.CommandName == "Del")
            {
                // Passing GridView1.PageIndex as Page lets this list reopen on the same page,
                // because Page_Load turns that value back into the grid's PageIndex.
                Response.Redirect("MessageDel.aspx?Id=" + e.CommandArgument.ToString() + "&Page=" + GridView1.PageIndex.ToString());
            }
            else if (e.CommandName == "Modi")
            {
                Response.Redirect("MessageModi.aspx?Id=" + e.CommandArgument.ToString() + "&Page=" + GridView1.PageIndex.ToString());
            }
        }

        /// <summary>
        /// Called with a bound row item: it reads the row's Id, loads the message again, and
        /// returns a check mark or a red cross for the Checked state, plus a lock marker when
        /// Locked is true; First throws if no message has that Id.
        /// </summary>
        protected string Station(object dateItem)
        {
            string StationStr = "";
            {
                Int32 id = Convert.ToInt32(DataBinder.Eval(dateItem, "Id").ToString());
                Message info = dc.Message.Where(i => i.Id == id).First();
                if (info.Checked == true)
                {
                    StationStr = "<span title=\"已审核\" >√</span>";
                }
                else
                {
                    StationStr = "<span title=\"未审核\" style=\"color:#FF0000\">×</span>";
                }
                if (info.Locked == true)
                {
                    StationStr += "[<span title=\"已锁定\" style=\"color:#FF0000\">锁</span>]";
                }
            }
            return StationStr;
        }


        /// <summary>
        /// Returns a link to the sender's user edit page with the name HTML-encoded, or an empty
        /// string when FromUserId is null or no user has that Id.
        /// </summary>
        protected string Author(object dateItem)
        {
            string LIStr = "";
            {
                Int32 id = Convert.ToInt32(DataBinder.Eval(dateItem, "Id").ToString());
                Message info = dc.Message.Where(i => i.Id == id).First();
                if (info.FromUserId != null)
                {
                    Users xx = dc.Users.Where(a => a.Id == info.FromUserId).FirstOrDefault();
                    if (xx != null)
                    {
                        LIStr = "<a href=\"UserModi.aspx?Id=" + xx.Id.ToString() + "\" title=\"会员\">" + HttpUtility.HtmlEncode(xx.Name) + "</a>";
                    }
                }
            }
            return LIStr;
        }


        /// <summary>
        /// Same as Author but for the recipient, using ToUserId.
        /// </summary>
        protected string AuthorTo(object dateItem)
        {
            string LIStr = "";
            {
                Int32 id = Convert.ToInt32(DataBinder.Eval(dateItem, "Id").ToString());
                Message info = dc.Message.Where(i => i.Id == id).First();
                if (info.ToUserId != null)
                {
                    Users xx = dc.Users.Where(a => a.Id == info.ToUserId).FirstOrDefault();
                    if (xx != null)
                    {
                        LIStr = "<a href=\"UserModi.aspx?Id=" + xx.Id.ToString() + "\" title=\"会员\">" + HttpUtility.HtmlEncode(xx.Name) + "</a>";
                    }
                }
            }
            return LIStr;
        }


        /// <summary>
        /// The new index is stored before binding so the grid shows the requested page of the
        /// freshly loaded list.
        /// </summary>
        protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            GridView1.PageIndex = e.NewPageIndex;
            bindGridView(e.NewPageIndex);
        }



        /// <summary>
        /// Each active filter appends a clause, and clauses after the first are joined with "and";
        /// for example, RadioButton1 plus a start date gives " a.Checked=true and
        /// SqlServer.DATEDIFF(...) &gt;=0".
        /// </summary>
        private void bindGridView(Int32 page)
        {
            // Dates that do not parse get an alert, and the grid stays as it was.
            DateTime date;
            if ((TextBox9.Text.Trim().Length > 0 && !DateTime.TryParse(TextBox9.Text.Trim(), out date)) || (TextBox10.Text.Trim().Length > 0 && !DateTime.TryParse(TextBox10.Text.Trim(), out date)))
            {
                ClientScript.RegisterStartupScript(GetType(), "Alt1", "alert('日期格式不正确');", true);
                return;
            }
            string filter = "";
            List<ObjectParameter> parameters = new List<ObjectParameter>();
            #region 状态
            // A null Checked or Locked value counts as false in the "not" clauses below, so
            // messages never reviewed still match them.
            if (RadioButton1.Checked)
            {
                if (filter.Length == 0)
                {
                    filter = " a.Checked=true";
                }
                else
                {
                    filter += " and  a.Checked=true";
                }
            }
            if (RadioButton2.Checked)
            {
                if (filter.Length == 0)
                {
                    filter = " (a.Checked=false or a.Checked IS NULL) ";
                }
                else
                {
                    filter += " and  (a.Checked=false or a.Checked IS NULL)  ";
                }
            }

            if (RadioButton3.Checked)
            {
                if (filter.Length == 0)
                {
                    filter = " a.Locked=true";
                }
                else
                {
                    filter += " and  a.Locked=true";
                }
            }
            if (RadioButton4.Checked)
            {
                if (filter.Length == 0)
                {
                    filter = " (a.Locked=false or a.Locked IS NULL) ";
                }
                else
                {
                    filter += " and  (a.Locked=false or a.Locked IS NULL) ";
                }

            }
            #endregion
            // Sender-name search matches users whose name contains the text and turns their Ids
            // into an Entity SQL set such as "{3,7}".
            if (TextBox12.Text.Trim().Length > 0)
            {
                if (dc.Users.Where(c => c.Name.IndexOf(TextBox12.Text.Trim()) >= 0).Count() > 0)
                {
                    string uidtp = "";
                    foreach (Users xx in dc.Users.Where(c => c.Name.IndexOf(TextBox12.Text.Trim()) >= 0))
                    {
                        if (uidtp.Length == 0)
                        {
                            uidtp = xx.Id.ToString();
                        }
                        else
                        {
                            uidtp = uidtp + "," + xx.Id.ToString();
                        }
                    }
                    if (uidtp.Length > 0)
                    {
                        if (filter.Length == 0)
                        {
                            filter = " a.FromUserId in {" + uidtp + "}";
                        }
                        else
                        {
                            filter = filter + " and a.FromUserId in {" + uidtp + "}";
                        }
                    }
                }
                else
                {
                    // When no user name matches, the set {0} is used, so only messages whose
                    // FromUserId equals 0 can match.
                    if (filter.Length == 0)
                    {
                        filter = " a.FromUserId in {0}";
                    }
                    else
                    {
                        filter = filter + " and a.FromUserId in {0}";
                    }
                }
            }
            // DATEDIFF counts day boundaries, so both ends are inclusive by calendar day: a
            // message sent late on the end date gives 0 and still matches.
            if (TextBox9.Text.Trim().Length > 0 && TextBox10.Text.Trim().Length > 0)
            {
                if (filter.Length == 0)
                {
                    filter = " (SqlServer.DATEDIFF('DAY', @StartDate, a.SendTime) >=0 and SqlServer.DATEDIFF('DAY', @EndDate, a.SendTime) <=0)";
                }
                else
                {
                    filter = filter + " and   (SqlServer.DATEDIFF('DAY', @StartDate, a.SendTime) >=0 and SqlServer.DATEDIFF('DAY', @EndDate, a.SendTime) <=0)";
                }
                // Dates are passed as ObjectParameters named to match @StartDate and @EndDate in
                // the clause; they were already validated by TryParse above.
                parameters.Add(new ObjectParameter("StartDate", Convert.ToDateTime(TextBox9.Text.Trim())));
                parameters.Add(new ObjectParameter("EndDate", Convert.ToDateTime(TextBox10.Text.Trim())));
            }
            if (TextBox9.Text.Trim().Length > 0 && TextBox10.Text.Trim().Length == 0)
            {
                if (filter.Length == 0)
                {
                    filter = " SqlServer.DATEDIFF('DAY', @StartDate, a.SendTime) >=0";
                }
                else
                {
                    filter = filter + " and SqlServer.DATEDIFF('DAY', @StartDate, a.SendTime) >=0";
                }
                parameters.Add(new ObjectParameter("StartDate", Convert.ToDateTime(TextBox9.Text.Trim())));
            }
            if (TextBox9.Text.Trim().Length == 0 && TextBox10.Text.Trim().Length > 0)
            {
                if (filter.Length == 0)
                {
                    filter = " SqlServer.DATEDIFF('DAY', @EndDate, a.SendTime) <=0";
                }
                else
                {
                    filter = filter + " and SqlServer.DATEDIFF('DAY', @EndDate, a.SendTime) <=0";
                }
                parameters.Add(new ObjectParameter("EndDate", Convert.ToDateTime(TextBox10.Text.Trim())));
            }
            IQueryable<Message> list;
            // With no filter, a plain LINQ query is used; otherwise the clause is wrapped in an
            // Entity SQL query with the same newest-first order by Id.
            if (filter.Length == 0)
            {
                list = dc.Message.OrderByDescending(i => i.Id);
            }
            else
            {
                string cqstr = "select VALUE a from AutoWebSiteEntities.Message as a where " + filter + " order by a.Id desc";
                list = dc.CreateQuery<Message>(cqstr, parameters.ToArray());
            }


            // Only a positive page overrides the grid's current PageIndex.
            if (page > 0)
            {
                GridView1.PageIndex = page;
            }
            // ToList runs the query once, so the grid pages over an in-memory list.
            GridView1.DataSource = list.ToList();
            GridView1.DataBind();
        }

        /// <summary>
        /// The search button rebinds with the current filter controls, passing page 0.
        /// </summary>
        protected void Button5_Click(object sender, EventArgs e)
        {
            page = 0;
            bindGridView(page);

        }
        protected void Button4_Click(object sender, EventArgs e)
        {

            Response.Redirect("MessageAdd.aspx");
        }


    }
}
