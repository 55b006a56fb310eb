/*
 * Edits one advertisement video record chosen by the Id query value, and keeps the Page query
 * value so the list can be reopened at the same page. Page_Load runs on every request, postbacks
 * included, so it parses both values again, repeats the permission and existence checks, and ends
 * the response with Response.End on any failure before a click handler runs. On the first request
 * the record fills the form, and Button1_Click reads the record again by id and saves the edited
 * fields. Button3_Click uploads a file through uploadFile and only puts the returned path in
 * TextBox4, so the path is stored when the form is saved.
 */
using System;
using System.Configuration;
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
    public partial class AdvertisementVideoModi : System.Web.UI.Page
    {
        /// <summary>
        /// Entity context for this page instance, opened from the AutoWebSiteConnectionString
        /// entry; the lookup in Page_Load and the update in Button1_Click both use it.
        /// </summary>
        AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
        /// <summary>
        /// Page_Load fills both fields from the query string on every request, so the click
        /// handlers see the values from the current URL.
        /// </summary>
        int id = 0;
        int page = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            #region "获取参数"
            // A missing or empty Page value counts as 0.
            if ((Request.QueryString["Page"] == null) || (Request.QueryString["Page"].ToString().Length == 0))
            {
                page = 0;
            }
            else
            {
                // The pattern lets only decimal digits through; a digit string beyond Int32 range
                // still passes and makes Convert.ToInt32 throw OverflowException.
                if (!Regex.IsMatch(Request.QueryString["Page"].ToString(), @"^[0-9]*$"))
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('Page只能为数字');");
                    Response.Write("</SCRIPT>");
                    // Response.End stops the page here, so the later steps never see a value that
                    // failed to parse.
                    Response.End();
                }
                else
                {
                    page = Convert.ToInt32(Request.QueryString["Page"].ToString());
                }
            }
            // A missing Id gives 0, and the record lookup below then reports it as not found
            // unless a record has Id 0.
            if ((Request.QueryString["Id"] == null) || (Request.QueryString["Id"].ToString().Length == 0))
            {
                id = 0;
            }
            else
            {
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
            // Permission check for the signed-in administrator, whose id is looked up from the
            // name of the current identity; a false result ends the page.
            if (!DataAccess.RoleCheck(4, id, 2, DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.Id, true))
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('对不起，您没有权限执行此项操作！');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            AutoWebClass.AdvertisementVideo av = (from a in dc.AdvertisementVideo where a.Id == id select a).FirstOrDefault();
            // Ending the response here lets the code below read av without a null check.
            if (av == null)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('AdvertisementVideo.Id=" + id.ToString() + "不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            #endregion
            // The boxes are filled only on the first request, so a postback keeps what the editor
            // typed.
            if (!this.Page.IsPostBack)
            {
                TextBox1.Text = av.Title;
                TextBox2.Text = av.Groupby;
                TextBox3.Text = av.Width.ToString();
                TextBox6.Text = av.Height.ToString();
                TextBox4.Text = av.Src;
                TextBox7.Text = av.Xuhao.ToString();
                if (av.Src.Length > 0)
                {
                    // The source is attribute-encoded before it goes into the href, and the link
                    // opens in a new window.
                    Label1.Text = "<a href=\"" + HttpUtility.HtmlAttributeEncode(av.Src) + "\" target=\"_blank\"><font color=\"#0066FF\">查看视频</font></a>";
                }
                else
                {
                    Label1.Text = "";
                }
            }
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            // The record is read again because av from Page_Load is a local variable and is not
            // kept; if the record is gone by now, an alert is shown instead of a save.
            AutoWebClass.AdvertisementVideo av = (from a in dc.AdvertisementVideo where a.Id == id select a).FirstOrDefault();
            if (av == null)
            {
                ScriptManager.RegisterStartupScript(Button2, Button2.GetType(), "Alt1", "alert('AdvertisementVideo.Id=" + id.ToString() + "不存在');", true);
            }
            else
            {
                av.Title = TextBox1.Text.Trim();
                av.Groupby = TextBox2.Text.Trim();
                // Convert.ToInt32 throws FormatException on text that is not a whole number, and
                // then nothing is saved.
                av.Width = Convert.ToInt32(TextBox3.Text.Trim());
                av.Height = Convert.ToInt32(TextBox6.Text.Trim());
                av.Src = TextBox4.Text.Trim();
                av.Xuhao = Convert.ToInt32(TextBox7.Text.Trim());
                dc.SaveChanges();
                // Goes back to the list at the page number taken from the query string.
                Response.Redirect("AdvertisementVideoList.aspx?Page=" + page.ToString());
            }
        }
        protected void Button2_Click(object sender, EventArgs e)
        {
            Response.Redirect("AdvertisementVideoList.aspx?Page=" + page.ToString());
        }

        protected void Button3_Click(object sender, EventArgs e)
        {
            // An empty FileName means no file was chosen.
            if (FileUpload1.FileName.Length == 0)
            {
                ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt1", "alert('请选择上传文件');", true);
            }
            else
            {
                try
                {
                    // Only the text box changes here; the path reaches the record when Button1
                    // saves the form.
                    TextBox4.Text = uploadFile(FileUpload1);
                }
                catch (Exception ex)
                {
                    // The exception message is escaped as a JavaScript string before it goes into
                    // the alert.
                    ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt1", "alert('" + HttpUtility.JavaScriptStringEncode(ex.Message) + "');", true);
                }
            }
        }
        /// <summary>
        /// Checks the upload against the extension list and size limit in the first Config row,
        /// saves it under ~/UploadFile/ with a time-based name, and returns its site path,
        /// /UploadFile/ plus that name; each rejection is thrown as an exception whose message the
        /// caller shows.
        /// </summary>
        private string uploadFile(FileUpload fileUpload)
        {
            string filePath = "";
            bool ext = false;
            string path = "/UploadFile/";
            string fullPath = Server.MapPath("~" + path);
            if (fileUpload.HasFile)
            {
                // GetExtension keeps the leading dot and the result is lower-cased, so Clip.MP4
                // gives ".mp4" and matches only a list entry written exactly as ".mp4".
                string ex = System.IO.Path.GetExtension(fileUpload.FileName).ToLower();
                // FileExtName holds the allowed extensions separated by '|'.
                string[] exts = dc.Config.First().FileExtName.Split('|');
                #region 判断文件格式
                for (int i = 0; i < exts.Length; i++)
                {
                    if (ex.ToLower() == exts[i])
                    {
                        ext = true;
                        break;
                    }
                }
                string newFileName = "";
                #region 文件类型检查
                if (!ext)
                {
                    // Builds the allowed list for the error message, with each entry preceded by a
                    // space.
                    string extStr = "";
                    for (int i = 0; i < exts.Length; i++)
                    {
                        extStr += (" " + exts[i]);
                    }
                    throw (new Exception("文件类型不匹配，允许上传" + extStr));
                }
                #endregion

                #region 文件名检查
                // The date and time parts are joined without zero padding, so month 1 with day 12
                // and month 11 with day 2 both give 112; the lower-cased extension goes on the
                // end.
                newFileName = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString() + DateTime.Now.Millisecond.ToString() + ex;
                #endregion
                //文件大小检查
                int fileSize = fileUpload.PostedFile.ContentLength;
                // ContentLength is in bytes, and the limit is compared as bytes, as the message
                // also says.
                if (fileSize > dc.Config.First().FileSize)
                {
                    ext = false;
                    throw (new Exception("文件容量超限，允许最大容量" + dc.Config.First().FileSize + "字节"));
                }
                #endregion

                if (ext)
                {
                    try
                    {
                        fileUpload.PostedFile.SaveAs(fullPath + newFileName);
                        // The returned path is relative to the site root, not the physical path
                        // that SaveAs was given.
                        filePath = path + newFileName;
                    }
                    catch (Exception ps)
                    {
                        throw ps;
                    }
                }
                return filePath;
            }
            else
            {
                throw new Exception("请选择上传文件");
            }
        }
    }
}
