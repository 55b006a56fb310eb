/*
 * Builds the header frame of the admin area for the signed-in administrator. Page_Load picks an
 * avatar and counts Information rows into a summary. It also shows the administrator's name and
 * level, the site title from the first Config row, and today's date with a weekday. Any exception
 * replaces the page with the error message. TopButton returns menu links aimed at the Right frame
 * plus a style rule sized to them, and getWeek supplies the weekday text.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using AutoWebClass;
using System.IO;
namespace AutoWebSite.Admin
{
    public class Top : System.Web.UI.Page
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.Image Image2;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.Label Label4;

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                AutoWebSiteEntities aw = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
                var admins = DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name);
                Administrator a = admins.Administrator;
                // A non-empty Head path is used as the avatar; otherwise Sex true picks one
                // default image, and false or null picks the other.
                if (a.Head != null && a.Head.Length > 0)
                {
                    this.Image1.ImageUrl = DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.Head;
                }
                else
                {
                    if (a.Sex == true)
                    {
                        this.Image1.ImageUrl = "/Images/HeadBoy.jpg";
                    }
                    else
                    {
                        this.Image1.ImageUrl = "/Images/HeadGril.jpg";
                    }
                }
                this.Image1.ToolTip = "Copyright©2012-2022 www.vendor.example";
                Label1.Text = "";
                // Three separate count queries; a null Checked counts as not yet reviewed, while
                // only Locked true counts as locked.
                int iTotal = aw.Information.Count();
                int i1New = aw.Information.Count(i => i.Checked == false || i.Checked == null);
                int iLocked = aw.Information.Count(i => i.Locked == true);
                Label1.Text = "信息数:" + iTotal.ToString();
                // The bracket appears only when something needs flagging, holding one or both
                // colored parts. Example: 40 rows, 3 unreviewed and 0 locked give 信息数:40 followed
                // by a bracket holding only the magenta 未审核:3.
                if (i1New > 0 || iLocked > 0)
                {
                    Label1.Text += "&nbsp;&nbsp;[";
                    if (i1New > 0 && iLocked <= 0)
                    {
                        Label1.Text += "<font color=\"#FF00FF\">未审核:" + i1New.ToString() + "</font>";
                    }
                    if (i1New <= 0 && iLocked > 0)
                    {
                        Label1.Text += "<font color=\"#FF0000\">锁定:" + iLocked.ToString() + "</font>";
                    }
                    if (i1New > 0 && iLocked > 0)
                    {
                        Label1.Text += "<font color=\"#FF00FF\">未审核:" + i1New.ToString() + "</font>&nbsp;<font color=\"#FF0000\">锁定:" + iLocked.ToString() + "</font>";
                    }
                    Label1.Text += "]";
                }
                Label2.Text = "欢迎您: " + a.Name;
                // Only IfMaster true earns the highlighted label; false and null both fall to the
                // ordinary one.
                if (a.IfMaster == true)
                {
                    Label2.Text += "&nbsp;(<font color=\"#FF3300\">超级管理员</font>)";
                }
                else
                {
                    Label2.Text += "&nbsp;(<font color=\"#0066FF\">管理员</font>)";
                }
                Label3.Text = "";
                // Only the first Config row is read; a null Domain marks the site as not
                // configured even when a Title is set.
                Config con = aw.Config.FirstOrDefault();
                if (con.Domain == null)
                {
                    Label3.Text = "站点未配置";
                }
                else
                {
                    Label3.Text = con.Title;
                }
                // ToShortDateString follows the server's current culture, while the weekday always
                // comes from getWeek.
                Label4.Text = System.DateTime.Now.ToShortDateString() + "&nbsp;" + getWeek();
            }
            catch (Exception err)
            {
                // Any failure in the steps above ends the response with only the exception text,
                // so the header is not rendered.
                Response.Write(err.Message);
                Response.End();
            }
        }

        /// <summary>
        /// Theme selection from the Preferences cookie, applied in PreInit only when the matching
        /// App_Themes folder exists; errors are ignored.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {

            HttpCookie myCookie = Request.Cookies["Preferences"];
            if (myCookie != null)
            {
                try
                {
                    DirectoryInfo TempDirectoryInfo = new DirectoryInfo(Server.MapPath("/App_Themes/" + myCookie["Theme"].ToString()));
                    if (TempDirectoryInfo.Exists)
                    {
                        this.Page.Theme = myCookie["Theme"];
                    }
                }
                catch
                {

                }
            }
        }
        /// <summary>
        /// Each link adds 75 to a base of 300, and the total becomes the width of .Top_function_UL,
        /// so three links give 300 + 3 × 75 = 525px; a new link needs its own 75 added as well.
        /// </summary>
        protected string TopButton()
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            int iFunctionUL_width = 300;
            //信息发布 N01
            iFunctionUL_width += 75;
            str.Append("<li><a href=\"/Admin/ChannelSelect.aspx\" target=\"Right\"  title=\"信息发布\" class=\"Top_function_UL_N01\"></a></li>");
            //信息管理 N02
            iFunctionUL_width += 75;
            str.Append("<li><a href=\"/Admin/InformationList.aspx\" target=\"Right\"  title=\"信息列表\" class=\"Top_function_UL_N02\"></a></li>");
            //--------------设置-----------------
            //频道设置 N03
            iFunctionUL_width += 75;
            str.Append("<li><a href=\"/Admin/ChannelList.aspx\" target=\"Right\"  title=\"频道设置\" class=\"Top_function_UL_N03\"></a></li>");
            str.Append("<style type=\"text/css\">");
            str.Append(".Top_function_UL{width:" + iFunctionUL_width.ToString() + "px; height:70px; position:absolute; right:0px; top:10px;}");
            str.Append("</style>");
            return str.ToString();

        }
        /// <summary>
        /// The name is picked by DayOfWeek rather than by culture, and Saturday and Sunday are
        /// wrapped in colored font tags, so the result is HTML meant to be placed into a label.
        /// </summary>
        private string getWeek()
        {
            string s = "";
            DateTime now = System.DateTime.Now;//获取当前时间
            switch (now.DayOfWeek)
            {
                case System.DayOfWeek.Monday: s = "星期一"; break;//判断是星期几
                case System.DayOfWeek.Tuesday: s = "星期二"; break;
                case System.DayOfWeek.Wednesday: s = "星期三"; break;
                case System.DayOfWeek.Thursday: s = "星期四"; break;
                case System.DayOfWeek.Friday: s = "星期五"; break;
                case System.DayOfWeek.Saturday: s = "<font color=\"#FF0000\">星期六</font>"; break;
                case System.DayOfWeek.Sunday: s = "<font color=\"#FF6600\">星期日</font>"; break;

            }
            return s;
        }
    }
}
