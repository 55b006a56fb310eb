/*
 * Edits the name of one item of an extend check field. On every request, Page_Load reads ItemId
 * and ExtendId and ends the response with a script alert unless both are positive digits, the
 * field exists and the item belongs to it. On the first GET it shows the field title and the
 * current item name. Button1 saves the trimmed new name and Button2 leaves it unchanged; both
 * redirect to the settings page of the first channel linked to the field.
 */
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text.RegularExpressions;
using System.Configuration;
using AutoWebClass;

namespace AutoWebSite.Admin
{
    public partial class ExtendCheckItemModi : System.Web.UI.Page
    {
        /// <summary>
        /// Both ids stay 0 when their parameter is absent, and the zero checks below reject that.
        /// </summary>
        private int itemId = 0;
        private int extendId = 0;
        private AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["ItemId"] == null || Request.QueryString["ItemId"].ToString().Length == 0)
            {
                itemId = 0;
            }
            else
            {
                if (!Regex.IsMatch(Request.QueryString["ItemId"].ToString(), "^[0-9]*$"))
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
                if (!Regex.IsMatch(Request.QueryString["ExtendId"].ToString(), "^[0-9]*$"))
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

            // Only 0 needs testing, because the regex above already rules out negative values.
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

            if (dc.ExtendCheck.Where(t => t.Id == extendId).Count() <= 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('ExtendId不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }

            // The item is looked up through the field's ExtendCheckItem collection. So
            // ItemId=4&ExtendId=9 passes only if item 4 belongs to field 9, not merely if item 4
            // exists.
            if (dc.ExtendCheck.Where(t => t.Id == extendId).First().ExtendCheckItem.Where(c => c.Id == itemId).Count() <= 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('ItemId不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }

            // TextBox1 is filled only on the first GET, so the user's edited text survives the
            // postback instead of being overwritten before Button1_Click reads it.
            if (!this.Page.IsPostBack)
            {
                Label1.Text = dc.ExtendCheck.Where(t => t.Id == extendId).First().Title;
                TextBox1.Text = dc.ExtendCheckItem.Where(t => t.Id == itemId).First().ItemName;
            }
        }
        protected void Page_PreInit(Object sender, EventArgs e)
        {
            HttpCookie preferencesCookie = Request.Cookies["Preferences"];
            if (preferencesCookie != null)
            {
                try
                {
                    DirectoryInfo themePath = new DirectoryInfo(Server.MapPath("/App_Themes/" + preferencesCookie["Theme"].ToString()));
                    if (themePath.Exists)
                    {
                        this.Page.Theme = preferencesCookie["Theme"];
                    }
                }
                catch
                { }
            }
        }
        protected void Button2_Click(object sender, EventArgs e)
        {
            // Takes the channel from the field's first Relation_Channel_ExtendCheck row; First
            // throws if the field is linked to no channel.
            Response.Redirect("ChannelSet.aspx?Id=" + dc.ExtendCheck.Where(r => r.Id == extendId).First().Relation_Channel_ExtendCheck.First().ChannelId.ToString());
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            // Page_Load has already confirmed that this item belongs to extendId. The context
            // tracks the name change and SaveChanges writes it.
            ExtendCheckItem extendCheckItem = dc.ExtendCheckItem.Where(t => t.Id == itemId).First();
            extendCheckItem.ItemName = TextBox1.Text.Trim();
            dc.SaveChanges();
            Response.Redirect("ChannelSet.aspx?Id=" + dc.ExtendCheck.Where(r => r.Id == extendId).First().Relation_Channel_ExtendCheck.First().ChannelId.ToString());
        }
    }
}
