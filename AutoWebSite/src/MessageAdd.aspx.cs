/*
 * Sends a message to one user whose numeric id an administrator types in. Page_Load checks
 * permission and hides Label1 on every request, so a notice shows only in the response that sets
 * it. TextBox1_TextChanged and Button1_Click share the same id check and lookup, and both show the
 * user's name as a link to UserModi.aspx. Only Button1_Click stores a Message and then sends the
 * browser back to a fresh MessageAdd.aspx.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text.RegularExpressions;
using AutoWebClass;

namespace AutoWebSite.Admin
{
    public partial class MessageAdd : System.Web.UI.Page
    {
        AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
        protected void Page_Load(object sender, EventArgs e)
        {
            // A false permission result for the signed-in administrator ends the response.
            if (!DataAccess.RoleCheck(5, 0, 1, DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.Id, true))
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('对不起，您没有权限执行此项操作！');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            // This runs before the event handlers, which make Label1 visible again when they have
            // something to show.
            Label1.Visible = false;
        }
        protected void Page_PreInit(object sender, EventArgs e)
        {
            HttpCookie th = Request.Cookies["Preferences"];
            if (th != null)
            {
                try
                {
                    System.IO.DirectoryInfo dyr = new System.IO.DirectoryInfo(Server.MapPath("/App_Themes/" + th["Theme"].ToString()));
                    if (dyr.Exists)
                    {
                        this.Page.Theme = th["Theme"];
                    }
                }
                catch { }
            }
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            int toUserId = 0;
            Users user;
            // Text that is empty after trimming never reaches the pattern, which would otherwise
            // match an empty string.
            if (TextBox1.Text.Trim().Length > 0)
            {
                if (!Regex.IsMatch(TextBox1.Text.Trim(), @"^[0-9]*$"))
                {
                    Label1.Visible = true;
                    Label1.Text = "<font color=\"#FF0000\">用户ID只能输入数字</font>";
                }
                else
                {
                    // A digit string beyond Int32 range makes Convert.ToInt32 throw
                    // OverflowException.
                    toUserId = Convert.ToInt32(TextBox1.Text.Trim());
                    user = dc.Users.Where(i => i.Id == toUserId).FirstOrDefault();
                    if (user == null)
                    {
                        Label1.Visible = true;
                        Label1.Text = "<font color=\"#FF0000\">用户ID不存在</font>";
                    }
                    else
                    {
                        // The user name is HTML-encoded before it goes into the link.
                        Label1.Text = "<a href=\"UserModi.aspx?Id=" + toUserId + "\" title=\"点击查看所属信息\">" + HttpUtility.HtmlEncode(user.Name) + "</a>";
                        Label1.Visible = true;
                        bool isValidate = true;
                        if (isValidate)
                        {
                            Message m = new Message();
                            m.SendTime = DateTime.Now;
                            m.ToUserId = toUserId;
                            // The content is stored exactly as typed, without trimming.
                            m.Contents = TextBox2.Text;
                            dc.AddToMessage(m);
                            // SaveChanges writes the message that AddToMessage added to the
                            // context.
                            dc.SaveChanges();
                            ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt1", "alert('用户消息发布成功');", true);
                            // Replacing the location loads MessageAdd.aspx again with a new GET,
                            // so the form comes back empty.
                            Response.Write("<SCRIPT language=JavaScript>window.location.replace('MessageAdd.aspx');</SCRIPT>");
                        }
                    }
                }
            }
            else
            {
                Label1.Text = "<font color=\"#FF0000\">用户ID不能为空</font>";
                Label1.Visible = true;
            }
        }
        protected void Button2_Click(object sender, EventArgs e)
        {
            Response.Redirect("MessageList.aspx");
        }
        /// <summary>
        /// Checks the typed id whenever the text changes and shows either the name link or an
        /// error, without saving anything; empty text leaves Label1 hidden, as Page_Load set it.
        /// </summary>
        protected void TextBox1_TextChanged(object sender, EventArgs e)
        {
            int toUserId = 0;
            Users user;
            if (TextBox1.Text.Trim().Length > 0)
            {
                if (!Regex.IsMatch(TextBox1.Text.Trim(), @"^[0-9]*$"))
                {
                    Label1.Visible = true;
                    Label1.Text = "<font color=\"#FF0000\">用户ID只能输入数字</font>";
                }
                else
                {
                    toUserId = Convert.ToInt32(TextBox1.Text.Trim());
                    user = dc.Users.Where(i => i.Id == toUserId).FirstOrDefault();
                    if (user == null)
                    {
                        Label1.Visible = true;
                        Label1.Text = "<font color=\"#FF0000\">用户ID不存在</font>";
                    }
                    else
                    {
                        Label1.Text = "<a href=\"UserModi.aspx?Id=" + toUserId + "\" title=\"点击查看用户详情\">" + HttpUtility.HtmlEncode(user.Name) + "</a>";
                        Label1.Visible = true;
                    }
                }
            }
        }
    }
}
