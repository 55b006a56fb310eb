/*
 * Lists Information records in a GridView for administrators, filtered by the search controls on
 * the page. Page_Load reads an optional Page index and calls bindGridView on every request.
 * bindGridView checks the filter boxes, builds an Entity SQL where clause with parameters (or uses
 * a plain LINQ query when no filter is set), and narrows the rows to permitted channels for a
 * non-master administrator. It then binds the whole result as a list. Station, Author,
 * ChannelTitle and InfoTitle each read the Id of a bound item, query its record again, and return
 * an HTML fragment for that row. Row commands and paging send the current page index along or
 * rebind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text.RegularExpressions;
using System.Configuration;
using System.Data.Objects;
using AutoWebClass;
using System.IO;

namespace AutoWebSite.Admin
{
    public partial class InformationList : System.Web.UI.Page
    {
        /// <summary>
        /// Zero-based grid page index taken from the query string, where 0 is the first page.
        /// </summary>
        private int page = 0;
        private AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["Page"] == null || Request.QueryString["Page"].ToString().Length == 0)
            {
                page = 0;
            }
            else
            {
                if (!Regex.IsMatch(Request.QueryString["Page"].ToString(),
                       "^[0-9]*$"))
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
            // Binding happens on every load, postbacks included, so the current text box and radio
            // values always act as filters.
            bindGridView(page);
        }

        #region 设置皮肤
        protected void Page_PreInit(object sender, EventArgs e)
        {
            HttpCookie skin = Request.Cookies["Preferences"];
            if (skin != null)
            {
                try
                {
                    DirectoryInfo yourFolder = new DirectoryInfo(Server.MapPath("/App_Themes/" + skin["Theme"].ToString()));
                    if (yourFolder.Exists)
                    {
                        this.Page.Theme = skin["Theme"];
                    }
                }
                catch { ;}
            }
        }
        #endregion

        protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "Del")
            {
                // Passes the current page index so that the delete or modify page can return to
                // the same grid page.
                Response.Redirect("InformationDel.aspx?Id=" + e.CommandArgument.ToString() + "&Page=" + GridView1.PageIndex.ToString());
            }
            if (e.CommandName == "Modi")
            {
                Response.Redirect("InformationModi.aspx?Id=" + e.CommandArgument.ToString() + "&Page=" + GridView1.PageIndex.ToString());
            }
        }

        /// <summary>
        /// A null Checked or Locked counts as false. For example, Checked=true with Locked=true
        /// yields the check mark followed by the bracketed lock span, while Checked=null yields
        /// only the red cross.
        /// </summary>
        protected string Station(object dateItem)
        {
            string rs = "";
            int id = Convert.ToInt32(DataBinder.Eval(dateItem, "Id").ToString());
            var info = dc.Information.Where(i => i.Id == id).First();
            bool? check = info.Checked;
            if (check.GetValueOrDefault() && check.HasValue)
            {
                rs = "<span title=\"已审核\" >√</span>";
            }
            else
            {
                rs = "<span title=\"未审核\" style=\"color:#FF0000\">×</span>";
            }
            check = info.Locked;
            if (check.GetValueOrDefault() && check.HasValue)
            {
                rs += "[<span title=\"已锁定\" style=\"color:#FF0000\">锁</span>]";
            }
            return rs;
        }
        /// <summary>
        /// Returns an administrator link, a member link, both joined by " | ", or an empty string
        /// when neither id is set or neither record is found.
        /// </summary>
        protected string Author(object dateItem)
        {
            string rs = "";
            int id = Convert.ToInt32(DataBinder.Eval(dateItem, "Id").ToString());
            var info = dc.Information.Where(i => i.Id == id).First();
            if (info.AdminId.HasValue)
            {
                Administrator admin = dc.Administrator.Where(a => a.Id == info.AdminId).FirstOrDefault();
                if (admin != null)
                {
                    rs = "<a href=\"AdministratorModi.aspx?Id=" + admin.Id + "\" title=\"管理员\">" + HttpUtility.HtmlEncode(admin.Name) + "</a>";
                }
            }
            if (info.UserId.HasValue)
            {
                Users user = dc.Users.Where(a => a.Id == info.UserId).FirstOrDefault();
                if (user != null)
                {
                    if (rs.Length > 0)
                    {
                        rs = rs + " | <a href=\"UserModi.aspx?Id=" + user.Id + "\" title=\"会员\">" + HttpUtility.HtmlEncode(user.Name) + "</a>";
                    }
                    else
                    {
                        rs = "<a href=\"UserModi.aspx?Id=" + user.Id + "\" title=\"会员\">" + HttpUtility.HtmlEncode(user.Name) + "</a>";
                    }
                }
            }

            return rs;
        }

        protected string ChannelTitle(object dateItem)
        {
            string str = "";
            int id = Convert.ToInt32(DataBinder.Eval(dateItem, "Id").ToString());
            Information info = dc.Information.Where(i => i.Id == id).FirstOrDefault();
            if (info != null)
            {
                str = "<a href=\"ChannelSet.aspx?Id=" + info.ChannelId + "\" title=\"所属频道\">" + HttpUtility.HtmlEncode(info.Channel.Title) + "</a>";
            }
            return str;
        }

        /// <summary>
        /// Titles are limited to 30 characters, or 27 when replies exist, to leave room for the
        /// reply count. Longer titles keep num-2 characters plus four dots. For example, a
        /// 40-character title with 2 replies keeps 25 characters, gets "....", and then gets a
        /// "[2]" link to InformationReList. The cut counts raw characters before HTML encoding.
        /// </summary>
        protected string InfoTitle(object dateItem)
        {
            string str = "";
            int id = Convert.ToInt32(DataBinder.Eval(dateItem, "Id").ToString());
            Information info = dc.Information.Where(i => i.Id == id).FirstOrDefault();
            if (info == null)
                return "";
            if (info.Title == null)
                return "";
            int sum = info.InformationRe.Count;
            int num = 30;
            if (sum > 0)
            {
                num = num - 3;
            }
            if (info.Title.Length <= num)
            {
                str = HttpUtility.HtmlEncode(info.Title);
            }
            else
            {
                str = HttpUtility.HtmlEncode(info.Title.Substring(0, (num - 2))) + "...."; //匹配字符多个不显示
            }
            if (sum > 0)
            {
                str = str + "&nbsp;[<a href=\"InformationReList.aspx?InfoId=" + id + "\" style=\"color:#0066FF\" title=\"有" + sum + "条回复信息\">" + sum + "</a>]";
            }
            return str;
        }

        protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The PageIndex is set before rebinding. bindGridView sets it again only when the
            // index is above zero.
            GridView1.PageIndex = e.NewPageIndex;
            bindGridView(e.NewPageIndex);
        }
        private void bindGridView(int page)
        {
            // Counts that are not digits and dates that do not parse get an alert, and the grid stays
            // as it was.
            DateTime date;
            // Both view-count boxes are joined and tested once, so two empty boxes pass and one
            // non-digit character in either box fails.
            if (!Regex.IsMatch(TextBox7.Text.Trim() + TextBox8.Text.Trim(), "^[0-9]*$"))
            {
                ClientScript.RegisterStartupScript(GetType(), "Alt1", "alert('浏览次数只能为数字');", true);
                return;
            }
            // The dates are checked with TryParse here, so the later Convert.ToDateTime calls on
            // the same text succeed.
            if ((TextBox9.Text.Trim().Length > 0 && !DateTime.TryParse(TextBox9.Text.Trim(), out date)) || (TextBox10.Text.Trim().Length > 0 && !DateTime.TryParse(TextBox10.Text.Trim(), out date)))
            {
                ClientScript.RegisterStartupScript(GetType(), "Alt1", "alert('日期格式不正确');", true);
                return;
            }
            // strw collects Entity SQL predicates on alias a. Each filter checks whether strw is
            // still empty so that " and " is put only between predicates. Values typed by the user
            // go through ObjectParameter, as @title does.
            string strw = "";
            List<ObjectParameter> parameters = new List<ObjectParameter>();

            if (TextBox1.Text.Trim().Length > 0)
            {
                strw = " a.Title like @title";
                parameters.Add(new ObjectParameter("title", "%" + TextBox1.Text.Trim() + "%"));
            }
            // Each checked radio button adds its own predicate. A null Checked or Locked is
            // grouped with false in the "not" branches.
            if (RadioButton1.Checked) //已审核
            {
                if (strw.Length == 0)
                {
                    strw = " a.Checked=true";
                }
                else
                {
                    strw = strw + " and  a.Checked=true";
                }
            }
            if (RadioButton2.Checked) //未审核
            {
                if (strw.Length == 0)
                {
                    strw = " (a.Checked=false or a.Checked IS NULL) ";
                }
                else
                {
                    strw = strw + " and   (a.Checked=false or a.Checked IS NULL) ";
                }
            }
            if (RadioButton3.Checked) //锁定
            {
                if (strw.Length == 0)
                {
                    strw = " a.Locked=true";
                }
                else
                {
                    strw = strw + " and  a.Locked=true";
                }
            }
            if (RadioButton4.Checked) //未锁定
            {
                if (strw.Length == 0)
                {
                    strw = " (a.Locked=false or a.Locked IS NULL) ";
                }
                else
                {
                    strw = strw + " and  (a.Locked=false or a.Locked IS NULL) ";
                }
            }
            if (TextBox2.Text.Trim().Length > 0) //频道名称
            {
                // Channel ids whose Title contains the text are placed inline as an Entity SQL set
                // literal, for example "a.ChannelId in {3,7}". If no channel matches, no predicate
                // is added and the channel filter has no effect.
                if (dc.Channel.Where(c => c.Title.IndexOf(TextBox2.Text.Trim()) >= 0).Count() > 0)
                {
                    var cs = (from c in dc.Channel
                              where (c.Title.IndexOf(TextBox2.Text.Trim()) >= 0)
                              select c.Id).ToArray();

                    if (cs.Length > 0)
                    {
                        if (strw.Length == 0)
                        {
                            strw = " a.ChannelId in {" + string.Join(",", cs) + "}";
                        }
                        else
                        {
                            strw = strw + " and a.ChannelId in {" + string.Join(",", cs) + "}";
                        }
                    }
                }
            }
            if (TextBox11.Text.Trim().Length > 0) //管理员名称
            {
                // Same pattern as the channel filter: administrator ids whose names contain the
                // text. When none match, nothing is added.
                if (dc.Administrator.Where(c => c.Name.IndexOf(TextBox11.Text.Trim()) >= 0).Count() > 0)
                {
                    var us = (from c in dc.Administrator
                              where (c.Name.IndexOf(TextBox11.Text.Trim()) >= 0)
                              select c.Id).ToArray();

                    if (us.Length > 0)
                    {
                        if (strw.Length == 0)
                        {
                            strw = " a.AdminId in {" + string.Join(",", us) + "}";
                        }
                        else
                        {
                            strw = strw + " and a.AdminId in {" + string.Join(",", us) + "}";
                        }
                    }
                }

            }
            if (TextBox12.Text.Trim().Length > 0) //会员名称
            {
                if (dc.Users.Where(c => c.Name.IndexOf(TextBox12.Text.Trim()) >= 0).Count() > 0)
                {
                    var us = (from c in dc.Users
                              where (c.Name.IndexOf(TextBox12.Text.Trim()) >= 0)
                              select c.Id).ToArray();

                    if (us.Length > 0)
                    {
                        if (strw.Length == 0)
                        {
                            strw = " a.UserId in {" + string.Join(",", us) + "}";
                        }
                        else
                        {
                            strw = strw + " and a.UserId in {" + string.Join(",", us) + "}";
                        }
                    }
                }
                else
                {
                    // Unlike the channel and administrator filters, an unmatched member name adds
                    // "a.UserId in {0}", which keeps only records whose UserId is 0.
                    if (strw.Length == 0)
                    {
                        strw = " a.UserId in {0}";
                    }
                    else
                    {
                        strw = strw + " and a.UserId in {0}";
                    }
                }
            }
            // Both view bounds are inclusive.
            if (TextBox7.Text.Trim().Length > 0 && TextBox8.Text.Trim().Length > 0) //浏览
            {
                parameters.Add(new ObjectParameter("clickFrom", Convert.ToInt32(TextBox7.Text.Trim())));
                parameters.Add(new ObjectParameter("clickTo", Convert.ToInt32(TextBox8.Text.Trim())));
                if (strw.Length == 0)
                {
                    strw = " a.Click between @clickFrom and @clickTo";
                }
                else
                {
                    strw = strw + " and a.Click between @clickFrom and @clickTo";
                }
            }
            // Only a lower bound was given, so records with at least that many views are kept.
            if (TextBox7.Text.Trim().Length > 0 && TextBox8.Text.Trim().Length == 0) //浏览
            {
                parameters.Add(new ObjectParameter("clickFrom", Convert.ToInt32(TextBox7.Text.Trim())));
                if (strw.Length == 0)
                {
                    strw = " a.Click >= @clickFrom";
                }
                else
                {
                    strw = strw + " and a.Click >= @clickFrom";
                }
            }
            // Only an upper bound was given, so records with at most that many views are kept.
            if (TextBox7.Text.Trim().Length == 0 && TextBox8.Text.Trim().Length > 0) //浏览
            {
                parameters.Add(new ObjectParameter("clickTo", Convert.ToInt32(TextBox8.Text.Trim())));
                if (strw.Length == 0)
                {
                    strw = " a.Click <= @clickTo";
                }
                else
                {
                    strw = strw + " and a.Click <= @clickTo";
                }
            }
            // DATEDIFF('DAY', ...) compares calendar days, so the time of day is ignored. A record
            // added early on the same day as addFrom still counts, even when addFrom carries a
            // later time.
            if (TextBox9.Text.Trim().Length > 0 && TextBox10.Text.Trim().Length > 0) //添加时间
            {
                parameters.Add(new ObjectParameter("addFrom", Convert.ToDateTime(TextBox9.Text.Trim())));
                parameters.Add(new ObjectParameter("addTo", Convert.ToDateTime(TextBox10.Text.Trim())));
                if (strw.Length == 0)
                {
                    strw = " (SqlServer.DATEDIFF('DAY', @addFrom, a.AddTime) >=0 and SqlServer.DATEDIFF('DAY', @addTo, a.AddTime) <=0)";
                }
                else
                {
                    strw = strw + " and   (SqlServer.DATEDIFF('DAY', @addFrom, a.AddTime) >=0 and SqlServer.DATEDIFF('DAY', @addTo, a.AddTime) <=0)";
                }
            }
            if (TextBox9.Text.Trim().Length > 0 && TextBox10.Text.Trim().Length == 0) //添加时间
            {
                parameters.Add(new ObjectParameter("addFrom", Convert.ToDateTime(TextBox9.Text.Trim())));
                if (strw.Length == 0)
                {
                    strw = " SqlServer.DATEDIFF('DAY', @addFrom, a.AddTime) >=0";
                }
                else
                {
                    strw = strw + " and SqlServer.DATEDIFF('DAY', @addFrom, a.AddTime) >=0";
                }
            }
            if (TextBox9.Text.Trim().Length == 0 && TextBox10.Text.Trim().Length > 0) //添加时间
            {
                parameters.Add(new ObjectParameter("addTo", Convert.ToDateTime(TextBox10.Text.Trim())));
                if (strw.Length == 0)
                {
                    strw = " SqlServer.DATEDIFF('DAY', @addTo, a.AddTime) <=0";
                }
                else
                {
                    strw = strw + " and SqlServer.DATEDIFF('DAY', @addTo, a.AddTime) <=0";
                }
            }

            IQueryable<Information> ies;

            // With no filter, the query is built in LINQ and a null Xuhao is sorted as 0. The
            // filtered Entity SQL query orders by Xuhao desc, then Id desc.
            if (strw.Length == 0) //没有条件的查询
            {
                ies = dc.Information.OrderByDescending(i => i.Id).OrderByDescending(i =>(i.Xuhao ?? 0)); ;
            }
            else
            {
                string esql = "select VALUE a from AutoWebSiteEntities.Information as a where " + strw + " order by a.Xuhao desc, a.Id desc";
                // The parameter names in the list must match the @ names used in strw. Each name
                // is added at most once because the view and date branches exclude one another.
                ies =  dc.CreateQuery<Information>(esql, parameters.ToArray());
            }

            #region //管理员权限处理
            // The administrator counts as master only when IfMaster is set and true. Null or false
            // goes through the channel restriction below.
            if (!(DataAccess.GetAdminByName(Context.User.Identity.Name).Administrator.IfMaster.HasValue
               && DataAccess.GetAdminByName(Context.User.Identity.Name).Administrator.IfMaster == true)) //不为主管理员
            {

                // RoleTableRrcordIds returns ids that are compared against ChannelId below. An
                // empty result ends the response with an alert, so nothing is bound.
                System.Collections.ArrayList channels = DataAccess.RoleTableRrcordIds(1, DataAccess.GetAdminByName(Context.User.Identity.Name).Administrator.Id, true);
                if (channels.Count == 0)
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('对不起，您没有权限执行此项操作！');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    int[] aa = new int[channels.Count];
                    for (int i = 0; i < channels.Count; i++)
                    {
                        aa[i] = Convert.ToInt32(channels[i]);
                    }
                    // A null ChannelId is compared as 0, so such records appear only if 0 is among
                    // the permitted ids.
                    ies = ies.Where(d => aa.Contains(d.ChannelId ?? 0));
                }
            }

            #endregion
            #region //一次性滑动
            // The result is fully loaded with ToList, and the GridView pages it in memory starting
            // at this index.
            if (page > 0)
            {
                GridView1.PageIndex = page;
            }
            GridView1.DataSource = ies.ToList();
            GridView1.DataBind();
            #endregion
        }

        protected void Button5_Click(object sender, EventArgs e)
        {
            // Rebinds from page 0 with the current filters. Page_Load has already bound once on
            // this postback.
            page = 0;
            bindGridView(page);
        }

        protected void Button4_Click(object sender, EventArgs e)
        {
            // Leaves the list for ChannelSelect.aspx without binding.
            Response.Redirect("ChannelSelect.aspx");
        }
    }
}
