/*
 * Confirms and deletes one item of an extended drop-down list. Page_Load checks the ItemId and
 * ExtendId query values and ends the request with an alert unless both are non-zero digits naming
 * an existing drop and an item inside it. On first load it shows the drop's title with the item
 * name. Button1_Click removes the item together with its stored values and returns to the channel
 * settings page of the drop's first related channel, while Button2_Click returns there without
 * deleting.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Configuration;
using AutoWebClass;

namespace AutoWebSite.Admin
{
    public partial class ExtendDropItemDel : System.Web.UI.Page
    {
        private int itemId = 0;
        private int extendId = 0;
        /// <summary>
        /// Created with each page instance, so one context serves Page_Load and whichever click
        /// handler follows in the same request.
        /// </summary>
        AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["ItemId"] == null || Request.QueryString["ItemId"].ToString().Length == 0)
            {
                itemId = 0;
            }
            else
            {
                // Only digits pass, and Response.End stops the request, so later checks never see
                // a rejected value.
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
            // A missing value parses to 0, so these two checks also cover absent parameters.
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
            if (dc.ExtendDrop.Where(t => t.Id == extendId).Count() == 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('ExtendId不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            else
            {
                // Looks the item up among the drop's own items, so an ItemId belonging to a
                // different drop is rejected.
                if (dc.ExtendDrop.Where(t => t.Id == extendId).First().ExtendDropItem.Where(c => c.Id == itemId).Count() == 0)
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('ItemId不存在');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
            }
            
            if (!Page.IsPostBack)
            {
                this.Label1.Text = dc.ExtendDrop.Where(t => t.Id == extendId).First().Title + " 所属项 " + dc.ExtendDropItem.Where(r => r.Id == itemId).First().ItemName;
            }
        }
        protected void Page_PreInit(Object sender, EventArgs e)
        {
            HttpCookie prefsCookie = Request.Cookies["Preferences"];
            if (prefsCookie != null)
            {
                try
                {
                    System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(Server.MapPath("/App_Themes/" + prefsCookie["Theme"].ToString()));
                    if (dir.Exists)
                    {
                        this.Page.Theme = prefsCookie["Theme"];
                    }
                }
                catch
                {
                }
            }

        }
        protected void Button2_Click(object sender, EventArgs e)
        {
            // First() throws if the drop has no channel relation; when there are several, the
            // first one decides the return page.
            Response.Redirect("ChannelSet.aspx?Id=" + dc.ExtendDrop.Where(r => r.Id == extendId).First().Relation_Channel_ExtendDrop.First().ChannelId.ToString());
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            try
            {
                // Values that refer to the item are marked for deletion along with the item, and
                // one SaveChanges call removes them all, so no value is left pointing at a missing
                // item.
                var values = from m in dc.ExtendDropValue
                            where m.ExtendDropItemId == itemId
                            select m;
                foreach (var item in values)
                {
                    dc.DeleteObject(item);
                }

                dc.DeleteObject(dc.ExtendDropItem.Where(r => r.Id == itemId).First());
                dc.SaveChanges();
                Response.Redirect("ChannelSet.aspx?Id=" + dc.ExtendDrop.Where(r => r.Id == extendId).First().Relation_Channel_ExtendDrop.First().ChannelId.ToString());
            }
            catch (Exception ex)
            {
                // A failure is reported by its message in an alert, and nothing is deleted if
                // SaveChanges was not reached.
                ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt0", "alert('" + ex.Message + "');", true);
            }
        }
    }
}
