/*
 * Creates a new top-level or child channel from an admin form. Page_PreInit may switch the theme
 * from a cookie. Page_Load parses the optional ParentId query value, checks the current
 * administrator's rights for it and shows the parent's title as a prefix. Button1_Click then
 * inserts the channel under that parent in two saves. Because parentId is a field that Page_Load
 * fills on every request, postbacks included, the click handler sees the value from the current
 * request.
 */
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AutoWebClass;
using System.IO;
using System.Text.RegularExpressions;
using System.Configuration;
using System.Web.UI.HtmlControls;
using System.Xml.XPath;

namespace AutoWebSite.Admin
{
    public class ChannelAdd : Page
    {
        protected HtmlForm form1;
        protected Label Label1;
        protected TextBox TextBox3;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected Button Button1;
        protected Button Button2;
        protected ValidationSummary ValidationSummary1;

        /// <summary>
        /// Zero means no parent; it stays 0 when ParentId is absent or empty, and the new channel
        /// then gets no ParentId.
        /// </summary>
        int parentId = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["ParentId"] == null || Request.QueryString["ParentId"].ToString().Length == 0)
            {
                parentId = 0;
            }
            else
            {
                // The pattern accepts only digits, so "-3" or "4a" is rejected, while a digit
                // string past Int32 range such as 99999999999 passes and makes Convert.ToInt32
                // throw OverflowException.
                if (!Regex.IsMatch(Request.QueryString["ParentId"].ToString(), "^[0-9]*$"))
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('ParentId只能为数字');");
                    Response.Write("</SCRIPT>");
                    // Response.End stops the request here, so the rest of Page_Load and any click
                    // handler never run after the alert.
                    Response.End();
                }
                else
                {
                    parentId = Convert.ToInt32(Request.QueryString["ParentId"].ToString());
                }
            }

            // The check runs on every request with parentId and the Id of the administrator looked
            // up by the logged-in user name; a false result ends the response before the form can
            // be used.
            if (!DataAccess.RoleCheck(0, parentId, 1, DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.Id, true))
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('对不起，您没有权限执行此项操作！');");
                Response.Write("</SCRIPT>");
                Response.End();
            }

            if (parentId == 0)
            {
                Label1.Visible = false;
            }
            else
            {
                AutoWebClass.AutoWebSiteEntities dc = new AutoWebClass.AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
                // First throws when no channel has this Id, since only the digit format of
                // ParentId was checked.
                var parentChannel = dc.Channel.Where(c => c.Id == parentId).First();
                // A parent with a null or empty title shows no prefix at all rather than a lone
                // slash.
                if (parentChannel.Title != null && parentChannel.Title.Length > 0)
                {
                    Label1.Text = parentChannel.Title + "/";
                    Label1.Visible = true;
                }
                else
                {
                    Label1.Visible = false;
                }
            }
        }

        protected void Page_PreInit(object sender, System.EventArgs e)
        {
            HttpCookie cookie;
            cookie = Request.Cookies["Preferences"];
            if (cookie != null)
            {
                // The cookie's Theme value is both the folder probed under App_Themes and the
                // theme name; any exception, such as a missing Theme value, leaves the default
                // theme.
                try
                {
                    DirectoryInfo myDI = new DirectoryInfo(Server.MapPath("/App_Themes/" + cookie["Theme"].ToString()));
                    if (myDI.Exists)
                    {
                        Page.Theme = cookie["Theme"];
                    }
                }
                catch
                {
                }
            }
        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            Response.Redirect("ChannelList.aspx");
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            AutoWebClass.AutoWebSiteEntities dc = new AutoWebClass.AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
            AutoWebClass.Channel channel = new AutoWebClass.Channel();
            channel.Title = TextBox3.Text.Trim();
            channel.ChannelType = 0;
            channel.Contents = "";

            // With parentId 0, ParentId is left unset, so the channel is created at top level.
            if (parentId > 0)
            {
                channel.ParentId = parentId;
            }
            dc.AddToChannel(channel);
            // This first save is needed so the database assigns the new row its Id.
            dc.SaveChanges();

            // The row with the highest Id is taken as the one just inserted and its Id is copied
            // into Xuhao, so a channel saved with Id 42 gets Xuhao 42; the second save stores
            // that.
            AutoWebClass.Channel channelAdd = dc.Channel.OrderByDescending(c => c.Id).First();
            channelAdd.Xuhao = channelAdd.Id;
            dc.SaveChanges();
            Response.Redirect("ChannelList.aspx");
        }
    }
}
