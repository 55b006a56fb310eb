/*
 * Runs a three-step password recovery for accounts in either the Administrator or the Users table,
 * using the shared entity context dc and three session keys. Button1_Click (or Button4_Click to
 * resend) finds the account, gets a new code from getCheckCode, which stores it in the
 * GetPasswordCheckCode table, binds it to the name in session, and emails it. Button2_Click
 * accepts the code only if it is in the table, under 30 minutes old and equal to the session's
 * code and name, then records the verified name. Button3_Click sets the new password only for that
 * verified name and clears the session keys.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using AutoWebClass;
using System.IO;

namespace AutoWebSite.Images
{
    public class GetPassword : System.Web.UI.Page
    {
        /// <summary>
        /// Panel1 (TextBox1, Button1, Label1) takes the user name, Panel2 (TextBox2, Button2,
        /// Button4, Label2) takes the emailed code, and Panel3 (TextBox3, TextBox4, Button3,
        /// Label3) takes the new password. The handlers move between steps by toggling panel
        /// visibility, and later steps still read the name from TextBox1.
        /// </summary>
        protected HtmlForm form1;
        protected Panel Panel1;
        protected TextBox TextBox1;
        protected Button Button1;
        protected Label Label1;
        protected Panel Panel2;
        protected TextBox TextBox2;
        protected Button Button2;
        protected Button Button4;
        protected Label Label2;
        protected Panel Panel3;
        protected TextBox TextBox3;
        protected TextBox TextBox4;
        protected Button Button3;
        protected Label Label3;

        /// <summary>
        /// One context per page instance, built from the AutoWebSiteConnectionString entry; every
        /// handler queries it and commits through its SaveChanges.
        /// </summary>
        AutoWebSiteEntities dc = new AutoWebSiteEntities(System.Configuration.ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());

        protected void Page_Load(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// The theme is set here because ASP.NET only allows Page.Theme to change during PreInit.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            HttpCookie cookie;
            cookie = Request.Cookies["Preferences"];
            if (cookie != null)
            {
                try
                {
                    // A cookie without a Theme subkey makes this ToString call throw; the empty
                    // catch then leaves the default theme in place.
                    DirectoryInfo dir = new DirectoryInfo(Server.MapPath("/App_Themes/" + (cookie["Theme"]).ToString()));
                    // The folder check means a cookie naming a theme with no folder under
                    // /App_Themes is ignored instead of failing the request.
                    if (dir.Exists == true)
                    {
                        Page.Theme = cookie["Theme"];
                    }
                }
                catch
                {
                }
            }
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            // The sender settings are checked before the user name, so with no mail setup every
            // request stops here, whatever name is entered.
            Config c = dc.Config.FirstOrDefault();
            if (c == null)
            {
                Label1.Text =  "系统发件Email未设置，无法找回密码，请联系系统超级管理员。";
                Label1.Visible = true;
                return;
            }
            if (c.Email.Length == 0 || c.EmailPassword.Length == 0 || c.SMTP.Length == 0)
            {
                Label1.Text= "系统发件Email未设置，无法找回密码，请联系系统超级管理员。";
                Label1.Visible = true;
                return;
            }
           
            if (TextBox1.Text.Trim().Length == 0)
            {
                Label1.Text = "用户名不能为空";
                Label1.Visible = true;
                return;
            }
            // Both tables are searched by the trimmed name; when a name exists in both, the
            // Administrator branch below runs and returns, so the Users record is never used.
            Administrator a = dc.Administrator.Where(x => x.Name == TextBox1.Text.Trim()).FirstOrDefault();
            Users u = dc.Users.Where(x => x.Name == TextBox1.Text.Trim()).FirstOrDefault();
            if (a == null && u == null)
            {
                Label1.Text = "用户名不存在";
                Label1.Visible = true;
                return;
            }
            if (a != null)
            {
               
                    if (a.Email == null || a.Email.Length == 0)
                    {
                        Label1.Text = "用户" + a.Name + "的Email未设置，无法找回密码，请联系管理员";
                        Label1.Visible = true;
                    }
                    else
                    {
                        // The code is saved to the table and the session before sending; if
                        // sending throws, both stay in place while Panel1 stays visible and the
                        // exception message is shown in Label1.
                        try
                        {
                            string checkCode = getCheckCode();
                            rememberCheckCode(checkCode);
                            sendCheckCode(a.Email, checkCode);
                            Panel1.Visible = false;
                            Panel2.Visible = true;
                            Label2.Text = "请登录" + a.Email + "获取验证码，30分钟内有效。";
                            Label2.Visible = true;
                        }
                        catch (Exception ex)
                        {
                            Panel1.Visible = true;
                            Panel2.Visible = false;
                            Label1.Text = ex.Message;
                            Label1.Visible = true;
                        }
                    }
                    return;
            }
            if (u != null)
            {
                {
                    if (u.Email == null || u.Email.Length == 0)
                    {
                        Label1.Text = "用户" + u.Name + "的Email未设置，无法找回密码，请联系管理员";
                        Label1.Visible = true;
                    }
                    else
                    {
                        try
                        {
                            string checkCode = getCheckCode();
                            rememberCheckCode(checkCode);
                            sendCheckCode(u.Email, checkCode);
                            Panel1.Visible = false;
                            Panel2.Visible = true;
                            Label2.Text = "请登录" + u.Email + "获取验证码，30分钟内有效。";
                            Label2.Visible = true;
                        }
                        catch (Exception ex)
                        {
                            Panel1.Visible = true;
                            Panel2.Visible = false;
                            Label1.Text = ex.Message;
                            Label1.Visible = true;
                        }
                    }
                    return;
                }
            }          
        }

        /// <summary>
        /// Builds an HTML message containing the code and the send time, then mails it with the
        /// sender address, password and SMTP value from the first Config row. If no Config row
        /// exists, nothing is sent and no error is raised.
        /// </summary>
        private void sendCheckCode(String email, String checkCode)
        {
            String strContent = "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">";
            strContent += "<html><head><title>AutoWeb用户找回密码</title><meta http-equiv=\"Content-Type\" content=\"text/html; charset=gb2312\" />";
            strContent += "<style type=\"text/css\"><!--";
            strContent += ".STYLE1 {font-size: 14px;font-weight: bold;\tcolor: #FFFF00;}";
            strContent += ".STYLE2 {font-size: 12px;color: #666666}";
            strContent += ".STYLE8 {font-size: 12px;color: #006699}";
            strContent += "--></style>";
            strContent += "</head>";
            strContent += "<body>";
            strContent += "<table width=\"100%\" height=\"159\" border=\"0\" cellpadding=\"5\" cellspacing=\"0\">";
            strContent += "<tr><td height=\"42\" align=\"center\" valign=\"middle\" bgcolor=\"#0099CC\"><span class=\"STYLE1\">AutoWeb用户找回密码验证码</span></td></tr>";
          
            strContent += " <tr><td height=\"66\" align=\"center\" valign=\"middle\" bgcolor=\"#B4E7FC\"><br />验证码：" + checkCode + "<p><span class=\"STYLE2\">（30分钟内有效，发送时间：" + DateTime.Now.ToString() + "）</span><br /> </p></td></tr>";
            strContent += "<tr><td align=\"center\" valign=\"middle\" bgcolor=\"#CCCCCC\" height=\"30\"><a href=\"http://www.vendor.example\" target=\"_blank\"><span class=\"STYLE8\">示例软件公司&nbsp;[www.vendor.example] &nbsp;&nbsp;版权所有</span></a></td></tr>";
            strContent += "</table>";
            strContent += "</body></html>";
            Config c= dc.Config.FirstOrDefault();
            if (c != null)
            {
                EmailSend.MailSend(c.Email, email, c.EmailPassword, "AutoWeb管理员找回密码", strContent, c.SMTP);
            }
        }

        /// <summary>
        /// Gets a new value from ValidationCode.Next(16), clears expired codes, and inserts the new
        /// one. A row counts as expired when AddTime plus 30 minutes is earlier than now: a row
        /// added at 10:00 and checked at 10:31 is removed, since 10:30 &lt; 10:31. A null AddTime
        /// is treated as the current time, so such a row never expires here.
        /// </summary>
        private String getCheckCode()
        {
            ValidationCode code = new ValidationCode();
            String checkCode = code.Next(16);
            foreach (var item in dc.GetPasswordCheckCode)
            {
                if ((item.AddTime ?? DateTime.Now).AddMinutes(30) < DateTime.Now)
                {
                    dc.DeleteObject(dc.GetPasswordCheckCode.Where(g => g.Id == item.Id).FirstOrDefault());
                }
            }
            GetPasswordCheckCode p = new GetPasswordCheckCode();
            p.AddTime = DateTime.Now;
            p.CheckCode = checkCode;
            dc.AddToGetPasswordCheckCode(p);
            // A single SaveChanges commits the deletions and the new row together.
            dc.SaveChanges();
            return checkCode;
        }

        /// <summary>
        /// Ties the code to the trimmed name in session and drops any earlier verification, so a
        /// new request makes the user pass Button2_Click again.
        /// </summary>
        private void rememberCheckCode(String checkCode)
        {
            Session["GetPasswordName"] = TextBox1.Text.Trim();
            Session["GetPasswordCheckCode"] = checkCode;
            Session.Remove("GetPasswordVerifiedName");
        }

        /// <summary>
        /// Called after a successful reset so the same session cannot reach Button3_Click again
        /// without a new code.
        /// </summary>
        private void forgetCheckCode()
        {
            Session.Remove("GetPasswordName");
            Session.Remove("GetPasswordCheckCode");
            Session.Remove("GetPasswordVerifiedName");
        }

        /// <summary>
        /// Resends a code for the name in TextBox1. Unlike Button1_Click, it does not check the
        /// mail settings or an empty name first. The new code replaces the one in session, so an
        /// older code still in the table fails the session comparison in Button2_Click.
        /// </summary>
        protected void Button4_Click(object sender, EventArgs e)
        {
            Administrator a = dc.Administrator.Where(x => x.Name == TextBox1.Text.Trim()).FirstOrDefault();
            Users u = dc.Users.Where(x => x.Name == TextBox1.Text.Trim()).FirstOrDefault();
            if (a == null && u == null)
            {
                Label1.Text = "用户名不存在";
                Label1.Visible = true;
                return;
            }
            if (a != null)
            {
               
                    if (a.Email == null || a.Email.Length == 0)
                    {
                        Label1.Text = "用户" + a.Name + "的Email未设置，无法找回密码，请联系管理员";
                        Label1.Visible = true;
                    }
                    else
                    {
                        try
                        {
                            string checkCode = getCheckCode();
                            rememberCheckCode(checkCode);
                            sendCheckCode(a.Email, checkCode);
                            Panel1.Visible = false;
                            Panel2.Visible = true;
                            Label2.Text = "已重新发送验证码，请登录" + a.Email + "获取，30分钟内有效。";
                            Label2.Visible = true;
                        }
                        catch (Exception ex)
                        {
                            Panel1.Visible = true;
                            Panel2.Visible = false;
                            Label1.Text = ex.Message;
                            Label1.Visible = true;
                        }
                    }
                    return;
            }
            if (u != null)
            {
                {
                    if (u.Email == null || u.Email.Length == 0)
                    {
                        Label1.Text = "用户" + u.Name + "的Email未设置，无法找回密码，请联系管理员";
                        Label1.Visible = true;
                    }
                    else
                    {
                        try
                        {
                            string checkCode = getCheckCode();
                            rememberCheckCode(checkCode);
                            sendCheckCode(u.Email, checkCode);
                            Panel1.Visible = false;
                            Panel2.Visible = true;
                            Label2.Text = "已重新发送验证码，请登录" + u.Email + "获取，30分钟内有效。";
                            Label2.Visible = true;
                        }
                        catch (Exception ex)
                        {
                            Panel1.Visible = true;
                            Panel2.Visible = false;
                            Label1.Text = ex.Message;
                            Label1.Visible = true;
                        }
                    }
                    return;
                }
            } 
        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            if (TextBox2.Text.Trim().Length == 0)
            {
                Label2.Text = "验证码不能为空";
                Label2.Visible = true;
                return;
            }
            // The table lookup only shows that some unexpired request issued this code; the
            // session comparison below ties it to this browser and this name.
            GetPasswordCheckCode g = dc.GetPasswordCheckCode.Where(x => x.CheckCode == TextBox2.Text.Trim()).FirstOrDefault();
            if (g == null)
            {
                Label2.Text = "验证码无效";
                Label2.Visible = true;
                return;
            }
            // This is the same 30-minute rule as in getCheckCode, so a code that has not been
            // purged yet is still refused once it is older than 30 minutes.
            if ((g.AddTime ?? DateTime.Now).AddMinutes(30) < DateTime.Now)
            {
                Label2.Text = "验证码已过期";
                Label2.Visible = true;
                return;
            }
            // Uses the static String.Equals, so a session with no stored code (null) yields a
            // mismatch rather than an exception. Both the code and the trimmed name must equal
            // what rememberCheckCode stored, so changing TextBox1 after requesting a code is
            // rejected.
            if (!String.Equals(Session["GetPasswordCheckCode"] as String, g.CheckCode) || !String.Equals(Session["GetPasswordName"] as String, TextBox1.Text.Trim()))
            {
                Label2.Text = "验证码无效";
                Label2.Visible = true;
                return;
            }
            // Only this value authorizes Button3_Click; Panel3 being visible is not enough.
            Session["GetPasswordVerifiedName"] = TextBox1.Text.Trim();
            Panel2.Visible = false;
            Panel3.Visible = true;
        }

        /// <summary>
        /// Both password boxes are trimmed before they are compared and saved, so leading and
        /// trailing spaces never become part of the password.
        /// </summary>
        protected void Button3_Click(object sender, EventArgs e)
        {
            if (TextBox3.Text.Trim().Length == 0 || TextBox4.Text.Trim().Length ==0)
            {
                Label3.Text = "新密码不能为空";
                Label3.Visible = true;
                return;
            }
            if (TextBox3.Text.Trim() != TextBox4.Text.Trim())
            {
                Label3.Text = "两次输入新密码不同，请重新输入";
                Label3.Visible = true;
                return;
            }
            String verifiedName = Session["GetPasswordVerifiedName"] as String;
            // The name must still match the one verified in Button2_Click; editing TextBox1 after
            // verification makes this step fail.
            if (verifiedName == null || verifiedName != TextBox1.Text.Trim())
            {
                Label3.Text = "验证码无效";
                Label3.Visible = true;
                return;
            }
            // The accounts are looked up again at this step, and, as in Button1_Click, an
            // Administrator record takes precedence over a Users record with the same name.
            Administrator a = dc.Administrator.Where(x => x.Name == TextBox1.Text.Trim()).FirstOrDefault();
            Users u = dc.Users.Where(x => x.Name == TextBox1.Text.Trim()).FirstOrDefault();
            if (a == null && u == null)
            {
                Label3.Text = "用户名不存在，请联系系统管理员";
                Label3.Visible = true;
                return;
            }
            if (a != null)
            {
                AutoWebClass.Membership.ModiAdminPassword(a, TextBox3.Text.Trim());
                // ErrorNum is reset so the counter on the account starts again from zero after the
                // reset, and the following SaveChanges persists it along with any other changes
                // tracked on the entity.
                a.ErrorNum = 0;
                dc.SaveChanges();
                forgetCheckCode();
                Label3.Text = "用户名密码修改成功，请登录";
                Label3.Visible = true;
                // The inputs are disabled so the form cannot be submitted again; the session keys
                // have already been cleared, so a resubmission would fail the verified-name check
                // anyway.
                TextBox3.Enabled = false;
                TextBox4.Enabled = false;
                Button3.Enabled = false;
                return;
            }
            if (u != null)
            {
                AutoWebClass.Membership.ModiPassword(u, TextBox3.Text.Trim());
                u.ErrorNum = 0;
                dc.SaveChanges();
                forgetCheckCode();
                Label3.Text = "用户名密码修改成功，请登录";
                Label3.Visible = true;
                TextBox3.Enabled = false;
                TextBox4.Enabled = false;
                Button3.Enabled = false;
                return;
            }
        }
    }
}
