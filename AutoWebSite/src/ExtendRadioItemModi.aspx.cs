/*
 * Renames one option of a radio-button extension field. Page_Load requires nonzero ItemId and
 * ExtendId and checks that the radio field exists and that the option belongs to its item
 * collection, ending the request otherwise. On the first load it shows the field title and the
 * option's current name. Button1_Click saves the trimmed new name. Both buttons then go to the
 * settings page of the channel reached through the field's first channel relation.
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
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Configuration;
using AutoWebClass;

namespace AutoWebSite.Admin
{
    public partial class ExtendRadioItemModi : System.Web.UI.Page
    {
        private int  itemId = 0;
        private int extendId = 0;
        /// <summary>
        /// Shared by Page_Load and the click handlers of the same request, so the entities they
        /// read come from one context.
        /// </summary>
        private AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());

        protected void Page_Load(object sender, EventArgs e)
        {
            #region --数据检查--
            //itemId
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
            //extendId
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

            //itemId
            if (itemId == 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('ItemId不能为0');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            //extendId
            if (extendId == 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('ExtendId不能为0');");
                Response.Write("</SCRIPT>");
                Response.End();
            }

            // This check comes before the next test, which calls First() on the same query and
            // would throw on an empty result; Response.End keeps that test from running.
            if (dc.ExtendRadio.Where(t => t.Id == extendId).Count() == 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('ExtendId不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            // Searching only this radio field's own ExtendRadioItem collection rejects an ItemId
            // that exists but belongs to another radio field.
            if (dc.ExtendRadio.Where(r=>r.Id == extendId).First().ExtendRadioItem.Where(c => c.Id == itemId).Count() == 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('ItemId不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }

            #endregion

            // Only the first load fills the text box, so on a postback Button1_Click reads the
            // name the user typed.
            if (!this.Page.IsPostBack)
            {
                Label1.Text = dc.ExtendRadio.Where(t => t.Id == extendId).First().Title;
                TextBox1.Text = dc.ExtendRadioItem.Where(r => r.Id == itemId).First().ItemName;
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
                    // Theme lookup from the Preferences cookie, applied only when the matching
                    // /App_Themes folder exists; errors leave the default theme.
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
            // The target channel is the first one in the field's channel relations; First() throws
            // if the field has none.
            Response.Redirect("ChannelSet.aspx?Id=" + dc.ExtendRadio.Where(r => r.Id == extendId).First().Relation_Channel_ExtendRadio.First().ChannelId);
        }
        protected void Button1_Click(object sender, EventArgs e)
        {


            // Looked up directly by id. Page_Load, which runs before this handler on the same
            // postback, has already confirmed that the item belongs to extendId.
            AutoWebClass.ExtendRadioItem type = dc.ExtendRadioItem.Where(t => t.Id == itemId).First();
            type.ItemName = TextBox1.Text.Trim();
            dc.SaveChanges();

            // The redirect is computed after SaveChanges, so the rename is stored even if this
            // lookup throws.
            Response.Redirect("ChannelSet.aspx?Id=" + dc.ExtendRadio.Where(r => r.Id == extendId).First().Relation_Channel_ExtendRadio.First().ChannelId);

            
        }
    }
}
