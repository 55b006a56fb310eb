/*
 * Edits the site's settings, which are held in the first row of the Config table. Every handler
 * first checks permission: a non-master admin needs RoleCheck with third argument 0 to view the
 * page, or 2 to make changes; if the check fails, the handler writes an alert script and ends the
 * response. The first load copies the row into the controls. Ticking the watermark box saves that
 * flag at once. The upload button only stores an image file and puts its URL on Image1, so that
 * image becomes the watermark picture only when the save button later writes Image1.ImageUrl back
 * with the other fields.
 */
using System;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AutoWebClass;
using System.Linq;
using System.Configuration;

namespace AutoWebSite.Admin
{
    public partial class SiteConfig : System.Web.UI.Page
    {

        /// <summary>
        /// Checks view permission on every request, then fills the form from the database only on
        /// the first load.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            //要主管理员权限
            if (DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.IfMaster != true)
            {
                if (!DataAccess.RoleCheck(6, 0, 0,DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.Id, true))    //查看权限是否可用
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('对不起，您没有权限执行此项操作！');");
                    Response.Write("</SCRIPT>");
                    // Response.End stops the page here, so neither the form fill nor any event
                    // handler runs for a refused admin.
                    Response.End();
                }
            }
            // Filling only on the first request keeps a postback from overwriting the values the
            // admin has just typed.
            if (!Page.IsPostBack)
            {
                AutoWebClass.AutoWebSiteEntities AutoWebDB = new AutoWebClass.AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
                // First() throws InvalidOperationException if the Config table has no row.
                AutoWebClass.Config conf = (from config in AutoWebDB.Config select config).First();
                // Empty strings are skipped, so the text box keeps whatever its markup sets.
                if (conf.Domain.Length > 0)
                    TextBox1.Text = conf.Domain;
                if (conf.Title.Length > 0)
                    TextBox2.Text = conf.Title;
                if (conf.Keys.Length > 0)
                    TextBox3.Text = conf.Keys;
                // PageSize and FileSize are nullable numbers; a null leaves the box as it is.
                if (conf.PageSize != null)
                    TextBox4.Text = conf.PageSize.ToString();
                if (conf.FileSize != null)
                    TextBox5.Text = conf.FileSize.ToString();
                if (conf.FileExtName.Length > 0)
                    TextBox6.Text = conf.FileExtName;
                if (conf.Email.Length > 0)
                    TextBox7.Text = conf.Email;
                if (conf.EmailPassword.Length > 0)
                    TextBox8.Text = conf.EmailPassword;
                if (conf.SMTP.Length > 0)
                    TextBox9.Text = conf.SMTP;
                if (conf.WaterMarkPicture.Length>0)
                    Image1.ImageUrl = conf.WaterMarkPicture;
                // The upload control, upload button and preview image are usable only while the
                // watermark flag is on.
                if (conf.IfWaterMark == true)
                {
                    CheckBox1.Checked = true;
                    FileUpload1.Enabled = true;
                    Button1.Enabled = true;
                    Image1.Visible = true;
                }
                else
                {
                    CheckBox1.Checked = false;
                    FileUpload1.Enabled = false;
                    Button1.Enabled = false;
                    Image1.Visible = false;
                }
                // A null Station counts the same as true and selects the first radio button.
                if (conf.Station==null||conf.Station == true)
                {
                    RadioButton1.Checked = true;
                }
                else
                {  
                    RadioButton2.Checked = true;
                }

            }
        }
        /// <summary>
        /// Applies the theme named in the "Preferences" cookie, but only if a matching folder
        /// exists under /App_Themes; the theme has to be set at PreInit for the page to use it.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            HttpCookie cookie = Request.Cookies["Preferences"];
            if (cookie != null)
            {
                // If the cookie has no "Theme" value, ToString throws and the empty catch keeps
                // the default theme.
                try
                {
                    DirectoryInfo Dir = new DirectoryInfo(Server.MapPath("/App_Themes/" + cookie["Theme"].ToString()));
                    if (Dir.Exists)
                        this.Page.Theme = cookie["Theme"];
                }
                catch { }
            }
        }
        /// <summary>
        /// Writes the watermark flag to the database as soon as the box changes, separately from
        /// the main save, and switches the upload controls to match.
        /// </summary>
        protected void CheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            //要主管理员权限
            if (DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.IfMaster != true)
            {
                if (!DataAccess.RoleCheck(6, 0, 2, DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.Id, true))    //编辑权限是否可用
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('对不起，您没有权限执行此项操作！');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
            }
            // Each handler opens its own context and reloads the first Config row, so nothing is
            // shared between requests.
            AutoWebClass.AutoWebSiteEntities AutoWebDB = new AutoWebClass.AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
            AutoWebClass.Config conf = (from config in AutoWebDB.Config select config).First();
            if (CheckBox1.Checked == true)
            {
                conf.IfWaterMark = true;
                FileUpload1.Enabled = true;
                Button1.Enabled = true;
                Image1.Visible = true;
            }
            else
            {
                conf.IfWaterMark = false;
                FileUpload1.Enabled = false;
                Button1.Enabled = false; 
                Image1.Visible = false;
            }
            AutoWebDB.SaveChanges();
        }
        #region 水印上传
        /// <summary>
        /// Starts the watermark upload after the edit-permission check. Every outcome is reported
        /// as an alert registered against Button2 under the same key "Alt1".
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            //要主管理员权限
            if (DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.IfMaster != true)
            {
                if (!DataAccess.RoleCheck(6, 0, 2, DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.Id, true))    //编辑权限是否可用
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('对不起，您没有权限执行此项操作！');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
            }
            // An empty FileName means no file was chosen, so uploadHead is not called.
            if (FileUpload1.FileName.Length == 0)
            {
                ScriptManager.RegisterStartupScript(Button2, Button2.GetType(), "Alt1", "alert('请选择水印文件');", true);                
            }
            else
            {
                try
                {
                    uploadHead();
                }
                catch (Exception ex)
                {
                    ScriptManager.RegisterStartupScript(Button2, Button2.GetType(), "Alt1", "alert('" + ex.Message + "');", true);                  
                }
            }
        }
        /// <summary>
        /// Checks that the posted file is a .jpg, .gif, .bmp or .png of at most 1 MiB, saves it in
        /// /Images/ under a name built from the time, and points Image1 at it. It throws on any
        /// failure, with a message for the alert, and never touches the database.
        /// </summary>
        private void uploadHead()
        {
            bool upsucc = false;
            string virtualPath = "/Images/";
            string savepath = Server.MapPath("~" + virtualPath);
            if (FileUpload1.HasFile)
            {
                // The extension is lowercased, so "Logo.PNG" gives ".png" and matches the list.
                string extenso = Path.GetExtension(FileUpload1.FileName).ToLower();
                string allowStr = ".jpg|.gif|.bmp|.png";
                string[] strArr = allowStr.Split('|');
                for (int i = 0; i < strArr.Length; i++)
                {
                    if (extenso.ToLower() == strArr[i])
                    {
                        upsucc = true;
                        break;
                    }
                }
                string strDt = "";
                if (!upsucc)
                {
                    throw new Exception("文件类型不匹配，水印文件允许格式：" + allowStr);
                }
                // The name joins the current year, month, day, hour, minute, second and
                // millisecond, none zero-padded, followed by the extension.
                strDt = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString() + DateTime.Now.Millisecond.ToString() + extenso;
                // The limit is 1,048,576 bytes; because the test is strictly greater than, a file
                // of exactly that size is accepted.
                int MaxLength = 1024 * 1024;  //文件限制为1M
                if (FileUpload1.PostedFile.ContentLength > MaxLength)
                {
                    upsucc = false;
                    throw new Exception("文件容量超限，水印文件最大容量1MB");
                }
                if (upsucc)
                {
                    try
                    {
                        FileUpload1.PostedFile.SaveAs(savepath + strDt);
                        Image1.ImageUrl = virtualPath + strDt;
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
            }
            else
            {
                // This branch is reached when a name was posted but HasFile is false, for example
                // a zero-length file.
                throw new Exception("请选择上传文件");
            }

        }
        #endregion

        /// <summary>
        /// Saves every field of the form into the Config row and shows a success alert.
        /// </summary>
        protected void Button2_Click(object sender, EventArgs e)
        {
            //要主管理员权限
            if (DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.IfMaster != true)
            {
                if (!DataAccess.RoleCheck(6, 0, 2, DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.Id, true))    //编辑权限是否可用
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('对不起，您没有权限执行此项操作！');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
            }

            AutoWebClass.AutoWebSiteEntities AutoWebDB = new AutoWebClass.AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
            AutoWebClass.Config conf =AutoWebDB.Config.FirstOrDefault();
            conf.Domain = TextBox1.Text.Trim();
            conf.Title = TextBox2.Text.Trim();
            conf.Keys = TextBox3.Text.Trim();
            // Convert.ToInt32 throws FormatException on empty or non-numeric text, so the save
            // stops before SaveChanges.
            conf.PageSize = Convert.ToInt32(TextBox4.Text.Trim());
            conf.FileSize = Convert.ToInt32(TextBox5.Text.Trim());
            conf.FileExtName = TextBox6.Text.Trim();
            if (CheckBox1.Checked == true)
            {
                conf.IfWaterMark = true;
            }
            else
            {
                conf.IfWaterMark = false;
            }
            // Image1.ImageUrl is kept in view state, so a URL set by an earlier upload postback is
            // saved here.
            if(Image1.ImageUrl.Length>0)
                conf.WaterMarkPicture = Image1.ImageUrl;
            conf.Email = TextBox7.Text.Trim();
            // A blank password box keeps the stored password rather than clearing it.
            if(TextBox8.Text.Trim().Length>0)
                conf.EmailPassword = TextBox8.Text.Trim();
            conf.SMTP = TextBox9.Text.Trim();
            // If neither radio button is checked, Station keeps its stored value.
            if (RadioButton1.Checked == true)
                conf.Station = true;
            if (RadioButton2.Checked == true)
                conf.Station = false;
            AutoWebDB.SaveChanges();
            ScriptManager.RegisterStartupScript(Button2, Button2.GetType(), "Alt1", "alert('操作成功!');", true);
        }
    }
}
