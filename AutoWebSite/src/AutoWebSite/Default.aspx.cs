/*
 * Sends requests that have no signed-in user name to the forms login page. Before that, it applies
 * the theme named in the Preferences cookie, but only when a folder of that name exists under
 * App_Themes.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


namespace AutoWebSite
{
    public partial class Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // An empty identity name means no user is signed in. Any other request falls through
            // and the page renders as usual.
            if (HttpContext.Current.User.Identity.Name == "")
            {
                FormsAuthentication.RedirectToLoginPage();
            }
            else
            { 
            }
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
                // Any failure here, such as the cookie having no Theme value, is swallowed and the
                // default theme stays in place.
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
    }
}
