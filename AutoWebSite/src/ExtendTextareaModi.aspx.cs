/*
 * Renames one ExtendTextarea field that is attached to a channel. Page_PreInit applies a
 * cookie-chosen theme. Page_Load parses Id and ChannelId, and ends the response with a script
 * alert unless an ExtendTextarea, a Channel and a Relation_Channel_ExtendTextarea row linking them
 * all exist. The first request loads the stored title into TextBox1. On postback, Button1_Click
 * repeats the lookup after those checks, saves the trimmed text and returns to ChannelSet.aspx.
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
    /// 扩展多文本框修改
    /// </summary>
    public class ExtendTextareaModi : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected TextBox TextBox1;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected Button Button1;
        protected Button Button2;
        protected ValidationSummary ValidationSummary1;

        int id = 0;
        int channelId = 0;
        /// <summary>
        /// Created per page instance and shared by the checks and the save, so the entity
        /// Button1_Click edits is tracked by the context that persists it.
        /// </summary>
        AutoWebClass.AutoWebSiteEntities dc = new AutoWebClass.AutoWebSiteEntities(System.Configuration.ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());

        protected void Page_Load(object sender, EventArgs e)
        {
            #region 参数判断

            /* id为了参数是否是自己输入*/
            if (Request.QueryString["Id"] == null || Request.QueryString["Id"].ToString().Length == 0)
            {
                id = 0;
            }
            else
            {
                // The pattern admits only digits, so '-5' or '1.0' is refused. An oversized value
                // such as 3000000000 passes the pattern but makes Convert.ToInt32 throw
                // OverflowException.
                if (!System.Text.RegularExpressions.Regex.IsMatch(Request.QueryString["Id"].ToString(), @"^[0-9]*$"))
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('Id只能为数字');");
                    Response.Write("</SCRIPT>");
                    // Response.End throws ThreadAbortException, so the remaining checks and
                    // handlers don't run.
                    Response.End();
                }
                else
                {
                    id = Convert.ToInt32(Request.QueryString["Id"].ToString());
                }
            }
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

            // A missing or empty Id left id at 0, so this rejects those cases too.
            if (id == 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('Id不能为0');");
                Response.Write("</SCRIPT>");
                Response.End();
            }

            if (channelId == 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('ChannelId不能为0');");
                Response.Write("</SCRIPT>");
                Response.End();
            }

            if (dc.ExtendTextarea.Where(t => t.Id == id).Count() <= 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('Id不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }

            if (dc.Channel.Where(c => c.Id == channelId).Count() <= 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('ChannelId不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }

            // The link itself is required, so a valid Id paired with an unrelated ChannelId is
            // refused.
            if (dc.Relation_Channel_ExtendTextarea.Where(r => r.ChannelId == channelId && r.ExtendTextareaId == id).Count() <= 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('Relation_Channel_ExtendTextarea不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            #endregion

            // On postback this is skipped so that the text the user typed, restored into TextBox1,
            // is what Button1_Click saves.
            if (!Page.IsPostBack)
            {
                TextBox1.Text = dc.ExtendTextarea.Where(t => t.Id == id).First().Title;
            }
        }
        /// <summary>
        /// The theme must be set during PreInit; the cookie's theme name is applied only when
        /// /App_Themes holds a folder of that name.
        /// </summary>
        protected void Page_PreInit(object sender, System.EventArgs e)
        {
            HttpCookie pref = Request.Cookies["Preferences"];

            if (pref != null)
            {
                // Any error, including a Preferences cookie with no Theme key, is swallowed, and
                // the page keeps its default theme.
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
            // The existence checks in Page_Load ensure First returns a row.
            AutoWebClass.ExtendTextarea item = dc.ExtendTextarea.Where(t => t.Id == id).First();
            // Outer spaces are removed, so '  Notes ' is saved as 'Notes'; the required-field
            // validator on TextBox1 guards against an empty title.
            item.Title = TextBox1.Text.Trim();

            dc.SaveChanges();

            Response.Redirect("ChannelSet.aspx?Id=" + channelId.ToString());
        }
    }
}
