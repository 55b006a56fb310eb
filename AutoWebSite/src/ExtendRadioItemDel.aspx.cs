/*
 * Deletes one choice item of an ExtendRadio field together with the stored values that refer to
 * it. Page_PreInit applies a cookie-chosen theme. Page_Load parses ItemId and ExtendId and ends
 * the response with an alert unless both name an existing field and an item inside that field's
 * own item collection. On the first request it shows both names in Label1. Button1_Click removes
 * the values and the item in one save. No channel id is passed in, so both buttons reach
 * ChannelSet.aspx through the field's first channel relation.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Linq;
using AutoWebClass;
using System.Data.Linq;
using System.IO;

namespace AutoWebSite.Admin
{
    /// <summary>
    /// 扩展选择项删除
    /// </summary>
    public class ExtendRadioItemDel : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected Label Label1;
        protected Button Button1;
        protected Button Button2;

        int itemId = 0;
        int extendId = 0;
        AutoWebClass.AutoWebSiteEntities dc = new AutoWebClass.AutoWebSiteEntities(System.Configuration.ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());

        protected void Page_Load(object sender, EventArgs e)
        {
            #region 参数判断

            /* itemId为了参数是否是自己输入*/
            if (Request.QueryString["ItemId"] == null || Request.QueryString["ItemId"].ToString().Length == 0)
            {
                itemId = 0;
            }
            else
            {
                if (!System.Text.RegularExpressions.Regex.IsMatch(Request.QueryString["ItemId"].ToString(), @"^[0-9]*$"))
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('ItemId只能为数字');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    itemId = Convert.ToInt32(Request.QueryString["ItemId"].ToString());
                }
            }
            /* extendId为了参数是否是自己输入*/
            if (Request.QueryString["ExtendId"] == null || Request.QueryString["ExtendId"].ToString().Length == 0)
            {
                extendId = 0;
            }
            else
            {
                if (!System.Text.RegularExpressions.Regex.IsMatch(Request.QueryString["ExtendId"].ToString(), @"^[0-9]*$"))
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('ExtendId只能为数字');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    extendId = Convert.ToInt32(Request.QueryString["ExtendId"].ToString());
                }
            }

            // Zero also covers a missing or empty ItemId, which was left at 0 above.
            if (itemId == 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('ItemId不能为0');");
                Response.Write("</SCRIPT>");
                Response.End();
            }

            if (extendId == 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('ExtendId不能为0');");
                Response.Write("</SCRIPT>");
                Response.End();
            }

            // This must come before the next test, which calls First on the same lookup; that call
            // would throw if the field were missing.
            if (dc.ExtendRadio.Where(t => t.Id == extendId).Count() <= 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('ExtendId不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            // The item is looked up through the field's own ExtendRadioItem collection, so an item
            // id that exists but belongs to another field is refused.
            if (dc.ExtendRadio.Where(r => r.Id == extendId).First().ExtendRadioItem.Where(c => c.Id == itemId).Count() <= 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('ItemId不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            #endregion

            if (!Page.IsPostBack)
            {
                // Shows the field title, the fixed text and the item name; field 'Color' and item
                // 'Red' give 'Color 所属项 Red'.
                Label1.Text = dc.ExtendRadio.Where(t => t.Id == extendId).First().Title + " 所属项 " + dc.ExtendRadioItem.Where(r => r.Id == itemId).First().ItemName;
            }
        }
        protected void Page_PreInit(object sender, System.EventArgs e)
        {
            HttpCookie pref = Request.Cookies["Preferences"];

            if (pref != null)
            {
                try
                {
                    DirectoryInfo tmpSkin = new DirectoryInfo(Server.MapPath("/App_Themes/" + pref["Theme"].ToString()));
                    if (tmpSkin.Exists)
                    {
                        Page.Theme = pref["Theme"];
                    }
                }
                catch
                {
                }
            }
        }
        protected void Button2_Click(object sender, EventArgs e)
        {
            // The target is the ChannelId of the field's first Relation_Channel_ExtendRadio row; a
            // field linked to no channel makes First throw InvalidOperationException.
            Response.Redirect("ChannelSet.aspx?Id=" + dc.ExtendRadio.Where(r => r.Id == extendId).First().Relation_Channel_ExtendRadio.First().ChannelId.ToString());
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            try
            {
                // Values stored for this item are deleted with it, so no ExtendRadioValue is left
                // pointing at a removed item.
                IQueryable<ExtendRadioValue> value = dc.ExtendRadioValue.Where(t => t.ExtendRadioItemId == itemId);
                // Enumerating the query runs it against the database; each result is only marked
                // for deletion here.
                foreach (ExtendRadioValue v in value)
                {
                    dc.DeleteObject(v);
                }
                // The earlier membership check means First finds the item; one SaveChanges then
                // sends all the deletions together.
                dc.DeleteObject(dc.ExtendRadioItem.Where(r => r.Id == itemId).First());
                dc.SaveChanges();

                // Only the item is removed, so the field and its relation can still supply the
                // channel id.
                Response.Redirect("ChannelSet.aspx?Id=" + dc.ExtendRadio.Where(r => r.Id == extendId).First().Relation_Channel_ExtendRadio.First().ChannelId.ToString());
            }
            catch (Exception ex)
            {
                // Any exception is shown in the browser as an alert carrying its message. The
                // script is registered through ScriptManager so it runs when the page renders.
                ScriptManager.RegisterStartupScript(this.Button1, this.Button1.GetType(), "Alt0", "alert('" + ex.Message + "');", true);
            }
        }
    }
}
