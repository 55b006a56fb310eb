/*
 * Lets a super administrator add another administrator account. Page_PreInit applies a theme from
 * the Preferences cookie, and Page_Load stops the request for anyone whose admin record is not
 * marked IfMaster. Button1_Click checks that the name is free before calling CreateAdmin, and
 * Button2_Click goes back to the administrator list.
 */
using System;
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
    public partial class AdministratorAdd : System.Web.UI.Page
    {
        /// <summary>
        /// Load runs before any button handler, so ending the response here means a non-master
        /// account never reaches Button1_Click; any IfMaster value other than true counts as not
        /// master.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            //只有超级管理员才可以创建帐户
            if (DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.IfMaster != true)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('仅限超级管理员操作');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
        }

        /// <summary>
        /// A theme may only be set during PreInit. The folder check keeps a cookie that names a
        /// missing theme from being applied, and any exception, such as a cookie without a Theme
        /// value, is swallowed so the default theme stays.
        /// </summary>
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
        /// 返回按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Button2_Click(object sender, EventArgs e)
        {
            Response.Redirect("AdministratorList.aspx");
        }

        /// <summary>
        /// 保存按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Button1_Click(object sender, EventArgs e)
        {
            //判断用户名
            if (DataAccess.SameName(TextBox3.Text.Trim()))
            {
                // JavaScriptStringEncode escapes quotes and backslashes in the typed name so they
                // cannot end the alert's string literal early.
                ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt1", "alert('用户名：" + HttpUtility.JavaScriptStringEncode(TextBox3.Text.Trim()) + " 已存在，不能重复注册');", true);
            }
            else
            {
                // Runs only when SameName reports the trimmed name as unused; the trimmed name and
                // the trimmed TextBox1 text are the two values passed.
                AutoWebClass.Membership.CreateAdmin(TextBox3.Text.Trim(), TextBox1.Text.Trim());
                ScriptManager.RegisterStartupScript(Button2, Button2.GetType(), "Alt1", "alert('管理员添加成功');", true);
            }
        }
    }
}
