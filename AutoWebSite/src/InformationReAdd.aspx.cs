/*
 * Lets an administrator post a reply to an information item chosen by its numeric id. The id box's
 * change handler and the submit button both validate the id, look the item up through the shared
 * entity context and check reply permission for its channel. Only the button then saves the reply.
 * Label1 carries every result; it is hidden on each load and shown again by whichever handler sets
 * it. A theme named in the Preferences cookie is applied before the page is built.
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
using System.Text.RegularExpressions;
using System.Linq;
using AutoWebClass;

namespace AutoWebSite.Admin
{
    public partial class InformationReAdd : System.Web.UI.Page
    {
        /// <summary>
        /// One entity context per page instance, so each request gets its own; every query and save
        /// in the handlers goes through it.
        /// </summary>
        AutoWebSiteEntities dc = new AutoWebSiteEntities(System.Configuration.ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
        protected void Page_Load(object sender, EventArgs e)
        {
            // Page_Load runs before the control event handlers, so a message from an earlier
            // postback disappears unless this request's handler sets it again.
            this.Label1.Visible = false;
        }
        /// <summary>
        /// The theme can only be assigned during PreInit. A cookie without a Theme value, or any
        /// other error in this lookup, falls into the empty catch and the default theme stays.
        /// </summary>
        protected void Page_PreInit(Object sender, EventArgs e)
        {

            // 判断若之前登入过系统，则将相关的 Theme 风格资讯取出
            HttpCookie preferences = Request.Cookies["Preferences"];
            if (preferences != null)
            {
                try
                {
                    // 检查使用者指定的主题 Theme 所在的目录是否存在
                    // 系统会依据获取的 Cookie 值得出主题 Theme 的所在目录
                    System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(Server.MapPath("/App_Themes/"
              + preferences["Theme"].ToString()));
                    // Only an existing folder under App_Themes is accepted, so a cookie naming an
                    // unknown theme is ignored.
                    if (dir.Exists)
                    {
                        this.Page.Theme = preferences["Theme"];
                    }
                }
                catch
                { }
            }

        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            int informationid = 0;
            // A blank or whitespace-only id skips all checks and reports that the id is required.
            if (this.TextBox1.Text.Trim().Length > 0)
            {
                // The pattern alone would accept an empty string, but the length test above means
                // only an all-digit id reaches this point; for example, " 42 " trims to 42.
                if (!Regex.IsMatch(this.TextBox1.Text.Trim(), "^[0-9]*$"))
                {
                    this.Label1.Visible = true;
                    this.Label1.Text = "<font color=\"#FF0000\">信息ID只能输入数字</font>";
                }
                else
                {
                    informationid = Convert.ToInt32(this.TextBox1.Text.Trim());
                    Information informationthis = dc.Information.Where(i => i.Id == informationid).FirstOrDefault();
                    if (informationthis == null)
                    {
                        this.Label1.Visible = true;
                        this.Label1.Text = "<font color=\"#FF0000\">信息ID不存在</font>";
                    }
                    else
                    {
                        // The label first becomes a link to the item's edit page showing its
                        // encoded title; the permission check below replaces it with an error when
                        // that check fails.
                        this.Label1.Text = "<a href=\"InformationModi.aspx?Id=" + informationid.ToString() + "\" title=\"点击查看所属信息\">" + HttpUtility.HtmlEncode(informationthis.Title) + "</a>";
                        this.Label1.Visible = true;
                        bool biaozhi = true;
                        // The item's ChannelId (read as 0 when null) and the signed-in
                        // administrator's id are passed to RoleCheck with the fixed arguments; a
                        // false result blocks saving.
                        if (!DataAccess.RoleCheck(1, dc.Information.Where(r => r.Id == informationid).First().ChannelId.GetValueOrDefault(), 1, DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.Id, true))
                        {
                            this.Label1.Text = "<font color=\"#FF0000\">无此信息回复权限</font>";
                            this.Label1.Visible = true;
                            biaozhi = false;
                        }
                        if (biaozhi)
                        {
                            InformationRe ie = new InformationRe();
                            ie.InformationId = informationid;
                            ie.Contents = this.content1.Value;
                            ie.AddTime = DateTime.Now;
                            // A new reply starts neither checked nor locked.
                            ie.Checked = false;
                            ie.Locked = false;
                            ie.Demo = this.TextBox2.Text;
                            dc.AddToInformationRe(ie);
                            dc.SaveChanges();
                            // The first save gives the new row its Id. The newest row by Id is
                            // then read back, and when it belongs to this item its Xuhao is set to
                            // that Id and saved; for example, Id 57 gives Xuhao 57.
                            InformationRe xx = dc.InformationRe.OrderByDescending(i => i.Id).First();
                            if (xx.InformationId == informationid)
                            {
                                xx.Xuhao = xx.Id;
                                dc.SaveChanges();
                            }
                            System.Web.UI.ScriptManager.RegisterStartupScript(this.Button1, this.Button1.GetType(), "Alt1", "alert('信息回复发布成功');", true);
                            // The written script reloads the page with location.replace, which
                            // clears the form for the next reply.
                            Response.Write("<SCRIPT language=JavaScript>window.location.replace('InformationReAdd.aspx');</SCRIPT>");
                        }
                    }
                }
            }
            else
            {
                this.Label1.Text = "<font color=\"#FF0000\">所属信息ID不能为空</font>";
                this.Label1.Visible = true;
            }
        }
        protected void Button2_Click(object sender, EventArgs e)
        {
            Response.Redirect("InformationReList.aspx");
        }
        /// <summary>
        /// Runs the same id validation, lookup and permission check as Button1_Click so the label
        /// previews the target item, but saves nothing. Its permission message is plain text rather
        /// than red.
        /// </summary>
        protected void TextBox1_TextChanged(object sender, EventArgs e)
        {
            if (this.TextBox1.Text.Trim().Length > 0)
            {
                if (!Regex.IsMatch(this.TextBox1.Text.Trim(), "^[0-9]*$"))
                {
                    this.Label1.Visible = true;
                    this.Label1.Text = "<font color=\"#FF0000\">信息ID只能输入数字</font>";
                }
                else
                {
                    int informationid = Convert.ToInt32(TextBox1.Text.Trim());
                    Information informationthis = dc.Information.Where(i => i.Id == informationid).FirstOrDefault();
                    if (informationthis == null)
                    {
                        this.Label1.Visible = true;
                        this.Label1.Text = "<font color=\"#FF0000\">信息ID不存在</font>";
                    }
                    else
                    {
                        this.Label1.Text = "<a href=\"InformationModi.aspx?Id=" + informationid.ToString() + "\" title=\"点击查看所属信息\">" + HttpUtility.HtmlEncode(informationthis.Title) + "</a>";
                        this.Label1.Visible = true;
                        if (!DataAccess.RoleCheck(1, dc.Information.Where(r => r.Id == informationid).First().ChannelId.GetValueOrDefault(), 1, DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.Id, true))
                        {
                            this.Label1.Text = "无此信息回复权限";
                            this.Label1.Visible = true;
                        }
                    }
                }
            }
        }
    }
}
