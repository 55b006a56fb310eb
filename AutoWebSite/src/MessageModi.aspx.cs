/*
 * Lets an administrator edit one message's text and its checked and locked flags. Page_Load first
 * requires a permission, then parses Page and Id and loads the message. On first load it fills the
 * labels, the text box and two radio pairs, and enables those radios only if a second permission
 * check passes. Button1_Click reloads the message, copies the edited values back and saves. Both
 * buttons return to the message list at the saved page.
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
using System.Linq;
using AutoWebClass;

namespace AutoWebSite.Admin
{
    public partial class MessageModi : System.Web.UI.Page
    {
        /// <summary>
        /// The context lives for one request; each postback gets a new page and a new context.
        /// </summary>
        AutoWebSiteEntities dc = new AutoWebSiteEntities(System.Configuration.ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
        int id = 0;

        int page = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Permission is checked before the query string is read, so a refused request stops
            // before any lookup.
            if (!DataAccess.RoleCheck(5, 0, 2, DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.Id, true))
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('对不起，您没有权限执行此项操作！');");
                Response.Write("</SCRIPT>");
                Response.End();
            }

            // Page and Id accept only digits. A missing or empty value becomes 0; anything else
            // writes an alert and ends the response.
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
            if (Request.QueryString["Id"] == null || Request.QueryString["Id"].ToString().Length == 0)
            {
                id = 0;
            }
            else
            {
                if (!Regex.IsMatch(Request.QueryString["Id"].ToString(), "^[0-9]*$"))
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
            AutoWebClass.Message info = (from a in dc.Message where a.Id == id select a).FirstOrDefault();
            // Response.End stops the page, so the code below never sees a null message.
            if (info == null)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('Message.Id=" + id + "不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            if (!this.Page.IsPostBack)
            {
                // SendTime is shown in the server's current culture format.
                Label1.Text = info.SendTime.ToString();
                // Label text is rendered as raw HTML, so UserLink returns link markup with only
                // the user name encoded.
                Label2.Text = UserLink(info.FromUserId);
                Label3.Text = UserLink(info.ToUserId);
                TextBox1.Text = info.Contents;

                // Anything other than true selects RadioButton1, and RadioButton2 stands for
                // Checked being true. The Locked pair works the same way with RadioButton3 and
                // RadioButton4.
                if (info.Checked == true)
                {
                    RadioButton2.Checked = true;
                }
                else
                {
                    RadioButton1.Checked = true;
                }
                if (info.Locked == true)
                {
                    RadioButton4.Checked = true;
                }
                else
                {
                    RadioButton3.Checked = true;
                }
                // This check differs from the page-level one only in its third argument (4 instead
                // of 2). When it fails, the radios still show the stored state but cannot be
                // changed.
                bool checkTo = DataAccess.RoleCheck(5, 0, 4, DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.Id, true);
                RadioButton1.Enabled = checkTo;
                RadioButton2.Enabled = checkTo;
                RadioButton3.Enabled = checkTo;
                RadioButton4.Enabled = checkTo;
            }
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
        /// <summary>
        /// Returns an empty string when no user matches, so the label stays blank. For example,
        /// user 7 named "A&amp;B" yields a link to UserModi.aspx?Id=7 with the text "A&amp;amp;B".
        /// </summary>
        private string UserLink(int? userId)
        {
            Users user = dc.Users.Where(a => a.Id == userId).FirstOrDefault();
            return user == null ? "" : "<a href=\"UserModi.aspx?Id=" + user.Id + "\" title=\"会员\">" + HttpUtility.HtmlEncode(user.Name) + "</a>";
        }
        protected void Button2_Click(object sender, EventArgs e)
        {
            Response.Redirect("MessageList.aspx?Page=" + page.ToString());
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            AutoWebClass.Message info = (from a in dc.Message where a.Id == id select a).FirstOrDefault();
            if (info == null)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('Message.Id=" + id + "不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            // Each pair maps its first button to false and its second to true. If neither button
            // of a pair is checked, that flag keeps its stored value.
            info.Contents = TextBox1.Text;
            if (RadioButton1.Checked == true)
            {
                info.Checked = false;
            }
            if (RadioButton2.Checked == true)
            {
                info.Checked = true;
            }
            if (RadioButton3.Checked == true)
            {
                info.Locked = false;
            }
            if (RadioButton4.Checked == true)
            {
                info.Locked = true;
            }
            // SaveChanges writes every change on the tracked message before the redirect.
            dc.SaveChanges();
            Response.Redirect("MessageList.aspx?Page=" + page.ToString());
        }
    }
}
