/*
 * Adds a new selectable item to an extend check field of a channel. On every request, Page_Load
 * validates ChannelId and Id (the ExtendCheck field) from the query string. When either is
 * missing, non-numeric, not positive or not found, it ends the response with a script alert;
 * otherwise it builds the Label1 caption from the two titles. Button1 stores the trimmed TextBox1
 * text as a new ExtendCheckItem under the field, and both buttons redirect to the channel settings
 * page.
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
    public partial class ExtendCheckItemAdd : System.Web.UI.Page
    {
        private int channelId = 0;
        /// <summary>
        /// Id of the ExtendCheck the new item belongs to, read from the Id parameter.
        /// </summary>
        private int extendId = 0;
        private AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
        protected void Page_Load(object sender, EventArgs e)
        {
            #region 参数验证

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

            if (Request.QueryString["Id"] == null || Request.QueryString["Id"].ToString().Length == 0)
            {
                extendId = 0;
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
                    extendId = Convert.ToInt32(Request.QueryString["Id"].ToString());
                }
            }

            // An absent parameter leaves the field at 0, so this test rejects both a missing and a
            // zero value. Response.End stops the page before any later check.
            if (channelId <= 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('ChannelId不能为0');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            else
            {
                if (dc.Channel.Where(c => c.Id == channelId).Count() == 0)
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('扩展字段所属频道不存在');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    // There is no IsPostBack guard, so Label1 is rebuilt on every request. With a
                    // channel titled A and a field titled B, this step and the one below give A/B：
                    Label1.Text = dc.Channel.Where(c => c.Id == channelId).First().Title + "/";
                }
            }

            if (extendId <= 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('Id不能为0');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            else
            {
                if (dc.ExtendCheck.Where(c => c.Id == extendId).Count() == 0)
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('扩展字段选择项所属字段不存在');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    Label1.Text += dc.ExtendCheck.Where(c => c.Id == extendId).First().Title + "：";
                }
            }

            #endregion
        }
        /// <summary>
        /// The theme must be chosen in PreInit. A folder that does not exist keeps the default
        /// theme, and any exception, such as one from a missing Theme subkey, is ignored.
        /// </summary>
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
            Response.Redirect("ChannelSet.aspx?Id=" + channelId.ToString());
        }
        /// <summary>
        /// Page_Load runs first on the postback, so extendId and channelId are already validated
        /// here. AddToExtendCheckItem only queues the insert, and SaveChanges writes it before the
        /// redirect.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            ExtendCheckItem extendCheckItem = new ExtendCheckItem();

            extendCheckItem.ItemName = TextBox1.Text.Trim();
            extendCheckItem.ExtendCheckId = extendId;

            dc.AddToExtendCheckItem(extendCheckItem);
            dc.SaveChanges();
            Response.Redirect("ChannelSet.aspx?Id=" + channelId.ToString());
        }
    }
}
