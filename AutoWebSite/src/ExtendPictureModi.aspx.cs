/*
 * Edits the title, width and height of one extended picture reached from a channel, with Id and
 * ChannelId taken from the query string. Page_Load parses both values and requires each to be
 * non-zero. It also requires the picture, the channel and a Relation_Channel_ExtendPicture row
 * linking them to exist, and it ends the response at the first failure. Page_PreInit applies a
 * theme from the Preferences cookie, and both saving and cancelling return to ChannelSet.aspx for
 * the channel.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text.RegularExpressions;
using AutoWebClass;

namespace AutoWebSite.Admin
{
    public partial class ExtendPictureModi : System.Web.UI.Page
    {
        /// <summary>
        /// Read again from the query string on every request, so Button1_Click uses the ids from
        /// the current URL.
        /// </summary>
        int id = 0;
        int channelId = 0;
        AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
        protected void Page_Load(object sender, EventArgs e)
        {
            //获取参数
            if ((Request.QueryString["Id"] == null) || (Request.QueryString["Id"].ToString().Length == 0))
            {
                id = 0;
            }
            else
            {
                // Only digits pass; a digit string beyond Int32 range makes Convert.ToInt32 throw
                // OverflowException.
                if (!Regex.IsMatch(Request.QueryString["Id"].ToString(), @"^[0-9]*$"))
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
            if ((Request.QueryString["ChannelId"] == null) || (Request.QueryString["ChannelId"].ToString().Length == 0))
            {
                channelId = 0;
            }
            else
            {
                if (!Regex.IsMatch(Request.QueryString["ChannelId"].ToString(), @"^[0-9]*$"))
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
            //数据验证
            if (id == 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('Id不能为0');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            // Missing, empty and zero values all end up here, because both parse steps turn an
            // absent value into 0.
            if (channelId == 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('ChannelId不能为0');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            if (dc.ExtendPicture.Where(t => t.Id == id).Count() <= 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('Id不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            if (dc.Channel.Where(c=>c.Id==channelId).Count()<=0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('ChannelId不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            // The link row must also exist, so an Id that belongs to a different channel is
            // refused.
            if (dc.Relation_Channel_ExtendPicture.Where(r => r.ChannelId == channelId && r.ExtendPictureId == id).Count()<=0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('Relation_Channel_ExtendPicture不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            //数据加载
            if (!IsPostBack)
            {
                // Each of these lines runs its own query for the same record; the check above has
                // already made sure it exists.
                TextBox1.Text = dc.ExtendPicture.Where(t => t.Id == id).First().Title;
                TextBox2.Text = dc.ExtendPicture.Where(t => t.Id == id).First().Width.ToString();
                TextBox3.Text = dc.ExtendPicture.Where(t => t.Id == id).First().Height.ToString();
            }

        }
        /// <summary>
        /// The theme is set in PreInit because ASP.NET accepts Page.Theme only up to that stage.
        /// The cookie value is used only when a matching folder exists under /App_Themes, and any
        /// exception, such as a missing Theme key, is swallowed so the default theme stays.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            HttpCookie th = Request.Cookies["Preferences"];
            if (th != null)
            {
                try
                {
                    System.IO.DirectoryInfo dyr = new System.IO.DirectoryInfo(Server.MapPath("/App_Themes/" + th["Theme"].ToString()));
                    if (dyr.Exists)
                    {
                        this.Page.Theme = th["Theme"];
                    }
                }
                catch { }
            }
        }
        protected void Button2_Click(object sender, EventArgs e)
        {
            Response.Redirect("ChannelSet.aspx?Id=" + channelId.ToString());
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            // First cannot fail here, because Page_Load has already ended the response when the
            // record is missing.
            ExtendPicture ep = dc.ExtendPicture.Where(t => t.Id == id).First();
            ep.Title = TextBox1.Text.Trim();
            // Convert.ToInt32 throws FormatException on text that is not a whole number, and then
            // nothing is saved.
            ep.Width = Convert.ToInt32(TextBox2.Text.Trim());
            ep.Height = Convert.ToInt32(TextBox3.Text.Trim());
            dc.SaveChanges();
            Response.Redirect("ChannelSet.aspx?Id=" + channelId.ToString());
        }
    }
}
