/*
 * Shows one image button per folder under /App_Themes, each displaying that folder's Sample.jpg,
 * and stores the clicked folder name as the Theme value of the Preferences cookie. The buttons are
 * rebuilt in Page_Load on every request, so a postback click can reach imageButton_Click, which
 * reads the theme name from AlternateText. After the cookie is written, a script reloads the top
 * window, and Page_PreInit on the next request applies the theme if the named folder exists.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Data.Objects;
using AutoWebClass;


namespace AutoWebSite.Admin
{
    public partial class ThemeSelect : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            DirectoryInfo directory = new DirectoryInfo(Server.MapPath("/App_Themes"));

            try
            {
                int num = 0;
                foreach (DirectoryInfo dirInfo in directory.GetDirectories())
                {
                    ImageButton imageButton = new ImageButton();

                    // The Id is the button's zero-based position in the listing. A postback click
                    // is routed to the button recreated with the same Id.
                    imageButton.ID = num.ToString();
                    imageButton.ImageUrl = "~/App_Themes/" + dirInfo.Name + "/Sample.jpg";
                    imageButton.ToolTip = "点击鼠标左键应用样式";
                    imageButton.CssClass = "ThemeSelected_ImageButton";
                    imageButton.SkinID = "ThemeSelected";
                    imageButton.AlternateText = dirInfo.Name;

                    imageButton.Click += new ImageClickEventHandler(imageButton_Click);

                    Panel1.Controls.Add(imageButton);

                    num++;
                }
            }
            catch (Exception E)
            {
                // Any exception while listing folders is shown as an alert, and the buttons added
                // so far stay in the panel.
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('" + E.Message + "');");
                Response.Write("</SCRIPT>");
            }
        }

        protected void imageButton_Click(object sender, ImageClickEventArgs e)
        {
            ThemeSelected(((ImageButton)sender).AlternateText);
        }

        protected void Page_PreInit(object sender, EventArgs e)
        {
            //主题设置，基于Cookie
            HttpCookie Cookie = Request.Cookies["Preferences"];
            if (Cookie != null)
            {
                try
                {
                    DirectoryInfo directory = new DirectoryInfo(Server.MapPath("/App_Themes/" + Cookie["Theme"].ToString()));
                    if (directory.Exists == true)
                    {
                        Page.Theme = Cookie["Theme"];
                    }
                }
                catch { }
            }
        }

        private void ThemeSelected(string name)
        {
            HttpCookie Cookie = null;

            // The incoming cookie is reused, so any other values it carries are sent back
            // unchanged.
            if (Request.Cookies["Preferences"] != null)
                Cookie = Request.Cookies["Preferences"];
            else
            {
                Cookie = new HttpCookie("Preferences");
            }

            Cookie["Theme"] = name;     //设置主题名称
            // Each selection pushes the expiry 30 days past the current server time.
            Cookie.Expires = DateTime.Now.AddDays(30);  //设置过期时间
            Response.Cookies.Add(Cookie);   //添加至Cookie

            Response.Write("<SCRIPT language=JavaScript>");
            // The theme only takes effect in PreInit of a later request. Reloading the top
            // document makes the whole window, including any frames, request it again.
            Response.Write("top.document.location.reload();");
            Response.Write("</SCRIPT>");
        }
    }
}
