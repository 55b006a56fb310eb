/*
 * Edits one advertisement image record chosen by the Id query value, then returns to the list page
 * named by Page. On every request, postbacks included, Page_Load parses both values into the id
 * and page fields and checks the current administrator's permission. It also ends the response if
 * the record is missing, so the click handlers can rely on id. Button3 uploads a picture, stores a
 * resized copy and puts its path into the image box. Button1 checks the link address, copies all
 * boxes into the record, saves through the shared context and redirects.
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
using System.Drawing;
using System.IO;
using AutoWebClass;

namespace AutoWebSite.Admin
{
    public partial class AdvertisementImageModi : System.Web.UI.Page
    {
        /// <summary>
        /// One entity context per page instance; the record Button1_Click loads is tracked by it,
        /// which is why SaveChanges persists the edits.
        /// </summary>
        AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
        int id = 0;
        /// <summary>
        /// List page number, passed back to AdvertisementImageList.aspx on each redirect so the
        /// user returns to the same page of the list.
        /// </summary>
        int page = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            #region "获取参数"
            if ((Request.QueryString["Page"] == null) || (Request.QueryString["Page"].ToString().Length == 0))
            {
                page = 0;
            }
            else
            {
                // Only digits pass; a digit string beyond the int range, such as 99999999999,
                // passes here but makes Convert.ToInt32 throw.
                if (!Regex.IsMatch(Request.QueryString["Page"].ToString(), @"^[0-9]*$"))
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('Page只能为数字');");
                    Response.Write("</SCRIPT>");
                    // Ending the response stops the request, so nothing later runs with an
                    // unparsed value.
                    Response.End();
                }
                else
                {
                    page = Convert.ToInt32(Request.QueryString["Page"].ToString());
                }
            }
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
            // The permission check receives the Id of the administrator whose name matches the
            // logged-in user; a refusal ends the response before the record is read.
            if (!DataAccess.RoleCheck(3, id, 2, DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.Id, true))
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('对不起，您没有权限执行此项操作！');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            // FirstOrDefault yields null when no row has this id, including id 0 from a missing
            // Id, and the response is then ended below.
            AutoWebClass.AdvertisementImage ai = (from a in dc.AdvertisementImage where a.Id == id select a).FirstOrDefault();
            if (ai == null)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('AdvertisementImage.Id=" + id.ToString() + "不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            #endregion
            // Boxes are filled only on the first GET; on postback they keep what the user typed,
            // which Button1_Click then reads.
            if (!this.Page.IsPostBack)
            {
                TextBox1.Text = ai.Title;
                TextBox2.Text = ai.Groupby;
                TextBox3.Text = ai.Width.ToString();
                TextBox6.Text = ai.Height.ToString();
                TextBox4.Text = ai.Src;
                TextBox5.Text = ai.Url;
                TextBox7.Text = ai.Xuhao.ToString();
                if (ai.Src.Length > 0)
                {
                    // The image path is attribute-encoded before going into the link, which opens
                    // it in a new window.
                    Label1.Text = "<a href=\"" + HttpUtility.HtmlAttributeEncode(ai.Src) + "\" target=\"_blank\"><font color=\"#0066FF\">查看图片</font></a>";
                }
                else
                {
                    Label1.Text = "";
                }
            }
        }

        /// <summary>
        /// Theme can only be assigned in PreInit; it is taken from the Preferences cookie when a
        /// folder of that name exists under /App_Themes, and any exception, such as a cookie
        /// without a Theme value, is swallowed so the default theme stays.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            HttpCookie cookie = Request.Cookies["Preferences"];
            if (cookie != null)
            {
                try
                {
                    DirectoryInfo di = new DirectoryInfo(Server.MapPath("/App_Themes/" + cookie["Theme"].ToString()));
                    if (di.Exists)
                    {
                        Page.Theme = cookie["Theme"];
                    }
                }
                catch
                { }
            }
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            // An empty link skips the checks and is saved as empty.
            if (TextBox5.Text.Trim().Length > 0)//有链接网址
            {
                #region 链接网址合法性
                if (TextBox5.Text.Trim().Length >= 11)
                {
                    if (TextBox5.Text.Trim().Substring(0, 7) == "http://" || TextBox5.Text.Trim().Substring(0, 8) == "https://")
                    {
                    }
                    else
                    {
                        // Registered through ScriptManager so the alert also runs after a partial
                        // postback; returning here leaves the record unchanged.
                        ScriptManager.RegisterStartupScript(Button2, Button2.GetType(), "Alt1", "alert('链接网址必须以 http:// 或 https:// 开头');", true);
                        return;
                    }
                }
                else
                {
                    ScriptManager.RegisterStartupScript(Button2, Button2.GetType(), "Alt1", "alert('链接网址输入无效');", true);
                    return;
                }
                #endregion
            }
            AutoWebClass.AdvertisementImage ai = (from a in dc.AdvertisementImage where a.Id == id select a).FirstOrDefault();
            if (ai == null)
            {
                ScriptManager.RegisterStartupScript(Button2, Button2.GetType(), "Alt1", "alert('AdvertisementImage.Id=" + id.ToString() + "不存在');", true);
            }
            else
            {
                ai.Title = TextBox1.Text.Trim();
                ai.Groupby = TextBox2.Text.Trim();
                // Convert.ToInt32 throws on text that is not an integer, so width, height and
                // order must be numeric by this point.
                ai.Width = Convert.ToInt32(TextBox3.Text.Trim());
                ai.Height = Convert.ToInt32(TextBox6.Text.Trim());
                ai.Src = TextBox4.Text.Trim();
                ai.Url = TextBox5.Text.Trim();
                ai.Xuhao = Convert.ToInt32(TextBox7.Text.Trim());
                // Writes every changed field in one call, then goes back to the list at the saved
                // page number.
                dc.SaveChanges();
                Response.Redirect("AdvertisementImageList.aspx?Page=" + page.ToString());
            }
        }
        protected void Button2_Click(object sender, EventArgs e)
        {
            Response.Redirect("AdvertisementImageList.aspx?Page=" + page.ToString());
        }

        protected void Button3_Click(object sender, EventArgs e)
        {
            if (FileUpload1.FileName.Length == 0)
            {
                ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt1", "alert('请选择上传文件');", true);
            }
            else
            {
                try
                {
                    // Only the box is updated; the new path reaches the database when Button1
                    // saves.
                    TextBox4.Text = uploadPicture(FileUpload1);
                }
                catch (Exception ex)
                {
                    // The message is JavaScript-string encoded so quotes in it cannot break the
                    // alert.
                    ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt1", "alert('" + HttpUtility.JavaScriptStringEncode(ex.Message) + "');", true);
                }
            }
        }
        /// <summary>
        /// 上传图片，返回按宽度、高度生成的缩略图地址
        /// </summary>
        private string uploadPicture(FileUpload fileUpload)
        {
            // Returns the virtual path of the resized copy, not of the original; each rejection is
            // thrown as an exception whose message Button3_Click shows.
            string PicUrl = "";
            bool fileOK = false;
            string path = "/UploadFile/";
            string FilePath = Server.MapPath("~" + path);
            if (fileUpload.HasFile)
            {
                String fileExtension = System.IO.Path.GetExtension(fileUpload.FileName).ToLower();
                // Allowed types come from the first Config row split on '|', and are compared with
                // the lower-cased extension, which includes its dot, so entries must look like
                // .jpg to match.
                String[] allowedExtensions = dc.Config.First().FileExtName.Split('|');
                for (int i = 0; i < allowedExtensions.Length; i++)
                {
                    if (fileExtension.ToLower() == allowedExtensions[i])
                    {
                        fileOK = true;
                        break;
                    }
                }
                if (fileOK)
                {
                    string fileName1 = "";
                    //上传图片格式
                    bool ifImg = false;
                    // A type must also be one of these four to be accepted, so for example .jpeg
                    // is refused even when the configuration allows it.
                    switch (fileExtension.ToLower())
                    {
                        case ".jpg":
                            ifImg = true;
                            break;
                        case ".gif":
                            ifImg = true;
                            break;
                        case ".bmp":
                            ifImg = true;
                            break;
                        case ".png":
                            ifImg = true;
                            break;
                    }
                    if (!ifImg) {
                        throw new Exception("上传文件不是图片类型");
                    }
                    //获取文件保存名称及路径
                    DateTime now = DateTime.Now;
                    // The name is the year, month, day, hour, minute, second and millisecond
                    // joined without separators, then the extension.
                    fileName1 = now.Year + "" + now.Month + "" + now.Day + "" + now.Hour + "" + now.Minute + "" + now.Second + "" + now.Millisecond + fileExtension;
                    //判断文件大小
                    if (fileUpload.PostedFile.ContentLength > dc.Config.First().FileSize)
                    {
                        fileOK = false;
                        throw new Exception("文件容量超限，允许最大容量" + dc.Config.First().FileSize + "字节");
                    }
                    if (fileOK)
                    {
                        //保存文件
                        fileUpload.PostedFile.SaveAs(FilePath + fileName1);
                        #region 生成缩略图
                        ValidationCode vc = new ValidationCode();
                        // Inserts an underscore and four random characters before the first dot,
                        // e.g. abc.jpg becomes abc_x7Kq.jpg, so the copy gets a name different
                        // from the original.
                        string fileName = fileName1.Insert(fileName1.IndexOf('.'), "_" + vc.Next(4));//缩略图名称
                        ImageSet imageSet = new ImageSet();
                        // The resized copy uses the width and height boxes; non-numeric text makes
                        // Convert.ToInt32 throw, and Button3_Click reports it.
                        Bitmap tempImage1 = (Bitmap)imageSet.SmallPic(FilePath + fileName1, Convert.ToInt32(TextBox3.Text.Trim()), Convert.ToInt32(TextBox6.Text.Trim()));
                        tempImage1.Save(FilePath + fileName);
                        PicUrl = path + fileName;
                        #endregion
                    }
                }
                else
                {
                    // Lists the allowed types, each preceded by a space, for the error message.
                    string str = "";
                    for (int i = 0; i < allowedExtensions.Length; i++)
                    {
                        str += " " + allowedExtensions[i];
                    }
                    throw new Exception("文件类型不匹配，允许上传" + str);
                }
                return PicUrl;
            }
            else
            {
                throw new Exception("请选择上传文件");
            }
        }
    }
}
