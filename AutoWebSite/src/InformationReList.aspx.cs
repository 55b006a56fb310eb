/*
 * Lists comment records for administrators and lets them filter and page through them. Page_Load
 * reads an optional numeric Page value from the query string and calls bindGridView. bindGridView
 * builds an Entity SQL filter from the radio buttons, the user-name box and the date boxes. If the
 * admin is not a master, it keeps only rows whose information belongs to a channel granted to that
 * admin, then binds GridView1. The grid helpers Station, Author and ChannelTitle each reload a row
 * by Id through the shared context dc to render HTML, and row commands, paging and the buttons
 * either rebind or redirect.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.Objects;
using System.Web.Security;
using AutoWebClass;

namespace AutoWebSite.Admin
{
    public partial class InformationReList : System.Web.UI.Page
    {
        /// <summary>
        /// Page index requested by the query string; it is reset on every request because Page_Load
        /// assigns it before binding.
        /// </summary>
        private int page = 0;
        /// <summary>
        /// One entity context per page instance, shared by the binding query and by every per-row
        /// helper call during data binding.
        /// </summary>
        private AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());

        protected void Page_Load(object sender, EventArgs e)
        {
            // A missing or empty Page value means the first page.
            if (this.Request.QueryString["Page"] == null || this.Request.QueryString["Page"].ToString().Length == 0)
            {
                page = 0;
            }
            else
            {
                // The pattern accepts digits only, so signs and spaces are rejected; a digit
                // string beyond int range still makes Convert.ToInt32 throw.
                if (Regex.IsMatch(this.Request.QueryString["Page"].ToString(), "^[0-9]*$") == false)
                {

                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('Page只能为数字');");
                    Response.Write("</SCRIPT>");
                    // Response.End stops the request here, so the grid is never bound for a
                    // non-numeric Page.
                    Response.End();
                }
                else
                {
                    page = Convert.ToInt32(this.Request.QueryString["Page"].ToString());
                }
            }
            // Binding happens on every load, postbacks included, so the filters read the current
            // control values each time.
            this.bindGridView(page);
        }

        /// <summary>
        /// The theme is set in PreInit because ASP.NET accepts Page.Theme changes only in this
        /// phase.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            HttpCookie preferencesCookie = Request.Cookies["Preferences"];
            if (preferencesCookie != null)
            {
                try
                {
                    // 检查主题是否存在
                    DirectoryInfo theme = new DirectoryInfo(Server.MapPath("/App_Themes/" + preferencesCookie["Theme"].ToString()));
                    // The cookie's theme is applied only when its folder exists under App_Themes;
                    // otherwise the default theme stays.
                    if (theme.Exists)
                    {
                        this.Page.Theme = preferencesCookie["Theme"];
                    }
                }
                catch
                {
                }
            }
        }


        /// <summary>
        /// CommandArgument carries the row Id, and the current PageIndex is passed on so the target
        /// page can return to the same grid page.
        /// </summary>
        protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // 删除
            if (e.CommandName == "Del")
            {
                Response.Redirect("InformationReDel.aspx?Id=" + e.CommandArgument.ToString() + "&Page=" + GridView1.PageIndex.ToString());
            }
            // 修改
            if (e.CommandName == "Modi")
            {
                Response.Redirect("InformationReModi.aspx?Id=" + e.CommandArgument.ToString() + "&Page=" + GridView1.PageIndex.ToString());
            }
        }


        // 审核状态
        protected string Station(object dateItem)
        {
            string flag = "";
            // Each grid row is reloaded from the database by its Id; First throws if the row no
            // longer exists.
            int id = Convert.ToInt32(DataBinder.Eval(dateItem, "Id").ToString());

            var search = from i in dc.InformationRe
                         where i.Id == id
                         select i;
            InformationRe User = search.First();
            // 已审核
            if (User.Checked == true)
            {
                // Checked gives a plain tick and anything else, false or null, gives a red cross;
                // a lock marker is appended when Locked is true, so a checked, locked row renders
                // the tick followed by the bracketed lock.
                flag = "<span title=\"已审核\" >√</span>";
            }
            else
            {
                // 未审核
                flag = "<span title=\"未审核\" style=\"color:#FF0000\">×</span>";
            }

            // 已锁定
            if (User.Locked == true)
            {
                flag += "[<span title=\"已锁定\" style=\"color:#FF0000\">锁</span>]";
            }

            return flag;
        }


        // 评论者名称
        protected string Author(object dateItem)
        {
            string str = "";
            int id = Convert.ToInt32(DataBinder.Eval(dateItem, "Id").ToString());

            var search = from i in dc.InformationRe
                         where i.Id == id
                         select i;
            InformationRe re = search.First();
            // Anonymous comments have no UserId and render as an empty string, as does a UserId
            // with no matching user.
            if (re.UserId.HasValue)
            {
                var search2 = from a in dc.Users
                              where a.Id == re.UserId
                              select a;
                Users user = search2.FirstOrDefault();
                if (user != null)
                {
                    // The user name is HTML-encoded before it is placed inside the link.
                    str = "<a href=\"UserModi.aspx?Id=" + user.Id.ToString() + "\" title=\"会员\">" + HttpUtility.HtmlEncode(user.Name) + "</a>";
                }
            }

            return str;
        }


        // 所属信息
        protected string ChannelTitle(object dateItem)
        {

            string str = "";
            int id = Convert.ToInt32(DataBinder.Eval(dateItem, "Id").ToString());

            var search = from i in dc.InformationRe
                         where i.Id == id
                         select i;
            // FirstOrDefault here makes a missing row render as an empty string instead of
            // throwing.
            InformationRe re = search.FirstOrDefault();
            if (re != null)
            {
                str = "<a href=\"InformationModi.aspx?Id=" + re.Information.Id.ToString() + "\" title=\"所属信息\">";
                // Long titles are cut for display: a 30-character title becomes its first 23
                // characters plus four dots, while a 25-character title is shown whole.
                if (re.Information.Title.Length > 25)
                {
                    str += re.Information.Title.Substring(0, 23) + "....";
                }
                else
                {
                    str += re.Information.Title;
                }
                str += "</a>";
            }

            return str;
        }

        protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            GridView1.PageIndex = e.NewPageIndex;
            // PageIndex is set before rebinding, and bindGridView sets it again for any page above
            // zero.
            this.bindGridView(e.NewPageIndex);
        }


        // 查询
        private void bindGridView(int page)
        {
            // 参数
            string cmdText = "";
            // Holds the named values for the @StartTime and @EndTime placeholders used in the date
            // clauses.
            List<ObjectParameter> parameters = new List<ObjectParameter>();
            // Each checked radio button adds its own clause joined with and; a null Checked or
            // Locked value counts as false.
            if (RadioButton1.Checked == true)
            {
                if (cmdText.Length == 0)
                {
                    cmdText = " a.Checked=true";
                }
                else
                {
                    cmdText = cmdText + " and  a.Checked=true";
                }
            }
            if (RadioButton2.Checked == true)
            {
                if (cmdText.Length == 0)
                {
                    cmdText = " (a.Checked=false or a.Checked IS NULL) ";
                }
                else
                {
                    cmdText = cmdText + " and  (a.Checked=false or a.Checked IS NULL)  ";
                }
            }
            if (RadioButton3.Checked == true)
            {
                if (cmdText.Length == 0)
                {
                    cmdText = " a.Locked=true";
                }
                else
                {
                    cmdText = cmdText + " and  a.Locked=true";
                }
            }
            if (RadioButton4.Checked == true)
            {
                if (cmdText.Length == 0)
                {
                    cmdText = " (a.Locked=false or a.Locked IS NULL) ";
                }
                else
                {
                    cmdText = cmdText + " and  (a.Locked=false or a.Locked IS NULL) ";
                }
            }

            if (TextBox12.Text.Trim().Length > 0)
            {
                // Users whose names contain the text are gathered into an Entity SQL set literal,
                // for example ids 3 and 7 give a.UserId in {3,7}.
                if (dc.Users.Where(c => c.Name.IndexOf(TextBox12.Text.Trim()) >= 0).Count() > 0)
                {
                    string id = "";
                    foreach (Users item in dc.Users.Where(c => c.Name.IndexOf(TextBox12.Text.Trim()) >= 0))
                    {
                        if (id.Length == 0)
                        {
                            id = item.Id.ToString();
                        }
                        else
                        {
                            id = id + "," + item.Id.ToString();
                        }
                    }

                    if (id.Length > 0)
                    {
                        if (cmdText.Length == 0)
                        {
                            cmdText = " a.UserId in {" + id + "}";
                        }
                        else
                        {
                            cmdText = cmdText + " and a.UserId in {" + id + "}";
                        }
                    }
                }
                else
                {
                    // When no user name matches, the filter becomes UserId in {0} rather than
                    // being dropped, so the search stays restricted instead of listing all
                    // comments.
                    if (cmdText.Length == 0)
                    {
                        cmdText = " a.UserId in {0}";
                    }
                    else
                    {
                        cmdText = cmdText + " and a.UserId in {0}";
                    }
                }
            }

            IQueryable<InformationRe> alerts;
            // The three date branches exclude each other, so each parameter is added at most once.
            // DATEDIFF by DAY compares calendar days, which makes both bounds inclusive of the
            // whole start and end dates.
            if (TextBox9.Text.Trim().Length > 0 && TextBox10.Text.Trim().Length > 0)
            {
                if (cmdText.Length == 0)
                {
                    cmdText = " (SqlServer.DATEDIFF('DAY', @StartTime, a.AddTime) >=0 and SqlServer.DATEDIFF('DAY', @EndTime, a.AddTime) <=0)";
                }
                else
                {
                    cmdText = cmdText + " and   (SqlServer.DATEDIFF('DAY', @StartTime, a.AddTime) >=0 and SqlServer.DATEDIFF('DAY', @EndTime, a.AddTime) <=0)";
                }
                // Convert.ToDateTime throws on text it cannot parse as a date.
                parameters.Add(new ObjectParameter("StartTime", Convert.ToDateTime(TextBox9.Text.Trim())));
                parameters.Add(new ObjectParameter("EndTime", Convert.ToDateTime(TextBox10.Text.Trim())));
            }
            if (TextBox9.Text.Trim().Length > 0 && TextBox10.Text.Trim().Length == 0)
            {
                if (cmdText.Length == 0)
                {
                    cmdText = " SqlServer.DATEDIFF('DAY', @StartTime, a.AddTime) >=0";
                }
                else
                {
                    cmdText = cmdText + " and SqlServer.DATEDIFF('DAY', @StartTime, a.AddTime) >=0";
                }
                parameters.Add(new ObjectParameter("StartTime", Convert.ToDateTime(TextBox9.Text.Trim())));
            }
            if (TextBox9.Text.Trim().Length == 0 && TextBox10.Text.Trim().Length > 0)
            {
                if (cmdText.Length == 0)
                {
                    cmdText = " SqlServer.DATEDIFF('DAY', @EndTime, a.AddTime) <=0";
                }
                else
                {
                    cmdText = cmdText + " and SqlServer.DATEDIFF('DAY', @EndTime, a.AddTime) <=0";
                }
                parameters.Add(new ObjectParameter("EndTime", Convert.ToDateTime(TextBox10.Text.Trim())));
            }            
            // 没有参数
            if (cmdText.Length == 0)
            {
                // With no filter, the second OrderByDescending decides the order, so rows sort by
                // Xuhao descending with null treated as 0.
                alerts = dc.InformationRe.OrderByDescending(i => i.Id).OrderByDescending(i => i.Xuhao ?? 0);
            }
            else
            {
                // 按参数查询

                string esql = "select VALUE a from AutoWebSiteEntities.InformationRe as a where " + cmdText + " order by a.Xuhao desc, a.Id desc";
                // The query is composed here but not run until ToList, so the channel filter below
                // is added to the same query.
                alerts = dc.CreateQuery<InformationRe>(esql, parameters.ToArray());
            }


            // 栏目管理员
            if (!(DataAccess.GetAdminByName(System.Web.HttpContext.Current.User.Identity.Name).Administrator.IfMaster.HasValue && (DataAccess.GetAdminByName(System.Web.HttpContext.Current.User.Identity.Name).Administrator.IfMaster == true)))
            {
                // For admins whose IfMaster is not true, the ids returned for this admin are used
                // as the allowed channel ids.
                ArrayList al = DataAccess.RoleTableRrcordIds(1, DataAccess.GetAdminByName(System.Web.HttpContext.Current.User.Identity.Name).Administrator.Id, true);
                // 没有栏目权限
                if (al.Count == 0)
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('对不起，您没有权限执行此项操作！');");
                    Response.Write("</SCRIPT>");
                    // An admin with no granted channels gets an alert, and the response ends
                    // before any binding.
                    Response.End();
                }
                else
                {
                    // 定义数组
                    int[] arrInt = new int[al.Count];
                    // 赋值
                    for (int i = 0; i < al.Count; i++)
                    {
                        arrInt[i] = Convert.ToInt32(al[i]);
                    }


                    // Only comments on information in the returned channels are kept.
                    alerts = alerts.Where(d => arrInt.Contains(d.Information.ChannelId ?? 0));

                }
            }
            // A page of 0 leaves GridView1.PageIndex as it already is.
            if (page > 0)
            {
                GridView1.PageIndex = page;
            }
            // All matching rows are loaded, and the GridView pages through them in memory.
            GridView1.DataSource = alerts.ToList();
            GridView1.DataBind();

        }


        // 查询
        protected void Button5_Click(object sender, EventArgs e)
        {
            // A new search restarts from page 0 using the current filter controls.
            page = 0;
            this.bindGridView(page);
        }

        // 添加信息
        protected void Button4_Click(object sender, EventArgs e)
        {

            // Adding a record happens on a separate page, so this page does no insert.
            Response.Redirect("InformationReAdd.aspx");
        }

    }
}
