/*
 * Lets a master administrator view and set the permission flags one role has over one target, and
 * save them as a RoleRule row. The target is chosen in the query string by a table number plus a
 * record id. Page_Load runs on every request: it rejects non-master users, parses Page, RoleId,
 * TableEunm and RecordId into fields, checks that the role and the target record exist, captions
 * the target, and enables or shows the radio buttons that suit the table number. On the first
 * request only, it copies an existing rule's flags into the radio pairs. Button1_Click writes the
 * pairs back into a new or existing RoleRule, saves it and returns to RoleRuleList.aspx, while
 * Button2_Click returns without saving.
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

namespace AutoWebSite.Admin
{
    public partial class RoleRuleSet : System.Web.UI.Page
    {
        /// <summary>
        /// Entity context built from the AutoWebSiteConnectionString entry. ASP.NET makes a new
        /// page object, and so a new context, for each request, so Page_Load and Button1_Click
        /// share one context only within a single postback. If the entry is absent, the indexer
        /// returns null and ToString throws while the page is being constructed.
        /// </summary>
        private AutoWebSiteEntities dc = new AutoWebSiteEntities(System.Configuration.ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());

        /// <summary>
        /// These four fields are filled from the query string in Page_Load, which runs before the
        /// button click handlers in the page lifecycle, so both handlers see the parsed values.
        /// Each defaults to 0 when its parameter is missing or empty.
        /// </summary>
        private int roleId = 0;

        /// <summary>
        /// Page number of the rule list, carried through only so the redirects return to the same
        /// list page.
        /// </summary>
        private int page = 0;

        /// <summary>
        /// Table number of the target, keyed by the query-string name TableEunm: 0 and 1 look up a
        /// Channel, 2 to 4 an advertisement, and 5 to 7 take no record, as the switch in Page_Load
        /// shows.
        /// </summary>
        private int tableEunm = 0;

        /// <summary>
        /// Id of the target record; it must stay 0 when the table number is 5, 6 or 7.
        /// </summary>
        private int recordId = 0;

        /// <summary>
        /// Every failed check below calls Response.End, which stops the request by throwing
        /// ThreadAbortException, so no later step or click handler runs for that request.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            //操作限制仅限超级管理员
            if (DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.IfMaster != true)
            {
                //大括号里的在IE里是一个整体，用这个可以解决提示框提示一次后的死循环问题
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('仅限超级管理员操作');");
                Response.Write("</SCRIPT>");
                Response.End();
            }

            //检查参数
            if (Request.QueryString["Page"] == null || Request.QueryString["Page"].ToString().Length == 0)
            {
                page = 0;
            }
            else
            {
                // The pattern accepts only ASCII digits, so a minus sign or a space is rejected;
                // the empty case is already handled above.
                if (Regex.IsMatch(Request.QueryString["Page"].ToString(), "^[0-9]*$") == false)
                {
                    //大括号里的在IE里是一个整体，用这个可以解决提示框提示一次后的死循环问题
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('Page只能为数字');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    // A digit string too large for int, such as 3000000000, passes the pattern but
                    // makes Convert.ToInt32 throw OverflowException. The same holds for RoleId,
                    // TableEunm and RecordId below.
                    page = Convert.ToInt32(Request.QueryString["Page"].ToString());
                }
            }

            if (Request.QueryString["RoleId"] == null || Request.QueryString["RoleId"].ToString().Length == 0)
            {
                // A missing RoleId leaves 0, which is then looked up like any other id, so the
                // page only goes on if a Role with Id 0 exists.
                roleId = 0;
            }
            else
            {
                if (Regex.IsMatch(Request.QueryString["RoleId"].ToString(), "^[0-9]*$") == false)
                {
                    //大括号里的在IE里是一个整体，用这个可以解决提示框提示一次后的死循环问题
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('RoleId只能为数字');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    roleId = Convert.ToInt32(Request.QueryString["RoleId"].ToString());
                }
            }

            if (Request.QueryString["TableEunm"] == null || Request.QueryString["TableEunm"].ToString().Length == 0)
            {
                tableEunm = 0;
            }
            else
            {
                if (Regex.IsMatch(Request.QueryString["TableEunm"].ToString(), "^[0-9]*$") == false)
                {
                    //大括号里的在IE里是一个整体，用这个可以解决提示框提示一次后的死循环问题
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('TableEunm只能为数字');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    // Any digit string is accepted here, so a value above 7 gets through to the
                    // switch below.
                    tableEunm = Convert.ToInt32(Request.QueryString["TableEunm"].ToString());
                }
            }

            if (Request.QueryString["RecordId"] == null || Request.QueryString["RecordId"].ToString().Length == 0)
            {
                recordId = 0;
            }
            else
            {
                if (Regex.IsMatch(Request.QueryString["RecordId"].ToString(), "^[0-9]*$") == false)
                {
                    //大括号里的在IE里是一个整体，用这个可以解决提示框提示一次后的死循环问题
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('RecordId只能为数字');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    recordId = Convert.ToInt32(Request.QueryString["RecordId"].ToString());
                }
            }

            //检查参数有效性
            Role role = dc.Role.Where(w => w.Id == roleId).FirstOrDefault();
            if (role == null)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('RoleId=" + roleId.ToString() + "不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            else
            {
                Label1.Text = role.Title;
            }

            // Table numbers 5, 6 and 7 have no per-record target, so any nonzero RecordId is
            // rejected; for example TableEunm=6&RecordId=3 ends with the mismatch alert.
            if (tableEunm == 5 || tableEunm == 6 || tableEunm == 7)
            {
                if (recordId != 0)
                {
                    //大括号里的在IE里是一个整体，用这个可以解决提示框提示一次后的死循环问题
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('TableEunm=" + tableEunm.ToString() + "与RecordId=" + recordId.ToString() + "不匹配');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
            }

            Channel channel;
            // Sets Label2 to a caption for the table number and, for 0 to 4, checks that RecordId
            // names an existing row, appending its title. A number above 7 reaches default, which
            // leaves Label2 untouched and checks no record, while the rest of Page_Load still runs
            // with that number.
            switch (tableEunm)
            {
                case 0:
                    Label2.Text = "频道";

                    // With RecordId omitted this looks up Channel Id 0, so a missing id only
                    // passes if such a row exists.
                    channel = dc.Channel.Where(c => c.Id == recordId).FirstOrDefault();
                    if (channel == null)
                    {
                        Response.Write("<SCRIPT language=JavaScript>");
                        Response.Write("alert('Channel.Id=" + recordId.ToString() + "不存在');");
                        Response.Write("</SCRIPT>");
                        Response.End();
                    }
                    else
                    {
                        Label2.Text += "(" + channel.Title + ")";
                    }

                    break;
                case 1:
                    Label2.Text = "信息";

                    // Table 1 also keys on a Channel id, so the caption names the record as the
                    // owning channel; RecordId=12 for a channel titled News appends (所属频道:News).
                    channel = dc.Channel.Where(c => c.Id == recordId).FirstOrDefault();
                    if (channel == null)
                    {
                        Response.Write("<SCRIPT language=JavaScript>");
                        Response.Write("alert('Channel.Id=" + recordId.ToString() + "不存在');");
                        Response.Write("</SCRIPT>");
                        Response.End();
                    }
                    else
                    {
                        Label2.Text += "(所属频道:" + channel.Title + ")";
                    }

                    break;
                case 2:
                    Label2.Text = "文字广告";

                    AdvertisementWord advert = dc.AdvertisementWord.Where(c => c.Id == recordId).FirstOrDefault();
                    if (advert == null)
                    {
                        Response.Write("<SCRIPT language=JavaScript>");
                        Response.Write("alert('AdvertisementWord.Id=" + recordId.ToString() + "不存在');");
                        Response.Write("</SCRIPT>");
                        Response.End();
                    }
                    else
                    {
                        Label2.Text += "(" + advert.Title + ")";
                    }

                    break;
                case 3:
                    Label2.Text = "图片广告";

                    AdvertisementImage advertImage = dc.AdvertisementImage.Where(c => c.Id == recordId).FirstOrDefault();
                    if (advertImage == null)
                    {
                        Response.Write("<SCRIPT language=JavaScript>");
                        Response.Write("alert('AdvertisementImage.Id=" + recordId.ToString() + "不存在');");
                        Response.Write("</SCRIPT>");
                        Response.End();
                    }
                    else
                    {
                        Label2.Text += "(" + advertImage.Title + ")";
                    }

                    break;
                case 4:
                    Label2.Text = "视频广告";

                    AdvertisementVideo advertVideo = dc.AdvertisementVideo.Where(c => c.Id == recordId).FirstOrDefault();
                    if (advertVideo == null)
                    {
                        Response.Write("<SCRIPT language=JavaScript>");
                        Response.Write("alert('AdvertisementVideo.Id=" + recordId.ToString() + "不存在');");
                        Response.Write("</SCRIPT>");
                        Response.End();
                    }
                    else
                    {
                        Label2.Text += "(" + advertVideo.Title + ")";
                    }

                    break;
                // Tables 5 to 7 only get a caption, since RecordId was already forced to 0 above.
                case 5:
                    Label2.Text = "会员";
                    break;
                case 6:
                    Label2.Text = "站点配置";
                    break;
                case 7:
                    Label2.Text = "订单";
                    break;
                default:
                    break;
            }

            //广告、站点配置和订单的相关人员只做只读处理
            if (tableEunm == 2 || tableEunm == 3 || tableEunm == 4 || tableEunm == 6 || tableEunm == 7)
            {
                // This block sits outside the IsPostBack test, so on every request, postbacks
                // included, the insert pair (3/4) and delete pair (7/8) are disabled and their
                // second button is set checked.
                RadioButton3.Enabled = false;
                RadioButton4.Checked = true;
                RadioButton4.Enabled = false;

                RadioButton7.Enabled = false;
                RadioButton8.Checked = true;
                RadioButton8.Enabled = false;
            }

            //只有信息才显示审核权限
            if (tableEunm == 1 )
            {
                // The check (9/10) and lock (11/12) pairs and their labels are shown only for
                // table 1, and Button1_Click reads them only for table 1 as well.
                Label3.Visible = true;
                Label4.Visible = true;
                RadioButton9.Visible = true;
                RadioButton10.Visible = true;
                RadioButton11.Visible = true;
                RadioButton12.Visible = true;
            }

            // Stored flags are restored only on the first request, so on a postback the buttons
            // keep what the user chose. The rule is matched on role, table number and record id
            // together; if no row matches, this block checks no button.
            if (this.Page.IsPostBack == false)
            {
                RoleRule roleRule = dc.RoleRule.Where(r => r.RoleId == roleId && r.TableEnum == tableEunm && r.RecordId == recordId).FirstOrDefault();
                if (roleRule != null)
                {
                    // Each stored flag picks one button of its pair: a value equal to true checks
                    // the first, anything else checks the second.
                    if (roleRule.SelectTo == true)
                    {
                        RadioButton1.Checked = true;
                    }
                    else
                    {
                        RadioButton2.Checked = true;
                    }

                    if (roleRule.InsertTo == true)
                    {
                        RadioButton3.Checked = true;
                    }
                    else
                    {
                        RadioButton4.Checked = true;
                    }

                    if (roleRule.UpdateTo == true)
                    {
                        RadioButton5.Checked = true;
                    }
                    else
                    {
                        RadioButton6.Checked = true;
                    }

                    if (roleRule.DeleteTo == true)
                    {
                        RadioButton7.Checked = true;
                    }
                    else
                    {
                        RadioButton8.Checked = true;
                    }

                    if (tableEunm == 1)
                    {//信息的特有权限
                        if (roleRule.CheckTo == true)
                        {
                            RadioButton9.Checked = true;
                        }
                        else
                        {
                            RadioButton10.Checked = true;
                        }

                        if (roleRule.LockTo == true)
                        {
                            RadioButton11.Checked = true;
                        }
                        else
                        {
                            RadioButton12.Checked = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves the radio choices as this role's rule for the target, using the key fields
        /// Page_Load parsed on this same postback.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            // Goes on only if at least one of the first eight buttons is checked; otherwise
            // nothing is saved, there is no redirect and the page just renders again. The check
            // and lock buttons do not count toward this test.
            if (RadioButton1.Checked == true || RadioButton2.Checked == true || RadioButton3.Checked == true || RadioButton4.Checked == true || RadioButton5.Checked == true || RadioButton6.Checked == true || RadioButton7.Checked == true || RadioButton8.Checked == true)
            {
                // Same key as the lookup in Page_Load; if several rows match, FirstOrDefault takes
                // the first and only that one is changed.
                RoleRule roleRule = dc.RoleRule.Where(r => r.RoleId == roleId && r.TableEnum == tableEunm && r.RecordId == recordId).FirstOrDefault();
                if (roleRule == null)
                {//为null表示之前无记录，则需要insert
                    roleRule = new RoleRule();
                    roleRule.RoleId = roleId;
                    roleRule.TableEnum = tableEunm;
                    roleRule.RecordId = recordId;

                    // Each pair is read by two separate tests. If neither button is checked, the
                    // flag keeps whatever value a new RoleRule starts with; if both are checked,
                    // the later test wins and stores false.
                    if (RadioButton1.Checked == true)
                    {
                        roleRule.SelectTo = true;
                    }
                    if (RadioButton2.Checked == true)
                    {
                        roleRule.SelectTo = false;
                    }
                    if (RadioButton3.Checked == true)
                    {
                        roleRule.InsertTo = true;
                    }
                    if (RadioButton4.Checked == true)
                    {
                        roleRule.InsertTo = false;
                    }
                    if (RadioButton5.Checked == true)
                    {
                        roleRule.UpdateTo = true;
                    }
                    if (RadioButton6.Checked == true)
                    {
                        roleRule.UpdateTo = false;
                    }
                    if (RadioButton7.Checked == true)
                    {
                        roleRule.DeleteTo = true;
                    }
                    if (RadioButton8.Checked == true)
                    {
                        roleRule.DeleteTo = false;
                    }
                    // Check and lock flags are set only for table 1, so for other tables they keep
                    // the new object's initial values.
                    if (tableEunm == 1)
                    {//如果是信息
                        if (RadioButton9.Checked == true)
                        {
                            roleRule.CheckTo = true;
                        }
                        if (RadioButton10.Checked == true)
                        {
                            roleRule.CheckTo = false;
                        }
                        if (RadioButton11.Checked == true)
                        {
                            roleRule.LockTo = true;
                        }
                        if (RadioButton12.Checked == true)
                        {
                            roleRule.LockTo = false;
                        }
                    }

                    // Queues the new row, which the shared SaveChanges call below writes.
                    dc.AddToRoleRule(roleRule);
                }
                else
                {
                    // The key fields get back the values the row was matched on, so they do not
                    // change.
                    roleRule.RoleId = roleId;
                    roleRule.TableEnum = tableEunm;
                    roleRule.RecordId = recordId;

                    // For an existing row, a pair with no checked button leaves its stored flag as
                    // it was; only a checked button overwrites it.
                    if (RadioButton1.Checked == true)
                    {
                        roleRule.SelectTo = true;
                    }
                    if (RadioButton2.Checked == true)
                    {
                        roleRule.SelectTo = false;
                    }
                    if (RadioButton3.Checked == true)
                    {
                        roleRule.InsertTo = true;
                    }
                    if (RadioButton4.Checked == true)
                    {
                        roleRule.InsertTo = false;
                    }
                    if (RadioButton5.Checked == true)
                    {
                        roleRule.UpdateTo = true;
                    }
                    if (RadioButton6.Checked == true)
                    {
                        roleRule.UpdateTo = false;
                    }
                    if (RadioButton7.Checked == true)
                    {
                        roleRule.DeleteTo = true;
                    }
                    if (RadioButton8.Checked == true)
                    {
                        roleRule.DeleteTo = false;
                    }
                    // For tables other than 1 the stored check and lock flags are left untouched.
                    if (tableEunm == 1)
                    {//如果是信息
                        if (RadioButton9.Checked == true)
                        {
                            roleRule.CheckTo = true;
                        }
                        if (RadioButton10.Checked == true)
                        {
                            roleRule.CheckTo = false;
                        }
                        if (RadioButton11.Checked == true)
                        {
                            roleRule.LockTo = true;
                        }
                        if (RadioButton12.Checked == true)
                        {
                            roleRule.LockTo = false;
                        }
                    }
                }

                // Writes the insert or update in one call; if it throws, the redirect below is not
                // reached.
                dc.SaveChanges();
                // Returns to the rule list with the same page number and the role id passed as Id;
                // Response.Redirect also ends this request.
                Response.Redirect("RoleRuleList.aspx?Page=" + page.ToString() + "&Id=" + roleId.ToString());
            }
        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            // Leaves without saving and keeps the list's page number and role, as the save path
            // does.
            Response.Redirect("RoleRuleList.aspx?Page=" + page.ToString() + "&Id=" + roleId.ToString());
        }
    }
}
