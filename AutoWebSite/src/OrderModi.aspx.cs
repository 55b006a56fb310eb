/*
 * Edits one order's contact fields and its paid and shipped flags, and shows its owner, details
 * and total; the page declares its own controls. Page_Load parses Page and Id, loads the order and
 * checks permission. On first load it fills the form, compares the stored total with the sum of
 * the detail lines, and binds the details grid. Button1_Click reloads the order, writes the form
 * values back and saves. Both buttons return to the order list at the saved page.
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
using System.Text.RegularExpressions;
using System.IO;

namespace AutoWebSite.Admin
{
    public class OrderModi : System.Web.UI.Page
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.TextBox TextBox1;
        protected global::System.Web.UI.WebControls.TextBox TextBox2;
        protected global::System.Web.UI.WebControls.TextBox TextBox3;
        protected global::System.Web.UI.WebControls.TextBox TextBox4;
        protected global::System.Web.UI.WebControls.TextBox TextBox5;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.RadioButton RadioButton1;
        protected global::System.Web.UI.WebControls.RadioButton RadioButton2;
        protected global::System.Web.UI.WebControls.RadioButton RadioButton3;
        protected global::System.Web.UI.WebControls.RadioButton RadioButton4;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.GridView GridView1;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::System.Web.UI.WebControls.Button Button2;

        AutoWebSiteEntities aw = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
        private int id = 0;
        private int page = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Page and Id follow the same rules: missing or empty gives 0, and text with
            // non-digits writes an alert and ends the response.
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
            Order o = aw.Order.Where(c => c.Id == id).FirstOrDefault();
            // Existence is checked before permission, so an unknown Id is reported as missing even
            // to a user without the right.
            if (o == null)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('" + "Order.Id=" + id.ToString() + "不存在" + "');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            if (DataAccess.RoleCheck(7, 0, 2, DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.Id, true) == false)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('对不起，您没有权限执行此项操作！');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            if (!this.Page.IsPostBack)
            {
                // The owner label stays empty when the order has no UserId or no user matches.
                // Label renders the anchor as HTML, with the name encoded.
                if (o.UserId.HasValue)
                {
                    Users user = aw.Users.Where(a => a.Id == o.UserId).FirstOrDefault();
                    if (user != null)
                    {
                        Label1.Text = "<a href=\"UserModi.aspx?Id=" + user.Id + "\" title=\"会员\">" + HttpUtility.HtmlEncode(user.Name) + "</a>";
                    }
                }
                TextBox1.Text = o.Name;
                TextBox2.Text = o.Address;
                TextBox3.Text = o.Postcode;
                TextBox4.Text = o.Tel;
                TextBox5.Text = o.Mobile;

                decimal iAmount = 0;
                foreach (OrderDetail od in o.OrderDetail)
                {
                    if (od.Price != null && od.Quantity != null)
                    {
                        iAmount += (decimal)od.Price * (decimal)od.Quantity;
                    }
                }
                Label2.Text = o.Money.ToString();
                // With Money 20 and that sum of 24.0, the label reads "20" followed by a link to
                // OrderTotalModi.aspx that carries Id and Page, so the total can be corrected.
                if (o.Money != iAmount)
                {
                    Label2.Text += " <a href=\"OrderTotalModi.aspx?Id=" + id.ToString() + "&Page=" + page.ToString() + "\" title=\"修改订单合计\">不等于明细价格之和：" + iAmount.ToString() + "</a>";
                }

                // Only a stored true selects RadioButton2 or RadioButton4; any other value selects
                // the first button of the pair.
                if (o.Payed == true)
                {
                    RadioButton2.Checked = true;
                }
                else
                {
                    RadioButton1.Checked = true;
                }
                if (o.Sended == true)
                {
                    RadioButton4.Checked = true;
                }
                else
                {
                    RadioButton3.Checked = true;
                }
                Label3.Text = o.AddTime.ToString();

                // The details are loaded into a list and bound only on the first load; postbacks
                // redraw the grid from view state.
                GridView1.DataSource = o.OrderDetail.ToList();
                GridView1.DataBind();
            }
        }

        /// <summary>
        /// PreInit is the last point where Theme may be set. The cookie's theme is applied only
        /// when its folder exists, and any exception leaves the default theme.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {

            HttpCookie myCookie = Request.Cookies["Preferences"];
            if (myCookie != null)
            {
                try
                {
                    DirectoryInfo TempDirectoryInfo = new DirectoryInfo(Server.MapPath("/App_Themes/" + myCookie["Theme"].ToString()));
                    if (TempDirectoryInfo.Exists)
                    {
                        this.Page.Theme = myCookie["Theme"];
                    }
                }
                catch
                {

                }
            }
        }
        protected void Button2_Click(object sender, EventArgs e)
        {
            Response.Redirect("OrderList.aspx?Page=" + this.page.ToString());
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            // The order is loaded again because each postback builds a new context. Page_Load has
            // already rechecked existence and permission before this handler runs.
            Order o = aw.Order.Where(c => c.Id == id).FirstOrDefault();
            if (o == null)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('" + "Order.Id=" + id.ToString() + "不存在" + "');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            o.Name = TextBox1.Text;
            o.Address = TextBox2.Text;
            o.Postcode = TextBox3.Text;
            o.Tel = TextBox4.Text;
            o.Mobile = TextBox5.Text;
            // Each flag is taken from the second button of its pair, so if neither button is
            // checked the flag is saved as false.
            o.Payed = RadioButton2.Checked;
            o.Sended = RadioButton4.Checked;
            // One SaveChanges call writes all edited fields together before the redirect.
            aw.SaveChanges();
            Response.Redirect("OrderList.aspx?Page=" + this.page.ToString());
        }
    }
}
