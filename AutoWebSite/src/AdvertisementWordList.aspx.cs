/*
 * Lists advertisement words in a paged grid, filtered by optional title, group and content text,
 * with row commands that hand off to separate delete and modify pages. Page_Load parses the Page
 * query value and binds. bindGridView builds either a plain LINQ query or a parameterised Entity
 * SQL query; for a non-master user it then narrows the result to the record ids
 * DataAccess.RoleTableRrcordIds returns, and it ends the request when that list is empty.
 * InfoTitle and InfoContent fetch each bound row again to produce shortened display text.
 */
using System;
using System.Data;
using System.Configuration;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Data.Objects;
using System.Text.RegularExpressions;
using System.Linq;
using System.Collections.Generic;
using AutoWebClass;

namespace AutoWebSite.Admin
{
    public partial class AdvertisementWordList : System.Web.UI.Page
    {
        int page = 0;
        /// <summary>
        /// Context shared by bindGridView and the per-row lookups in InfoTitle and InfoContent.
        /// </summary>
        AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["Page"] == null || Request.QueryString["Page"].ToString().Length == 0)
            {
                page = 0;
            }
            else
            {
                // Only digits pass; anything else ends the request with an alert, and a digit
                // string beyond int range makes Convert.ToInt32 throw.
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
            bindGridView(page);
        }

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
            if (e.CommandName == "Del")
            {
                // Nothing is deleted here; the row id and current grid page are passed so the
                // delete page can return to the same page.
                Response.Redirect("AdvertisementWordDel.aspx?Id=" + e.CommandArgument.ToString() + "&Page=" + GridView1.PageIndex.ToString());
            }
            if (e.CommandName == "Modi")
            {
                Response.Redirect("AdvertisementWordModi.aspx?Id=" + e.CommandArgument.ToString() + "&Page=" + GridView1.PageIndex.ToString());
            }
        }

        protected string InfoTitle(object dateItem)
        {
            string valStr;
            int id = Convert.ToInt32(DataBinder.Eval(dateItem, "Id").ToString());
            // First throws if the row no longer exists, so each bound row must still be present
            // when its text is built.
            AdvertisementWord item = dc.AdvertisementWord.Where(i => i.Id == id).First();
            valStr = "";
            int ilen = 20;
            // Titles up to 20 characters are kept whole; longer ones keep 18 characters plus four
            // dots, so a 25-character title becomes 22 characters long.
            if (!(item.Title.Length > ilen))
            {
                valStr = item.Title;
            }
            else
            {
                valStr = item.Title.Substring(0, ilen - 2) + "....";
            }
            return valStr;
        }

        protected string InfoContent(object dateItem)
        {
            string valStr;
            int id = Convert.ToInt32(DataBinder.Eval(dateItem, "Id").ToString());
            AdvertisementWord item = dc.AdvertisementWord.Where(i => i.Id == id).First();
            valStr = "";
            int ilen = 30;
            // Same rule with a limit of 30: a 40-character text becomes its first 28 characters
            // plus four dots.
            if ((!(item.Contents.Length > ilen)))
            {
                valStr = item.Contents;
            }
            else
            {
                valStr = item.Contents.Substring(0, ilen - 2) + "....";
            }
            return valStr;
        }

        protected void GridView1_PageIndexChanging(object sender, System.Web.UI.WebControls.GridViewPageEventArgs e)
        {
            GridView1.PageIndex = e.NewPageIndex;
            // page is set to 0 because bindGridView overrides PageIndex only for a positive page,
            // so the new index just assigned is kept.
            this.page = 0;
            this.bindGridView(this.page);
        }

        private void bindGridView(int page)
        {
            string WhereStr = "";
            List<ObjectParameter> parameters = new List<ObjectParameter>();
            if (TextBox1.Text.Trim().Length > 0)
            {
                WhereStr = " a.Title like @title";
                parameters.Add(new ObjectParameter("title", "%" + TextBox1.Text.Trim() + "%"));
            }
            // Each filled box adds one LIKE clause joined with and, plus its own parameter;
            // filling title and content gives a.Title like @title and a.Contents like @contents.
            if (TextBox2.Text.Trim().Length > 0)
            {
                if (WhereStr.Length == 0)
                    WhereStr = " a.Groupby like @groupby";
                else
                    WhereStr += " and a.Groupby like @groupby";
                parameters.Add(new ObjectParameter("groupby", "%" + TextBox2.Text.Trim() + "%"));
            }
            if (TextBox3.Text.Trim().Length > 0)
            {
                if (WhereStr.Length == 0)
                    WhereStr = " a.Contents like @contents";
                else
                    WhereStr += " and a.Contents like @contents";
                parameters.Add(new ObjectParameter("contents", "%" + TextBox3.Text.Trim() + "%"));
            }
            IQueryable<AdvertisementWord> query;
            if (WhereStr.Length == 0)
            {
                // Without filters, the last OrderByDescending sets the primary sort, which is
                // Xuhao descending with a null Xuhao counted as 0.
                query = dc.AdvertisementWord.OrderByDescending(i=>i.Id).OrderByDescending(i=>i.Xuhao ?? 0);
            }
            else
            {
                // The filtered branch sorts by Xuhao, then Id, both descending.
                string EntitySQL = "select VALUE a from AutoWebSiteEntities.AdvertisementWord as a where " + WhereStr + " order by a.Xuhao desc, a.Id desc";
                query = (IQueryable<AdvertisementWord>)((ObjectContext)dc).CreateQuery<AdvertisementWord>(EntitySQL, parameters.ToArray());
            }
            // Master administrators see every row; anyone else sees only the ids returned for
            // them, and an empty id list ends the request with a no-permission alert.
            if ((DataAccess.GetAdminByName(System.Web.HttpContext.Current.User.Identity.Name).Administrator.IfMaster ?? false) == false)
            {
                ArrayList list = DataAccess.RoleTableRrcordIds(2, DataAccess.GetAdminByName(System.Web.HttpContext.Current.User.Identity.Name).Administrator.Id, true);
                if (list.Count == 0)
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('对不起，您没有权限执行此项操作！');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    // The ids are copied into an int array so the Contains call can be translated
                    // into the database query.
                    int[] ids = new int[list.Count];
                    for (int i = 0; i < list.Count; i++)
                    {
                        ids[i] = Convert.ToInt32(list[i]);
                    }
                    query = query.Where(d => ids.Contains(d.Id));
                }
            }
            if (this.page > 0)
            {
                GridView1.PageIndex = this.page;
            }
            GridView1.DataSource = query.ToList();
            GridView1.DataBind();
        }

        protected void Button5_Click(object sender, System.EventArgs e)
        {
            // Rebinds from the first page using the current filter text.
            page = 0;
            bindGridView(page);
        }

        protected void Button4_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("AdvertisementWordAdd.aspx");
        }
    }
}
