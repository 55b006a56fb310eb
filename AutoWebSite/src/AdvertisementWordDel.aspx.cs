/*
 * Admin page that confirms and deletes one text advertisement. It follows the same flow as the
 * video delete page, but there is no file to remove. Page_Load checks master rights, parses Page
 * and Id into fields on every request, and on first display puts the record's title in Label1.
 * Button1_Click loads the record by id, deletes it and redirects to AdvertisementWordList.aspx at
 * the saved page, while Button2_Click redirects without deleting. Page_PreInit picks a theme from
 * the Preferences cookie.
 */
using System;
using System.Data;
using System.Linq;
using System.Configuration;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using AutoWebClass;

namespace AutoWebSite.Admin
{
  public partial class AdvertisementWordDel : System.Web.UI.Page
  {
    /// <summary>
    /// Recomputed from the Id query value on every request, including the postback that runs
    /// Button1_Click. It stays 0 when Id is missing or empty.
    /// </summary>
    private int id = 0;
    /// <summary>
    /// Carried back to the list page so the user lands on the page they came from. It is 0 when
    /// Page is missing or empty.
    /// </summary>
    private int page = 0;
    protected void Page_Load(object sender, EventArgs e)
    {
      //检查权限过程>>开始
      if (!(AutoWebClass.DataAccess.GetAdminByName(System.Web.HttpContext.Current.User.Identity.Name).Administrator.IfMaster ?? false))
      {
        // A null IfMaster is treated as false. Response.End ends the request, so nothing after
        // this point runs for non-master administrators.
        Response.Write("<SCRIPT language=JavaScript>");
        Response.Write("alert('仅限超级管理员操作');");
        Response.Write("</SCRIPT>");
        Response.End();
      }
      //检查权限过程<<完毕
      if (Request.QueryString["Page"] == null || Request.QueryString["Page"].ToString().Length == 0)
      {
        page = 0;
      }
      else
      {
        // Only digits pass. A digit string beyond int range still passes and makes Convert.ToInt32
        // throw.
        if (!Regex.IsMatch(Request.QueryString["Page"].ToString(), "^[0-9]*$"))
        {
          Response.Write("<SCRIPT language=JavaScript>");
          Response.Write("alert('Page只能为数字');");
          Response.Write("</SCRIPT>");
          Response.End();
        }
        else
          page = Convert.ToInt32(Request.QueryString["Page"].ToString());
      }
      if (Request.QueryString["Id"] == null || Request.QueryString["Id"].ToString().Length == 0)
      {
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
          id = Convert.ToInt32(Request.QueryString["Id"].ToString());
      }
      // The title is loaded once, and postbacks reuse the label's view-state text. If no record
      // matches, the alert ends the request.
      if (!Page.IsPostBack)
      {
        AutoWebClass.AutoWebSiteEntities DB = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
        AutoWebClass.AdvertisementWord advertisementWord = DB.AdvertisementWord.Where(a => a.Id == id).FirstOrDefault();
        if (advertisementWord == null)
        {
          Response.Write("<SCRIPT language=JavaScript>");
          Response.Write("alert('AdvertisementWord.Id=" + id.ToString() + "不存在');");
          Response.Write("</SCRIPT>");
          Response.End();
        }
        else
        {
          Label1.Text = advertisementWord.Title;
        }
      }
    }
    /// <summary>
    /// Page.Theme may only be set in PreInit. It is set only if the named folder exists under
    /// /App_Themes, and any exception leaves the default theme.
    /// </summary>
    protected void Page_PreInit(object sender, EventArgs e)
    {
      HttpCookie cookie = Request.Cookies["Preferences"];
      if (cookie != null)
      {
        try
        {
          System.IO.DirectoryInfo theDialogDir = new DirectoryInfo(Server.MapPath("/App_Themes/" + cookie["Theme"].ToString()));
          if (theDialogDir.Exists)
          {
            this.Page.Theme = cookie["Theme"];
          }
        }
        catch { }
      }
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
      Response.Redirect("AdvertisementWordList.aspx?Page=" + page.ToString());
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
      try
      {
        AutoWebClass.AutoWebSiteEntities DB = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
        // The record is looked up again at click time, so a row deleted elsewhere in the meantime
        // gives an alert rather than an exception.
        AutoWebClass.AdvertisementWord advertisementWord = DB.AdvertisementWord.Where(a => a.Id == id).FirstOrDefault();
        if (advertisementWord == null)
        {
          ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt1", "alert('AdvertisementWord.Id=" + id.ToString() + "不存在');", true);
          return;
        }
        // DeleteObject only marks the row. SaveChanges sends the delete.
        DB.DeleteObject(advertisementWord);
        DB.SaveChanges();
        Response.Redirect("AdvertisementWordList.aspx?Page=" + page.ToString());
      }
      catch (Exception err)
      {
        // err.Message becomes the alert text. The page is not redirected, so it stays open after
        // the failure.
        ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt0", "alert('" + err.Message + "');", true);
      }

    }
  }
}
