/*
 * Edits one administrator account. Page_Load reads and checks the Page and Id query values, and
 * uses the signed-in administrator's own record when no Id is given. It stops any non-master
 * administrator who asks for another account, and on first load it fills the form from the
 * database. Button1_Click writes the form back; only a master can change the master and lock
 * flags, and the last master cannot be demoted. Button3_Click uploads a head image through
 * uploadHead and stores its URL at once, and Button2_Click returns to the list page. Page_Load
 * sets the id and page fields on every request, and the click handlers, which run after it, depend
 * on them.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Configuration;
using System.IO;
using AutoWebClass;

namespace AutoWebSite.Admin
{
    public partial class AdministratorModi : System.Web.UI.Page
    {
        /// <summary>
        /// Id of the administrator being edited. It is zero after query parsing when no Id was
        /// given, and Page_Load then replaces it with the signed-in administrator's id before any
        /// handler reads it.
        /// </summary>
        private int id = 0;
        /// <summary>
        /// List page number taken from the query string, so that Button2_Click sends the user back
        /// to the same page of AdministratorList.aspx.
        /// </summary>
        private int page = 0;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["Page"] == null || Request.QueryString["Page"].ToString().Length == 0)
            {
                page = 0;
            }
            else
            {
                // The pattern lets through only digits, so signs and spaces are rejected, and
                // Response.End stops the request after the alert is written. A digit string too
                // large for an int still matches the pattern and makes Convert.ToInt32 throw.
                if (!System.Text.RegularExpressions.Regex.IsMatch(Request.QueryString["Page"].ToString(), @"^[0-9]*$"))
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
            AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
            if (Request.QueryString["Id"] == null || Request.QueryString["Id"].ToString().Length == 0)
            {
                id = 0;
            }
            else
            {
                if (!System.Text.RegularExpressions.Regex.IsMatch(Request.QueryString["Id"].ToString(), @"^[0-9]*$"))
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('Id只能为数字');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    id = Convert.ToInt32(Request.QueryString["Id"].ToString());
                    // An Id that parses but matches no row ends the request here, so the later
                    // First() lookups find a row for any explicit Id.
                    if (dc.Administrator.Where(a => a.Id == id).Count() == 0)
                    {
                        Response.Write("<SCRIPT language=JavaScript>");
                        Response.Write("alert('Id不存在');");
                        Response.Write("</SCRIPT>");
                        Response.End();
                    }
                }
            }
            // With no Id in the query, the page edits the signed-in administrator's own record.
            if (id == 0)
            {
                id = DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.Id;
            }
            // A null IfMaster counts the same as false. Such an administrator may only reach their
            // own id: for example, a non-master with id 7 who requests Id=9 gets the alert and the
            // request ends.
            if (DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.IfMaster == null ||
                DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.IfMaster == false)
            {
                if (DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.Id != id)
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('普通管理员仅限修改自身信息');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
            }

            // Fields are filled only on the first request. On postback the controls keep what the
            // user posted, and the handlers read those values rather than the database values.
            if (!Page.IsPostBack)
            {
                Administrator admin = dc.Administrator.Where(a => a.Id == id).First();
                this.Label1.Text = admin.Name;
                this.Label2.Text = admin.LastTime.ToString();
                this.TextBox11.Text = admin.Email;
                // Each flag maps to a pair of radio buttons, and a null flag selects the second
                // button of the pair, the same as false.
                if (admin.IfMaster == true)
                {
                    this.RadioButton1.Checked = true;
                }
                else
                {
                    this.RadioButton2.Checked = true;
                }
                if (admin.Lock == true)
                {
                    this.RadioButton3.Checked = true;
                }
                else
                {
                    this.RadioButton4.Checked = true;
                }
                if (admin.Sex == true)
                {
                    this.RadioButton5.Checked = true;
                }
                else
                {
                    this.RadioButton6.Checked = true;
                }

                // Offers the eleven values 0 through 10 and marks the one equal to ErrorNum. When
                // ErrorNum is null or outside that range, no item is marked, the list shows its
                // first entry (0), and Button1_Click would save that value.
                for (int i = 0; i <= 10; i++)
                {
                    ListItem li = new ListItem();
                    li.Value = i.ToString();
                    li.Text = i.ToString();
                    if (admin.ErrorNum == i)
                    {
                        li.Selected = true;
                    }
                    this.DropDownList1.Items.Add(li);
                }

                // An empty Head shows a default picture chosen by Sex. Button1_Click recognises
                // these two paths and does not store them in Head.
                if (admin.Head != null && admin.Head.Length > 0)
                {
                    this.Image1.ImageUrl = admin.Head;
                }
                else
                {
                    if (admin.Sex == true)
                    {
                        this.Image1.ImageUrl = "/Images/HeadBoy.jpg";
                    }
                    else
                    {
                        this.Image1.ImageUrl = "/Images/HeadGril.jpg";
                    }
                }
            }
        }
        /// <summary>
        /// A theme must be assigned during PreInit, so the cookie is read here. The name is applied
        /// only when a matching folder exists under /App_Themes, and any exception, such as a
        /// cookie without a Theme value, is swallowed so the default theme stays.
        /// </summary>
        protected void Page_PreInit(Object sender, EventArgs e)
        {
            HttpCookie prefsCookie = Request.Cookies["Preferences"];
            if (prefsCookie != null)
            {
                try
                {
                    DirectoryInfo dir = new DirectoryInfo(Server.MapPath("/App_Themes/" + prefsCookie["Theme"].ToString()));
                    if (dir.Exists)
                    {
                        this.Page.Theme = prefsCookie["Theme"];
                    }
                }
                catch
                {
                }
            }

        }
        protected void Button2_Click(object sender, EventArgs e)
        {
            Response.Redirect("AdministratorList.aspx?Page=" + page.ToString());
        }
        /// <summary>
        /// Checks the posted file, saves it under /Images/ and points Image1 at it, without
        /// touching the database. Each failure is raised as an Exception, and Button3_Click shows
        /// its Message in an alert.
        /// </summary>
        private void uploadHead()
        {
            //允许上传的文件类型集合（用小写来表示）
            bool IsImages = false;
            string virtualDirectory = "/Images/";
            string savePath = Server.MapPath("~" + virtualDirectory);
            if (FileUpload1.HasFile)
            {
                // The extension is lowered first, so the comparison ignores case, and only the
                // four listed extensions pass.
                string extendName = Path.GetExtension(FileUpload1.FileName).ToLower(); //扩展名
                string IsAllowExt = ".jpg|.gif|.bmp|.png";
                string[] arrExt = IsAllowExt.Split('|');
                for (int i = 0; i < arrExt.Length; i++)
                {
                    if (extendName.ToLower() == arrExt[i])
                    {
                        IsImages = true;
                        break;
                    }
                }
                if (!IsImages)
                {
                    throw new Exception("文件类型不匹配，水印文件允许格式：" + IsAllowExt);
                }

                // The name joins the date and time parts with no padding. At 9:05:07 and 42 ms,
                // for example, the time part reads 95742, followed by the lowered extension.
                string newFileName = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString()
                    + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString() + DateTime.Now.Millisecond.ToString()
                    + extendName;//生成新的文件名

                // The limit is 1,048,576 bytes, and a larger file throws before anything is
                // written to disk.
                int MaxFileSizeBytes = 1024 * 1024;//允许上传文件的大小，超过则提示.

                if (this.FileUpload1.PostedFile.ContentLength > MaxFileSizeBytes)
                {
                    IsImages = false;
                    throw new Exception("文件容量超限，水印文件最大容量1MB");
                }

                if (IsImages)
                {
                    try
                    {
                        FileUpload1.PostedFile.SaveAs(savePath + newFileName);
                        // Image1 keeps the virtual path, which Button3_Click copies into Head.
                        Image1.ImageUrl = virtualDirectory + newFileName;
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
            }
            else
            {
                throw new Exception("请选择上传文件");
            }
        }
        /// <summary>
        /// Checks for a chosen file before calling uploadHead, so an empty submit gets a plain
        /// alert. On success the new image URL is saved to the record at once, without waiting for
        /// Button1_Click.
        /// </summary>
        protected void Button3_Click(object sender, EventArgs e)
        {
            if (this.FileUpload1.FileName.Length == 0)
            {
                ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt1", "alert('请选择头像文件');", true);
            }
            else
            {
                try
                {
                    uploadHead();

                    AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
                    // Here id is the value Page_Load set earlier in the same request.
                    Administrator admin = dc.Administrator.Where(a => a.Id == id).First();
                    admin.Head = Image1.ImageUrl;
                    dc.SaveChanges();
                }
                catch (Exception ex)
                {
                    // Any failure, whether from the checks in uploadHead or from saving, is
                    // reported by its message in an alert.
                    ScriptManager.RegisterStartupScript(Button2, Button2.GetType(), "Alt1", "alert('" + ex.Message + "');", true);
                }
            }
        }
        /// <summary>
        /// Applies the form to the target record and saves it in one SaveChanges call. The master
        /// and lock fields change only when the signed-in administrator is a master. Password, sex,
        /// error count, email and head apply for anyone who passed the Page_Load check.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
            Administrator admin = dc.Administrator.Where(a => a.Id == id).First();
            if (this.RadioButton2.Checked == true)
            {
                // Demoting a master is refused when at most one master exists, so at least one
                // master remains. This check runs before any field changes, and the early return
                // skips saving entirely.
                if (admin.IfMaster == true)
                {
                    if (dc.Administrator.Where(a => a.IfMaster == true).Count() <= 1)
                    {
                        ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt1", "alert('对不起，不能取消唯一的系统管理员！请先添加系统管理员，然后再进行此操作。');", true);
                        return;
                    }
                }
            }
            // A blank password box leaves the password unchanged; only a trimmed, non-empty value
            // is passed on.
            if (this.TextBox1.Text.Trim().Length > 0)
            {
                AutoWebClass.Membership.ModiAdminPassword(admin, this.TextBox1.Text.Trim());
            }
            // Read from the signed-in user, not the target, so a master editing another account
            // can change that account's flags.
            bool currentIsMaster = DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.IfMaster == true;
            if (currentIsMaster)
            {
                if (this.RadioButton1.Checked == true)
                {
                    admin.IfMaster = true;
                }
                if (this.RadioButton2.Checked == true)
                {
                    admin.IfMaster = false;
                }
                if (this.RadioButton3.Checked == true)
                {
                    admin.Lock = true;
                }
                if (this.RadioButton4.Checked == true)
                {
                    admin.Lock = false;
                }
            }
            if (this.RadioButton5.Checked == true)
            {
                admin.Sex = true;
            }
            if (this.RadioButton6.Checked == true)
            {
                admin.Sex = false;
            }
            // SelectedValue is one of the strings 0 to 10 added on the first load.
            admin.ErrorNum = Convert.ToInt32(DropDownList1.SelectedValue);
            admin.Email = TextBox11.Text.Trim();

            //管理员头像
            if (this.Image1.ImageUrl != "/Images/HeadBoy.jpg" && this.Image1.ImageUrl != "/Images/HeadGril.jpg")
            {
                // Only a URL other than the two default pictures is stored, so a record without
                // its own head keeps Head empty and gets the sex-based default again next time.
                admin.Head = Image1.ImageUrl;
            }

            dc.SaveChanges();
            ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt1", "alert('管理员设置成功');", true);
        }
    }
}
