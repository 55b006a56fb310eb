/*
 * Shows a confirmation page before deleting a channel. Each load validates the Id query value,
 * checks the signed-in administrator's permission and confirms that the channel exists in dc. Any
 * failure writes a script alert and ends the response. On the first load only, the label warns
 * which channel is affected. PreInit applies a theme from the Preferences cookie before any of
 * this runs.
 */
using System;
using System.Data;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text.RegularExpressions;
using System.Linq;
using AutoWebClass;

namespace AutoWebSite.Admin
{
    public partial class ChannelDel : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected Label Label1;
        protected Button Button1;
        protected Button Button2;

        protected void Page_Load(object sender, EventArgs e)
        {
            // A missing or empty Id becomes 0, which still goes through the permission and
            // existence checks below.
            if (Request.QueryString["Id"] == null || Request.QueryString["Id"].ToString().Length == 0)
            {
                id = 0;
            }
            else
            {
                // Only digits pass, so "12" is accepted and "12a" or "-1" is rejected.
                if (!Regex.IsMatch(Request.QueryString["Id"].ToString(), @"^[0-9]*$"))
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('Id只能为数字');");
                    Response.Write("</SCRIPT>");
                    // Response.End stops the request here, so the conversion and later checks
                    // never run for a bad Id.
                    Response.End();
                }
                else
                {
                    id = Convert.ToInt32(Request.QueryString["Id"].ToString());
                }
            }
            // The signed-in user's name is resolved to an administrator record, and that record's
            // Id is passed to the role check.
            if (!DataAccess.RoleCheck(0, id, 3, DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.Id,true))
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('对不起，您没有权限执行此项操作！');");
                Response.Write("</SCRIPT>");
                Response.End();
            }

            // A count of zero means no channel has this Id, including the Id of 0 given by the
            // defaults above.
            if (dc.Channel.Where(c => c.Id == id).Count() == 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('Channel.Id="+ id +"不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            if (!Page.IsPostBack)
            {
                // This is set only on the first request, so a postback keeps the text instead of
                // querying the title again.
                Label1.Text = "频道" + dc.Channel.Where(c => c.Id == id).FirstOrDefault().Title + "和子频道，以及频道所属信息，请谨慎操作！";
            }
        }


        // 在控件加载开始时发生
        protected void Page_PreInit(Object sender, EventArgs e)
        {
            HttpCookie myCookie = Request.Cookies["Preferences"];

            if (myCookie != null)
            {
                try
                {
                    // The folder is resolved from the cookie's Theme value. Any exception is
                    // swallowed, so the page keeps its default theme.
                    DirectoryInfo dir = new DirectoryInfo(Server.MapPath("/App_Themes/" + myCookie["Theme"].ToString()));                    

                    //判断当前皮肤文件夹是否存在(是否是自定义皮肤)，如果不存在则默认使用default皮肤
                    if (dir.Exists)
                    {
                        // 设置 Theme 属性
                        Page.Theme = myCookie["Theme"];
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// This leaves without deleting anything and returns to the channel list.
        /// </summary>
        protected void Button2_Click(object sender, EventArgs e)
        {
            Response.Redirect("ChannelList.aspx");
        }

    }
}
