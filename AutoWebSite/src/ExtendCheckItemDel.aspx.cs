/*
 * Confirms and carries out the deletion of one item of an extend check, chosen by ItemId and
 * ExtendId in the query string. Page_Load runs on every request, postbacks included, so it
 * re-parses both ids into fields before either button handler uses them. It also re-checks that
 * the check exists and owns the item, and any failed check writes an alert script and ends the
 * response. Confirming deletes the item's stored values and the item in one save. Both buttons
 * then return to ChannelSet for the channel linked to the check.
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


namespace AutoWebSite.Admin
{
    public partial class ExtendCheckItemDel : System.Web.UI.Page
    {
        /// <summary>
        /// Both ids stay 0 until Page_Load parses them, and 0 is treated as missing.
        /// </summary>
        private int itemId = 0;
        private int extendId = 0;
        /// <summary>
        /// One context per page instance, shared by Page_Load and the click handlers of the same
        /// request.
        /// </summary>
        private AutoWebSiteEntities dc = new AutoWebSiteEntities(System.Configuration.ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["ItemId"] == null || Request.QueryString["ItemId"].ToString().Length == 0)
            {
                itemId = 0;
            }
            else
            {
                // Only digits pass, so signed or negative values are refused here. A digit string
                // past Int32 range, such as 3000000000, still passes and then makes
                // Convert.ToInt32 throw.
                if (System.Text.RegularExpressions.Regex.IsMatch(Request.QueryString["ItemId"].ToString(), "^[0-9]*$") == false)
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('ItemId只能为数字');");
                    Response.Write("</SCRIPT>");
                    // Response.End stops the request here, so no later check or handler runs with
                    // a bad id.
                    Response.End();
                }
                else
                {
                    itemId = Convert.ToInt32(Request.QueryString["ItemId"].ToString());
                }
            }
            if (Request.QueryString["ExtendId"] == null || Request.QueryString["ExtendId"].ToString().Length == 0)
            {
                extendId = 0;
            }
            else
            {
                if (System.Text.RegularExpressions.Regex.IsMatch(Request.QueryString["ExtendId"].ToString(), "^[0-9]*$") == false)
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

            // The check's existence is tested before the next lookup, because First() throws when
            // no row matches.
            if (dc.ExtendCheck.Where(t => t.Id == extendId).Count() <= 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('ExtendId不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            // The item must be in this check's own item collection, not merely exist, so an ItemId
            // that belongs to another check is refused.
            if (dc.ExtendCheck.Where(r => r.Id == extendId).First().ExtendCheckItem.Where(c => c.Id == itemId).Count() <= 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('ItemId不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            // Filled only on the first request; on postback the label keeps its text through view
            // state.
            if (!this.Page.IsPostBack)
            {
                this.Label1.Text = dc.ExtendCheck.Where(t => t.Id == extendId).First().Title + " 所属项 " + dc.ExtendCheckItem.Where(r => r.Id == itemId).First().ItemName;
            }
        }

        /// <summary>
        /// 处理主题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            HttpCookie CurCookie = Request.Cookies["Preferences"];
            if (CurCookie != null)
            {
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
        /// <summary>
        /// 返回
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Button2_Click(object sender, EventArgs e)
        {
            // The channel comes from the check's first relation row, and First() throws if the
            // check has no channel relation.
            Response.Redirect("ChannelSet.aspx?Id=" + dc.ExtendCheck.Where(r => r.Id == extendId).First().Relation_Channel_ExtendCheck.First().ChannelId);

        }
        /// <summary>
        /// 确定删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Button1_Click(object sender, EventArgs e)
        {
            try
            {
                // Values that reference the item are marked for deletion first, and the single
                // SaveChanges call then sends them together with the item's deletion.
                IQueryable<ExtendCheckValue> ecvQuery = dc.ExtendCheckValue.Where(t => t.ExtendCheckItemId == itemId);
                foreach (ExtendCheckValue ecv in ecvQuery)
                {
                    dc.DeleteObject(ecv);
                }

                dc.DeleteObject(dc.ExtendCheckItem.Where(r => r.Id == itemId).First());

                dc.SaveChanges();
                Response.Redirect("ChannelSet.aspx?Id=" + dc.ExtendCheck.Where(r => r.Id == extendId).First().Relation_Channel_ExtendCheck.First().ChannelId);
            }
            catch (Exception exx)
            {
                // The exception message is JavaScript-encoded so that quotes in it cannot break
                // the alert string.
                ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt0", "alert('" + HttpUtility.JavaScriptStringEncode(exx.Message) + "');", true);
            }
        }
    }
}
