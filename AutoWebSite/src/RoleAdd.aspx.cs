/*
 * Adds a role by title, for super administrators only. Page_Load looks up the administrator record
 * for the signed-in name and ends the response with an alert unless that record's IfMaster flag is
 * true. The add button then refuses a title that already exists; otherwise it inserts the role and
 * returns to RoleList.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Objects;

using AutoWebClass;

namespace AutoWebSite.Admin
{
    public partial class RoleAdd : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            #region 系统限制部分
            var admin = DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator;
            // Any value other than true fails this check, and Response.End then stops the request.
            if (admin.IfMaster != true)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('仅限超级管理员操作');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            #endregion
        }
        /// <summary>
        /// 主题加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            HttpCookie CurCookie = Request.Cookies["Preferences"];
            if (CurCookie != null)
            {
                try
                {
                    System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(Server.MapPath("/App_Themes/" + CurCookie["Theme"].ToString()));
                    if (di.Exists == true)
                    {
                        this.Page.Theme = CurCookie["Theme"];
                    }
                }
                catch { }
            }
        }
        /// <summary>
        /// 返回
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Button2_Click(object sender, EventArgs e)
        {
            // Returns to the list without adding anything.
            Response.Redirect("RoleList.aspx");
        }
        /// <summary>
        /// 确定添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Button1_Click(object sender, EventArgs e)
        {
            // A new context is created for each click; the page keeps no context field.
            AutoWebSiteEntities dc = new AutoWebSiteEntities(System.Configuration.ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());

            //检查是否存在
            if (dc.Role.Where(r => r.Title == TextBox3.Text.Trim()).FirstOrDefault() != null)
            {
                //存在提示
                ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt1", "alert('角色：" + HttpUtility.JavaScriptStringEncode(TextBox3.Text.Trim()) + " 已存在，不能重复添加');", true);
            }
            else
            {
                // Reached only when no role has the same trimmed title, so the title is both
                // checked and stored trimmed; for example, '  Editor ' becomes 'Editor'.
                AutoWebClass.Role role = new AutoWebClass.Role();
                role.Title = TextBox3.Text.Trim();

                // AddToRole only queues the insert; nothing is written until SaveChanges.
                dc.AddToRole(role);
                dc.SaveChanges();
                
                // The redirect runs only after a successful save; an exception from the save
                // propagates out of the handler.
                Response.Redirect("RoleList.aspx");

            }
        }
    }
}
