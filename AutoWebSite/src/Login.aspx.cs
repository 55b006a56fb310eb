/*
 * Serves the admin sign-in page. On load it sends an already signed-in user to the admin home and
 * builds a footer from the first Config row's title and domain. The button handler checks that
 * both fields are filled, passes them to AutoWebClass.Membership.LoginAdmin and records the
 * sign-in time in application state. Input and sign-in errors come back as a script alert that
 * reloads Login.aspx.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


using System.Linq;

namespace AutoWebSite.Admin
{
    public partial class Login : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {                
                // An empty identity name means no one is signed in, so the form stays; any other
                // name is sent to the admin home.
                if (HttpContext.Current.User.Identity.Name == "")
                {

                }
                else
                {
                    Response.Redirect("/Admin/Default.aspx");
                }
            }
            catch (Exception ex)
            {
                System.Web.UI.ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt1", "alert('" + ex.Message + "');", true);
            }
            try
            {
                AutoWebClass.AutoWebSiteEntities dc = new AutoWebClass.AutoWebSiteEntities(System.Configuration.ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
                AutoWebClass.Config thisconfig = dc.Config.FirstOrDefault();
                // With no Config row, or with a null or empty Domain, the label says the site is
                // not configured, but the footer line below is still appended.
                if (thisconfig == null || thisconfig.Domain == null)
                {
                    this.Label1.Text = "站点未配置";
                }
                else
                {
                    if (thisconfig.Domain.Length == 0)
                    {
                        this.Label1.Text = "站点未配置";
                    }
                    else
                    {
                        this.Label1.Text = "";
                        if (thisconfig.Domain.StartsWith("http://", StringComparison.Ordinal))
                        {
                            this.Label1.Text = thisconfig.Domain;
                        }
                        else
                        {
                            this.Label1.Text = "http://" + thisconfig.Domain;
                        }
                        if (thisconfig.Title != null && thisconfig.Title.Length > 0)
                        {
                            if (this.Label1.Text.Length == 0)
                            {
                                this.Label1.Text = thisconfig.Title;
                            }
                            else
                            {
                                this.Label1.Text = thisconfig.Title + "&nbsp;&nbsp;" + this.Label1.Text;
                            }
                        }
                    }
                }
                this.Label1.Text += "<br />Copyright © 2012-2015 Sitemaker.example All Rights Reserved.";
            }
            catch (Exception ex)
            {
                // A failure while reading the configuration writes only its message and ends the
                // response, so the form is not rendered.
                Response.Write(ex.Message);
                Response.End();
            }
        }

        /// <summary>
        /// Same theme lookup as the other admin pages; it must run in PreInit, and any failure
        /// keeps the default theme.
        /// </summary>
        protected void Page_PreInit(Object sender, EventArgs e)
        {

            // 判断若之前登入过系统，则将相关的 Theme 风格资讯取出
            HttpCookie preferences = Request.Cookies["Preferences"];
            if (preferences != null)
            {
                try
                {
                    // 检查使用者指定的主题 Theme 所在的目录是否存在
                    // 系统会依据获取的 Cookie 值得出主题 Theme 的所在目录
                    System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(Server.MapPath("/App_Themes/"
              + preferences["Theme"].ToString()));
                    if (dir.Exists)
                    {
                        this.Page.Theme = preferences["Theme"];
                    }
                }
                catch
                { }
            }

        }


        protected void Button1_Click(object sender, EventArgs e)
        {
            // Both fields are trimmed, so input made only of spaces counts as empty.
            string UserName = TextBox1.Text.Trim();
            string Pwd = TextBox2.Text.Trim();

            if (UserName.Length == 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('用户名不能为空');");
                Response.Write("window.location.replace('Login.aspx');");
                Response.Write("</SCRIPT>");
                return;
            }
            if (Pwd.Length == 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('密码不能为空');");
                Response.Write("window.location.replace('Login.aspx');");
                Response.Write("</SCRIPT>");
                return;
            }
            try
            {
                // CheckBox1 decides the third argument to LoginAdmin, which is true when the box
                // is ticked.
                if (CheckBox1.Checked)
                {
                    AutoWebClass.Membership.LoginAdmin(UserName, Pwd, true);
                }
                else
                {
                    AutoWebClass.Membership.LoginAdmin(UserName, Pwd,false);
                }
                // Calling Remove before Add leaves a single entry under the user name, holding the
                // time of the latest successful sign-in; a failing LoginAdmin skips this step.
                this.Page.Application.Remove(UserName);
                this.Page.Application.Add(UserName, DateTime.Now);
            }
            catch (Exception ex)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('" + ex.Message + "');");
                Response.Write("window.location.replace('Login.aspx');");
                Response.Write("</SCRIPT>");
                return;
            }
        }
    }
}
