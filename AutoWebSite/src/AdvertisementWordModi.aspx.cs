/*
 * Edits one text advertisement: its title, group, order number, maximum word count, content and
 * link URL. Page_Load parses Page and Id from the query string, runs a permission check for the
 * current administrator and loads the record, ending the request if any step fails. On the first
 * load it copies the record into the text boxes. Button1_Click checks the content length against
 * the entered maximum and checks the URL prefix, then writes the trimmed values back and returns
 * to the list page, while Button2_Click only returns.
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
    public partial class AdvertisementWordModi : System.Web.UI.Page
    {
        /// <summary>
        /// One context per page instance, so during a postback the record loaded in Page_Load and
        /// the one Button1_Click changes and saves come from the same context.
        /// </summary>
        private AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
        private int id = 0;
        private int page = 0;

        protected void Page_Load(object sender, EventArgs e)
        {
            #region --数据检查--
            //Page
            if (Request.QueryString["Page"] == null || Request.QueryString["Page"].ToString().Length == 0)
            {
                page = 0;
            }
            else
            {
                if (!Regex.IsMatch(Request.QueryString["Page"].ToString(), "^[0-9]*$"))
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('Page只能为数字');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    page = Convert.ToInt32(Request.QueryString["Page"].ToString());
                }
            }

            //id
            if (Request.QueryString["Id"] == null || Request.QueryString["Id"].ToString().Length == 0)
            {
                id = 0;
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
                    id = Convert.ToInt32(Request.QueryString["Id"].ToString());
                }
            }

            // RoleCheck receives the parsed id and the current administrator's Id. A false result
            // ends the request with a no-permission alert before the record is read.
            if (!DataAccess.RoleCheck(2, id, 2, DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.Id, true))
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('对不起，您没有权限执行此项操作！');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            AutoWebClass.AdvertisementWord type = dc.AdvertisementWord.Where(a => a.Id == id).FirstOrDefault();
            if (type == null)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('AdvertisementWord.Id=" + id + "不存在');");
                Response.Write("</SCRIPT>");
                // Response.End stops the request, so the form filling below never dereferences a
                // null type.
                Response.End();
            }
            #endregion

            // Fields are filled only on the first load. On a postback the user's edits must
            // survive, and overwriting them here would discard them before Button1_Click reads
            // them.
            if (!this.Page.IsPostBack)
            {
                TextBox1.Text = type.Title;
                TextBox2.Text = type.Groupby;
                TextBox3.Text = type.MaxWord.ToString();
                TextBox4.Text = type.Contents;
                TextBox5.Text = type.Url;
                TextBox6.Text = type.Xuhao.ToString();
            }
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            // The trimmed content must not be longer than the maximum typed into TextBox3. For
            // example, 12 characters of content against a maximum of 10 shows the alert and
            // nothing is saved. A non-numeric maximum makes Convert.ToInt32 throw.
            if (TextBox4.Text.Trim().Length > Convert.ToInt32(TextBox3.Text.Trim()))
            {
                ScriptManager.RegisterStartupScript(Button2, Button2.GetType(), "Alt1", "alert('内容长度大于最大字数，请修改后重新提交');", true);

                return;
            }

            //链接网址
            if (TextBox5.Text.Trim().Length > 0)
            {
                if (TextBox5.Text.Trim().Length < 11)
                {

                    ScriptManager.RegisterStartupScript(Button2, Button2.GetType(), "Alt1", "alert('链接网址输入无效');", true);

                    return;
                }
                else
                {
                    if (TextBox5.Text.Trim().Substring(0, 7) == "http://" || TextBox5.Text.Trim().Substring(0, 8) == "https://")
                    {
                        
                    }
                    else
                    {
                        ScriptManager.RegisterStartupScript(Button2, Button2.GetType(), "Alt1", "alert('链接网址必须以 http:// 或 https:// 开头');", true);

                        return;
                    }

                }
            }




            // Read again from the same context. If the row is gone, the alert is shown and nothing
            // is saved.
            AutoWebClass.AdvertisementWord type = dc.AdvertisementWord.Where(a => a.Id == id).FirstOrDefault();
            if (type == null)
            {
                ScriptManager.RegisterStartupScript(Button2, Button2.GetType(), "Alt1", "alert('AdvertisementWord.Id=" + id + "不存在');", true);
            }
            else
            {

                type.Title = TextBox1.Text.Trim();
                type.Groupby = TextBox2.Text.Trim();
                // Xuhao and MaxWord are parsed from text, so non-numeric input throws here, before
                // SaveChanges.
                type.Xuhao = Convert.ToInt32(TextBox6.Text.Trim());
                type.MaxWord = Convert.ToInt32(TextBox3.Text.Trim());
                type.Contents = TextBox4.Text.Trim();
                type.Url = TextBox5.Text.Trim();
                dc.SaveChanges();

                Response.Redirect("AdvertisementWordList.aspx?Page=" + page);
            }
            
        }
        protected void Button2_Click(object sender, EventArgs e)
        {
            Response.Redirect("AdvertisementWordList.aspx?Page=" + page);
        }
    }
}
