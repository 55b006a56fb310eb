/*
 * Lets an administrator edit one channel, chosen by the Id query value, and manage the extension
 * fields attached to it. Page_PreInit applies a theme from a cookie. Page_Load then parses Id into
 * the id field and checks permissions. On the first request only, it fills the title, order
 * number, kind and type controls, renders each extension field kind as HTML links in a label, and
 * builds tree fields into TreeView controls through the recursive getTree. On postback,
 * Button1_Click reloads the channel through the shared dc context, copies the form values into it
 * and saves. The id field is set by Page_Load, and Button1_Click and HideExtendSet read it
 * afterwards.
 */
using System;
using System.Data;
using System.Configuration;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text.RegularExpressions;
using System.Linq.Expressions;
using AutoWebClass;

namespace AutoWebSite.Admin
{
    /// <summary>
    /// ASP.NET creates a new instance of this page for each request, so the id and dc fields live
    /// for one request only.
    /// </summary>
    public class ChannelSet : System.Web.UI.Page
    {
        /// <summary>
        /// ASP.NET binds these fields to the markup controls with the same ID. TextBox3 holds the
        /// title, TextBox4 the order number, DropDownList1 the channel kind, DropDownList2 the
        /// channel type, Label1 to Label11 the extension field lists and content1 the channel body.
        /// </summary>
        protected HtmlForm form1;
        protected TextBox TextBox3;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected TextBox TextBox4;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected RangeValidator RangeValidator1;
        protected DropDownList DropDownList1;
        protected DropDownList DropDownList2;
        protected Label Label1;
        protected Label Label2;
        protected Label Label3;
        protected Label Label4;
        protected Label Label5;
        protected Label Label6;
        protected Label Label7;
        protected Label Label8;
        protected Label Label9;
        protected Label Label10;
        protected Label Label11;
        protected Panel PanelTree;
        protected HtmlTextArea content1;
        protected Button Button1;
        protected Button Button2;
        protected ValidationSummary ValidationSummary1;

