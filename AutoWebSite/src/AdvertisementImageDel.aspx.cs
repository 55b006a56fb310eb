/*
 * Confirms and performs the deletion of one advertisement image record, for super administrators
 * only. Page_Load turns away anyone else, then parses the Page and Id query values into fields on
 * every request. On the first load it shows the record's title, or ends the request if the record
 * is absent. Page_PreInit applies a theme named in the Preferences cookie. Button1_Click reloads
 * the record by the same Id, removes its image file from disk if present, deletes the row and
 * returns to the list at the saved page, while Button2_Click returns without deleting.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using AutoWebClass;
using System.Text.RegularExpressions;
using System.Configuration;

namespace AutoWebSite.Admin
{
    public partial class AdvertisementImageDel : System.Web.UI.Page
    {
        /// <summary>
        /// Parsed from the Id query value on every request, postbacks included, so the click
        /// handlers, which run after Page_Load, work on the same record key.
        /// </summary>
        private int id = 0;
        private int page = 0;

        protected void Page_Load(object sender, EventArgs e)
        {
            // A null IfMaster counts the same as false. Either one ends the request with an alert,
            // so only accounts whose flag is true get past this point.
            if (DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.IfMaster == null || (!(bool)(DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.IfMaster)))
            {
                //判断是否是超级管理员
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('仅限超级管理员操作');");
                Response.Write("</SCRIPT>");
                // Response.End stops the request here, so nothing below runs for a non-master
                // account.
                Response.End();
            }

            #region --初始化参数--
            //Page
            if (Request.QueryString["Page"] == null || Request.QueryString["Page"].ToString().Length == 0)
            {
                page = 0;
            }
            else
            {
                // The pattern allows only ASCII digits, so signs and spaces fail. A digit string
                // above int range, such as 9999999999, still passes and makes Convert.ToInt32
                // throw OverflowException.
                if (!Regex.IsMatch(Request.QueryString["Page"].ToString(), "^[0-9]*$"))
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

            //id
            if (Request.QueryString["Id"] == null || Request.QueryString["Id"].ToString().Length == 0)
            {
                // A missing Id falls back to 0, which is then looked up like any other value.
                id = 0;
            }
            else
            {
                if (!Regex.IsMatch(Request.QueryString["Id"].ToString(), "^[0-9]*$"))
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
            #endregion
            // The existence check and the title display run only on the first GET.
            if (!this.Page.IsPostBack)
            {
                AutoWebClass.AutoWebSiteEntities dc = new AutoWebClass.AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());

                AdvertisementImage type = dc.AdvertisementImage.Where(a=>a.Id == id).FirstOrDefault();
                if (type == null)
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('AdvertisementImage.Id=" + id + "不存在');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    Label1.Text = type.Title;
                }
            }
        }
        /// <summary>
        /// 预处理页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_PreInit(object sender, EventArgs e)
        {

            HttpCookie CurrentPreferences = Request.Cookies["Preferences"];
            if (CurrentPreferences != null)
            {
                try
                {
                    // Server.MapPath turns the cookie's theme name into a folder under
                    // /App_Themes, and the theme is applied only if that folder exists. Any
                    // failure, including a missing Theme key making ToString throw, is swallowed,
                    // so the default theme stays. The theme has to be set in PreInit, before the
                    // controls are built.
                    System.IO.DirectoryInfo theFolder = new System.IO.DirectoryInfo(Server.MapPath("/App_Themes/" + CurrentPreferences["Theme"].ToString()));
                    if (theFolder.Exists)
                    {
                        this.Page.Theme = CurrentPreferences["Theme"];
                    }
                }
                catch
                { }
            }
        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            Response.Redirect("AdvertisementImageList.aspx?Page=" + page);
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            try
            {
                AutoWebClass.AutoWebSiteEntities dc = new AutoWebClass.AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());

                // The record is fetched again because this handler runs on a postback, where
                // Page_Load skipped its lookup. A record removed in between gives an alert instead
                // of an exception.
                AdvertisementImage type = dc.AdvertisementImage.Where(a=>a.Id == id).FirstOrDefault();
                if (type == null)
                {
                    ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt1", "alert('AdvertisementImage.Id=" + id + "不存在');", true);
                    return;
                }
                //尝试删除物理文件
                try
                {
                    // type.Src is mapped from a site path to a disk path. Failures while mapping
                    // or deleting the file are ignored, so the database row is still removed.
                    System.IO.FileInfo file = new System.IO.FileInfo(Server.MapPath(type.Src));

                    if (file.Exists)
                    {
                        file.Delete();
                    }
                }
                catch
                { }
                // DeleteObject only marks the entity; the row is removed when SaveChanges runs.
                dc.DeleteObject(type);
                dc.SaveChanges();

                Response.Redirect("AdvertisementImageList.aspx?Page=" + page);
            }
            catch (Exception ex)
            {
                ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt0", "alert('" + ex.Message + "');", true);
            }
        }
    }
}
