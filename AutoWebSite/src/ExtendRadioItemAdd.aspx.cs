/*
 * Adds a choice item to an existing ExtendRadio field. Page_PreInit applies a cookie-chosen theme.
 * Page_Load parses ChannelId and Id, and ends the response with an alert unless both are positive
 * digit strings naming an existing Channel and an existing ExtendRadio. It builds Label1 from the
 * channel title, a slash, the field title and a colon. Button1_Click stores the trimmed text as a
 * new ExtendRadioItem under that field. Then it, like Button2_Click, goes back to ChannelSet.aspx
 * for the channel.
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
    /// 扩展选择项增加
    /// </summary>
    public class ExtendRadioItemAdd : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected Label Label1;
        protected TextBox TextBox1;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected Button Button1;
        protected Button Button2;
        protected ValidationSummary ValidationSummary1;

        int channelId = 0;
        /// <summary>
        /// The ExtendRadio that the new item is attached to, parsed from the Id query value on
        /// every request; 0 means missing or empty.
        /// </summary>
        int extendId = 0;
        AutoWebClass.AutoWebSiteEntities dc = new AutoWebClass.AutoWebSiteEntities(System.Configuration.ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());

        protected void Page_Load(object sender, EventArgs e)
        {
            #region 参数判断

            /*ChannelId为了参数是否是自己输入*/
            if (Request.QueryString["ChannelId"] == null || Request.QueryString["ChannelId"].ToString().Length == 0)
            {
                channelId = 0;
            }
            else
            {
                if (!System.Text.RegularExpressions.Regex.IsMatch(Request.QueryString["ChannelId"].ToString(), @"^[0-9]*$"))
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
            /*Id*/
            if (Request.QueryString["Id"] == null || Request.QueryString["Id"].ToString().Length == 0)
            {
                extendId = 0;
            }
            else
            {
                // A digit string too long for Int32, such as 3000000000, passes the pattern but
                // makes Convert.ToInt32 throw OverflowException.
                if (!System.Text.RegularExpressions.Regex.IsMatch(Request.QueryString["Id"].ToString(), @"^[0-9]*$"))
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

            // The channel is checked first, so a bad channel ends the request before extendId is
            // examined.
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
                    // Starts the label; the field title is appended below. For example, channel
                    // 'News' and field 'Color' give 'News/Color：'.
                    Label1.Text = dc.Channel.Where(c => c.Id == channelId).First().Title + "/";
                }
            }
            // Also true when Id was missing or empty, since that left extendId at 0.
            if (extendId <= 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('Id不能为0');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            else
            {
                if (dc.ExtendRadio.Where(c => c.Id == extendId).Count() == 0)
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('扩展字段选择项所属字段不存在');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    // The += keeps the channel prefix set above, and the label is rebuilt on every
                    // request, postbacks included.
                    Label1.Text += dc.ExtendRadio.Where(c => c.Id == extendId).First().Title + "：";
                }
            }
            #endregion
        }
        /// <summary>
        /// Themes can only be set in PreInit. The cookie's theme name is used only if its
        /// /App_Themes folder exists, and any error, such as a missing Theme key, leaves the
        /// default.
        /// </summary>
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
            Response.Redirect("ChannelSet.aspx?Id=" + channelId.ToString());
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            AutoWebClass.ExtendRadioItem extendRadioItem = new AutoWebClass.ExtendRadioItem();
            extendRadioItem.ItemName = TextBox1.Text.Trim();
            // The item is attached by setting the key value directly; extendId was validated by
            // Page_Load earlier in this same request.
            extendRadioItem.ExtendRadioId = extendId;
            // This only marks the new row for insertion; nothing reaches the database until
            // SaveChanges.
            dc.AddToExtendRadioItem(extendRadioItem);


            dc.SaveChanges();

            Response.Redirect("ChannelSet.aspx?Id=" + channelId.ToString());
        }
    }
}
