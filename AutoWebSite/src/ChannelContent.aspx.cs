/*
 * Lets an administrator edit the intro text of the channel named by the Id query value. Page_Load
 * runs on every request, including the postback from the save button: it parses Id, checks
 * permission and ends the response when the channel does not exist. Only on the first GET does it
 * show the title and current text. Button1 stores the text area's value and saves, and both
 * buttons return to ChannelSelect.aspx.
 */
using System;
using System.Data;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text.RegularExpressions;
using AutoWebClass;

namespace AutoWebSite.Admin
{
    /// <summary>
    /// 设置频道简介: the intro (Channel.Contents) of the channel given by the query-string Id.
    /// </summary>
    public class ChannelContent : System.Web.UI.Page
    {
        /// <summary>
        /// These fields are bound to the page's markup controls by matching ID, so renaming one
        /// needs the same change in the markup.
        /// </summary>
        protected HtmlForm form1;
        protected Label Label1;
        protected HtmlTextArea content1;
        protected Button Button1;
        protected Button Button2;

        int id = 0;
        /// <summary>
        /// Shared by Page_Load and Button1_Click within one request.
        /// </summary>
        AutoWebSiteEntities dc = new AutoWebSiteEntities(System.Configuration.ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
        protected void Page_Load(object sender, EventArgs e)
        {
            //验证Id有效性
            if (Request.QueryString["Id"] == null || Request.QueryString["Id"].ToString().Length == 0)
            {
                // A missing or empty Id falls back to 0, which then goes through the permission
                // check and channel lookup like any other id.
                id = 0;
            }
            else
            {
                //是否是数字
                if (!System.Text.RegularExpressions.Regex.IsMatch(Request.QueryString["Id"].ToString(), @"^[0-9]*$"))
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
            //判断编辑权限，与频道选择页显示链接的条件相同
            if (!DataAccess.RoleCheck(0, id, 2, DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.Id, true))
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('对不起，您没有权限执行此项操作！');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            //验证频道Id有效性
            Channel channel = dc.Channel.Where(c => c.Id == id).FirstOrDefault();
            // No row with this id ends the response, so later code and Button1_Click, which runs
            // after Page_Load on postback, can take the channel as present.
            if (channel == null)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('Id=" + id.ToString() + "不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            if (!this.Page.IsPostBack)
            {
                Label1.Text = channel.Title;
                // Filled only on the first GET so a postback keeps the edited text for
                // Button1_Click.
                content1.Value = channel.Contents;
            }
        }
        /// <summary>
        /// 换皮肤
        /// </summary>
        protected void Page_PreInit(object sender, System.EventArgs e)
        {
            HttpCookie cookiePref = Request.Cookies["Preferences"];
            if (cookiePref != null)
            {
                try
                {
                    // A theme is applied only if a folder of that name exists under /App_Themes;
                    // any exception, such as a missing Theme value, leaves the default theme.
                    DirectoryInfo theme = new DirectoryInfo(Server.MapPath("/App_Themes/" + cookiePref["Theme"].ToString()));
                    if (theme.Exists)
                    {
                        Page.Theme = cookiePref["Theme"];
                    }
                }
                catch
                {
                }

            }
        }
        /// <summary>
        /// 保存
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            // First is reached only after Page_Load's existence check passed in the same request.
            Channel channel = dc.Channel.Where(c => c.Id == id).First();
            channel.Contents = content1.Value;
            dc.SaveChanges();

            //保存成功返回
            Response.Redirect("ChannelSelect.aspx");
        }
        /// <summary>
        /// 返回
        /// </summary>
        protected void Button2_Click(object sender, EventArgs e)
        {
            Response.Redirect("ChannelSelect.aspx");
        }
    }
}
