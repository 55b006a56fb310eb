/*
 * Edits a member account looked up by the Id query value. Page_Load first checks the
 * administrator's rights, then parses Page and Id into fields, and on the first request fills
 * labels, radio pairs, an error-count list, the head image and contact text boxes. Button1_Click
 * writes the form back in a new data context, changing the password only when one is typed.
 * Button3_Click is a separate path: it saves an uploaded head image to /UploadFile/ through
 * uploadHead, checked against extensions and a size limit from the first Config row, and stores
 * its path at once. Page_PreInit applies a theme from a cookie.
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
    public partial class UserModi : System.Web.UI.Page
    {
        /// <summary>
        /// Both fields are set in Page_Load on every request and read by the click handlers, which
        /// run later in the same request.
        /// </summary>
        private int id = 0;
        private int page = 0;

        protected void Page_Load(object sender, EventArgs e) 
        {

            // The rights check comes before any parameter parsing, so a refused administrator gets
            // only the alert. RoleCheck gets 5, 0, 2 and the logged-in administrator's Id.
            if (!DataAccess.RoleCheck(5, 0, 2, DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.Id, true))
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('对不起，您没有权限执行此项操作！');");
                Response.Write("</SCRIPT>");
                Response.End();
            }

            //读取参数
            if (Request.QueryString["Page"] == null || Request.QueryString["Page"].ToString().Length == 0)
            {
                page = 0;
            }
            else
            {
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

            // Each handler builds its own context, so entities loaded here are not shared with
            // Button1_Click or Button3_Click.
            AutoWebSiteEntities dc = new AutoWebSiteEntities(System.Configuration.ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());

            // With no Id, id stays 0 and no existence check runs, so First below throws when no
            // user has Id 0.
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
                    // A numeric Id with no matching user ends the response here, before First
                    // could throw.
                    if (dc.Users.Where(a => a.Id == id).Count() <= 0)
                    {
                        Response.Write("<SCRIPT language=JavaScript>");
                        Response.Write("alert('Id不存在');");
                        Response.Write("</SCRIPT>");
                        Response.End();
                    }
                }
            }

            if (!Page.IsPostBack)
            {
                Users users = dc.Users.Where(a => a.Id == id).First();

                Label1.Text = HttpUtility.HtmlEncode(users.Name);
                Label2.Text = users.LastTime.ToString();

                //启用
                if (users.Checked == true)
                {
                    // RadioButton1 means enabled and RadioButton3 means locked. This is the
                    // opposite order from InformationReModi, where the first button of each pair
                    // stands for false.
                    RadioButton1.Checked = true;
                }
                else
                {
                    RadioButton2.Checked = true;
                }

                //锁定
                if (users.Locked == true)
                {
                    RadioButton3.Checked = true;
                }
                else
                {
                    RadioButton4.Checked = true;
                }

                //性别
                if (users.Sex == true)
                {
                    RadioButton5.Checked = true;
                }
                else
                {
                    RadioButton6.Checked = true;
                }

                //错误次数
                for (int i = 0; i <= 10; i++)
                {
                    // Options 0 through 10 are built and the one equal to ErrorNum is selected.
                    // When ErrorNum is null or outside that range, nothing is selected, the list
                    // shows 0, and saving writes 0; e.g. a stored 12 is saved back as 0.
                    ListItem item = new System.Web.UI.WebControls.ListItem();
                    item.Value = i.ToString();
                    item.Text = i.ToString();
                    if(users.ErrorNum == i)
                    {
                        item.Selected = true;
                    }
                    DropDownList1.Items.Add(item);
                }

                //头像
                if (users.Head != null && users.Head.Length > 0)
                {
                    // A stored Head path is shown as is; otherwise a placeholder chosen by Sex is
                    // shown. Button1_Click recognises these two placeholder paths and never writes
                    // them to Head.
                    Image1.ImageUrl = users.Head;
                }
                else
                {
                    if (users.Sex == true)
                    {
                        Image1.ImageUrl = "/Images/HeadBoy.jpg";
                    }
                    else
                    {
                        Image1.ImageUrl = "/Images/HeadGril.jpg";
                    }
                }

                //昵称
                TextBox3.Text = users.MyName;

                //性别
                if (users.Sex == true)
                {
                    RadioButton5.Checked = true;
                }
                else
                {
                    RadioButton6.Checked = true;
                }

                //固定电话
                TextBox4.Text = users.Tel;

                //手机
                TextBox5.Text = users.Mobile;

                //QQ
                TextBox6.Text = users.QQ;

                //MSN
                TextBox7.Text = users.MSN;

                //联系地址
                TextBox8.Text = users.Address;

                //邮政编码
                TextBox9.Text = users.Postcode;

                //好友
                TextBox10.Text = users.FriendIds;

                //E-mail
                TextBox11.Text = users.Email;

            }
        }

        /// <summary>
        /// A theme can only be assigned during PreInit. It is taken from the cookie only when a
        /// folder of that name exists, and any failure, such as a missing Theme value, leaves the
        /// default theme.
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

        /// <summary>
        /// Returns to the member list at the saved page without saving.
        /// </summary>
        protected void Button2_Click(object sender, EventArgs e) 
        {
            Response.Redirect("UserList.aspx?Page=" + page);
        }

        /// <summary>
        /// Uploads and stores a new head image on its own, without the other form fields.
        /// </summary>
        protected void Button3_Click(object sender, EventArgs e)
        {
            if(FileUpload1.FileName.Length == 0)
            {
                ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt1", "alert('请选择上传文件');", true);
            }
            else
            {
                try
                {

                    // uploadHead either points Image1.ImageUrl at the saved file or throws. The
                    // path is then written to Head at once, so the new image is kept even if
                    // Button1 is never clicked.
                    uploadHead();

                    AutoWebSiteEntities dc = new AutoWebSiteEntities(System.Configuration.ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());

                    Users user = dc.Users.Where(a => a.Id == id).First();

                    user.Head = Image1.ImageUrl;
                    dc.SaveChanges();

                }
                catch(Exception ex)
                {
                    // Any message thrown by uploadHead or the save, such as the type or size
                    // errors, is shown as an alert.
                    ScriptManager.RegisterStartupScript(Button2, Button2.GetType(), "Alt1", "alert('" + ex.Message + "');", true);

                }
            }
        }

        /// <summary>
        /// Validates the posted file against the first Config row, saves it under /UploadFile/ with
        /// a time-based name, and sets Image1.ImageUrl to its virtual path. Every rejection is
        /// raised as an exception for Button3_Click to report.
        /// </summary>
        private void uploadHead()
        {
            bool blnAllowFileExt = false;

            string virFilePath = "/UploadFile/";//虚路径
            string phyFilePath = Server.MapPath("~" + virFilePath);//用物理路径

            AutoWebSiteEntities dc = new AutoWebSiteEntities(System.Configuration.ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());


            //取水印文件配置
            Config qc = dc.Config.First();

            //文件不为空！
            if (FileUpload1.HasFile)
            {

                //判断允许的文件类型
                string fileExt = Path.GetExtension(FileUpload1.FileName).ToLower();
                // Path.GetExtension keeps the dot and is lowercased, so an entry must match
                // exactly. For example, ".jpg|.png" accepts "a.JPG", while "jpg|png" accepts
                // nothing.
                string configFileExt = qc.FileExtName;
                string[] AllowFileExt = configFileExt.Split('|');
                //检查文件扩展名是否合法，
                for (int wi = 0; wi < AllowFileExt.Length; wi++)
                {
                    if (fileExt.ToLower() == AllowFileExt[wi])
                    {
                        blnAllowFileExt = true;
                        break;
                    }
                }

                //定义文件名称
                string fileName = "";

                if (!blnAllowFileExt)
                {
                    throw new System.Exception("文件类型不匹配，水印文件允许格式：" + configFileExt);

                }
                else
                {
                    //设置主文件名称， 年月日  时：分：秒：毫秒 
                    fileName = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() +
                                DateTime.Now.Day.ToString() + DateTime.Now.Hour.ToString() +
                                DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString() +
                                DateTime.Now.Millisecond.ToString() + fileExt;

                    //限制上传文件大小
                    int FileSize = qc.FileSize ?? 0;
                    // FileSize is a byte count, and a null setting becomes 0, so every non-empty
                    // file then fails this check.
                    if (FileUpload1.PostedFile.ContentLength > FileSize)//当用户输入的大小大于配置允许的大小，下面执行二次检验
                    {
                        blnAllowFileExt = false; //设置为不能上传
                        throw new System.Exception("文件容量超限，上传文件最大容量" + FileSize + "字节");
                    }

                    if (blnAllowFileExt)
                    {

                        //保存文件
                        try
                        {
                            // The name joins year, month, day, hour, minute, second and
                            // millisecond without zero padding, then the extension. Month 1 with
                            // day 12 and month 11 with day 2 both contribute "112". Image1 is
                            // updated only after SaveAs succeeds.
                            FileUpload1.PostedFile.SaveAs(phyFilePath + fileName);

                            //保存图片
                            Image1.ImageUrl = virFilePath + fileName;

                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }

                    }

                }

            }
            else
            {
                throw new System.Exception("请选择上传文件");
            }
        }

        /// <summary>
        /// Loads the user by the id parsed in Page_Load and copies the form onto it in a fresh
        /// context. The radio pairs map as in Page_Load; a pair with neither button checked leaves
        /// its flag unchanged.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e) 
        {

            AutoWebSiteEntities dc = new AutoWebSiteEntities(System.Configuration.ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());

            Users users = (from a in dc.Users where a.Id == id select a).First();

            //密码
            if (TextBox1.Text.Trim().Length > 0)
            {
                // A blank password box leaves the password unchanged; otherwise the trimmed text
                // goes to Membership.ModiPassword.
                AutoWebClass.Membership.ModiPassword(users, TextBox1.Text.Trim());
            }

            //启用
            if (RadioButton1.Checked == true)
            {
                users.Checked = true;
            }
            if (RadioButton2.Checked == true)
            {
                users.Checked = false;
            }

            //锁定
            if (RadioButton3.Checked == true)
            {
                users.Locked = true;
            }
            if (RadioButton4.Checked == true)
            {
                users.Locked = false;
            }

            //性别
            if (RadioButton5.Checked == true)
            {
                users.Sex = true;
            }
            if (RadioButton6.Checked == true)
            {
                users.Sex = false;
            }

            //密码错误数
            users.ErrorNum = Convert.ToInt32(DropDownList1.SelectedValue);

            //头像
            if (Image1.ImageUrl != "/Images/HeadBoy.jpg" && Image1.ImageUrl != "/Images/HeadGril.jpg")
            {
                // Image1.ImageUrl survives the postback, so this keeps either the stored Head or a
                // path from Button3_Click; the two placeholder images are never stored.
                users.Head = Image1.ImageUrl;
            }

            //昵称
            if (TextBox3.Text.Trim().Length > 0)
            {
                // Each text field is assigned only when its trimmed text is non-empty, so blanking
                // a box keeps the old value rather than clearing it.
                users.MyName = TextBox3.Text.Trim();
            }

            //固定电话
            if (TextBox4.Text.Trim().Length > 0)
            {
                users.Tel = TextBox4.Text.Trim();
            }

            //手机
            if (TextBox5.Text.Trim().Length > 0)
            {
                users.Mobile = TextBox5.Text.Trim();
            }

            //QQ
            if (TextBox6.Text.Trim().Length > 0)
            {
                users.QQ = TextBox6.Text.Trim();
            }

            //MSN
            if (TextBox7.Text.Trim().Length > 0)
            {
                users.MSN = TextBox7.Text.Trim();
            }

            //E-mail
            if (TextBox11.Text.Trim().Length > 0)
            {
                users.Email = TextBox11.Text.Trim();
            }

            //联系地址
            if (TextBox8.Text.Trim().Length > 0)
            {
                users.Address = TextBox8.Text.Trim();
            }

            //邮政编码
            if (TextBox9.Text.Trim().Length > 0)
            {
                users.Postcode = TextBox9.Text.Trim();
            }

            //好友
            if (TextBox10.Text.Trim().Length > 0)
            {
                users.FriendIds = TextBox10.Text.Trim();
            }

            // All changes are written in one SaveChanges. The page stays open, and a success alert
            // is shown instead of redirecting.
            dc.SaveChanges();
            
            ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt1", "alert('会员设置成功');", true);

        }

    }
}
