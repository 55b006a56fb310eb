/*
 * Lists advertisement videos in a paged GridView, filtered by optional title and group text.
 * Page_Load turns an optional numeric Page query value into the page field and then calls
 * bindGridView. That method composes the query, narrows it to the videos bound to the current
 * administrator unless the account is master, and binds the results. The page field restores the
 * index handed back by the edit and delete pages, and the paging and search handlers zero it so it
 * no longer overrides GridView1.PageIndex. InfoTitle and InfoContent run per row while binding and
 * look their record up again through the shared dc context.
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
    public partial class AdvertisementVideoList : System.Web.UI.Page
    {
        /// <summary>
        /// A positive value is applied to GridView1.PageIndex on the next bind; zero leaves the
        /// grid's own index alone.
        /// </summary>
        private int page = 0; //当前页索引
        /// <summary>
        /// A single entity context per page instance, used both by bindGridView and by the row
        /// formatting methods.
        /// </summary>
        AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());

        protected void Page_Load(object sender, EventArgs e)
        {
            // An absent or empty Page value starts at the first page.
            if (Request.QueryString["Page"] == null || Request.QueryString["Page"].ToString().Length == 0)
            {
                page = 0;
            }
            else
            {
                // Accepts digits only: Page=3 yields page 3, while Page=x or Page=-3 alerts and
                // ends the response.
                if (!Regex.IsMatch(Request.QueryString["Page"].ToString(), "^[0-9]*$"))
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('Page只能为数字');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    // Digits beyond the int range, for example 99999999999, make Convert.ToInt32
                    // throw an OverflowException.
                    page = Convert.ToInt32(Request.QueryString["Page"].ToString());
                }
            }
            // Runs on postbacks too; posted search box values are already in place at Load, so the
            // bind uses the current filters.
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
                // The row Id and the current grid page go along so the target page can return here
                // with the same Page value; Redirect ends the response, so the Modi branch is
                // never reached after a Del.
                Response.Redirect("AdvertisementVideoDel.aspx?Id=" + e.CommandArgument.ToString() + "&Page=" + GridView1.PageIndex);
            }
            if (e.CommandName == "Modi")
            {
                Response.Redirect("AdvertisementVideoModi.aspx?Id=" + e.CommandArgument.ToString() + "&Page=" + GridView1.PageIndex);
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

            // The row is fetched again by the bound Id; First throws if that Id no longer exists.
            int id = Convert.ToInt32(DataBinder.Eval(dateItem, "Id").ToString());

            AdvertisementVideo infovideos = dc.AdvertisementVideo.Where(i => i.Id == id).First();

            int TextLength = 20;  //要截取的字符长度

            // For example, a 30-character title is cut to 18 characters followed by four dots,
            // while titles of up to 20 characters are left as they are.
            if (infovideos.Title.Length > TextLength)
            {
                InfoTitle = infovideos.Title.Substring(0, (TextLength - 2)) + "....";
            }
            else
            {
                InfoTitle = infovideos.Title;
            }

            return InfoTitle;

        }

        protected string InfoContent(object dateItem)
        {
            string InfoTitle = "";

            int id = Convert.ToInt32(DataBinder.Eval(dateItem, "Id").ToString());

            AdvertisementVideo infovideos = dc.AdvertisementVideo.Where(i => i.Id == id).First();

            // Size is shown as width×height, for example 640×480.
            InfoTitle = infovideos.Width.ToString() + "×" + infovideos.Height.ToString();

            return InfoTitle;

        }

        /// <summary>
        /// 分页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // Zeroing page before binding keeps the query string index from overwriting the page
            // the user just picked.
            page = 0;
            GridView1.PageIndex = e.NewPageIndex;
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
            // Typed text reaches the query only as ObjectParameter values between % wildcards; the
            // Entity SQL string is built from fixed fragments only, such as " a.Title like @Title"
            // when just the title box is filled.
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

            IQueryable<AdvertisementVideo> infovideos;
            //判断是否有查询条件
            if (where.Length == 0)
            {
                // With no filter, the list is sorted primarily by Xuhao descending, with a null
                // Xuhao taken as 0.
                infovideos = dc.AdvertisementVideo.OrderByDescending(i => i.Id).OrderByDescending(i => i.Xuhao == null ? 0 : i.Xuhao);
            }
            else
            {
                //采用Entity SQL进行查询
                string ComSQL = "select VALUE a from AutoWebSiteEntities.AdvertisementVideo as a where " + where + " order by a.Xuhao desc, a.Id desc";
                // Entity SQL sorts by Xuhao, then Id, both descending; each @ name in the
                // condition needs a parameter of the same name in the array.
                infovideos = dc.CreateQuery<AdvertisementVideo>(ComSQL, parameters.ToArray());
            }
            //判断用户角色权限角色管理
            if (DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.IfMaster != true)
            {
                //获取当前管理员角色绑定的记录Id数组，值类型是int型
                ArrayList AdvertisementVideoIds = DataAccess.RoleTableRrcordIds(4, DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.Id, true);
                //如果没有则显示没有权限
                if (AdvertisementVideoIds.Count == 0)
                {
                    // A non-master account bound to no video records sees this message, and the
                    // response stops before binding.
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('对不起，您没有权限执行此项操作！');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    // 将 ArrayList类型转化为int[]类型
                    int[] arrAdvertisementVideoIds = new int[AdvertisementVideoIds.Count];
                    for (int i = 0; i < AdvertisementVideoIds.Count; i++)
                    {
                        arrAdvertisementVideoIds[i] = Convert.ToInt32(AdvertisementVideoIds[i]);
                    }

                    // The ids are copied into an int array for Contains; bound ids 2, 7 and 11
                    // keep only rows with those Ids.
                    infovideos = infovideos.Where(d => arrAdvertisementVideoIds.Contains(d.Id));

                }

            }
            //修改时返回页码设置
            if (this.page > 0)
            {
                // Uses the page field, not the argument; it is set only when a Page query value
                // came in and no handler has cleared it.
                GridView1.PageIndex = this.page;
            }
            //绑定数据
            GridView1.DataSource = infovideos.ToList();
            // ToList executes the query, and the GridView then pages the loaded list in memory.
            GridView1.DataBind();

        }

        /// <summary>
        /// 查询按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Button5_Click(object sender, EventArgs e)
        {
            // Clearing page lets a new search bind without a query string index being forced onto
            // the grid.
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
            Response.Redirect("AdvertisementVideoAdd.aspx");
        }
    }
}
