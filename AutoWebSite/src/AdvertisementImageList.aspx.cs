/*
 * Lists advertisement images in a paged GridView with optional title and group filters. Page_Load
 * reads an optional numeric Page query value into the page field and calls bindGridView, which
 * builds the query, limits it to the records bound to the current administrator unless that
 * account is master, and binds the results. The page field carries the page index passed back from
 * the edit and delete pages, and the paging and search handlers reset it to zero so it stops
 * overriding GridView1.PageIndex. InfoTitle and InfoContent run once per row during binding, and
 * each reloads its record through the shared dc context.
 */
using System;
using System.Data;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using AutoWebClass;
using System.Collections;
using System.Collections.Generic;
using System.Data.Objects;
using System.IO;
using System.Text.RegularExpressions;

namespace AutoWebSite.Admin
{
    public partial class AdvertisementImageList : System.Web.UI.Page
    {
        /// <summary>
        /// Zero means there is no page index to restore; a positive value is forced onto
        /// GridView1.PageIndex at the next bind.
        /// </summary>
        private int page = 0; //当前页索引
        /// <summary>
        /// One entity context per page instance, shared by bindGridView and the per-row formatting
        /// methods.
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
                // Only digit strings pass: Page=2 gives page 2, while Page=-1 or Page=2a shows the
                // alert and ends the response.
                if (!Regex.IsMatch(Request.QueryString["Page"].ToString(), "^[0-9]*$"))
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('Page只能为数字');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    // A digit string too large for int, such as 99999999999, makes Convert.ToInt32
                    // throw an OverflowException.
                    page = Convert.ToInt32(Request.QueryString["Page"].ToString());
                }
            }
            // Binding happens on every request, postbacks included; by Load the search boxes
            // already hold their posted values, so the current filters apply.
            bindGridView(page);
        }

        /// <summary>
        /// 页面主题风格代码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            //Cookie名称为Preferences，用于保存主题信息
            HttpCookie cookie = Request.Cookies["Preferences"];
            //如果值不为空
            if (cookie != null)
            {
                try
                {
                    //指向到当前主题
                    DirectoryInfo di = new DirectoryInfo(Server.MapPath("/App_Themes/" + cookie["Theme"].ToString()));
                    //文件夹是否存在
                    if (di.Exists)
                    {
                        //设置当前页主题
                        Page.Theme = cookie["Theme"];
                    }
                }
                catch
                {
                    //错误处理
                }
            }
        }

        /// <summary>
        /// 行命令事件（删除、修改）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "Del")
            {
                // Passes the row Id and the current page index so the target page can send the
                // user back to the same page through the Page query value; Response.Redirect ends
                // the response, so the Modi check is not reached after a Del.
                Response.Redirect("AdvertisementImageDel.aspx?Id=" + e.CommandArgument.ToString() + "&Page=" + GridView1.PageIndex);
            }
            if (e.CommandName == "Modi")
            {
                Response.Redirect("AdvertisementImageModi.aspx?Id=" + e.CommandArgument.ToString() + "&Page=" + GridView1.PageIndex);
            }
        }

        /// <summary>
        /// 标题截取
        /// 如果长度不达到20则全部显示，否则将显示0到18字符接下来再加就行。
        /// </summary>
        /// <param name="dateItem"></param>
        /// <returns></returns>
        protected string InfoTitle(object dateItem)
        {
            string InfoTitle = "";

            // The bound item's Id is used to fetch the record again, and First throws if no row
            // has that Id.
            int id = Convert.ToInt32(DataBinder.Eval(dateItem, "Id").ToString());

            AdvertisementImage infoimages = dc.AdvertisementImage.Where(i => i.Id == id).First();

            int TextLength = 20;  //要截取的字符长度

            // Example: a 25-character title becomes its first 18 characters plus four dots, 22
            // characters in all, while a title of 20 characters or fewer is shown whole.
            if (infoimages.Title.Length > TextLength)
            {
                InfoTitle = infoimages.Title.Substring(0, (TextLength - 2)) + "....";
            }
            else
            {
                InfoTitle = infoimages.Title;
            }

            return InfoTitle;

        }

        protected string InfoContent(object dateItem)
        {
            string InfoTitle = "";

            int id = Convert.ToInt32(DataBinder.Eval(dateItem, "Id").ToString());

            AdvertisementImage infoimages = dc.AdvertisementImage.Where(i => i.Id == id).First();

            // Formats the size as width×height, for example 300×250.
            InfoTitle = infoimages.Width.ToString() + "×" + infoimages.Height.ToString();

            return InfoTitle;

        }

        /// <summary>
        /// 分页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            GridView1.PageIndex = e.NewPageIndex;
            // Resetting page keeps bindGridView from replacing the newly chosen index with the one
            // from the query string.
            page = 0;
            bindGridView(page);
        }

        /// <summary>
        /// 绑定GirdView
        /// </summary>
        /// <param name="page"></param>
        private void bindGridView(int page)
        {
            //获取查询条件
            string where = "";
            List<ObjectParameter> parameters = new List<ObjectParameter>();
            // User text goes only into ObjectParameter values wrapped in % wildcards, never into
            // the Entity SQL text; with both boxes filled the condition is " a.Title like @Title
            // and a.Groupby like @Groupby".
            if (TextBox1.Text.Trim().Length > 0)
            {
                where = " a.Title like @Title";
                parameters.Add(new ObjectParameter("Title", "%" + TextBox1.Text.Trim() + "%"));
            }
            if (TextBox2.Text.Trim().Length > 0)
            {
                if (where.Length == 0)
                {
                    where = " a.Groupby like @Groupby";
                }
                else
                {
                    where += " and a.Groupby like @Groupby";
                }
                parameters.Add(new ObjectParameter("Groupby", "%" + TextBox2.Text.Trim() + "%"));
            }

            IQueryable<AdvertisementImage> infoimages;
            //判断是否有查询条件
            if (where.Length == 0)
            {
                // The unfiltered list is sorted with Xuhao descending as the primary key, and a
                // null Xuhao counts as 0.
                infoimages = dc.AdvertisementImage.OrderByDescending(i => i.Id).OrderByDescending(i => i.Xuhao == null ? 0 : i.Xuhao);
            }
            else
            {
                //采用Entity SQL进行查询
                string ComSQL = "select VALUE a from AutoWebSiteEntities.AdvertisementImage as a where " + where + " order by a.Xuhao desc, a.Id desc";
                // Orders by Xuhao and then Id, both descending; the @Title and @Groupby names must
                // match the parameters added above.
                infoimages = dc.CreateQuery<AdvertisementImage>(ComSQL, parameters.ToArray());
            }
            //判断用户角色权限角色管理
            if (DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.IfMaster != true)
            {
                //获取当前管理员角色绑定的记录Id数组，值类型是int型
                ArrayList AdvertisementImageIds = DataAccess.RoleTableRrcordIds(3, DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.Id, true);
                //如果没有则显示没有权限
                if (AdvertisementImageIds.Count == 0)
                {
                    // A non-master administrator with no bound image records gets this alert, and
                    // the response ends before any data is bound.
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('对不起，您没有权限执行此项操作！');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    // 将 ArrayList类型转化为int[]类型
                    int[] arrAdvertisementImageIds = new int[AdvertisementImageIds.Count];
                    for (int i = 0; i < AdvertisementImageIds.Count; i++)
                    {
                        arrAdvertisementImageIds[i] = Convert.ToInt32(AdvertisementImageIds[i]);
                    }

                    // Copies the ids into a typed int array for Contains; for example, bound ids 5
                    // and 9 leave only the rows whose Id is 5 or 9.
                    infoimages = infoimages.Where(d => arrAdvertisementImageIds.Contains(d.Id));

                }

            }
            //修改时返回页码设置
            if (this.page > 0)
            {
                // Reads the page field rather than the argument; it is positive only when a Page
                // query value arrived and no handler has reset it.
                GridView1.PageIndex = this.page;
            }
            //绑定数据
            GridView1.DataSource = infoimages.ToList();
            // ToList runs the query here, so the whole filtered set is loaded and the GridView
            // pages through it in memory.
            GridView1.DataBind();

        }

        /// <summary>
        /// 查询按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Button5_Click(object sender, EventArgs e)
        {
            // Resetting page stops a Page value from the query string from overriding the grid's
            // current index when the new search is bound.
            page = 0;
            bindGridView(page);
        }

        /// <summary>
        /// 添加按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Button4_Click(object sender, EventArgs e)
        {
            Response.Redirect("AdvertisementImageAdd.aspx");
        }
    }
}
