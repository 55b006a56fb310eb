/*
 * Admin page that deletes a member account together with the data tied to it. Page_Load gates
 * access through DataAccess.RoleCheck for the signed-in administrator, parses Page and Id into
 * fields on every request, and on first display shows the user's HTML-encoded name. Button1_Click
 * deletes the user's messages, role links and log rows. It detaches orders, information and
 * information replies by clearing their UserId, then deletes the user and commits everything with
 * one SaveChanges before returning to the user list. Page_PreInit applies a theme chosen in a
 * cookie.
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
using AutoWebClass;

namespace AutoWebSite.Admin
{
  public partial class UserDel : System.Web.UI.Page
  {
    /// <summary>
    /// Read from the Id query value on every request, postbacks included, so Button1_Click deletes
    /// the same user that was shown. It is 0 when Id is absent.
    /// </summary>
    private int id = 0;
    private int page = 0;
    protected void Page_Load(object sender, EventArgs e)
    {
      //检查权限过程>>开始
      if (!AutoWebClass.DataAccess.RoleCheck(5, 0, 3, AutoWebClass.DataAccess.GetAdminByName(System.Web.HttpContext.Current.User.Identity.Name).Administrator.Id, true))
      {
        // Access depends on RoleCheck's result for this administrator's Id. A false result writes
        // an alert, and Response.End ends the request.
        Response.Write("<SCRIPT language=JavaScript>");
        Response.Write("alert('对不起，您没有权限执行此项操作！');");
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
        // Only digits are accepted. A value too large for int still passes the pattern and makes
        // Convert.ToInt32 throw.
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
      if (!Page.IsPostBack)
      {
        AutoWebSiteEntities DB = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
        // First throws InvalidOperationException when no user has this id, and Page_Load does not
        // catch it. HtmlEncode makes the name display as text rather than markup.
        Users user = DB.Users.Where(a => a.Id == id).First();
        Label1.Text = HttpUtility.HtmlEncode(user.Name);
      }
    }
    /// <summary>
    /// The Theme cookie value is applied in PreInit only when the folder exists under /App_Themes.
    /// Errors are swallowed.
    /// </summary>
    protected void Page_PreInit(object sender, EventArgs e)
    {
      HttpCookie cookie = Request.Cookies["Preferences"];
      if (cookie != null)
      {
        try
        {
          System.IO.DirectoryInfo theDialogDir = new System.IO.DirectoryInfo(Server.MapPath("/App_Themes/" + cookie["Theme"].ToString()));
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
      Response.Redirect("UserList.aspx?Page=" + page.ToString());
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
      try
      {
        AutoWebSiteEntities DB = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
        // The user is loaded again on postback because only id and page are rebuilt between
        // requests.
        Users user = DB.Users.Where(a => a.Id == id).First();
        // ToList takes a copy so that deleting messages does not change the navigation collection
        // being looped over. Both Message and Message1 are cleared because each holds messages
        // linked to this user.
        var ms = user.Message.ToList();
        foreach (var m in ms)
        {
          var msp = DB.Message.Where(a => a.Id == m.Id).FirstOrDefault();
          if (msp != null)
          {
            DB.DeleteObject(msp);
          }
        }
        var ms1 = user.Message1.ToList();
        foreach (var m in ms1)
        {
          var msp = DB.Message.Where(a => a.Id == m.Id).FirstOrDefault();
          if (msp != null)
          {
            DB.DeleteObject(msp);
          }
        }
        // Role links and log rows are deleted outright, handled the same way as messages.
        var res = user.Relation_Role_Users.ToList();
        foreach (var re in res)
        {
          var rel = DB.Relation_Role_Users.Where(a => a.Id == re.Id).FirstOrDefault();
          if (rel != null)
          {
            DB.DeleteObject(rel);
          }
        }
        var uls = user.UsersLog.ToList();
        foreach (var us in uls)
        {
          var ul = DB.UsersLog.Where(a => a.Id == us.Id).FirstOrDefault();
          if (ul != null)
          {
            DB.DeleteObject(ul);
          }
        }
        // Orders are kept but unlinked. UserId becomes null, and the user's details are appended
        // to each contact field with a marker. For example, order Name "A" and user Name "B" give
        // "A(B,  删除会员时系统添加)".
        var orders = user.Order.ToList();
        foreach (var order in orders)
        {
          var order1 = DB.Order.Where(a => a.Id == order.Id).First();
          if (order1 != null)
          {
            order1.UserId = null;
            order1.Name += "(" + user.Name + ",  删除会员时系统添加)";
            order1.Address += "(" + user.Address + ",  删除会员时系统添加)";
            order1.Mobile += "(" + user.Mobile + ",  删除会员时系统添加)";
            order1.Postcode += "(" + user.Postcode + ",  删除会员时系统添加)";
            order1.Tel += "(" + user.Tel + ",  删除会员时系统添加)";
          }
        }
        // Information rows survive with a null UserId instead of being deleted.
        var infos = user.Information.ToList();
        foreach (var info in infos)
        {
          var info1 = DB.Information.Where(a => a.Id == info.Id).FirstOrDefault();
          if (info1 != null)
          {
            info1.UserId = null;
          }
        }
        // InformationRe rows are detached the same way, keeping the replies.
        var infoRes = user.InformationRe.ToList();
        foreach (var infoRe in infoRes)
        {
          var infoRe1 = DB.InformationRe.Where(a => a.Id == infoRe.Id).FirstOrDefault();
          if (infoRe1 != null)
          {
            infoRe1.UserId = null;
          }
        }
        // Every deletion and update above stays pending until this SaveChanges, which sends them
        // together.
        DB.DeleteObject(user);
        DB.SaveChanges();
        Response.Redirect("UserList.aspx?Page=" + page.ToString());
      }
      catch (Exception err)
      {
        // Any failure, including in SaveChanges, shows err.Message as an alert and keeps the user
        // on this page.
        ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt0", "alert('" + err.Message + "');", true);
      }

    }
  }
}
