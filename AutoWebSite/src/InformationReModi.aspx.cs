/*
 * Edits one reply record looked up by the Id query value. Page_Load runs on every request,
 * postbacks included, and does three things in turn: it parses Page and Id into fields, loads the
 * record, and checks the administrator's rights against the parent Information's channel. On the
 * first request only, it also fills the form. Button1_Click reads the same id field to fetch the
 * record again, writes the edited contents, Demo, Checked and Locked values, and redirects to
 * InformationReList.aspx with the saved page number. Page_PreInit applies a theme named in a
 * cookie before any of this runs.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using AutoWebClass;
using System.IO;

namespace AutoWebSite.Admin
{
    public partial class InformationReModi : System.Web.UI.Page
    {
        /// <summary>
        /// 数据上下文
        /// </summary>
        AutoWebSiteEntities dc = new AutoWebSiteEntities(System.Configuration.ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());

        /// <summary>
        /// 参数id
        /// </summary>
        private int id = 0;

        /// <summary>
        /// 参数页数
        /// </summary>
        private int page = 0;

        /// <summary>
        /// Page_Load runs before the button handlers on a postback, so each failed check ends the
        /// request before anything is saved. Response.End stops processing by throwing, which is
        /// why the code after the null check never dereferences a missing record.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

            #region 读取参数
            // A missing or empty Page value gives page 0; the value is only carried back to the
            // list page on redirect.
            if (Request.QueryString["Page"] == null || Request.QueryString["Page"].ToString().Length == 0)
            {
                page = 0;
            }
            else
            {
                // The pattern admits only digits; anything else writes an alert script and ends
                // the response. A digit string beyond Int32 range passes the pattern but makes
                // Convert.ToInt32 throw.
                if (!System.Text.RegularExpressions.Regex.IsMatch(Request.QueryString["Page"].ToString(), @"^[0-9]*$"))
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

            // Id follows the same rules as Page; a missing Id leaves id at 0, which is then looked
            // up like any other value.
            if (Request.QueryString["Id"] == null || Request.QueryString["Id"].ToString().Length == 0)
            {
                id = 0;
            }
            else
            {
                if (!System.Text.RegularExpressions.Regex.IsMatch(Request.QueryString["Id"].ToString(), @"^[0-9]*$"))
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('Id只能为数字');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    id = Convert.ToInt32(Request.QueryString["Id"].ToString());
                }
            }

            //读取实体
            AutoWebClass.InformationRe informationRe = dc.InformationRe.Where(c => c.Id == id).FirstOrDefault(); 

            if (informationRe == null)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('InformationRe.Id=" + id + "不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }

            #endregion

            #region 判断修改权限
            // RoleCheck gets 1, the parent Information's ChannelId (0 when null), 2 and the
            // logged-in administrator's Id; a false result ends the response.
            if (!AutoWebClass.DataAccess.RoleCheck(1, informationRe.Information.ChannelId ?? 0, 2, DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.Id, true))
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('对不起，您没有权限执行此项操作！');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            #endregion

            // Controls are filled only on the first request; on a postback they keep the posted
            // values, so Button1_Click reads what the user edited.
            if (!Page.IsPostBack)
            {

                Label1.Text = informationRe.Information.Title;

                // RadioButton2 stands for Checked true and RadioButton1 for false; Button1_Click
                // applies the same mapping.
                if (informationRe.Checked == true)
                {
                    RadioButton2.Checked = true;
                }
                else
                {
                    RadioButton1.Checked = true;
                }

                // The same RoleCheck call with 4 in place of 2 decides whether the Checked pair
                // can be changed; it is repeated identically for the Locked pair below.
                if (DataAccess.RoleCheck(1, informationRe.Information.ChannelId ?? 0, 4, DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.Id, true))
                {
                    RadioButton1.Enabled = true;
                    RadioButton2.Enabled = true;
                }
                else
                {
                    RadioButton1.Enabled = false;
                    RadioButton2.Enabled = false;
                }

                // RadioButton4 stands for Locked true and RadioButton3 for false.
                if (informationRe.Locked == true)
                {
                    RadioButton4.Checked = true;
                }
                else
                {
                    RadioButton3.Checked = true;
                }

                if (DataAccess.RoleCheck(1, informationRe.Information.ChannelId ?? 0, 4, DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.Id, true))
                {
                    RadioButton3.Enabled = true;
                    RadioButton4.Enabled = true;
                }
                else
                {
                    RadioButton3.Enabled = false;
                    RadioButton4.Enabled = false;
                }

                Label2.Text = "";

                // Label2 is cleared above and then gets a link to UserModi.aspx for the reply's
                // user, with the name HTML-encoded before it goes into markup; a UserId with no
                // matching user leaves Label2 empty.
                if (informationRe.UserId != null)
                {
                    if (dc.Users.Where(a => a.Id == (informationRe.UserId ?? 0)).Count() > 0)
                    {
                        Users users = dc.Users.Where(a => a.Id == (informationRe.UserId ?? 0)).First();

                        if (Label2.Text.Length == 0)
                        {
                            Label2.Text = "<a href=\"UserModi.aspx?Id=" + users.Id + "\" title=\"会员\">" + HttpUtility.HtmlEncode(users.Name) + "</a>";
                        }
                        else
                        {
                            Label2.Text += " | <a href=\"UserModi.aspx?Id=" + users.Id + "\" title=\"会员\">" + HttpUtility.HtmlEncode(users.Name) + "</a>";
                        }
                    }
                }

                Label3.Text = informationRe.AddTime.ToString();

                content1.Value = informationRe.Contents;

                TextBox2.Text = informationRe.Demo;

            }
        }

        /// <summary>
        /// A theme can only be assigned during PreInit, so the cookie is read here. The theme is
        /// applied only when a folder of that name exists under /App_Themes.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {

            HttpCookie cookie = Request.Cookies["Preferences"];
            if (cookie != null)
            {
                try
                {
                    // The empty catch covers a cookie with no Theme value, where ToString throws,
                    // and a path that MapPath rejects; in both cases the default theme stays.
                    DirectoryInfo di = new DirectoryInfo(Server.MapPath("/App_Themes/" + cookie["Theme"].ToString()));
                    if (di.Exists)
                    {
                        Page.Theme = cookie["Theme"];
                    }
                }
                catch
                { }
            }
        }

        /// <summary>
        /// The record is fetched again with the id set by Page_Load in this same request. Each flag
        /// is set only from whichever radio in its pair is checked, so if neither is checked the
        /// stored value stays.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {

            AutoWebClass.InformationRe informationRe = dc.InformationRe.Where(f => f.Id == id).FirstOrDefault();
            if (informationRe == null)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('InformationRe.Id=" + id + "不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            else
            {
                informationRe.Contents = content1.Value;
                informationRe.Demo = TextBox2.Text;

                if (RadioButton1.Checked == true)
                {
                    informationRe.Checked = false;
                }
                if (RadioButton2.Checked == true)
                {
                    informationRe.Checked = true;
                }

                if (RadioButton3.Checked == true)
                {
                    informationRe.Locked = false;
                }
                if (RadioButton4.Checked == true)
                {
                    informationRe.Locked = true;
                }

                // One SaveChanges writes all edits, then the redirect returns to the list page the
                // admin came from, e.g. Page=3 leads to InformationReList.aspx?Page=3.
                dc.SaveChanges();

                Response.Redirect("InformationReList.aspx?Page=" + page);
            }
        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            // Leaves without saving, keeping the same list page number.
            Response.Redirect("InformationReList.aspx?Page=" + page);
        }
    }
}
