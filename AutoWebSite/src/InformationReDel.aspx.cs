/*
 * Shows and deletes one reply record chosen by the query string, then returns to the reply list at
 * the page the user came from. Page_PreInit picks a theme from the "Preferences" cookie. Page_Load
 * parses Page and Id into fields, loads the reply, checks the administrator's right on the parent
 * information's channel, and fills the label. Button1_Click depends on id and page already set by
 * Page_Load on the same request; Button2_Click only goes back.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using AutoWebClass;
using System.IO;

namespace AutoWebSite.Admin
{
    public partial class InformationReDel : System.Web.UI.Page
    {
        /// <summary>
        /// 数据上下文
        /// </summary>
        AutoWebSiteEntities dc = new AutoWebSiteEntities(System.Configuration.ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());

        /// <summary>
        /// 参数id
        /// </summary>
        private int id = 0;

        /// <summary>
        /// 参数页数
        /// </summary>
        private int page = 0;

        protected void Page_Load(object sender, EventArgs e)
        {

            #region 读取参数
            // A missing or empty Page becomes 0. Any other value must be all digits; otherwise an
            // alert script is written and the response ends, so nothing below runs.
            if (Request.QueryString["Page"] == null || Request.QueryString["Page"].ToString().Length == 0)
            {
                page = 0;
            }
            else
            {
                if (!System.Text.RegularExpressions.Regex.IsMatch(Request.QueryString["Page"].ToString(), @"^[0-9]*$"))
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('Page只能为数字');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    page = Convert.ToInt32(Request.QueryString["Page"].ToString());
                }
            }

            // Id follows the same rules, and a missing Id becomes 0, which is then looked up like
            // any other value.
            if (Request.QueryString["Id"] == null || Request.QueryString["Id"].ToString().Length == 0)
            {
                id = 0;
            }
            else
            {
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

            //读取实体
            AutoWebClass.InformationRe informationRe = dc.InformationRe.Where(c => c.Id == id).FirstOrDefault();

            // Ending the response here keeps the permission check below from reading a null reply.
            if (informationRe == null)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('InformationRe.Id=" + id + "不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }

            #endregion

            #region 判断删除权限
            // The channel comes from the reply's parent information, and 0 is used when that
            // information has no ChannelId.
            if (!AutoWebClass.DataAccess.RoleCheck(1, informationRe.Information.ChannelId ?? 0, 3, DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.Id, true))
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('对不起，您没有权限执行此项操作！');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            #endregion

            // Only the first load fills the label; on postback it keeps its view-state text.
            if (!Page.IsPostBack)
            {
                Label1.Text = informationRe.Information.Title + " " + informationRe.AddTime.ToString() + "的回复";
            }
        }

        /// <summary>
        /// Theme can only be set at PreInit. The cookie value is used only if a matching folder
        /// exists under /App_Themes, and any exception is swallowed so the default theme stays.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {

            HttpCookie cookie = Request.Cookies["Preferences"];
            if (cookie != null)
            {
                try
                {
                    DirectoryInfo di = new DirectoryInfo(Server.MapPath("/App_Themes/" + cookie["Theme"].ToString()));
                    if (di.Exists)
                    {
                        Page.Theme = cookie["Theme"];
                    }
                }
                catch
                { }
            }
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            // The reply is fetched again because each postback builds a new page and context.
            // Page_Load has already rechecked existence and permission before this handler runs.
            AutoWebClass.InformationRe informationRe = dc.InformationRe.Where(f => f.Id == id).FirstOrDefault();
            if (informationRe == null)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('InformationRe.Id=" + id + "不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            else
            {
                // DeleteObject only marks the entity, and SaveChanges sends the delete. The
                // redirect carries page so the list reopens where it was.
                dc.DeleteObject(informationRe);
                dc.SaveChanges();

                Response.Redirect("InformationReList.aspx?Page=" + page);
            }
        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            Response.Redirect("InformationReList.aspx?Page=" + page);
        }
    }
}
