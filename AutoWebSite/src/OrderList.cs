/*
 * Shows orders in a paged grid for the admin area, with filters for payment state, shipping state,
 * name and date range. Page_Load checks permission and reads the Page query value, then binds the
 * grid on the first request only. bindGridView turns the filter controls into an Entity SQL where
 * clause with parameters, or lists all orders newest Id first when no filter is set. Button5_Click
 * and paging call it again with the current filters. Station and Author turn a bound row item into
 * status HTML and a user link, each looking the order up again in dc by the row's Id.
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
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;
using AutoWebClass;
using System.Data.Objects;

namespace AutoWebSite.Admin
{
    public class OrderList : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected GridView GridView1;
        protected ValidationSummary ValidationSummary1;
        protected Button Button5;
        protected TextBox TextBox12;
        protected RadioButton RadioButton1;
        protected RadioButton RadioButton2;
        protected RadioButton RadioButton3;
        protected RadioButton RadioButton4;
        protected TextBox TextBox9;
        protected TextBox TextBox10;
        protected RangeValidator RangeValidator1;
        protected RangeValidator RangeValidator3;

        /// <summary>
        /// Read from the Page query value, which OrderModi links back with, and applied to the grid
        /// the first time bindGridView runs.
        /// </summary>
        int page = 0;
        /// <summary>
        /// Shared by bindGridView and by the Station and Author lookups made for each row.
        /// </summary>
        AutoWebSiteEntities dc = new AutoWebSiteEntities(System.Configuration.ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
        protected void Page_Load(object sender, EventArgs e)
        {
            // This permission check repeats on postbacks, so paging and searching are guarded as
            // well.
            if (!DataAccess.RoleCheck(7, 0, 0, DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.Id, true))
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

            // On postbacks the grid is rebound only by the paging and search handlers.
            if (!this.Page.IsPostBack) bindGridView(page);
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

        protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "Modi")
            {
                // The current PageIndex travels with the order Id so the edit page can link back
                // to the same grid page.
                Response.Redirect("OrderModi.aspx?Id=" + e.CommandArgument.ToString()+"&Page="+GridView1.PageIndex.ToString());
            }
        }
        /// <summary>
        /// A null Payed or Sended counts as not done. For example, Payed true and Sended null give
        /// the plain paid span, then " | ", then the red not-sent span.
        /// </summary>
        protected string Station(object dateItem)
        {
            string str = "";
            // Each call runs its own database query for the row's order, so a page of N rows makes
            // N queries here.
            int id = Convert.ToInt32(DataBinder.Eval(dateItem, "Id").ToString());
            AutoWebClass.Order oi = (from i in dc.Order where i.Id == id select i).First();
            if (oi.Payed != null && oi.Payed == true)
            {
                str = "<span title=\"已付款\" >已付款</span>";
            }
            else
            {
                str = "<span title=\"未付款\" style=\"color:#FF0000\">未付款</span>";
            }

            if (oi.Sended != null && oi.Sended == true)
            {
                str += " | <span title=\"已发货\">已发货</span>";
            }
            else
            {
                str += " | <span title=\"未发货\" style=\"color:#FF0000\">未发货</span>";
            }
            return str;
        }
        protected string Author(object dateItem)
        {
            string str = "";
            int id = Convert.ToInt32(DataBinder.Eval(dateItem, "Id").ToString());
            AutoWebClass.Order info = (from i in dc.Order where i.Id == id select i).First();
            // Returns an empty string when the order has no UserId or the user row is gone; the
            // name is HTML-encoded before it goes into the link.
            if (info.UserId.HasValue)
            {
                AutoWebClass.Users user = (from a in dc.Users where a.Id == info.UserId select a).FirstOrDefault();
                if (user != null)
                {
                    str = "<a href=\"UserModi.aspx?Id=" + user.Id + "\" title=\"会员\">" + HttpUtility.HtmlEncode(user.Name) + "</a>";
                }
            }
            return str;
        }

        protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // Keeping the field in step with the new index means bindGridView's page check applies
            // the same index.
            page = e.NewPageIndex;
            GridView1.PageIndex = e.NewPageIndex;
            bindGridView(page);
        }
        private void bindGridView(int page)
        {
            string select = "";
            List<ObjectParameter> parameters = new List<ObjectParameter>();
            // Each active filter appends one clause, and " and " is added only when select already
            // has text. For example, RadioButton1 plus "abc" in TextBox12 gives " a.Payed=true and
            // a.Name Like @name " with @name set to "%abc%".
            if (RadioButton1.Checked)
            {
                if (select.Length == 0)
                {
                    select = " a.Payed=true";
                }
                else
                {
                    select = select + " and  a.Payed=true";
                }
            }
            if (RadioButton2.Checked)
            {
                if (select.Length == 0)
                {
                    select = " (a.Payed=false or a.Payed IS NULL) ";
                }
                else
                {
                    select = select + " and  (a.Payed=false or a.Payed IS NULL)  ";
                }
            }
            if (RadioButton3.Checked)
            {
                if (select.Length == 0)
                {
                    select = " a.Sended=true";
                }
                else
                {
                    select = select + " and  a.Sended=true";
                }
            }
            if (RadioButton4.Checked)
            {
                if (select.Length == 0)
                {
                    select = " (a.Sended=false or a.Sended IS NULL) ";
                }
                else
                {
                    select = select + " and  (a.Sended=false or a.Sended IS NULL) ";
                }
            }
            if (TextBox12.Text.Trim().Length > 0)
            {
                if (select.Length == 0)
                {
                    select = " a.Name Like @name ";
                }
                else
                {
                    select = select + " and a.Name Like @name ";
                }
                // The search text is bound as a parameter, and the % wrapping makes it a substring
                // match.
                parameters.Add(new ObjectParameter("name", "%" + TextBox12.Text.Trim() + "%"));
            }

            // Exactly one of the three date branches can run, so startTime and endTime are each
            // added at most once. DATEDIFF by DAY compares calendar days, so both bounds are
            // inclusive whatever the time of day.
            if (TextBox9.Text.Trim().Length > 0 && TextBox10.Text.Trim().Length > 0)
            {
                // Convert.ToDateTime throws FormatException on text it cannot parse, and nothing
                // here catches it.
                DateTime endTime = Convert.ToDateTime(TextBox10.Text.Trim());
                if (select.Length == 0)
                {
                    select = " (SqlServer.DATEDIFF('DAY', @startTime, a.AddTime) >=0 and SqlServer.DATEDIFF('DAY', @endTime, a.AddTime) <=0)";
                }
                else
                {
                    select = select + " and   (SqlServer.DATEDIFF('DAY', @startTime, a.AddTime) >=0 and SqlServer.DATEDIFF('DAY', @endTime, a.AddTime) <=0)";
                }
                parameters.Add(new ObjectParameter("startTime", TextBox9.Text.Trim()));
                parameters.Add(new ObjectParameter("endTime", endTime));
            }
            if (TextBox9.Text.Trim().Length > 0 && TextBox10.Text.Trim().Length == 0)
            {
                if (select.Length == 0)
                {
                    select = " SqlServer.DATEDIFF('DAY', @startTime, a.AddTime) >=0";
                }
                else
                {
                    select = select + " and SqlServer.DATEDIFF('DAY', @startTime, a.AddTime) >=0";
                }
                parameters.Add(new ObjectParameter("startTime", TextBox9.Text.Trim()));
            }
            if (TextBox9.Text.Trim().Length == 0 && TextBox10.Text.Trim().Length > 0)
            {
                if (select.Length == 0)
                {
                    select = " SqlServer.DATEDIFF('DAY', @endTime, a.AddTime) <=0";
                }
                else
                {
                    select = select + " and SqlServer.DATEDIFF('DAY', @endTime, a.AddTime) <=0";
                }
                parameters.Add(new ObjectParameter("endTime", TextBox10.Text.Trim()));
            }



            IQueryable<AutoWebClass.Order> ii;
            if (select.Length == 0)
            {
                ii = from i in dc.Order orderby i.Id descending select i;
            }
            else
            {
                // The where clause is built only from the fixed fragments above, while every user
                // value travels in parameters.
                string cmd = "select VALUE a from AutoWebSiteEntities.Order as a where " + select + " order by a.Id desc";
                ii = dc.CreateQuery<AutoWebClass.Order>(cmd, parameters.ToArray());
            }
            // A nonzero page field overrides the grid's index. The grid pages over the whole list
            // loaded by ToList, so every matching order is fetched.
            if (this.page > 0)
            {
                GridView1.PageIndex = this.page;
            }
            GridView1.DataSource = ii.ToList();
            GridView1.DataBind();
        }

        protected void Button5_Click(object sender, EventArgs e)
        {
            // Clears the page field so the Page query value is not applied again before the grid
            // rebinds with the current filter controls.
            page = 0;
            bindGridView(page);
        }
    }
}
