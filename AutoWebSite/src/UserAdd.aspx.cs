/*
 * Lets an administrator who passes DataAccess.RoleCheck create a member account. Button1_Click
 * rejects a name that DataAccess.SameName reports as taken. Otherwise it calls
 * AutoWebClass.Membership.CreateUsers and shows a success alert without leaving the page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using AutoWebClass;

namespace AutoWebSite.Admin
{
    public partial class UserAdd : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Permission is checked on every request with the signed-in administrator's Id; a
            // failed check ends the response before any handler runs.
            if (!DataAccess.RoleCheck(5, 0, 1, DataAccess.GetAdminByName(System.Web.HttpContext.Current.User.Identity.Name).Administrator.Id,true))
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('对不起，您没有权限执行此项操作！');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
        }

        /// <summary>
        /// Applies the cookie's theme only when its folder exists under /App_Themes; any error
        /// keeps the default theme.
        /// </summary>
        protected void Page_PreInit(Object sender, EventArgs e)
        {
            //加载样式
            HttpCookie cookie = Request.Cookies["Preferences"];
            if (cookie != null)
            {
                try
                {
                    DirectoryInfo cookieThemeDir = new DirectoryInfo(Server.MapPath("/App_Themes/" + cookie["Theme"].ToString()));
                    if (cookieThemeDir.Exists)
                    {
                        this.Page.Theme = cookie["Theme"];
                    }
                }
                catch
                { }
            }
        }
        protected void Button2_Click(object sender, EventArgs e)
        {
            Response.Redirect("UserList.aspx");
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            // The name is trimmed both here and when passed to CreateUsers, so the check and the
            // insert use the same value.
            if (DataAccess.SameName(TextBox3.Text.Trim()))
            {
                ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt1", "alert('用户名：" + TextBox3.Text.Trim() + " 已存在，不能重复注册');", true);
            }
            else
            {
                // TextBox3's trimmed text is the first argument and TextBox1's trimmed text the
                // second.
                AutoWebClass.Membership.CreateUsers(TextBox3.Text.Trim(), TextBox1.Text.Trim());
                ScriptManager.RegisterStartupScript(Button2, Button2.GetType(), "Alt1", "alert('会员添加成功');", true);
            }
        }
    }
}
