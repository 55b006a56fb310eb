/*
 * Adds a text advertisement, for super administrators only. Button1_Click checks the content
 * length against the maximum entered in TextBox3, and checks the link's length and scheme when a
 * link is given. Only when these pass does it save the record, set the new row's Xuhao to its Id
 * in a second save and return to the list.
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
using AutoWebClass;

namespace AutoWebSite.Admin
{
    public partial class AdvertisementWordAdd : System.Web.UI.Page
    {
        //声明数据上下文对象
        AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());

        protected void Page_Load(object sender, EventArgs e)
        {

            // Response.End stops the request for any IfMaster value other than true.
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
            // Length is counted in characters after trimming, so content of exactly the maximum
            // passes; Convert.ToInt32 throws on non-numeric text.
            if (TextBox4.Text.Trim().Length > Convert.ToInt32(TextBox3.Text.Trim()))
            {
                ScriptManager.RegisterStartupScript(Button2, Button2.GetType(), "Alt1", "alert('内容长度大于最大字数，请修改后重新提交');", true);
            }
            else
            {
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
                //创建一个广告文字对象
                AdvertisementWord w = new AdvertisementWord();
                w.Title = TextBox1.Text.Trim();
                w.Groupby = TextBox2.Text.Trim();
                w.MaxWord = Convert.ToInt32(TextBox3.Text.Trim());
                w.Contents = TextBox4.Text.Trim();
                w.Url = TextBox5.Text.Trim();
                dc.AddToAdvertisementWord(w);
                dc.SaveChanges();

                //处理序号
                AdvertisementWord aw = dc.AdvertisementWord.OrderByDescending(a => a.Id).FirstOrDefault();
                if (aw != null)
                {
                    aw.Xuhao = aw.Id;
                    dc.SaveChanges();
                }

                Response.Redirect("AdvertisementWordList.aspx");
            }
        }
        protected void Button2_Click(object sender, EventArgs e)
        {
            Response.Redirect("AdvertisementWordList.aspx");
        }
    }
}
