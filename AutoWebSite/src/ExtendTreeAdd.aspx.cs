/*
 * Adds a new extension field (ExtendTree) to a channel. Page_Load reads ChannelId from the query
 * string into the channelId field and shows the channel title. It ends the response with a script
 * alert when the value is not digits, is zero or missing, or matches no Channel row. Page_PreInit
 * applies a theme named in the Preferences cookie before that runs. Both buttons rely on
 * channelId, which Page_Load sets again on every request, postbacks included, and both return to
 * ChannelSet.aspx for that channel.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AutoWebClass;
using System.Configuration;
using System.Text.RegularExpressions;
using System.Web.UI.HtmlControls;


namespace AutoWebSite.Admin
{
    public partial class ExtendTreeAdd : System.Web.UI.Page
    {
        int channelId = 0;
        /// <summary>
        /// The page class gets a new instance for each request, so each request gets its own
        /// context, and the queries and the save in Button1_Click share it.
        /// </summary>
        AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());//数据库连接对象

        protected void Page_Load(object sender, EventArgs e)
        {
            //获取传值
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
            // A missing or empty ChannelId falls through to 0 here and is rejected the same way as
            // an explicit 0.
            if (channelId > 0)
            {
                //查询
                if (dc.Channel.Where(c => c.Id == channelId).Count() == 0)
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('扩展字段所属频道不存在');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    Label1.Text = HttpUtility.HtmlEncode(dc.Channel.Where(c => c.Id == channelId).First().Title) + "/";
                }
            }
            else
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('ChannelId不能为0');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
        }
        //页面加载之前触发的函数 
        protected void Page_PreInit(object sender, EventArgs e)
        {
            HttpCookie cookie = Request.Cookies["Preferences"];
            if (cookie != null)
            {
                try
                {
                    System.IO.DirectoryInfo dire = new System.IO.DirectoryInfo(Server.MapPath("/App_Themes/" + cookie["Theme"].ToString()));
                    if (dire.Exists) { this.Page.Theme = cookie["Theme"]; }
                }
                catch
                {
                }
            }
        }

        //返回
        protected void Button2_Click(object sender, EventArgs e)
        {
            Response.Redirect("ChannelSet.aspx?Id=" + channelId.ToString());
        }

        //添加扩展字段
        protected void Button1_Click(object sender, EventArgs e)
        {
            ExtendTree extendTree = new ExtendTree();
            extendTree.Title = TextBox1.Text.Trim();
            Relation_Channel_ExtendTree channel_ExtendTree = new Relation_Channel_ExtendTree();
            channel_ExtendTree.ChannelId = channelId;
            // The relation row is tied to the new tree only through this navigation property;
            // adding the tree on the next line brings the relation into the context with it, so
            // the single SaveChanges writes both rows.
            channel_ExtendTree.ExtendTree = extendTree;
            dc.AddToExtendTree(extendTree);
            dc.SaveChanges();
            Response.Redirect("ChannelSet.aspx?Id=" + channelId.ToString());
        }
    }
}
