/*
 * Renames a text extension field within a channel. Page_Load parses Id and ChannelId, requires
 * both to be nonzero, and checks that the field, the channel and a relation row joining them all
 * exist, ending the request at the first failure. On the first load it shows the current title.
 * Button1_Click saves the trimmed title and, like Button2_Click, returns to the channel settings
 * page for channelId.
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
    public partial class ExtendTextModi : System.Web.UI.Page
    {
        private int id = 0;
        private int channelId = 0;
        /// <summary>
        /// One context per page instance, so Page_Load's checks and Button1_Click's update use the
        /// same context during a postback.
        /// </summary>
        private AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());

        protected void Page_Load(object sender, EventArgs e)
        {
            #region --数据检查--
            //id
            if (Request.QueryString["Id"] == null || Request.QueryString["Id"].ToString().Length == 0)
            {
                id = 0;
            }
            else
            {
                // Only digits pass; a value beyond int range still passes and makes
                // Convert.ToInt32 throw OverflowException.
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
            //channelId
            if (Request.QueryString["ChannelId"] == null || Request.QueryString["ChannelId"].ToString().Length == 0)
            {
                channelId = 0;
            }
            else
            {
                if (!Regex.IsMatch(Request.QueryString["ChannelId"].ToString(), "^[0-9]*$"))
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('ChannelId只能为数字');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    channelId = Convert.ToInt32(Request.QueryString["ChannelId"].ToString());
                }
            }

            //id
            if (id == 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('Id不能为0');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            //channelId
            if (channelId == 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('ChannelId不能为0');");
                Response.Write("</SCRIPT>");
                Response.End();
            }

            if (dc.ExtendText.Where(t => t.Id == id).Count() == 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('Id不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            if (dc.Channel.Where(c => c.Id == channelId).Count() == 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('ChannelId不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            //关联表
            if (dc.Relation_Channel_ExtendText.Where(r => r.ChannelId == channelId && r.ExtendTextId == id).Count() == 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('Relation_Channel_ExtendText不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }

            #endregion

            // Filled only on the first load, so a postback keeps the title the user typed for
            // Button1_Click to save.
            if (!this.Page.IsPostBack)
            {
                TextBox1.Text = dc.ExtendText.Where(t => t.Id == id).First().Title;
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
                    // Theme lookup from the Preferences cookie; a missing key or folder leaves the
                    // default theme in place.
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
            Response.Redirect("ChannelSet.aspx?Id=" + channelId);
        }
        protected void Button1_Click(object sender, EventArgs e)
        {


            // First() is safe here because Page_Load already checked during this request that the
            // field exists.
            AutoWebClass.ExtendText type = dc.ExtendText.Where(t => t.Id == id).First();
            type.Title = TextBox1.Text.Trim();
            dc.SaveChanges();

            // Returns using the query string's channelId, which Page_Load confirmed is related to
            // this field.
            Response.Redirect("ChannelSet.aspx?Id=" + channelId);

            
        }
    }
}
