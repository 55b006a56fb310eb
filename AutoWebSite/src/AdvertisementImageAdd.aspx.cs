/*
 * Lets a master administrator create an advertisement image record, uploading a picture that is
 * stored as a resized copy. Page_Load refuses every other administrator and, on each request,
 * deletes leftover upload files tied to saved records. Button3 uploads: uploadPicture checks the
 * file against the Config row, saves the original under a time-based name and a resized copy whose
 * name adds '_' and a code, then puts the copy's URL in TextBox4. Button1 checks the link, inserts
 * the record with that URL as Src, sets its sort number and returns to the list page.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Configuration;
using System.Drawing;
using System.IO;
using AutoWebClass;

namespace AutoWebSite.Admin
{
    public class AdvertisementImageAdd : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected TextBox TextBox1;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected TextBox TextBox2;
        protected TextBox TextBox3;
        protected RequiredFieldValidator RequiredFieldValidator4;
        protected RangeValidator RangeValidator1;
        protected TextBox TextBox6;
        protected RequiredFieldValidator RequiredFieldValidator5;
        protected RangeValidator RangeValidator2;
        protected TextBox TextBox4;
        protected FileUpload FileUpload1;
        protected Button Button3;
        protected TextBox TextBox5;
        protected Button Button1;
        protected Button Button2;
        protected ValidationSummary ValidationSummary1;

        /// <summary>
        /// One entity context per page instance, shared by delTempPictureFile, Button1_Click and
        /// uploadPicture.
        /// </summary>
        AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
        protected void Page_Load(object sender, EventArgs e)
        {
            // Any IfMaster value other than true stops the page: the alert script is written and
            // Response.End ends the response before anything else runs.
            if (DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.IfMaster != true)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('仅限超级管理员操作');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            // Runs on every request, postbacks included, so the cleanup happens before any button
            // handler.
            delTempPictureFile();
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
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
            AdvertisementImage ai = new AdvertisementImage();
            ai.Title = TextBox1.Text.Trim();
            ai.Groupby = TextBox2.Text.Trim();
            // Convert.ToInt32 throws on text that is not an integer, so width and height must hold
            // whole numbers here.
            ai.Width = Convert.ToInt32(TextBox3.Text.Trim());
            ai.Height = Convert.ToInt32(TextBox6.Text.Trim());
            ai.Src = TextBox4.Text.Trim();
            ai.Url = TextBox5.Text.Trim();
            dc.AddToAdvertisementImage(ai);
            dc.SaveChanges();
            //更新排序号
            AdvertisementImage ai2 = dc.AdvertisementImage.OrderByDescending(a => a.Id).FirstOrDefault();
            if (ai2 != null)
            {
                ai2.Xuhao = ai2.Id;
                dc.SaveChanges();
            }
            //更新排序号
            Response.Redirect("AdvertisementImageList.aspx");
        }
        protected void Button2_Click(object sender, EventArgs e)
        {
            Response.Redirect("AdvertisementImageList.aspx");
        }
        protected void Button3_Click(object sender, EventArgs e)
        {
            // An empty FileName means no file was chosen in the upload control.
            if (FileUpload1.FileName.Length == 0)
            {
                ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt1", "alert('请选择上传文件');", true);
            }
            else
            {
                try
                {
                    // Any exception from uploadPicture is shown as an alert. TextBox4 keeps its
                    // previous text.
                    TextBox4.Text = uploadPicture(FileUpload1);
                }
                catch (Exception ex)
                {
                    ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt1", "alert('" + HttpUtility.JavaScriptStringEncode(ex.Message) + "');", true);
                }
            }
        }
        /// <summary>
        /// 上传图片
        /// </summary>
        /// <param name="fileUpload"></param>
        /// <returns></returns>
        private string uploadPicture(FileUpload fileUpload)
        {
            string PicUrl = "";
            bool fileOK = false;
            string path = "/UploadFile/";
            // Physical path of the upload folder under the application root; it ends with '/', so
            // file names are simply appended.
            string FilePath = Server.MapPath("~" + path);
            if (fileUpload.HasFile)
            {
                String fileExtension = System.IO.Path.GetExtension(fileUpload.FileName).ToLower();
                // First throws if the Config table has no rows. Comparison is exact against the
                // lowercased extension with its dot, so the setting must look like ".jpg|.png",
                // which splits into ".jpg" and ".png".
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
                    // Even an extension the Config row allows must be one of these four; ".jpeg"
                    // could pass the first check and still be rejected here.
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
                    // Date and time parts are joined without zero padding, so the name has no '_'
                    // and only the extension's dot. delTempPictureFile relies on the missing '_'
                    // to find this original later.
                    fileName1 = now.Year + "" + now.Month + "" + now.Day + "" + now.Hour + "" + now.Minute + "" + now.Second + "" + now.Millisecond + fileExtension;
                    //判断文件大小
                    if (fileUpload.PostedFile.ContentLength > dc.Config.First().FileSize)
                    {
                        fileOK = false;
                        throw new Exception("文件容量超限，允许最大容量" + dc.Config.First().FileSize + "字节");
                    }
                    if (fileOK)
                    {
                        try
                        {
                            //保存文件
                            fileUpload.PostedFile.SaveAs(FilePath + fileName1);
                            #region 生成缩略图
                            ValidationCode vc = new ValidationCode();
                            string smPicture = "";
                            // Inserts '_' and a code before the only dot, so "12345.jpg" becomes
                            // "12345_" plus the code plus ".jpg".
                            string fileName = fileName1.Insert(fileName1.IndexOf('.'), "_" + vc.Next(4));//缩略图名称
                            string fileName2 = fileName1.Insert(fileName1.IndexOf('.'), "_" + vc.Next(4));//微缩略图名称
                            ImageSet imageSet = new ImageSet();
                            // Width and height are parsed again here, so both boxes must hold
                            // integers before uploading. Otherwise Convert throws and
                            // Button3_Click shows its message.
                            Bitmap tempImage1 = (Bitmap)imageSet.SmallPic(FilePath + fileName1, Convert.ToInt32(TextBox3.Text.Trim()), Convert.ToInt32(TextBox6.Text.Trim()));

                            // Only the resized copy's URL is returned; the original full-size file
                            // stays in the folder until delTempPictureFile removes it.
                            tempImage1.Save(FilePath + fileName);
                            smPicture = fileName;
                            PicUrl = path + smPicture;
                            #endregion
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                    }
                }
                else
                {
                    string str = "";
                    // Builds the list of allowed extensions for the message, each entry preceded
                    // by a space.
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
        /// <summary>
        /// 删除临时图片文件
        /// </summary>
        private void delTempPictureFile()
        {
            // Resolved from the site root, while uploadPicture maps "~/UploadFile/" from the
            // application root; both name the same folder when the application runs at the site
            // root.
            DirectoryInfo TheFolder = new DirectoryInfo(Server.MapPath("/UploadFile"));
            // Every record triggers a full scan of the folder, so the work grows with records
            // times files.
            foreach (AdvertisementImage f in dc.AdvertisementImage)
            {
                // Only Src values containing '_' are handled. For example,
                // "/UploadFile/123_ab.jpg" gives the prefix "123". Other files starting with that
                // prefix followed by '_' or '.', such as "123.jpg", are deleted, and the file Src
                // points to is kept.
                if (f.Src.IndexOf('_') >= 0)//临时生成
                {
                    int endIndex = f.Src.LastIndexOf('/');
                    string fileName = f.Src.Substring(endIndex + 1, f.Src.Length - endIndex - 1);
                    string tagFileName = fileName.Substring(0, fileName.IndexOf('_'));
                    // An empty prefix, as when the file name starts with '_', is skipped;
                    // otherwise every file beginning with '_' or '.' would match.
                    if (tagFileName.Length > 0)
                    {
                        int cnt = 0;
                        foreach (FileInfo NextFile in TheFolder.GetFiles())
                        {
                            try
                            {
                                // If deleting a file throws, the catch skips that file and moves
                                // to the next one.
                                if ((NextFile.Name.StartsWith(tagFileName + "_", StringComparison.Ordinal) || NextFile.Name.StartsWith(tagFileName + ".", StringComparison.Ordinal)) && ("/UploadFile/" + NextFile.Name) != f.Src)
                                {
                                    NextFile.Delete();
                                    cnt++;
                                }
                            }
                            catch
                            {
                            }
                            // Checked after each file, so at most two files are deleted per
                            // record, such as the original "123.jpg" and one more "123_" file.
                            if (cnt >= 2)
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }
    }
}
