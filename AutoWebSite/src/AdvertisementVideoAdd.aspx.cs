/*
 * Adds an advertisement video record, for super administrators only. Button3_Click uploads a file
 * through uploadFile, which checks its extension and size against the first Config row and saves
 * it under /UploadFile/ with a time-based name. The file's site-relative path goes into TextBox4.
 * Button1_Click then builds the record from the form, using that path as Src, and saves it. A
 * second save copies the new row's Id into Xuhao before returning to the list.
 */
using System;
using System.Data;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using AutoWebClass;

namespace AutoWebSite.Admin
{
    public partial class AdvertisementVideoAdd : System.Web.UI.Page
    {
        //声明数据上下文对象
        AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());

        protected void Page_Load(object sender, EventArgs e)
        {

            // Same master-only gate as the other admin pages: Response.End stops the request when
            // IfMaster is anything but true.
            if (DataAccess.GetAdminByName(System.Web.HttpContext.Current.User.Identity.Name).Administrator.IfMaster != true)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('仅限超级管理员操作');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
        }


        protected void Button1_Click(object sender, EventArgs e)
        {
            //创建一个广告音视频对象
            AdvertisementVideo v = new AdvertisementVideo();
            v.Title = TextBox1.Text.Trim();
            v.Groupby = TextBox2.Text.Trim();
            // Width and Height go through Convert.ToInt32, which throws on empty or non-numeric
            // text.
            v.Width = Convert.ToInt32(TextBox3.Text.Trim());
            v.Height = Convert.ToInt32(TextBox6.Text.Trim());
            v.Src = TextBox4.Text.Trim();
            dc.AddToAdvertisementVideo(v);
            dc.SaveChanges();

            //处理序号
            AdvertisementVideo av = dc.AdvertisementVideo.OrderByDescending(a => a.Id).FirstOrDefault();
            if (av != null)
            {
                av.Xuhao = av.Id;
                dc.SaveChanges();
            }

            Response.Redirect("AdvertisementVideoList.aspx");
        }
        protected void Button2_Click(object sender, EventArgs e)
        {
            Response.Redirect("AdvertisementVideoList.aspx");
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
                    this.TextBox4.Text = uploadFile(FileUpload1);
                }
                catch (Exception ex)
                {
                    // Errors thrown by uploadFile become an alert; JavaScriptStringEncode keeps
                    // quotes in the message from breaking the script string.
                    ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt1", "alert('" + HttpUtility.JavaScriptStringEncode(ex.Message) + "');", true);
                }
            }
        }

        private string uploadFile(FileUpload fileUpload)
        {
            String dotReName = "";
            bool isPass = false;
            string urlPath = "/UploadFile/";
            // Physical upload folder mapped from the application root, while urlPath stays
            // site-relative for the return value.
            string path = Server.MapPath("~" + urlPath);

            if (fileUpload.HasFile)
            {
                // Path.GetExtension keeps the leading dot and the value is lower-cased, so
                // Config.FileExtName entries must be written the same way; with '.mp4|.flv', a
                // file named 'Clip.MP4' passes as '.mp4'.
                string extension = Path.GetExtension(fileUpload.FileName).ToLower();

                String[] types = dc.Config.First().FileExtName.Split('|');

                for (int i = 0; i < types.Length; i++)
                {
                    if (extension.ToLower() == types[i])
                    {
                        isPass = true;
                        break;
                    }
                }

                String dotName = "";

                if (isPass == false)
                {
                    dotName = "";

                    for (int i = 0; i < types.Length; i++)
                    {
                        // Builds the list of allowed extensions for the error message, each one
                        // preceded by a space.
                        dotName = dotName + " " + types[i];
                    }

                    throw new Exception("文件类型不匹配，允许上传" + dotName);
                }

                #region 文件改名生成随机固定类型文件
                // The new name joins the current time parts without padding, then the extension;
                // for example hour 9, minute 5, second 7 and millisecond 30 add '95730'.
                dotReName = DateTime.Now.Year.ToString()
                    + DateTime.Now.Month.ToString()
                    + DateTime.Now.Day.ToString()
                    + DateTime.Now.Hour.ToString()
                    + DateTime.Now.Minute.ToString()
                    + DateTime.Now.Second.ToString()
                    + DateTime.Now.Millisecond.ToString()
                    + extension;
                #endregion

                // ContentLength is in bytes and is compared with Config.FileSize; because this
                // check comes after the type check, a wrong type is reported first.
                if (fileUpload.PostedFile.ContentLength > dc.Config.First().FileSize)
                {
                    isPass = false;
                    throw new Exception("文件容量超限，允许最大容量" + dc.Config.First().FileSize + "字节");
                }

                #region 将文件保存到服务器
                if (isPass == true)
                {
                    try
                    {
                        fileUpload.PostedFile.SaveAs(path + dotReName);
                        urlPath = urlPath + dotReName;
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
                #endregion

                // Returns '/UploadFile/' plus the new name, which Button3_Click writes into
                // TextBox4.
                return urlPath;
            }
            else
            {
                throw new Exception("请选择上传文件");
            }
        }
    }
}