        /// <summary>
        /// Parsed again from the Id query value on every request, postbacks included; 0 stands for
        /// a missing or empty value.
        /// </summary>
        int id = 0;
        /// <summary>
        /// One entity context per page instance, so Button1_Click saves entities loaded through the
        /// same context. If the named connection string is absent, the indexer yields null and
        /// ToString throws while the page is being constructed.
        /// </summary>
        AutoWebSiteEntities dc = new AutoWebSiteEntities(System.Configuration.ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
        protected void Page_Load(object sender, EventArgs e)
        {
            //验证Id有效性
            if (Request.QueryString["Id"] == null || Request.QueryString["Id"].ToString().Length == 0)
            {
                // An absent or empty Id becomes 0, which still goes through the permission check
                // below and is then refused on a first request.
                id = 0;
            }
            else
            {
                //是否是数字
                if (!System.Text.RegularExpressions.Regex.IsMatch(Request.QueryString["Id"].ToString(), @"^[0-9]*$"))
                {
                    // Response.End stops the page by throwing ThreadAbortException, so nothing
                    // after this block runs for a non-numeric Id; the written script only shows a
                    // browser alert.
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('Id只能为数字');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    // The pattern admits only digits, but a digit string above Int32.MaxValue
                    // still passes it, and then Convert.ToInt32 throws OverflowException.
                    id = Convert.ToInt32(Request.QueryString["Id"].ToString());
                }
            }
            //无效则退出
            if (!DataAccess.RoleCheck(0, id, 0, DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.Id, true) && !DataAccess.RoleCheck(0, id, 2, DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.Id, true))
            {
                // Access needs either of two RoleCheck results for this channel and the signed-in
                // administrator. The two calls differ only in the third argument, 0 or 2, and
                // Button1_Click accepts only the 2 form.
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('对不起，您没有权限执行此项操作！');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            //对页面控件初始化
            if (!this.Page.IsPostBack)
            {
                //验证频道Id有效性
                if (id == 0)
                {
                    // On a first request, id 0 means no channel was given; the alert echoes it,
                    // and Response.End stops before any control is filled.
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('Id=" + id.ToString() + "不存在');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    // First throws InvalidOperationException when no channel has this id, so an
                    // unknown numeric Id ends in an exception rather than an alert.
                    Channel channel = dc.Channel.Where(c => c.Id == id).First();
                    TextBox3.Text = channel.Title;
                    // When no order number is stored, the channel's own Id is shown instead.
                    // Saving without editing therefore writes that Id into Xuhao; for example,
                    // channel 14 with a null Xuhao gets Xuhao 14.
                    TextBox4.Text = channel.Xuhao == null ? channel.Id.ToString() : channel.Xuhao.ToString();
                    //文章型
                    ListItem li = new ListItem();
                    // The three kind options map the nullable ChannelKind: an empty value for
                    // null, and "true" and "false" for the two booleans. Button1_Click and
                    // DropDownList1_SelectedIndexChanged switch on exactly these strings, so a
                    // value changed here must change there too.
                    li.Value = "";
                    li.Text = "列表型(+简介)";
                    if (channel.ChannelKind == null)
                        li.Selected = true;
                    DropDownList1.Items.Add(li);
                    //子栏目型
                    ListItem li2 = new ListItem();
                    li2.Value = "true";
                    li2.Text = "列表型";
                    if (channel.ChannelKind == true && channel.ChannelKind != null)
                        li2.Selected = true;
                    DropDownList1.Items.Add(li2);
                    //内容型
                    ListItem li3 = new ListItem();
                    li3.Value = "false";
                    li3.Text = "简介型";
                    if (channel.ChannelKind == false && channel.ChannelKind != null)
                        li3.Selected = true;
                    DropDownList1.Items.Add(li3);
                    // Item values 0, 1 and 2 are the ChannelType numbers, and Button1_Click
                    // converts the selected value back to an int. If ChannelType is null or
                    // outside 0 to 2, no item is marked Selected and the list falls back to its
                    // first item, 0.
                    for (int i = 0; i < 3; i++)
                    {
                        ListItem li_t = new ListItem();
                        li_t.Value = i.ToString();
                        switch (i)
                        {
                            case 0:
                                li_t.Text = "网站频道";
                                break;
                            case 1:
                                li_t.Text = "留言板";
                                break;
                            case 2:
                                li_t.Text = "自定义表单";
                                break;
                        }
                        if (channel.ChannelType == i && channel.ChannelType != null)
                            li_t.Selected = true;
                        DropDownList2.Items.Add(li_t);
                    }

                    #region 文本框处理
                    // Each extension kind follows the same pattern. First comes an add link, then
                    // one line per relation row of this channel, newest relation first by
                    // descending Id, with edit and delete links carrying the channel Id and the
                    // field's own Id. Titles are HTML-encoded because a Label writes its Text as
                    // raw markup.
                    Label1.Text = "[<a href=\"ExtendTextAdd.aspx?ChannelId=" + id.ToString() + "\">添加扩展字段</a>]";
                    List<Relation_Channel_ExtendText> rcet = dc.Relation_Channel_ExtendText.Where(t => t.ChannelId == id).OrderByDescending(c => c.Id).ToList();
                    foreach (Relation_Channel_ExtendText rct in rcet)
                    {
                        Label1.Text += "<br />" + HttpUtility.HtmlEncode(rct.ExtendText.Title) + "&nbsp;&nbsp;&nbsp;[<a href=\"ExtendTextModi.aspx?ChannelId=" + id.ToString() + "&Id=" + rct.ExtendTextId.ToString() + "\">修改</a>]" + "[<a href=\"ExtendTextDel.aspx?ChannelId=" + id.ToString() + "&Id=" + rct.ExtendTextId.ToString() + "\">删除</a>]";
                    }
                    #endregion
                    #region 文本域处理
                    // Textarea fields use the same layout as the text fields above, with their own
                    // pages.
                    Label2.Text = "[<a href=\"ExtendTextareaAdd.aspx?ChannelId=" + id.ToString() + "\">添加扩展字段</a>]";
                    List<Relation_Channel_ExtendTextarea> rcety = dc.Relation_Channel_ExtendTextarea.Where(t => t.ChannelId == id).OrderByDescending(c => c.Id).ToList();
                    foreach (Relation_Channel_ExtendTextarea rcty in rcety)
                    {
                        Label2.Text += "<br />" + HttpUtility.HtmlEncode(rcty.ExtendTextarea.Title) + "&nbsp;&nbsp;&nbsp;[<a href=\"ExtendTextareaModi.aspx?ChannelId=" + id.ToString() + "&Id=" + rcty.ExtendTextareaId.ToString() + "\">修改</a>]" + "[<a href=\"ExtendTextareaDel.aspx?ChannelId=" + id.ToString() + "&Id=" + rcty.ExtendTextareaId.ToString() + "\">删除</a>]";
                    }
                    #endregion
                    #region 数值处理
                    // Number fields use the same layout, with their own pages.
                    Label3.Text = "[<a href=\"ExtendIntAdd.aspx?ChannelId=" + id.ToString() + "\">添加扩展字段</a>]";
                    List<Relation_Channel_ExtendInt> rcen = dc.Relation_Channel_ExtendInt.Where(t => t.ChannelId == id).OrderByDescending(c => c.Id).ToList();
                    foreach (Relation_Channel_ExtendInt rcn in rcen)
                    {
                        Label3.Text += "<br />" + HttpUtility.HtmlEncode(rcn.ExtendInt.Title) + "&nbsp;&nbsp;&nbsp;[<a href=\"ExtendIntModi.aspx?ChannelId=" + id.ToString() + "&Id=" + rcn.ExtendIntId.ToString() + "\">修改</a>]" + "[<a href=\"ExtendIntDel.aspx?ChannelId=" + id.ToString() + "&Id=" + rcn.ExtendIntId.ToString() + "\">删除</a>]";
                    }
                    #endregion
                    #region 金额处理
                    // Money fields use the same layout, with their own pages.
                    Label4.Text = "[<a href=\"ExtendMoneyAdd.aspx?ChannelId=" + id.ToString() + "\">添加扩展字段</a>]";
                    List<Relation_Channel_ExtendMoney> rcem = dc.Relation_Channel_ExtendMoney.Where(t => t.ChannelId == id).OrderByDescending(c => c.Id).ToList();
                    foreach (Relation_Channel_ExtendMoney rem in rcem)
                    {
                        Label4.Text += "<br />" + HttpUtility.HtmlEncode(rem.ExtendMoney.Title) + "&nbsp;&nbsp;&nbsp;[<a href=\"ExtendMoneyModi.aspx?ChannelId=" + id.ToString() + "&Id=" + rem.ExtendMoneyId.ToString() + "\">修改</a>]" + "[<a href=\"ExtendMoneyDel.aspx?ChannelId=" + id.ToString() + "&Id=" + rem.ExtendMoneyId.ToString() + "\">删除</a>]";
                    }
                    #endregion
                    #region 日期时间处理
                    // Date and time fields use the same layout, with their own pages.
                    Label5.Text = "[<a href=\"ExtendDateAdd.aspx?ChannelId=" + id.ToString() + "\">添加扩展字段</a>]";
                    List<Relation_Channel_ExtendDate> rced = dc.Relation_Channel_ExtendDate.Where(t => t.ChannelId == id).OrderByDescending(c => c.Id).ToList();
                    foreach (Relation_Channel_ExtendDate rd in rced)
                    {
                        Label5.Text += "<br />" + HttpUtility.HtmlEncode(rd.ExtendDate.Title) + "&nbsp;&nbsp;&nbsp;[<a href=\"ExtendDateModi.aspx?ChannelId=" + id.ToString() + "&Id=" + rd.ExtendDateId.ToString() + "\">修改</a>]" + "[<a href=\"ExtendDateDel.aspx?ChannelId=" + id.ToString() + "&Id=" + rd.ExtendDateId.ToString() + "\">删除</a>]";
                    }
                    #endregion
                    #region 图片上传处理
                    // Picture fields use the same layout, with their own pages.
                    Label6.Text = "[<a href=\"ExtendPictureAdd.aspx?ChannelId=" + id.ToString() + "\">添加扩展字段</a>]";
                    List<Relation_Channel_ExtendPicture> recp = dc.Relation_Channel_ExtendPicture.Where(t => t.ChannelId == id).OrderByDescending(c => c.Id).ToList();
                    foreach (Relation_Channel_ExtendPicture rp in recp)
                    {
                        Label6.Text += "<br />" + HttpUtility.HtmlEncode(rp.ExtendPicture.Title) + "&nbsp;&nbsp;&nbsp;[<a href=\"ExtendPictureModi.aspx?ChannelId=" + id.ToString() + "&Id=" + rp.ExtendPictureId.ToString() + "\">修改</a>]" + "[<a href=\"ExtendPictureDel.aspx?ChannelId=" + id.ToString() + "&Id=" + rp.ExtendPictureId.ToString() + "\">删除</a>]";
                    }
                    #endregion
                    #region 附件上传处理
                    // Attachment fields use the same layout, with their own pages.
                    Label7.Text = "[<a href=\"ExtendAttachmentAdd.aspx?ChannelId=" + id.ToString() + "\">添加扩展字段</a>]";
                    List<Relation_Channel_ExtendAttachment> reca = dc.Relation_Channel_ExtendAttachment.Where(t => t.ChannelId == id).OrderByDescending(c => c.Id).ToList();
                    foreach (Relation_Channel_ExtendAttachment ra in reca)
                    {
                        Label7.Text += "<br />" + HttpUtility.HtmlEncode(ra.ExtendAttachment.Title) + "&nbsp;&nbsp;&nbsp;[<a href=\"ExtendAttachmentModi.aspx?ChannelId=" + id.ToString() + "&Id=" + ra.ExtendAttachmentId.ToString() + "\">修改</a>]" + "[<a href=\"ExtendAttachmentDel.aspx?ChannelId=" + id.ToString() + "&Id=" + ra.ExtendAttachmentId.ToString() + "\">删除</a>]";
                    }
                    #endregion
                    #region 复选选择处理
                    Label8.Text = "[<a href=\"ExtendRadioAdd.aspx?ChannelId=" + id.ToString() + "\">添加扩展字段</a>]";
                    List<Relation_Channel_ExtendRadio> recr = dc.Relation_Channel_ExtendRadio.Where(t => t.ChannelId == id).OrderByDescending(c => c.Id).ToList();
                    foreach (Relation_Channel_ExtendRadio rr in recr)
                    {
                        // The field links pass the ExtendRadio Id as Id, the Id that the field
                        // pages read; the option links below pass the same Id as ExtendId.
                        Label8.Text += "<br />" + HttpUtility.HtmlEncode(rr.ExtendRadio.Title) + "&nbsp;&nbsp;&nbsp;[<a href=\"ExtendRadioItemAdd.aspx?ChannelId=" + id.ToString() + "&Id=" + rr.ExtendRadioId.ToString() + "\">添加选择项</a>]" + "[<a href=\"ExtendRadioModi.aspx?ChannelId=" + id.ToString() + "&Id=" + rr.ExtendRadioId.ToString() + "\">修改</a>]" + "[<a href=\"ExtendRadioDel.aspx?ChannelId=" + id.ToString() + "&Id=" + rr.ExtendRadioId.ToString() + "\">删除</a>]";
                        //处理radio的选择项
                        if (rr.ExtendRadio.ExtendRadioItem.Count > 0)
                        {
                            // The └ marker line is added only when the field has options. The
                            // options are then written side by side on that line, newest option
                            // first.
                            Label8.Text += "<br />&nbsp;&nbsp;&nbsp;└";
                            foreach (AutoWebClass.ExtendRadioItem item in rr.ExtendRadio.ExtendRadioItem.OrderByDescending(r => r.Id))
                            {
                                Label8.Text += HttpUtility.HtmlEncode(item.ItemName) + "&nbsp;[<a href=\"ExtendRadioItemModi.aspx?ExtendId=" + rr.ExtendRadio.Id.ToString() + "&ItemId=" + item.Id.ToString() + "\">修改</a>]" + "[<a href=\"ExtendRadioItemDel.aspx?ExtendId=" + rr.ExtendRadio.Id.ToString() + "&ItemId=" + item.Id.ToString() + "\">删除</a>]&nbsp;&nbsp;&nbsp;";
                            }
                        }
                    }
                    #endregion
                    #region 多选选择处理
                    Label9.Text = "[<a href=\"ExtendCheckAdd.aspx?ChannelId=" + id.ToString() + "\">添加扩展字段</a>]";
                    List<Relation_Channel_ExtendCheck> recc = dc.Relation_Channel_ExtendCheck.Where(t => t.ChannelId == id).OrderByDescending(c => c.Id).ToList();
                    foreach (Relation_Channel_ExtendCheck rc in recc)
                    {
                        // Checkbox fields repeat the radio layout: an extra add-option link per
                        // field, and an option line only when options exist.
                        Label9.Text += "<br />" + HttpUtility.HtmlEncode(rc.ExtendCheck.Title) + "&nbsp;&nbsp;&nbsp;[<a href=\"ExtendCheckItemAdd.aspx?ChannelId=" + id.ToString() + "&Id=" + rc.ExtendCheckId.ToString() + "\">添加选择项</a>]" + "[<a href=\"ExtendCheckModi.aspx?ChannelId=" + id.ToString() + "&Id=" + rc.ExtendCheckId.ToString() + "\">修改</a>]" + "[<a href=\"ExtendCheckDel.aspx?ChannelId=" + id.ToString() + "&Id=" + rc.ExtendCheckId.ToString() + "\">删除</a>]";
                        //处理checkbox的选择项
                        if (rc.ExtendCheck.ExtendCheckItem.Count > 0)
                        {
                            Label9.Text += "<br />&nbsp;&nbsp;&nbsp;└";
                            foreach (AutoWebClass.ExtendCheckItem item in rc.ExtendCheck.ExtendCheckItem.OrderByDescending(r => r.Id))
                            {
                                Label9.Text += HttpUtility.HtmlEncode(item.ItemName) + "&nbsp;[<a href=\"ExtendCheckItemModi.aspx?ExtendId=" + rc.ExtendCheck.Id.ToString() + "&ItemId=" + item.Id.ToString() + "\">修改</a>]" + "[<a href=\"ExtendCheckItemDel.aspx?ExtendId=" + rc.ExtendCheck.Id.ToString() + "&ItemId=" + item.Id.ToString() + "\">删除</a>]&nbsp;&nbsp;&nbsp;";
                            }
                        }
                    }
                    #endregion
                    #region 下拉选择处理
                    Label10.Text = "[<a href=\"ExtendDropAdd.aspx?ChannelId=" + id.ToString() + "\">添加扩展字段</a>]";
                    List<Relation_Channel_ExtendDrop> recdr = dc.Relation_Channel_ExtendDrop.Where(t => t.ChannelId == id).OrderByDescending(c => c.Id).ToList();
                    foreach (Relation_Channel_ExtendDrop rdr in recdr)
                    {
                        // Dropdown fields repeat the radio layout, with their own option pages.
                        Label10.Text += "<br />" + HttpUtility.HtmlEncode(rdr.ExtendDrop.Title) + "&nbsp;&nbsp;&nbsp;[<a href=\"ExtendDropItemAdd.aspx?ChannelId=" + id.ToString() + "&Id=" + rdr.ExtendDropId.ToString() + "\">添加选择项</a>]" + "[<a href=\"ExtendDropModi.aspx?ChannelId=" + id.ToString() + "&Id=" + rdr.ExtendDropId.ToString() + "\">修改</a>]" + "[<a href=\"ExtendDropDel.aspx?ChannelId=" + id.ToString() + "&Id=" + rdr.ExtendDropId.ToString() + "\">删除</a>]";
                        //处理下拉的选择项
                        if (rdr.ExtendDrop.ExtendDropItem.Count > 0)
                        {
                            Label10.Text += "<br />&nbsp;&nbsp;&nbsp;└";
                            foreach (AutoWebClass.ExtendDropItem item in rdr.ExtendDrop.ExtendDropItem.OrderByDescending(r => r.Id))
                            {
                                Label10.Text += HttpUtility.HtmlEncode(item.ItemName) + "&nbsp;[<a href=\"ExtendDropItemModi.aspx?ExtendId=" + rdr.ExtendDrop.Id.ToString() + "&ItemId=" + item.Id.ToString() + "\">修改</a>]" + "[<a href=\"ExtendDropItemDel.aspx?ExtendId=" + rdr.ExtendDrop.Id.ToString() + "&ItemId=" + item.Id.ToString() + "\">删除</a>]&nbsp;&nbsp;&nbsp;";
                            }
                        }
                    }
                    #endregion
                    #region 树型选择处理
                    Label11.Text = "[<a href=\"ExtendTreeAdd.aspx?ChannelId=" + id.ToString() + "\">添加扩展字段</a>]";
                    // As in the other sections, the field links pass the field's own Id
                    // (ExtendTreeId), not the relation row Id.
                    foreach (Relation_Channel_ExtendTree ret in dc.Relation_Channel_ExtendTree.Where(t => t.ChannelId == id).OrderByDescending(c => c.Id))
                    {
                        // One TreeView is built per tree field and added to PanelTree. Its ID
                        // includes the field Id, so several tree fields get distinct control IDs.
                        TreeView treeView = new TreeView();
                        treeView.ID = "ExtendTree" + ret.ExtendTreeId;
                        //全部展开
                        treeView.ExpandAll();
                        treeView.ShowLines = true;
                        // The top node is the field itself, with the field Id as its Value.
                        // Setting NavigateUrl to "#" puts the node in link mode, so clicking it
                        // does not post back, and the embedded links do the navigation.
                        TreeNode treeNode = new TreeNode();
                        treeNode.Value = ret.ExtendTreeId.ToString();
                        treeNode.NavigateUrl = "#";
                        treeNode.Text = HttpUtility.HtmlEncode(ret.ExtendTree.Title) + "&nbsp;&nbsp;&nbsp;[<a href=\"ExtendTreeItemAdd.aspx?ExtendId=" + ret.ExtendTreeId + "\">添加子节点</a>]" + "[<a href=\"ExtendTreeModi.aspx?ChannelId=" + id.ToString() + "&Id=" + ret.ExtendTreeId.ToString() + "\">修改</a>]" + "[<a href=\"ExtendTreeDel.aspx?ChannelId=" + id.ToString() + "&Id=" + ret.ExtendTreeId.ToString() + "\">删除</a>]";
                        //对结点排序并添加结点
                        treeView.Nodes.Add(treeNode);
                        //递归结点数组
                        //排序根结点
                        foreach (var et in dc.ExtendTreeItem.Where(t => t.ParentId == null && t.ExtendTreeId == ret.ExtendTreeId).OrderByDescending(t => t.Id))
                        {
                            // Only items with no ParentId are roots of this field. Each root goes
                            // through getTree, which attaches all its descendants before the root
                            // is added under the field node.
                            TreeNode rootNode = new TreeNode();
                            rootNode.Value = et.Id.ToString();
                            rootNode.NavigateUrl = "#";
                            rootNode.Text = HttpUtility.HtmlEncode(et.ItemName) + "&nbsp;&nbsp;&nbsp;[<a href=\"ExtendTreeItemAdd.aspx?ParentId=" + et.Id + "&ExtendId=" + ret.ExtendTreeId + "\">添加子节点</a>]" + "[<a href=\"ExtendTreeItemModi.aspx?ExtendId=" + ret.ExtendTreeId + "&Id=" + et.Id.ToString() + "\">修改</a>]" + "[<a href=\"ExtendTreeItemDel.aspx?ExtendId=" + ret.ExtendTreeId + "&Id=" + et.Id.ToString() + "\">删除</a>]";
                            //对树型结点的子结点排序
                            treeNode.ChildNodes.Add(getTree(rootNode));
                        }
                        // These trees are built only on the first request, inside the IsPostBack
                        // check, so a postback does not rebuild them.
                        PanelTree.Controls.Add(treeView);
                    }
                    #endregion

                    // Contents is loaded whatever the kind; DropDownList1_SelectedIndexChanged
                    // only toggles the editor's visibility after a change.
                    content1.Value = channel.Contents;
                }
            }
        }
        /// <summary>
        /// 换皮肤
        /// </summary>
        protected void Page_PreInit(object sender, System.EventArgs e)
        {
            // The cookie is optional; without it, the page keeps whatever theme it would otherwise
            // use.
            HttpCookie cookiePref = Request.Cookies["Preferences"];
            if (cookiePref != null)
            {
                try
                {
                    // Page.Theme can only be set during PreInit, so this runs here. A missing
                    // Theme key makes ToString throw, and that, like any error from MapPath, is
                    // caught by the empty catch, leaving the theme unchanged.
                    DirectoryInfo theme = new DirectoryInfo(Server.MapPath("/App_Themes/" + cookiePref["Theme"].ToString()));
                    // Only a name with an existing folder under App_Themes is applied.
                    if (theme.Exists)
                    {
                        Page.Theme = cookiePref["Theme"];
                    }
                }
                catch
                {
                }

            }
        }
        /// <summary>
        /// 修改
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            //再次判断是否有编辑权限,因为可以跳过前台直接提交修改
            if (!DataAccess.RoleCheck(0, id, 2, DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.Id, true))
            {
                // Unlike Page_Load, this handler accepts only the RoleCheck form with third
                // argument 2. A user who passes only the 0 form can open the page but cannot save.
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('对不起，您没有权限执行此项操作！');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            // The channel is read again by id because the page object and dc are new on each
            // postback; First throws if the channel no longer exists.
            Channel channel = dc.Channel.Where(c => c.Id == id).First();
            channel.Title = TextBox3.Text.Trim();
            // Convert.ToInt32 throws FormatException or OverflowException on text that is not a
            // whole number within Int32 range, and this handler does not catch it.
            channel.Xuhao = Convert.ToInt32(TextBox4.Text.Trim());
            channel.Contents = content1.Value;
            // The selected value is one of the strings "0" to "2" built in Page_Load.
            channel.ChannelType = Convert.ToInt32(DropDownList2.SelectedValue);
            // A value outside the three cases leaves ChannelKind as it was.
            switch (DropDownList1.SelectedValue)
            {
                case "":
                    channel.ChannelKind = null;
                    break;
                case "true":
                    channel.ChannelKind = true;
                    break;
                case "false":
                    channel.ChannelKind = false;
                    break;
            }

            // All changes to the channel reach the database in this single SaveChanges call; the
            // redirect runs only after it returns.
            dc.SaveChanges();

            //保存成功返回
            Response.Redirect("ChannelList.aspx");
        }
        /// <summary>
        /// 返回
        /// </summary>
        protected void Button2_Click(object sender, EventArgs e)
        {
            // Leaves without saving anything.
            Response.Redirect("ChannelList.aspx");
        }

        /// <summary>
        /// Hides the body editor for the "true" kind and shows it for the empty and "false" kinds,
        /// matching the values built in Page_Load.
        /// </summary>
        protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DropDownList1.SelectedValue == "true")
            {
                content1.Visible = false;
            }
            if (DropDownList1.SelectedValue == "" || DropDownList1.SelectedValue == "false")
            {
                content1.Visible = true;
            }
        }
        /// <summary>
        /// 递归函数
        /// </summary>
        /// <param name="treeNode"></param>
        private TreeNode getTree(TreeNode treeNode)
        {
            // This local id shadows the page's id field. It holds the node's ExtendTreeItem Id,
            // parsed back from the Value set by the caller.
            int id = Convert.ToInt32(treeNode.Value);
            // Children are added newest first. For example, with item 5 as root, items 7 and 9
            // under it and item 12 under 7, getTree on node 5 adds 9, recurses into 9 and finds
            // nothing, then adds 7 and recurses to add 12, giving 5 → 9, 7 → 12.
            var query = dc.ExtendTreeItem.Where(c => c.ParentId == id).OrderByDescending(c => c.Id);
            // Count sends its own query before the loop enumerates. A node with no children is
            // returned unchanged, which ends the recursion at leaves; recursion depth equals the
            // item tree's depth.
            if (query.Count() > 0)
            {
                foreach (AutoWebClass.ExtendTreeItem et in query)
                {
                    TreeNode root = new TreeNode();
                    root.Value = et.Id.ToString();
                    root.NavigateUrl = "#";
                    // The links use the item's own ExtendTreeId, so nested items point to the same
                    // field as their root.
                    root.Text = HttpUtility.HtmlEncode(et.ItemName) + "&nbsp;&nbsp;&nbsp;[<a href=\"ExtendTreeItemAdd.aspx?ParentId=" + et.Id.ToString() + "&ExtendId=" + et.ExtendTreeId.ToString() + "\">添加子节点</a>]" + "[<a href=\"ExtendTreeItemModi.aspx?ExtendId=" + et.ExtendTreeId.ToString() + "&Id=" + et.Id.ToString() + "\">修改</a>]" + "[<a href=\"ExtendTreeItemDel.aspx?ExtendId=" + et.ExtendTreeId.ToString() + "&Id=" + et.Id.ToString() + "\">删除</a>]";
                    treeNode.ChildNodes.Add(root);
                    // The return value is not needed here, because getTree fills root in place and
                    // returns that same node.
                    getTree(root);
                }
            }
            // Returns the node it was given, now with all its descendants attached, so Page_Load
            // can add the result directly.
            return treeNode;
        }
        /// <summary>
        /// 如果是简介型则不显示扩展字段设置
        /// </summary>
        /// <returns></returns>
        protected bool HideExtendSet()
        {
            // Returns true only for a channel whose ChannelKind is false; a null kind, a true kind
            // or a missing channel gives false. FirstOrDefault makes an unknown id yield false
            // instead of throwing.
            bool flag = false;
            Channel channel = dc.Channel.Where(c => c.Id == id).FirstOrDefault();
            if (channel != null)
            {
                if (channel.ChannelKind == false)
                {
                    flag = true;
                }
            }
            return flag;
        }
    }
}
