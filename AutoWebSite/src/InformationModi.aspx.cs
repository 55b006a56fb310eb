/*
 * Admin page that edits one Information record and the custom fields its channel defines.
 * Page_Load reads Page and Id from the query string, loads the record, runs a RoleCheck for its
 * channel, fills the fixed controls on the first request, and on every request rebuilds one
 * TableExtend row per custom field definition. Each row's controls get IDs such as ExtendInt_15
 * that carry the definition id. The upload handlers and Button1_Click run after this rebuild and
 * find their inputs again by scanning TableExtend and parsing those IDs. Button1_Click validates
 * typed fields, saves the main columns, then upserts single values and replaces list selections
 * before a second SaveChanges, while delTempPictureFile removes extra copies left by resized or
 * watermarked uploads.
 */
namespace AutoWebSite.Admin
{
    using System;
    using System.Collections;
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

    public class InformationModi : System.Web.UI.Page
    {
        /// <summary>
        /// One entity context per page instance, opened from the AutoWebSiteConnectionString entry.
        /// Page_Load, the click handlers and every helper query and modify entities through it, and
        /// both SaveChanges calls in Button1_Click commit whatever it is tracking at that moment.
        /// </summary>
        AutoWebClass.AutoWebSiteEntities dc = new AutoWebClass.AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
        /// <summary>
        /// Controls declared in the page markup. TableExtend is the container that Page_Load fills
        /// with custom-field rows. Button1 is the anchor control for every alert script this class
        /// registers.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.TextBox TextBox1;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected System.Web.UI.WebControls.TextBox TextBox2;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected System.Web.UI.WebControls.RangeValidator RangeValidator1;
        protected System.Web.UI.WebControls.TextBox TextBox3;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected System.Web.UI.WebControls.RangeValidator RangeValidator2;
        protected System.Web.UI.WebControls.RadioButton RadioButton1;
        protected System.Web.UI.WebControls.RadioButton RadioButton2;
        protected System.Web.UI.WebControls.RadioButton RadioButton3;
        protected System.Web.UI.WebControls.RadioButton RadioButton4;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.Label Label3;
        protected System.Web.UI.WebControls.Table TableExtend;
        protected System.Web.UI.HtmlControls.HtmlTextArea content1;
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.Button Button2;
        protected System.Web.UI.WebControls.ValidationSummary ValidationSummary1;

        /// <summary>
        /// List page number taken from the Page query value, 0 when it is absent. It is only
        /// carried back to InformationList.aspx after a save or a cancel.
        /// </summary>
        private int page = 0;
        /// <summary>
        /// Id of the Information record being edited, parsed in Page_Load. Button1_Click and
        /// getTree look the record up again by this field, so they rely on Page_Load having run
        /// earlier in the same request.
        /// </summary>
        private int id = 0;

        /// <summary>
        /// Runs on every request, postbacks included, so the query parsing, existence check and
        /// role check repeat each time. The custom-field rows are rebuilt every time because
        /// dynamically added controls are not kept between requests. Without the rebuild the upload
        /// buttons would raise no Click and the getExtend readers would find no controls.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            #region ==========从URL获取Id及Page==========
            #region ==========验证Page合法性==========
            // A missing or empty Page value means page 0; only a non-empty value goes on to the
            // digit check.
            if (Request.QueryString["Page"] == null || Request.QueryString["Page"].ToString().Length == 0)
            {
                page = 0;
            }
            else
            {
                bool IsNumber;

                // The pattern allows only the digits 0 to 9, so a sign, a space or a decimal point
                // fails. A digit string beyond int range passes here but makes Convert.ToInt32
                // throw an OverflowException.
                IsNumber = System.Text.RegularExpressions.Regex.IsMatch(Request.QueryString["Page"].ToString(), "^[0-9]*$");
                //验证Page只能为数字
                if (IsNumber == false)
                {
                    // Response.End stops the request by throwing ThreadAbortException, so after
                    // this alert nothing further in Page_Load or in any event handler runs.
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
            #endregion

            #region ==========验证、设置Id值==========
            // Parsed the same way as Page. A missing Id leaves id at 0, which then fails the
            // record lookup below unless a record with Id 0 exists.
            if (Request.QueryString["Id"] == null || Request.QueryString["Id"].ToString().Length == 0)
            {
                id = 0;
            }
            else
            {
                bool IsNumber;

                IsNumber = System.Text.RegularExpressions.Regex.IsMatch(Request.QueryString["Id"].ToString(), "^[0-9]*$");
                //验证Id必须为数字
                if (IsNumber == false)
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
            #endregion
            #endregion

            // FirstOrDefault gives null when no record has this id, and the check below ends the
            // response in that case. Every later use of information may therefore assume it is not
            // null.
            var information = dc.Information.Where(c => c.Id == id).FirstOrDefault();
            #region 验证信息是否存在
            if (information == null)
            {
                //信息不存在
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('Information.Id=" + id.ToString() + "不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            #endregion

            #region 角色权限检测
            // The record's ChannelId (0 when null) and the administrator id resolved from the
            // signed-in user name are passed to DataAccess.RoleCheck with the codes 1, 2 and true.
            // A false result ends the response, so the form is never built for a caller who fails
            // the check, and postbacks are checked as well.
            if (!DataAccess.RoleCheck(1, information.ChannelId ?? 0, 2, DataAccess.GetAdminByName(System.Web.HttpContext.Current.User.Identity.Name).Administrator.Id, true))
            {
                //验证失败
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('对不起，您没有权限执行此项操作！');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            #endregion

            #region ==========打开页面==========
            // Fixed controls are filled from the database only on the first request. On a postback
            // they keep what the user submitted, and Button1_Click reads those values.
            if (!this.Page.IsPostBack)
            {
                Label1.Text = information.Channel.Title;
                TextBox1.Text = information.Title;
                // Xuhao and Click are shown as text; Button1_Click converts them back with
                // Convert.ToInt32.
                TextBox2.Text = information.Xuhao.ToString();
                TextBox3.Text = information.Click.ToString();
                // A null Checked counts as false. RadioButton1 is selected for false or null and
                // RadioButton2 only for true, and Button1_Click maps the same pair back.
                if ((information.Checked ?? false) == true)
                {
                    this.RadioButton2.Checked = true;
                }
                else
                {
                    this.RadioButton1.Checked = true;
                }
                //权限验证
                if (DataAccess.RoleCheck(1, information.ChannelId ?? 0, 4, DataAccess.GetAdminByName(System.Web.HttpContext.Current.User.Identity.Name).Administrator.Id, true))
                {
                    // Both pairs are enabled only when a further RoleCheck succeeds that uses code
                    // 4 in place of 2. The same call is repeated with identical arguments for the
                    // Locked pair below.
                    RadioButton1.Enabled = true;
                    RadioButton2.Enabled = true;
                }
                else
                {
                    RadioButton1.Enabled = false;
                    RadioButton2.Enabled = false;
                }
                // Locked follows the same null-as-false rule: RadioButton3 for false or null,
                // RadioButton4 for true.
                if ((information.Locked ?? false) == true)
                {
                    this.RadioButton4.Checked = true;
                }
                else
                {
                    this.RadioButton3.Checked = true;
                }
                //权限验证
                if (DataAccess.RoleCheck(1, information.ChannelId ?? 0, 4, DataAccess.GetAdminByName(System.Web.HttpContext.Current.User.Identity.Name).Administrator.Id, true))
                {
                    RadioButton3.Enabled = true;
                    RadioButton4.Enabled = true;
                }
                else
                {
                    RadioButton3.Enabled = false;
                    RadioButton4.Enabled = false;
                }
                #region 发布会员名字
                // Label2 collects up to two links, one to the administrator and one to the member
                // the record points at, joined by ' | ' when both exist. Names are HTML-encoded
                // because the Label renders its Text as raw markup.
                Label2.Text = "";
                if (information.AdminId != null)
                {
                    // Count and then First run two queries for the same administrator. An AdminId
                    // that matches no row leaves that link out instead of throwing.
                    if (dc.Administrator.Where(a => a.Id == (information.AdminId ?? 0)).Count() > 0)
                    {
                        var admin = dc.Administrator.Where(a => a.Id == (information.AdminId ?? 0)).First();
                        this.Label2.Text = "<a href=\"AdministratorModi.aspx?Id=" + admin.Id.ToString() + "\" title=\"管理员\">" + HttpUtility.HtmlEncode(admin.Name) + "</a>";
                    }
                }
                if (information.UserId != null)
                {
                    if (dc.Users.Where(a => a.Id == (information.UserId ?? 0)).Count() > 0)
                    {
                        var user = dc.Users.Where(a => a.Id == (information.UserId ?? 0)).First();
                        // The separator is added only after an administrator link has been
                        // written, so a record with only a member id shows a single link.
                        if (this.Label2.Text.Length == 0)
                        {
                            this.Label2.Text = "<a href=\"UserModi.aspx?Id=" + user.Id.ToString() + "\" title=\"会员\">" + HttpUtility.HtmlEncode(user.Name) + "</a>";
                        }
                        else
                        {
                            this.Label2.Text = this.Label2.Text + " | <a href=\"UserModi.aspx?Id=" + user.Id.ToString() + "\" title=\"会员\">" + HttpUtility.HtmlEncode(user.Name) + "</a>";
                        }
                    }
                }
                #endregion

                // AddTime is shown for display only and is never read back on save.
                this.Label3.Text = information.AddTime.ToString();
                // content1 is a plain HtmlTextArea; Button1_Click stores its Value unchanged as
                // Contents.
                this.content1.Value = information.Contents;

            }
            #endregion

            #region ==========读自定义字段==========
            //读取单行文本框
            extendText(information);
            //读取多行文本框
            extendTextarea(information);
            //读取整数
            extendInt(information);
            //读取金额
            extendMoney(information);
            //读取日期
            extendDate(information);
            //读取图片
            extendPicture(information);
            //读取附件
            extendAttachment(information);
            //读取单选项
            extendRadio(information);
            //读取多选项
            extendCheck(information);
            //读取下拉菜单
            extendDrop(information);
            //读取树形菜单
            extendTree(information);
            //删除多余的上传图片文件时
            delTempPictureFile();
            #endregion
        }

        #region 读取单行文本框
        /// <summary>
        /// Adds one row per single-line text field linked to the record's channel, newest link
        /// first because of the descending Id order. The TextBox ID is ExtendText_ plus the field
        /// id, and getExtendText finds the box again by that prefix and by the number after the
        /// underscore, so the two must change together.
        /// </summary>
        private void extendText(AutoWebClass.Information information)
        {
            foreach (var relation in dc.Relation_Channel_ExtendText.Where(r => r.ChannelId == (information.ChannelId ?? 0)).OrderByDescending(c => c.Id))
            {
                var extend = relation.ExtendText;
                //标题列
                TableCell cell1 = new TableCell();
                // The title plus a full-width colon forms the label cell. Every row has exactly
                // two cells because all the readers take Cells[1] as the input cell.
                cell1.Text = extend.Title + "：";
                cell1.Height = 30;
                cell1.Width = 160;
                cell1.HorizontalAlign = HorizontalAlign.Right;
                //输入列
                TableCell cell2 = new TableCell();
                cell2.HorizontalAlign = HorizontalAlign.Left;
                TextBox textBox = new TextBox();
                // Example: field id 15 gives ExtendText_15. The readers convert everything after
                // the first underscore, so the id part must be a plain integer.
                textBox.ID = "ExtendText_" + relation.ExtendTextId.ToString();
                textBox.SkinID = "ExtendText";
                // The record's links are scanned in order and the first one whose value belongs to
                // this field supplies the text. The break means any later value for the same field
                // is ignored, and a field with no value keeps an empty box.
                foreach (var value in information.Relation_Information_ExtendTextValue)
                {
                    if (value.ExtendTextValue.ExtendTextId == extend.Id)
                    {
                        textBox.Text = value.ExtendTextValue.Value;
                        break;
                    }
                }
                cell2.Controls.Add(textBox);
                TableRow row = new TableRow();
                row.Cells.Add(cell1);
                row.Cells.Add(cell2);
                // Rows are appended in the order Page_Load calls the extend methods, so
                // single-line text rows come first and tree rows last.
                TableExtend.Rows.Add(row);
            }
        }
        #endregion

        #region 读取多行文本框
        /// <summary>
        /// Same row layout as extendText, but the box is multi-line and its ID starts with
        /// ExtendTextarea_. That ID also begins with ExtendText, which is why getExtendText skips
        /// IDs containing area.
        /// </summary>
        private void extendTextarea(AutoWebClass.Information information)
        {
            foreach (var relation in dc.Relation_Channel_ExtendTextarea.Where(r => r.ChannelId == (information.ChannelId ?? 0)).OrderByDescending(c => c.Id))
            {
                var extend = relation.ExtendTextarea;
                //标题列
                TableCell cell1 = new TableCell();
                cell1.Text = extend.Title + "：";
                cell1.Height = 30;
                cell1.Width = 160;
                cell1.HorizontalAlign = HorizontalAlign.Right;
                //输入列
                TableCell cell2 = new TableCell();
                cell2.HorizontalAlign = HorizontalAlign.Left;
                TextBox textBox = new TextBox();
                textBox.ID = "ExtendTextarea_" + relation.ExtendTextareaId.ToString();
                textBox.SkinID = "ExtendTextarea";
                textBox.TextMode = TextBoxMode.MultiLine;
                foreach (var value in information.Relation_Information_ExtendTextareaValue)
                {
                    if (value.ExtendTextareaValue.ExtendTextareaId == extend.Id)
                    {
                        textBox.Text = value.ExtendTextareaValue.Value;
                        break;
                    }
                }
                cell2.Controls.Add(textBox);
                TableRow row = new TableRow();
                row.Cells.Add(cell1);
                row.Cells.Add(cell2);
                TableExtend.Rows.Add(row);
            }
        }
        #endregion

        #region 读取整数
        /// <summary>
        /// One row per integer field, with ID ExtendInt_ plus the field id. The stored number is
        /// shown through ToString, and getExtendInt checks and converts the text back, returning
        /// null for an empty box.
        /// </summary>
        private void extendInt(AutoWebClass.Information information)
        {
            foreach (var relation in dc.Relation_Channel_ExtendInt.Where(r => r.ChannelId == (information.ChannelId ?? 0)).OrderByDescending(c => c.Id))
            {
                var extend = relation.ExtendInt;
                //标题列
                TableCell cell1 = new TableCell();
                cell1.Text = extend.Title + "：";
                cell1.Height = 30;
                cell1.Width = 160;
                cell1.HorizontalAlign = HorizontalAlign.Right;
                //输入列
                TableCell cell2 = new TableCell();
                cell2.HorizontalAlign = HorizontalAlign.Left;
                TextBox textBox = new TextBox();
                textBox.ID = "ExtendInt_" + relation.ExtendIntId.ToString();
                textBox.SkinID = "ExtendInt";
                foreach (var value in information.Relation_Information_ExtendIntValue)
                {
                    if (value.ExtendIntValue.ExtendIntId == extend.Id)
                    {
                        textBox.Text = value.ExtendIntValue.Value.ToString();
                        break;
                    }
                }
                cell2.Controls.Add(textBox);
                TableRow row = new TableRow();
                row.Cells.Add(cell1);
                row.Cells.Add(cell2);
                TableExtend.Rows.Add(row);
            }
        }
        #endregion

        #region 读取金额
        /// <summary>
        /// Money fields use ExtendMoney_ IDs. The stored value is shown through ToString, and on
        /// save getExtendMoney accepts only digits with an optional two-digit fraction, so the
        /// shown text must fit that pattern for the save to pass.
        /// </summary>
        private void extendMoney(AutoWebClass.Information information)
        {
            foreach (var relation in dc.Relation_Channel_ExtendMoney.Where(r => r.ChannelId == (information.ChannelId ?? 0)).OrderByDescending(c => c.Id))
            {
                var extend = relation.ExtendMoney;
                //标题列
                TableCell cell1 = new TableCell();
                cell1.Text = extend.Title + "：";
                cell1.Height = 30;
                cell1.Width = 160;
                cell1.HorizontalAlign = HorizontalAlign.Right;
                //输入列
                TableCell cell2 = new TableCell();
                cell2.HorizontalAlign = HorizontalAlign.Left;
                TextBox textBox = new TextBox();
                textBox.ID = "ExtendMoney_" + relation.ExtendMoneyId.ToString();
                textBox.SkinID = "ExtendMoney";
                foreach (var value in information.Relation_Information_ExtendMoneyValue)
                {
                    if (value.ExtendMoneyValue.ExtendMoneyId == extend.Id)
                    {
                        textBox.Text = value.ExtendMoneyValue.Value.ToString();
                        break;
                    }
                }
                cell2.Controls.Add(textBox);
                TableRow row = new TableRow();
                row.Cells.Add(cell1);
                row.Cells.Add(cell2);
                TableExtend.Rows.Add(row);
            }
        }
        #endregion

        #region 读取日期
        /// <summary>
        /// Date fields use ExtendDate_ IDs and a tooltip with the accepted form. The value is shown
        /// through ToString and read back with Convert.ToDateTime, and both follow the server's
        /// current culture.
        /// </summary>
        private void extendDate(AutoWebClass.Information information)
        {
            foreach (var relation in dc.Relation_Channel_ExtendDate.Where(r => r.ChannelId == (information.ChannelId ?? 0)).OrderByDescending(c => c.Id))
            {
                var extend = relation.ExtendDate;
                //标题列
                TableCell cell1 = new TableCell();
                cell1.Text = extend.Title + "：";
                cell1.Height = 30;
                cell1.Width = 160;
                cell1.HorizontalAlign = HorizontalAlign.Right;
                //输入列
                TableCell cell2 = new TableCell();
                cell2.HorizontalAlign = HorizontalAlign.Left;
                TextBox textBox = new TextBox();
                textBox.ID = "ExtendDate_" + relation.ExtendDateId.ToString();
                textBox.SkinID = "ExtendDate";
                textBox.ToolTip = "如：2012-8-12或2012-10-1 8:30:00";
                foreach (var value in information.Relation_Information_ExtendDateValue)
                {
                    if (value.ExtendDateValue.ExtendDateId == extend.Id)
                    {
                        textBox.Text = value.ExtendDateValue.Value.ToString();
                        break;
                    }
                }
                cell2.Controls.Add(textBox);
                TableRow row = new TableRow();
                row.Cells.Add(cell1);
                row.Cells.Add(cell2);
                TableExtend.Rows.Add(row);
            }
        }
        #endregion

        #region 读取图片
        /// <summary>
        /// The input cell of a picture row holds an ExtendPicture_ TextBox with the stored path, a
        /// view link when a path exists, an ExtendPictureFileUpload_ picker and an
        /// ExtendPictureButtonUpload_ button. The tooltip shows the width and height that
        /// uploadPicture uses for the thumbnail.
        /// </summary>
        private void extendPicture(AutoWebClass.Information information)
        {
            foreach (var relation in dc.Relation_Channel_ExtendPicture.Where(r => r.ChannelId == (information.ChannelId ?? 0)).OrderByDescending(c => c.Id))
            {
                var extend = relation.ExtendPicture;
                //标题列
                TableCell cell1 = new TableCell();
                cell1.Text = extend.Title + "：";
                cell1.Height = 30;
                cell1.Width = 160;
                cell1.HorizontalAlign = HorizontalAlign.Right;
                //输入列
                TableCell cell2 = new TableCell();
                cell2.HorizontalAlign = HorizontalAlign.Left;
                TextBox textBox = new TextBox();
                textBox.ID = "ExtendPicture_" + relation.ExtendPictureId.ToString();
                // Width and Height are nullable, and a null shows as an empty string in the
                // tooltip.
                textBox.ToolTip = "W×H=" + relation.ExtendPicture.Width.ToString() + "×" + relation.ExtendPicture.Height.ToString() + "px";
                textBox.SkinID = "ExtendPicture";
                foreach (var value in information.Relation_Information_ExtendPictureValue)
                {
                    if (value.ExtendPictureValue.ExtendPictureId == extend.Id)
                    {
                        textBox.Text = value.ExtendPictureValue.Value.ToString();
                        break;
                    }
                }
                cell2.Controls.Add(textBox);
                //查看图片链接
                if (textBox.Text.Length > 0)
                {
                    Label label = new Label();
                    label.Text = "<a href=\"" + HttpUtility.HtmlAttributeEncode(textBox.Text) + "\" target=\"_blank\"><font color=\"#0066FF\">查看图片</font></a>&nbsp;&nbsp;";
                    cell2.Controls.Add(label);
                }
                //上传控件
                FileUpload fileUpload = new FileUpload();
                fileUpload.ID = "ExtendPictureFileUpload_" + relation.ExtendPictureId.ToString();
                fileUpload.SkinID = "ExtendFileUpload";
                cell2.Controls.Add(fileUpload);
                //上传按钮
                Button button = new Button();
                // The button's ID and ToolTip hold the same string. button_ClickPicture parses the
                // field id from the ToolTip, so both must keep the ExtendPictureButtonUpload_ plus
                // id form.
                button.ID = "ExtendPictureButtonUpload_" + relation.ExtendPictureId.ToString();
                button.ToolTip = "ExtendPictureButtonUpload_" + relation.ExtendPictureId.ToString();
                button.Text = "上传图片";
                button.SkinID = "ExtendButtonUpload";
                // The handler is attached each time the row is rebuilt. A Click on postback is
                // raised only because a button with the same ID exists again, with this handler,
                // before events are processed.
                button.Click += new EventHandler(button_ClickPicture);
                cell2.Controls.Add(button);
                TableRow row = new TableRow();
                row.Cells.Add(cell1);
                row.Cells.Add(cell2);
                TableExtend.Rows.Add(row);
            }
        }
        #endregion

        #region 上传图片按钮
        /// <summary>
        /// Handles every picture upload button. It recovers the field id from the button's ToolTip,
        /// finds the FileUpload with the same id in TableExtend and stores the file through
        /// uploadPicture. It then writes the returned web path into the matching ExtendPicture_
        /// TextBox, so the path reaches the database only when Button1_Click runs later. An upload
        /// error ends the handler with an alert and leaves the box unchanged.
        /// </summary>
        protected void button_ClickPicture(object sender, System.EventArgs e)
        {
            Button button = (Button)sender;
            // Example: ToolTip ExtendPictureButtonUpload_7 has its underscore at index 25. The
            // substring starts at 26 with length 27 - 25 - 1 = 1, which gives 7.
            int extendPictureId = Convert.ToInt32(button.ToolTip.Substring(button.ToolTip.IndexOf('_') + 1, button.ToolTip.Length - button.ToolTip.IndexOf('_') - 1));
            string value = "";
            //上传图片
            foreach (TableRow row in TableExtend.Rows)
            {
                try
                {
                    //取这列
                    TableCell cell2 = row.Cells[1];
                    // Each control in the input cell is cast to FileUpload. Labels, text boxes and
                    // buttons throw InvalidCastException, which is swallowed so the scan moves on
                    // to the next control.
                    foreach (object o in cell2.Controls)
                    {
                        try
                        {
                            FileUpload fu = (FileUpload)o;
                            // The length test guards the Substring call: ExtendPictureFileUpload
                            // is 23 characters long, and a shorter ID would make Substring(0, 23)
                            // throw.
                            if (fu.ID.Length >= 23)
                            {
                                if (fu.ID.Substring(0, 23) == "ExtendPictureFileUpload")
                                {
                                    if (extendPictureId == Convert.ToInt32(fu.ID.Substring(fu.ID.IndexOf('_') + 1, fu.ID.Length - fu.ID.IndexOf('_') - 1)))
                                    {
                                        // uploadPicture throws when no file was chosen, the
                                        // extension is not allowed or not a picture, or the file
                                        // is too large. That exception is not an
                                        // InvalidCastException, so it reaches the row-level catch,
                                        // which shows its message and returns.
                                        value = uploadPicture(fu);
                                        break;
                                    }
                                }
                            }
                        }
                        catch (InvalidCastException)
                        { }
                    }
                    // A non-empty path means the upload is done, so the remaining rows are not
                    // scanned.
                    if (value.Length > 0)
                    {
                        break;
                    }
                }
                catch (Exception ex)
                {
                    // The message is placed inside a single-quoted alert registered on Button1
                    // under the key Alt1. A second registration with the same type and key in one
                    // request is ignored, so only the first alert shows.
                    ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt1", "alert('" + ex.Message + "');", true);
                    return;
                }
            }
            //回填图片地址
            foreach (TableRow row in TableExtend.Rows)
            {
                try
                {
                    //取这列
                    TableCell cell2 = row.Cells[1];
                    foreach (object o in cell2.Controls)
                    {
                        try
                        {
                            // The cast here is to TextBox, so the FileUpload and Button that share
                            // the ExtendPicture prefix fail it and only the ExtendPicture_ box
                            // matches. That box's Text is replaced with the new path.
                            TextBox tb = (TextBox)o;
                            if (tb.ID.Length >= 13)
                            {
                                if (tb.ID.Substring(0, 13) == "ExtendPicture")
                                {
                                    if (extendPictureId == Convert.ToInt32(tb.ID.Substring(tb.ID.IndexOf('_') + 1, tb.ID.Length - tb.ID.IndexOf('_') - 1)))
                                    {
                                        tb.Text = value;
                                        break;
                                    }
                                }
                            }
                        }
                        catch
                        { }
                    }
                }
                catch (Exception ex)
                {
                    ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt1", "alert('" + ex.Message + "');", true);
                }
            }
        }
        #endregion

        #region 上传图片
        /// <summary>
        /// Checks one posted picture, stores it under /UploadFile/ and returns the web path of the
        /// file to keep. The original is saved under a time-based name, and a thumbnail and a
        /// watermarked copy may then be written beside it. The returned path points at the last
        /// file produced. Every rejection is thrown as an Exception whose message the caller shows
        /// to the user.
        /// </summary>
        private string uploadPicture(FileUpload fileUpload)
        {
            string value = "";
            bool fileOK = false;
            // path is the web-relative folder that ends up in the database, and physicalPath is
            // the same folder on disk. Both are combined with the same file name, so the stored
            // value and the saved file agree.
            string path = "/UploadFile/";
            string physicalPath = Server.MapPath("~" + path);
            if (fileUpload.HasFile)
            {
                string fileExtension = Path.GetExtension(fileUpload.FileName).ToLower();
                // Allowed extensions come from the first Config row as a '|'-separated list. The
                // comparison is exact, so entries must match what Path.GetExtension gives after
                // ToLower, leading dot included, such as .jpg.
                string[] allowedExtensions = dc.Config.First().FileExtName.Split('|');
                for (int i = 0; i < allowedExtensions.Length; i++)
                {
                    if (fileExtension.ToLower() == allowedExtensions[i])
                    {
                        fileOK = true;
                        break;
                    }
                }
                string fileName = "";
                //文件类型不匹配
                if (fileOK == false)
                {
                    // Builds the list for the message; entries .jpg and .png give ' .jpg .png'.
                    string extensions = "";
                    for (int i = 0; i < allowedExtensions.Length; i++)
                    {
                        extensions = extensions + " " + allowedExtensions[i];
                    }
                    throw new Exception("文件类型不匹配，允许上传" + extensions);
                }
                //是否图片类型
                bool isPicture = false;
                // Besides being in the configured list, the extension must be one of these four. A
                // configured .doc passes the first check but is rejected here.
                switch (fileExtension.ToLower())
                {
                    case ".jpg":
                    case ".gif":
                    case ".bmp":
                    case ".png":
                        isPicture = true;
                        break;
                }
                if (isPicture == false)
                {
                    throw new Exception("上传文件不是图片类型");
                }
                // The name joins year, month, day, hour, minute, second and millisecond without
                // zero padding, then adds the extension. Month 1 with day 12 and month 11 with day
                // 2 both give 112 at that position, and two uploads in the same millisecond get
                // the same name.
                fileName = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString() + DateTime.Now.Millisecond.ToString() + fileExtension;
                //文件容量超限
                if (fileUpload.PostedFile.ContentLength > dc.Config.First().FileSize)
                {
                    fileOK = false;
                    throw new Exception("文件容量超限，允许最大容量" + dc.Config.First().FileSize.ToString() + "字节");
                }
                // Every rejection above throws, so reaching this point means fileOK is true and
                // the file is saved.
                if (fileOK == true)
                {
                    try
                    {
                        fileUpload.PostedFile.SaveAs(physicalPath + fileName);
                        ValidationCode validationCode = new ValidationCode();
                        string resultName = fileName;
                        // Each derived name inserts an underscore and the string from
                        // validationCode.Next(4) before the first dot, so N.jpg becomes
                        // N_xxxx.jpg. delTempPictureFile relies on this underscore to find sibling
                        // files later.
                        string smallName = fileName.Insert(fileName.IndexOf('.'), "_" + validationCode.Next(4));
                        string waterMarkName = fileName.Insert(fileName.IndexOf('.'), "_" + validationCode.Next(4));
                        // The field id is taken from the FileUpload ID after its underscore
                        // (ExtendPictureFileUpload_7 gives 7). It selects the ExtendPicture whose
                        // Width and Height set the thumbnail size.
                        int extendId = Convert.ToInt32(fileUpload.ID.Substring(fileUpload.ID.IndexOf('_') + 1, fileUpload.ID.Length - fileUpload.ID.IndexOf('_') - 1));
                        //生成缩略图
                        if ((dc.ExtendPicture.Where(ep => ep.Id == extendId).First().Width ?? 0) > 0
                            || (dc.ExtendPicture.Where(ep => ep.Id == extendId).First().Height ?? 0) > 0)
                        {
                            ImageSet imageSet = new ImageSet();
                            imageSet.SmallPic(physicalPath + fileName, dc.ExtendPicture.Where(ep => ep.Id == extendId).First().Width ?? 0, dc.ExtendPicture.Where(ep => ep.Id == extendId).First().Height ?? 0).Save(physicalPath + smallName);
                            resultName = smallName;
                        }
                        //添加水印
                        if ((dc.Config.First().IfWaterMark ?? false) == true)
                        {
                            ImageSet waterMarkSet = new ImageSet();
                            waterMarkSet.WaterMark(physicalPath + resultName, MapPath(dc.Config.First().WaterMarkPicture), "").Save(physicalPath + waterMarkName);
                            resultName = waterMarkName;
                        }
                        // Example: with both steps on, the folder holds N.jpg, N_aaaa.jpg and
                        // N_bbbb.jpg, and the result is /UploadFile/N_bbbb.jpg. With neither step
                        // the result is /UploadFile/N.jpg.
                        value = path + resultName;
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
                return value;
            }
            else
            {
                // With no file chosen the method throws, so the click handler never receives an
                // empty path from it.
                throw new Exception("请选择上传文件");
            }
        }
        #endregion

        #region 读取附件
        /// <summary>
        /// Attachment rows use the picture layout without the view link: an ExtendAttachment_
        /// TextBox, an ExtendAttachmentFileUpload_ picker and an upload button wired to
        /// button_Click. The box shows the stored path and is read back through getExtendAttachment
        /// on save.
        /// </summary>
        private void extendAttachment(AutoWebClass.Information information)
        {
            foreach (var relation in dc.Relation_Channel_ExtendAttachment.Where(r => r.ChannelId == (information.ChannelId ?? 0)).OrderByDescending(c => c.Id))
            {
                var extend = relation.ExtendAttachment;
                //标题列
                TableCell cell1 = new TableCell();
                cell1.Text = extend.Title + "：";
                cell1.Height = 30;
                cell1.Width = 160;
                cell1.HorizontalAlign = HorizontalAlign.Right;
                //输入列
                TableCell cell2 = new TableCell();
                cell2.HorizontalAlign = HorizontalAlign.Left;
                TextBox textBox = new TextBox();
                textBox.ID = "ExtendAttachment_" + relation.ExtendAttachmentId.ToString();
                textBox.SkinID = "ExtendAttachment";
                foreach (var value in information.Relation_Information_ExtendAttachmentValue)
                {
                    if (value.ExtendAttachmentValue.ExtendAttachmentId == extend.Id)
                    {
                        textBox.Text = value.ExtendAttachmentValue.Value.ToString();
                        break;
                    }
                }
                cell2.Controls.Add(textBox);
                //上传控件
                FileUpload fileUpload = new FileUpload();
                fileUpload.ID = "ExtendAttachmentFileUpload_" + relation.ExtendAttachmentId.ToString();
                fileUpload.SkinID = "ExtendFileUpload";
                cell2.Controls.Add(fileUpload);
                //上传按钮
                Button button = new Button();
                button.ID = "ExtendAttachmentButtonUpload_" + relation.ExtendAttachmentId.ToString();
                // button_Click reads the field id from this ToolTip;
                // ExtendAttachmentButtonUpload_3 gives 3.
                button.ToolTip = "ExtendAttachmentButtonUpload_" + relation.ExtendAttachmentId.ToString();
                button.Text = "上传文件";
                button.SkinID = "ExtendButtonUpload";
                button.Click += new EventHandler(button_Click);
                cell2.Controls.Add(button);
                TableRow row = new TableRow();
                row.Cells.Add(cell1);
                row.Cells.Add(cell2);
                TableExtend.Rows.Add(row);
            }
        }
        #endregion

        #region 上传附件按钮
        /// <summary>
        /// Attachment counterpart of button_ClickPicture. It finds the ExtendAttachmentFileUpload_
        /// control with the button's field id and stores the file through uploadAttachment. It then
        /// writes the returned path into the ExtendAttachment_ TextBox so that Button1_Click can
        /// save it.
        /// </summary>
        protected void button_Click(object sender, System.EventArgs e)
        {
            Button button = (Button)sender;
            int extendAttachmentId = Convert.ToInt32(button.ToolTip.Substring(button.ToolTip.IndexOf('_') + 1, button.ToolTip.Length - button.ToolTip.IndexOf('_') - 1));
            string value = "";
            //上传附件
            foreach (TableRow row in TableExtend.Rows)
            {
                try
                {
                    //取这列
                    TableCell cell2 = row.Cells[1];
                    foreach (object o in cell2.Controls)
                    {
                        try
                        {
                            FileUpload fu = (FileUpload)o;
                            // ExtendAttachmentFileUpload is 26 characters long, and shorter IDs
                            // are skipped before Substring could throw.
                            if (fu.ID.Length >= 26)
                            {
                                if (fu.ID.Substring(0, 26) == "ExtendAttachmentFileUpload")
                                {
                                    if (extendAttachmentId == Convert.ToInt32(fu.ID.Substring(fu.ID.IndexOf('_') + 1, fu.ID.Length - fu.ID.IndexOf('_') - 1)))
                                    {
                                        value = uploadAttachment(fu);
                                        break;
                                    }
                                }
                            }
                        }
                        catch (InvalidCastException)
                        { }
                    }
                    if (value.Length > 0)
                    {
                        break;
                    }
                }
                catch (Exception ex)
                {
                    ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt1", "alert('" + ex.Message + "');", true);
                    return;
                }
            }
            //回填附件地址
            foreach (TableRow row in TableExtend.Rows)
            {
                try
                {
                    //取这列
                    TableCell cell2 = row.Cells[1];
                    foreach (object o in cell2.Controls)
                    {
                        try
                        {
                            TextBox tb = (TextBox)o;
                            // ExtendAttachment is 16 characters long. The FileUpload and Button
                            // that start the same way are not TextBoxes, so only the path box is
                            // updated.
                            if (tb.ID.Length >= 16)
                            {
                                if (tb.ID.Substring(0, 16) == "ExtendAttachment")
                                {
                                    if (extendAttachmentId == Convert.ToInt32(tb.ID.Substring(tb.ID.IndexOf('_') + 1, tb.ID.Length - tb.ID.IndexOf('_') - 1)))
                                    {
                                        tb.Text = value;
                                        break;
                                    }
                                }
                            }
                        }
                        catch
                        { }
                    }
                }
                catch (Exception ex)
                {
                    ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt1", "alert('" + ex.Message + "');", true);
                }
            }
        }
        #endregion

        #region 上传附件
        /// <summary>
        /// Same extension and size checks and the same time-based naming as uploadPicture, but with
        /// no picture-type test and no image processing. The file is saved once and returned as
        /// /UploadFile/ plus its name.
        /// </summary>
        private string uploadAttachment(FileUpload fileUpload)
        {
            string value = "";
            bool fileOK = false;
            string path = "/UploadFile/";
            string physicalPath = Server.MapPath("~" + path);
            if (fileUpload.HasFile)
            {
                string fileExtension = Path.GetExtension(fileUpload.FileName).ToLower();
                string[] allowedExtensions = dc.Config.First().FileExtName.Split('|');
                for (int i = 0; i < allowedExtensions.Length; i++)
                {
                    if (fileExtension.ToLower() == allowedExtensions[i])
                    {
                        fileOK = true;
                        break;
                    }
                }
                string fileName = "";
                //文件类型不匹配
                if (fileOK == false)
                {
                    string extensions = "";
                    for (int i = 0; i < allowedExtensions.Length; i++)
                    {
                        extensions = extensions + " " + allowedExtensions[i];
                    }
                    throw new Exception("文件类型不匹配，允许上传" + extensions);
                }
                fileName = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString() + DateTime.Now.Millisecond.ToString() + fileExtension;
                //文件容量超限
                if (fileUpload.PostedFile.ContentLength > dc.Config.First().FileSize)
                {
                    fileOK = false;
                    throw new Exception("文件容量超限，允许最大容量" + dc.Config.First().FileSize.ToString() + "字节");
                }
                if (fileOK == true)
                {
                    try
                    {
                        fileUpload.PostedFile.SaveAs(physicalPath + fileName);
                        value = path + fileName;
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
                return value;
            }
            else
            {
                throw new Exception("请选择上传文件");
            }
        }
        #endregion

        #region 读取单选项
        /// <summary>
        /// Each radio field becomes a row of RadioButtons, one per item in descending item id
        /// order. All buttons in the row share the field id as GroupName, so the browser allows one
        /// choice per row. IDs take the form ExtendRadio_&lt;field id&gt;|&lt;item id&gt;, which
        /// getExtendRadio splits at the underscore and the bar.
        /// </summary>
        private void extendRadio(AutoWebClass.Information information)
        {
            foreach (var relation in dc.Relation_Channel_ExtendRadio.Where(r => r.ChannelId == (information.ChannelId ?? 0)).OrderByDescending(c => c.Id))
            {
                var extend = relation.ExtendRadio;
                //标题列
                TableCell cell1 = new TableCell();
                cell1.Text = extend.Title + "：";
                cell1.Height = 30;
                cell1.Width = 160;
                cell1.HorizontalAlign = HorizontalAlign.Right;
                //输入列
                TableCell cell2 = new TableCell();
                cell2.HorizontalAlign = HorizontalAlign.Left;
                foreach (var item in relation.ExtendRadio.ExtendRadioItem.OrderByDescending(c => c.Id))
                {
                    RadioButton radioButton = new RadioButton();
                    radioButton.ID = "ExtendRadio_" + relation.ExtendRadioId.ToString() + "|" + item.Id.ToString();
                    radioButton.SkinID = "ExtendRadioButton";
                    radioButton.GroupName = relation.ExtendRadioId.ToString();
                    // A non-breaking space after each item name separates the buttons in the row.
                    radioButton.Text = item.ItemName + "&nbsp;";
                    // Only the first stored value that belongs to this field is examined. The
                    // break ends the scan whether or not this item is the selected one, so when a
                    // record has several values for one radio field, the first one decides what is
                    // shown.
                    foreach (var value in information.Relation_Information_ExtendRadioValue)
                    {
                        if (value.ExtendRadioValue.ExtendRadioId == extend.Id)
                        {
                            if (item.Id == value.ExtendRadioValue.ExtendRadioItemId)
                            {
                                radioButton.Checked = true;
                            }
                            break;
                        }
                    }
                    cell2.Controls.Add(radioButton);
                }
                TableRow row = new TableRow();
                row.Cells.Add(cell1);
                row.Cells.Add(cell2);
                TableExtend.Rows.Add(row);
            }
        }
        #endregion

        #region 读取多选项
        /// <summary>
        /// Check fields use CheckBoxes with ExtendCheck_&lt;field id&gt;|&lt;item id&gt; IDs and no
        /// group. The scan over stored values has no break, so every stored value for the field can
        /// tick its item.
        /// </summary>
        private void extendCheck(AutoWebClass.Information information)
        {
            foreach (var relation in dc.Relation_Channel_ExtendCheck.Where(r => r.ChannelId == (information.ChannelId ?? 0)).OrderByDescending(c => c.Id))
            {
                var extend = relation.ExtendCheck;
                //标题列
                TableCell cell1 = new TableCell();
                cell1.Text = extend.Title + "：";
                cell1.Height = 30;
                cell1.Width = 160;
                cell1.HorizontalAlign = HorizontalAlign.Right;
                //输入列
                TableCell cell2 = new TableCell();
                cell2.HorizontalAlign = HorizontalAlign.Left;
                foreach (var item in relation.ExtendCheck.ExtendCheckItem.OrderByDescending(c => c.Id))
                {
                    CheckBox checkBox = new CheckBox();
                    checkBox.ID = "ExtendCheck_" + relation.ExtendCheckId.ToString() + "|" + item.Id.ToString();
                    checkBox.SkinID = "ExtendCheckBox";
                    checkBox.Text = item.ItemName + "&nbsp;";
                    foreach (var value in information.Relation_Information_ExtendCheckValue)
                    {
                        if (value.ExtendCheckValue.ExtendCheckId == extend.Id)
                        {
                            if (item.Id == value.ExtendCheckValue.ExtendCheckItemId)
                            {
                                checkBox.Checked = true;
                            }
                        }
                    }
                    cell2.Controls.Add(checkBox);
                }
                TableRow row = new TableRow();
                row.Cells.Add(cell1);
                row.Cells.Add(cell2);
                TableExtend.Rows.Add(row);
            }
        }
        #endregion

        #region 读取下拉菜单
        /// <summary>
        /// Each drop-down field becomes a DropDownList with ID ExtendDrop_&lt;field id&gt;, a
        /// prompt entry first and then one entry per item whose value is the item id. Every item
        /// that matches a stored value is marked Selected.
        /// </summary>
        private void extendDrop(AutoWebClass.Information information)
        {
            foreach (var relation in dc.Relation_Channel_ExtendDrop.Where(r => r.ChannelId == (information.ChannelId ?? 0)).OrderByDescending(c => c.Id))
            {
                var extend = relation.ExtendDrop;
                //标题列
                TableCell cell1 = new TableCell();
                cell1.Text = extend.Title + "：";
                cell1.Height = 30;
                cell1.Width = 160;
                cell1.HorizontalAlign = HorizontalAlign.Right;
                //输入列
                TableCell cell2 = new TableCell();
                cell2.HorizontalAlign = HorizontalAlign.Left;
                DropDownList dropDownList = new DropDownList();
                dropDownList.ID = "ExtendDrop_" + relation.ExtendDropId.ToString();
                dropDownList.SkinID = "ExtendDropBox";
                ListItem firstItem = new ListItem();
                firstItem.Text = "请选择";
                // The prompt's empty value makes getExtendDrop's Convert.ToInt32 throw when the
                // prompt is selected. That exception is swallowed there, so choosing the prompt
                // saves no value for the field.
                firstItem.Value = "";
                dropDownList.Items.Add(firstItem);
                foreach (var item in relation.ExtendDrop.ExtendDropItem.OrderByDescending(c => c.Id))
                {
                    ListItem listItem = new ListItem();
                    listItem.Text = item.ItemName;
                    listItem.Value = item.Id.ToString();
                    foreach (var value in information.Relation_Information_ExtendDropValue)
                    {
                        if (value.ExtendDropValue.ExtendDropId == extend.Id)
                        {
                            if (item.Id == value.ExtendDropValue.ExtendDropItemId)
                            {
                                listItem.Selected = true;
                            }
                        }
                    }
                    dropDownList.Items.Add(listItem);
                }
                cell2.Controls.Add(dropDownList);
                TableRow row = new TableRow();
                row.Cells.Add(cell1);
                row.Cells.Add(cell2);
                TableExtend.Rows.Add(row);
            }
        }
        #endregion

        #region 读取树形菜单
        /// <summary>
        /// Tree fields become a TreeView with ID ExtendTree_&lt;field id&gt; and a root node
        /// carrying the field title, with no checkbox. Top-level items (those with a null ParentId)
        /// are added under the root with checkboxes, ticked when the record holds a value for them,
        /// and getTree adds their descendants recursively.
        /// </summary>
        private void extendTree(AutoWebClass.Information information)
        {
            foreach (var relation in dc.Relation_Channel_ExtendTree.Where(r => r.ChannelId == (information.ChannelId ?? 0)).OrderByDescending(c => c.Id))
            {
                var extend = relation.ExtendTree;
                //标题列
                TableCell cell1 = new TableCell();
                cell1.Text = extend.Title + "：";
                cell1.Height = 30;
                cell1.Width = 160;
                cell1.HorizontalAlign = HorizontalAlign.Right;
                //输入列
                TableCell cell2 = new TableCell();
                cell2.HorizontalAlign = HorizontalAlign.Left;
                TreeView treeView = new TreeView();
                treeView.ID = "ExtendTree_" + relation.ExtendTreeId.ToString();
                treeView.SkinID = "ExtendTreeView";
                //根节点
                TreeNode rootNode = new TreeNode();
                rootNode.Text = relation.ExtendTree.Title;
                rootNode.Value = relation.ExtendTreeId.ToString();
                // With NavigateUrl set to '#', node text renders as a plain link instead of a
                // postback, so clicking a node does not submit the page.
                rootNode.NavigateUrl = "#";
                rootNode.ShowCheckBox = false;
                treeView.Nodes.Add(rootNode);
                //一级节点
                foreach (var item in dc.ExtendTreeItem.Where(t => t.ParentId == null && t.ExtendTreeId == relation.ExtendTreeId).OrderByDescending(t => t.Id))
                {
                    TreeNode treeNode = new TreeNode();
                    treeNode.Value = item.Id.ToString();
                    treeNode.NavigateUrl = "#";
                    treeNode.Text = item.ItemName;
                    treeNode.ShowCheckBox = true;
                    foreach (var value in information.Relation_Information_ExtendTreeValue)
                    {
                        if (value.ExtendTreeValue.ExtendTreeId == item.ExtendTreeId)
                        {
                            if (item.Id == value.ExtendTreeValue.ExtendTreeItemId)
                            {
                                treeNode.Checked = true;
                                break;
                            }
                        }
                    }
                    // getTree returns the same node after filling in its children, so this line
                    // adds the whole subtree.
                    rootNode.ChildNodes.Add(getTree(treeNode));
                }
                cell2.Controls.Add(treeView);
                TableRow row = new TableRow();
                row.Cells.Add(cell1);
                row.Cells.Add(cell2);
                TableExtend.Rows.Add(row);
            }
        }
        #endregion

       #region ==========设置页面主题==========
        /// <summary>
        /// Applies the theme named in the Theme subkey of the Preferences cookie, but only when a
        /// folder of that name exists under /App_Themes. Page.Theme can only be set during PreInit.
        /// Any error, such as a cookie without the subkey, is swallowed and the page keeps its
        /// default theme.
        /// </summary>
        protected void Page_PreInit(Object sender, EventArgs e)
        {
            //首先从Request对象中检索包含个人选项的Cookie
            //一般情况下，Cookie随每次请求从浏览器发送到应用程序
            HttpCookie prefCookie = Request.Cookies["Preferences"];
            if (prefCookie != null)
            {
                try
                {
                    //从磁盘上获取具有存储在用户的cookie中的
                    //主题名称的一个目录
                    DirectoryInfo dir
                        = new DirectoryInfo(Server.MapPath("/App_Themes/" +
                                   prefCookie["Theme"].ToString()));

                    if (dir.Exists)
                    {
                        this.Page.Theme = prefCookie["Theme"];
                    }
                }
                catch
                { }
            }
        }
        #endregion

        /// <summary>
        /// Saves the edit in a fixed order. Typed custom fields are checked first, so a bad value
        /// stops the save before anything is written. The Information columns are then committed
        /// with one SaveChanges, after which single-value fields are updated or added and list
        /// selections are deleted and recreated before a second SaveChanges. A failure after the
        /// first commit leaves the main columns saved.
        /// </summary>
        protected void Button1_Click(object sender, System.EventArgs e)
        {
            #region 验证Information.Id是否存在
            // id was set by Page_Load in this same request. This repeats the existence check and
            // ends the response if the record no longer exists.
            if (dc.Information.Where(c => c.Id == id).Count() <= 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('Id为" + id.ToString() + "的信息不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            #endregion

            var information = dc.Information.Where(c => c.Id == id).First();
            #region 验证扩展字段
            try
            {
                // The getExtend calls here are made only for their exceptions: each throws, naming
                // the field, when its box holds invalid input, and the message is shown as an
                // alert before anything has been saved. Text fields have no checks, and the radio,
                // check, drop-down and tree readers swallow their own errors.
                var channel = dc.Channel.Where(c => c.Id == information.ChannelId).First();
                foreach (var relation in channel.Relation_Channel_ExtendInt) getExtendInt(relation.ExtendIntId ?? 0);
                foreach (var relation in channel.Relation_Channel_ExtendMoney) getExtendMoney(relation.ExtendMoneyId ?? 0);
                foreach (var relation in channel.Relation_Channel_ExtendDate) getExtendDate(relation.ExtendDateId ?? 0);
                foreach (var relation in channel.Relation_Channel_ExtendPicture) getExtendPicture(relation.ExtendPictureId ?? 0);
                foreach (var relation in channel.Relation_Channel_ExtendAttachment) getExtendAttachment(relation.ExtendAttachmentId ?? 0);
            }
            catch (Exception ex)
            {
                ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt1", "alert('" + ex.Message + "');", true);
                return;
            }
            #endregion
            #region 更新表Information
            information.Title = this.TextBox1.Text.Trim();
            // These conversions have no check of their own; non-numeric text makes Convert.ToInt32
            // throw out of the handler.
            information.Xuhao = Convert.ToInt32(this.TextBox2.Text.Trim());
            information.Click = Convert.ToInt32(this.TextBox3.Text.Trim());
            information.Contents = content1.Value;
            // Each pair is read on its own, and when neither button of a pair is checked the
            // stored value is left unchanged.
            if (this.RadioButton1.Checked == true)
            {
                information.Checked = false;
            }
            if (this.RadioButton2.Checked == true)
            {
                information.Checked = true;
            }
            if (RadioButton3.Checked == true)
            {
                information.Locked = false;
            }
            if (RadioButton4.Checked == true)
            {
                information.Locked = true;
            }
            // First commit: only the Information columns are written here.
            dc.SaveChanges();
            #endregion

            #region 保存单行文本框
            // For each single-line field of the channel, every value stored for that field is
            // scanned for one whose first link row points at this record. That value is updated in
            // place; otherwise a new value is created. Each stored value needs at least one link
            // row, because First throws otherwise.
            foreach (var relation in dc.Channel.Where(c => c.Id == information.ChannelId).First().Relation_Channel_ExtendText)
            {
                var extendTextValue = relation.ExtendText.ExtendTextValue;
                bool isDo;
                isDo = false;
                foreach (var item in extendTextValue)
                {
                    if (item.Relation_Information_ExtendTextValue.First().InformationId == information.Id)
                    {
                        item.Value = getExtendText(relation.ExtendTextId ?? 0);
                        isDo = true;
                        break;
                    }
                }
                // A new value is tied to the record only through a new link row. Assigning the
                // tracked information entity to the link's Information property brings the link
                // and the value into the context, so the final SaveChanges inserts both.
                if (isDo == false)
                {
                    var item = new AutoWebClass.ExtendTextValue();
                    item.ExtendTextId = relation.ExtendTextId;
                    item.Value = getExtendText(relation.ExtendTextId ?? 0);
                    var relation_Information_ExtendTextValue = new AutoWebClass.Relation_Information_ExtendTextValue();
                    relation_Information_ExtendTextValue.ExtendTextValue = item;
                    relation_Information_ExtendTextValue.Information = information;
                }
            }
            #endregion

            #region 保存多行文本框
            // Multi-line fields go through the same update-or-insert pass, with their text read by
            // getExtendTextarea.
            foreach (var relation in dc.Channel.Where(c => c.Id == information.ChannelId).First().Relation_Channel_ExtendTextarea)
            {
                var extendTextareaValue = relation.ExtendTextarea.ExtendTextareaValue;
                bool isDo;
                isDo = false;
                foreach (var item in extendTextareaValue)
                {
                    if (item.Relation_Information_ExtendTextareaValue.First().InformationId == information.Id)
                    {
                        item.Value = getExtendTextarea(relation.ExtendTextareaId ?? 0);
                        isDo = true;
                        break;
                    }
                }
                if (isDo == false)
                {
                    var item = new AutoWebClass.ExtendTextareaValue();
                    item.ExtendTextareaId = relation.ExtendTextareaId;
                    item.Value = getExtendTextarea(relation.ExtendTextareaId ?? 0);
                    var relation_Information_ExtendTextareaValue = new AutoWebClass.Relation_Information_ExtendTextareaValue();
                    relation_Information_ExtendTextareaValue.ExtendTextareaValue = item;
                    relation_Information_ExtendTextareaValue.Information = information;
                }
            }
            #endregion

            #region 保存整数
            // getExtendInt returns null for an empty box, so clearing the box stores null in the
            // value row instead of removing the row.
            foreach (var relation in dc.Channel.Where(c => c.Id == information.ChannelId).First().Relation_Channel_ExtendInt)
            {
                var extendIntValue = relation.ExtendInt.ExtendIntValue;
                bool isDo;
                isDo = false;
                foreach (var item in extendIntValue)
                {
                    if (item.Relation_Information_ExtendIntValue.First().InformationId == information.Id)
                    {
                        item.Value = getExtendInt(relation.ExtendIntId ?? 0);
                        isDo = true;
                        break;
                    }
                }
                if (isDo == false)
                {
                    var item = new AutoWebClass.ExtendIntValue();
                    item.ExtendIntId = relation.ExtendIntId;
                    item.Value = getExtendInt(relation.ExtendIntId ?? 0);
                    var relation_Information_ExtendIntValue = new AutoWebClass.Relation_Information_ExtendIntValue();
                    relation_Information_ExtendIntValue.ExtendIntValue = item;
                    relation_Information_ExtendIntValue.Information = information;
                }
            }
            #endregion

            #region 保存金额
            // Money values follow the same rule: an empty box stores null in the existing or the
            // new value.
            foreach (var relation in dc.Channel.Where(c => c.Id == information.ChannelId).First().Relation_Channel_ExtendMoney)
            {
                var extendMoneyValue = relation.ExtendMoney.ExtendMoneyValue;
                bool isDo;
                isDo = false;
                foreach (var item in extendMoneyValue)
                {
                    if (item.Relation_Information_ExtendMoneyValue.First().InformationId == information.Id)
                    {
                        item.Value = getExtendMoney(relation.ExtendMoneyId ?? 0);
                        isDo = true;
                        break;
                    }
                }
                if (isDo == false)
                {
                    var item = new AutoWebClass.ExtendMoneyValue();
                    item.ExtendMoneyId = relation.ExtendMoneyId;
                    item.Value = getExtendMoney(relation.ExtendMoneyId ?? 0);
                    var relation_Information_ExtendMoneyValue = new AutoWebClass.Relation_Information_ExtendMoneyValue();
                    relation_Information_ExtendMoneyValue.ExtendMoneyValue = item;
                    relation_Information_ExtendMoneyValue.Information = information;
                }
            }
            #endregion

            #region 保存日期
            // Dates come from getExtendDate, which parses with the server culture and returns null
            // for an empty box.
            foreach (var relation in dc.Channel.Where(c => c.Id == information.ChannelId).First().Relation_Channel_ExtendDate)
            {
                var extendDateValue = relation.ExtendDate.ExtendDateValue;
                bool isDo;
                isDo = false;
                foreach (var item in extendDateValue)
                {
                    if (item.Relation_Information_ExtendDateValue.First().InformationId == information.Id)
                    {
                        item.Value = getExtendDate(relation.ExtendDateId ?? 0);
                        isDo = true;
                        break;
                    }
                }
                if (isDo == false)
                {
                    var item = new AutoWebClass.ExtendDateValue();
                    item.ExtendDateId = relation.ExtendDateId;
                    item.Value = getExtendDate(relation.ExtendDateId ?? 0);
                    var relation_Information_ExtendDateValue = new AutoWebClass.Relation_Information_ExtendDateValue();
                    relation_Information_ExtendDateValue.ExtendDateValue = item;
                    relation_Information_ExtendDateValue.Information = information;
                }
            }
            #endregion

            #region 保存图片
            // Picture values are the path text, usually filled in by button_ClickPicture. An empty
            // box stores an empty string.
            foreach (var relation in dc.Channel.Where(c => c.Id == information.ChannelId).First().Relation_Channel_ExtendPicture)
            {
                var extendPictureValue = relation.ExtendPicture.ExtendPictureValue;
                bool isDo;
                isDo = false;
                foreach (var item in extendPictureValue)
                {
                    if (item.Relation_Information_ExtendPictureValue.First().InformationId == information.Id)
                    {
                        item.Value = getExtendPicture(relation.ExtendPictureId ?? 0);
                        isDo = true;
                        break;
                    }
                }
                if (isDo == false)
                {
                    var item = new AutoWebClass.ExtendPictureValue();
                    item.ExtendPictureId = relation.ExtendPictureId;
                    item.Value = getExtendPicture(relation.ExtendPictureId ?? 0);
                    var relation_Information_ExtendPictureValue = new AutoWebClass.Relation_Information_ExtendPictureValue();
                    relation_Information_ExtendPictureValue.ExtendPictureValue = item;
                    relation_Information_ExtendPictureValue.Information = information;
                }
            }
            #endregion

            #region 保存附件
            // Attachment paths are saved the same way, from the box that button_Click fills or
            // that is typed by hand.
            foreach (var relation in dc.Channel.Where(c => c.Id == information.ChannelId).First().Relation_Channel_ExtendAttachment)
            {
                var extendAttachmentValue = relation.ExtendAttachment.ExtendAttachmentValue;
                bool isDo;
                isDo = false;
                foreach (var item in extendAttachmentValue)
                {
                    if (item.Relation_Information_ExtendAttachmentValue.First().InformationId == information.Id)
                    {
                        item.Value = getExtendAttachment(relation.ExtendAttachmentId ?? 0);
                        isDo = true;
                        break;
                    }
                }
                if (isDo == false)
                {
                    var item = new AutoWebClass.ExtendAttachmentValue();
                    item.ExtendAttachmentId = relation.ExtendAttachmentId;
                    item.Value = getExtendAttachment(relation.ExtendAttachmentId ?? 0);
                    var relation_Information_ExtendAttachmentValue = new AutoWebClass.Relation_Information_ExtendAttachmentValue();
                    relation_Information_ExtendAttachmentValue.ExtendAttachmentValue = item;
                    relation_Information_ExtendAttachmentValue.Information = information;
                }
            }
            #endregion

            #region 保存单选项
            #region 删除原有记录
            // Radio selections are replaced, not updated. While the value rows are deleted, the
            // ids of this record's link rows are collected. Deleting the link rows inside this
            // foreach would change the collection being enumerated, so they are fetched by id and
            // deleted in the loop below.
            var reList = new ArrayList();
            reList.Clear();
            foreach (var item in information.Relation_Information_ExtendRadioValue)
            {
                //保存ID
                reList.Add(item.Id);
                //删除记录
                dc.DeleteObject(item.ExtendRadioValue);
            }
            int i = 0;
            while (i < reList.Count)
            {
                int f = Convert.ToInt32(reList[i]);
                // Each link row is looked up again by its saved id; a row that is not found is
                // skipped.
                var r = dc.Relation_Information_ExtendRadioValue.Where(r2 => r2.Id == f).FirstOrDefault();
                if (r != null)
                {
                    dc.DeleteObject(r);
                }
                i++;
            }
            #endregion

            #region 保存记录
            // New rows come from the radio buttons now checked for each channel field. Each
            // selected item id yields one value row and one link row. Only the value is added to
            // the context, and the link goes in with it through its ExtendRadioValue reference.
            foreach (var relation in dc.Channel.Where(c => c.Id == information.ChannelId).First().Relation_Channel_ExtendRadio)
            {
                ArrayList reList2 = getExtendRadio(relation.ExtendRadioId ?? 0);
                for (int i2 = 0; i2 < reList2.Count; i2++)
                {
                    int itemId = Convert.ToInt32(reList2[i2]);
                    var extendRadioValue = new AutoWebClass.ExtendRadioValue();
                    extendRadioValue.ExtendRadioId = relation.ExtendRadioId;
                    extendRadioValue.ExtendRadioItemId = itemId;
                    var relation_Information_ExtendRadioValue = new AutoWebClass.Relation_Information_ExtendRadioValue();
                    relation_Information_ExtendRadioValue.InformationId = information.Id;
                    relation_Information_ExtendRadioValue.ExtendRadioValue = extendRadioValue;
                    dc.AddToExtendRadioValue(extendRadioValue);
                }
            }
            #endregion
            #endregion

            #region 保存多选项
            #region 删除原有记录
            // The same list and counter are reused after Clear. Check fields follow the identical
            // delete-then-recreate pattern, with getExtendCheck giving every ticked item.
            reList.Clear();
            foreach (var item in information.Relation_Information_ExtendCheckValue)
            {
                //保存ID
                reList.Add(item.Id);
                //删除记录
                dc.DeleteObject(item.ExtendCheckValue);
            }
            i = 0;
            while (i < reList.Count)
            {
                int f = Convert.ToInt32(reList[i]);
                var r = dc.Relation_Information_ExtendCheckValue.Where(r2 => r2.Id == f).FirstOrDefault();
                if (r != null)
                {
                    dc.DeleteObject(r);
                }
                i++;
            }
            #endregion

            #region 保存记录
            foreach (var relation in dc.Channel.Where(c => c.Id == information.ChannelId).First().Relation_Channel_ExtendCheck)
            {
                ArrayList reList2 = getExtendCheck(relation.ExtendCheckId ?? 0);
                for (int i2 = 0; i2 < reList2.Count; i2++)
                {
                    int itemId = Convert.ToInt32(reList2[i2]);
                    var extendCheckValue = new AutoWebClass.ExtendCheckValue();
                    extendCheckValue.ExtendCheckId = relation.ExtendCheckId;
                    extendCheckValue.ExtendCheckItemId = itemId;
                    var relation_Information_ExtendCheckValue = new AutoWebClass.Relation_Information_ExtendCheckValue();
                    relation_Information_ExtendCheckValue.InformationId = information.Id;
                    relation_Information_ExtendCheckValue.ExtendCheckValue = extendCheckValue;
                    dc.AddToExtendCheckValue(extendCheckValue);
                }
            }
            #endregion
            #endregion

            #region 保存下拉菜单
            #region 删除原有记录
            // For drop-downs, getExtendDrop gives the id of the selected item, or nothing when the
            // prompt entry is selected.
            reList.Clear();
            foreach (var item in information.Relation_Information_ExtendDropValue)
            {
                //保存ID
                reList.Add(item.Id);
                //删除记录
                dc.DeleteObject(item.ExtendDropValue);
            }
            i = 0;
            while (i < reList.Count)
            {
                int f = Convert.ToInt32(reList[i]);
                var r = dc.Relation_Information_ExtendDropValue.Where(r2 => r2.Id == f).FirstOrDefault();
                if (r != null)
                {
                    dc.DeleteObject(r);
                }
                i++;
            }
            #endregion

            #region 保存记录
            foreach (var relation in dc.Channel.Where(c => c.Id == information.ChannelId).First().Relation_Channel_ExtendDrop)
            {
                ArrayList reList2 = getExtendDrop(relation.ExtendDropId ?? 0);
                for (int i2 = 0; i2 < reList2.Count; i2++)
                {
                    int itemId = Convert.ToInt32(reList2[i2]);
                    var extendDropValue = new AutoWebClass.ExtendDropValue();
                    extendDropValue.ExtendDropId = relation.ExtendDropId;
                    extendDropValue.ExtendDropItemId = itemId;
                    var relation_Information_ExtendDropValue = new AutoWebClass.Relation_Information_ExtendDropValue();
                    relation_Information_ExtendDropValue.InformationId = information.Id;
                    relation_Information_ExtendDropValue.ExtendDropValue = extendDropValue;
                    dc.AddToExtendDropValue(extendDropValue);
                }
            }
            #endregion
            #endregion

            #region 树形菜单
            #region 删除原有记录
            // For trees, every ticked node under the root, at any depth, is saved as its own value
            // row.
            reList.Clear();
            foreach (var item in information.Relation_Information_ExtendTreeValue)
            {
                //保存ID
                reList.Add(item.Id);
                //删除记录
                dc.DeleteObject(item.ExtendTreeValue);
            }
            i = 0;
            while (i < reList.Count)
            {
                int f = Convert.ToInt32(reList[i]);
                var r = dc.Relation_Information_ExtendTreeValue.Where(r2 => r2.Id == f).FirstOrDefault();
                if (r != null)
                {
                    dc.DeleteObject(r);
                }
                i++;
            }
            #endregion

            #region 保存记录
            foreach (var relation in dc.Channel.Where(c => c.Id == information.ChannelId).First().Relation_Channel_ExtendTree)
            {
                ArrayList reList2 = getExtendTree(relation.ExtendTreeId ?? 0);
                for (int i2 = 0; i2 < reList2.Count; i2++)
                {
                    int itemId = Convert.ToInt32(reList2[i2]);
                    var extendTreeValue = new AutoWebClass.ExtendTreeValue();
                    extendTreeValue.ExtendTreeId = relation.ExtendTreeId;
                    extendTreeValue.ExtendTreeItemId = itemId;
                    var relation_Information_ExtendTreeValue = new AutoWebClass.Relation_Information_ExtendTreeValue();
                    relation_Information_ExtendTreeValue.InformationId = information.Id;
                    relation_Information_ExtendTreeValue.ExtendTreeValue = extendTreeValue;
                    dc.AddToExtendTreeValue(extendTreeValue);
                }
            }
            #endregion
            #endregion

            // Second commit: the value updates and inserts and all the deletions above are written
            // together.
            dc.SaveChanges();

            // The alert is registered as a startup script, while the redirect script is written
            // directly to the response. location.replace swaps the current history entry and
            // returns to the list at the remembered page.
            ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt1", "alert('信息修改成功');", true);

            Response.Write("<SCRIPT language=JavaScript>window.location.replace('InformationList.aspx?Page=" + page.ToString() + "');</SCRIPT>");
        }

        protected void Button2_Click(object sender, System.EventArgs e)
        {
            // Cancel goes back to the list at the page from the query string without saving
            // anything.
            Response.Redirect("InformationList.aspx?Page=" + page.ToString());
        }

        #region 单行文本框表单输入
        /// <summary>
        /// Scans the second cell of every row for the TextBox whose ID is ExtendText_ plus the
        /// requested field id and returns its text, or an empty string when none matches. Controls
        /// of other types fail the cast inside the bare catch. A row without a second cell throws
        /// at Cells[1], which shows an alert while the scan continues.
        /// </summary>
        private string getExtendText(int extendTextId)
        {
            string value = "";
            foreach (TableRow row in TableExtend.Rows)
            {
                try
                {
                    //取这列
                    TableCell cell2 = row.Cells[1];
                    foreach (object o in cell2.Controls)
                    {
                        try
                        {
                            TextBox tb = (TextBox)o;
                            if (tb.ID.Length >= 10)
                            {
                                // ExtendTextarea_ IDs also start with ExtendText, so IDs
                                // containing area are skipped; otherwise a multi-line box with the
                                // same field id could be returned.
                                if (tb.ID.Substring(0, 10) == "ExtendText" && tb.ID.IndexOf("area") < 0)
                                {
                                    // Example: ExtendText_15 has its underscore at index 10, so
                                    // Substring(11, 13 - 10 - 1 = 2) gives 15.
                                    if (extendTextId == Convert.ToInt32(tb.ID.Substring(tb.ID.IndexOf('_') + 1, tb.ID.Length - tb.ID.IndexOf('_') - 1)))
                                    {
                                        value = tb.Text;
                                        break;
                                    }
                                }
                            }
                        }
                        catch
                        { }
                    }
                }
                catch (Exception ex)
                {
                    ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt1", "alert('" + ex.Message + "');", true);
                }
            }
            return value;
        }
        #endregion

        #region 多行文本框表单输入
        /// <summary>
        /// Same scan for multi-line boxes. The 14-character prefix ExtendTextarea already rules out
        /// single-line boxes, and a missing box yields an empty string.
        /// </summary>
        private string getExtendTextarea(int extendTextareaId)
        {
            string value = "";
            foreach (TableRow row in TableExtend.Rows)
            {
                try
                {
                    //取这列
                    TableCell cell2 = row.Cells[1];
                    foreach (object o in cell2.Controls)
                    {
                        try
                        {
                            TextBox tb = (TextBox)o;
                            if (tb.ID.Length >= 14)
                            {
                                if (tb.ID.Substring(0, 14) == "ExtendTextarea")
                                {
                                    if (extendTextareaId == Convert.ToInt32(tb.ID.Substring(tb.ID.IndexOf('_') + 1, tb.ID.Length - tb.ID.IndexOf('_') - 1)))
                                    {
                                        value = tb.Text;
                                        break;
                                    }
                                }
                            }
                        }
                        catch
                        { }
                    }
                }
                catch (Exception ex)
                {
                    ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt1", "alert('" + ex.Message + "');", true);
                }
            }
            return value;
        }
        #endregion

        #region 整数表单输入
        /// <summary>
        /// Returns the integer typed for the field, or null when its box is empty or not found.
        /// Text that is not all digits throws an Exception naming the field. Only
        /// InvalidCastException is swallowed in the control loop, so that exception and any
        /// OverflowException reach the row catch, which rethrows them to Button1_Click.
        /// </summary>
        private int? getExtendInt(int extendIntId)
        {
            int? value = null;
            foreach (TableRow row in TableExtend.Rows)
            {
                try
                {
                    //取这列
                    TableCell cell2 = row.Cells[1];
                    foreach (object o in cell2.Controls)
                    {
                        try
                        {
                            TextBox tb = (TextBox)o;
                            if (tb.ID.Length >= 9)
                            {
                                if (tb.ID.Substring(0, 9) == "ExtendInt")
                                {
                                    if (extendIntId == Convert.ToInt32(tb.ID.Substring(tb.ID.IndexOf('_') + 1, tb.ID.Length - tb.ID.IndexOf('_') - 1)))
                                    {
                                        //是整数
                                        if (tb.Text.Length == 0) break;
                                        // Digits only: 42 passes, while -5, 4.2 and 1,000 are
                                        // rejected with the field title in the message.
                                        if (Regex.IsMatch(tb.Text, "^[0-9]*$") == false)
                                        {
                                            throw new Exception(dc.ExtendInt.Where(eti => eti.Id == extendIntId).First().Title + "只能为数字");
                                        }
                                        value = Convert.ToInt32(tb.Text);
                                        break;
                                    }
                                }
                            }
                        }
                        catch (InvalidCastException)
                        { }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            return value;
        }
        #endregion

        #region 金额表单输入
        /// <summary>
        /// Returns the decimal typed for a money field, or null when the box is empty or not found.
        /// Invalid text throws with the field title, and Button1_Click shows that message.
        /// </summary>
        private decimal? getExtendMoney(int extendMoneyId)
        {
            decimal? value = null;
            foreach (TableRow row in TableExtend.Rows)
            {
                try
                {
                    //取这列
                    TableCell cell2 = row.Cells[1];
                    foreach (object o in cell2.Controls)
                    {
                        try
                        {
                            TextBox tb = (TextBox)o;
                            if (tb.ID.Length >= 11)
                            {
                                if (tb.ID.Substring(0, 11) == "ExtendMoney")
                                {
                                    if (extendMoneyId == Convert.ToInt32(tb.ID.Substring(tb.ID.IndexOf('_') + 1, tb.ID.Length - tb.ID.IndexOf('_') - 1)))
                                    {
                                        //是金额
                                        if (tb.Text.Length == 0) break;
                                        // Whole digits are required, with an optional fraction of
                                        // exactly two digits: 12 and 12.50 pass, while 12.5, .50
                                        // and -3 fail.
                                        if (Regex.IsMatch(tb.Text, "^[0-9]+(\\.[0-9]{2})?$") == false)
                                        {
                                            throw new Exception(dc.ExtendMoney.Where(eti => eti.Id == extendMoneyId).First().Title + "只能输入0～9的数字和两位小数");
                                        }
                                        value = Convert.ToDecimal(tb.Text);
                                        break;
                                    }
                                }
                            }
                        }
                        catch (InvalidCastException)
                        { }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            return value;
        }
        #endregion

        #region 日期表单输入
        /// <summary>
        /// Returns the parsed date for the field, or null when the box is empty or not found. Any
        /// conversion failure is replaced by an Exception naming the field.
        /// </summary>
        private DateTime? getExtendDate(int extendDateId)
        {
            DateTime? value = null;
            foreach (TableRow row in TableExtend.Rows)
            {
                try
                {
                    //取这列
                    TableCell cell2 = row.Cells[1];
                    foreach (object o in cell2.Controls)
                    {
                        try
                        {
                            TextBox tb = (TextBox)o;
                            if (tb.ID.Length >= 10)
                            {
                                if (tb.ID.Substring(0, 10) == "ExtendDate")
                                {
                                    if (extendDateId == Convert.ToInt32(tb.ID.Substring(tb.ID.IndexOf('_') + 1, tb.ID.Length - tb.ID.IndexOf('_') - 1)))
                                    {
                                        if (tb.Text.Length == 0) break;
                                        try
                                        {
                                            // Convert.ToDateTime parses with the server's current
                                            // culture, so the forms it accepts depend on that
                                            // culture.
                                            value = Convert.ToDateTime(tb.Text);
                                            break;
                                        }
                                        catch
                                        {
                                            throw new Exception(dc.ExtendDate.Where(eti => eti.Id == extendDateId).First().Title + "日期输入无效，请输入如：2012-8-12");
                                        }
                                    }
                                }
                            }
                        }
                        catch (InvalidCastException)
                        { }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            return value;
        }
        #endregion

        #region 图片表单输入
        /// <summary>
        /// Returns the path text of the picture field and rejects any path containing \ : * ? &lt;
        /// &gt; or |. An empty box returns an empty string. A rejection is thrown with the field
        /// title and reaches Button1_Click through the rethrowing catches.
        /// </summary>
        private string getExtendPicture(int extendPictureId)
        {
            string value = "";
            foreach (TableRow row in TableExtend.Rows)
            {
                try
                {
                    //取这列
                    TableCell cell2 = row.Cells[1];
                    foreach (object o in cell2.Controls)
                    {
                        try
                        {
                            TextBox tb = (TextBox)o;
                            if (tb.ID.Length >= 13)
                            {
                                if (tb.ID.Substring(0, 13) == "ExtendPicture")
                                {
                                    if (extendPictureId == Convert.ToInt32(tb.ID.Substring(tb.ID.IndexOf('_') + 1, tb.ID.Length - tb.ID.IndexOf('_') - 1)))
                                    {
                                        try
                                        {
                                            bool ifRightWord = true;
                                            string pictureValue = tb.Text;
                                            // Because ':' is rejected, a full URL with a scheme
                                            // cannot be stored, while a path such as
                                            // /UploadFile/N.jpg from button_ClickPicture passes.
                                            if ((pictureValue.IndexOf('\\') >= 0))
                                            {
                                                ifRightWord = false;
                                            }
                                            if ((pictureValue.IndexOf(':') >= 0))
                                            {
                                                ifRightWord = false;
                                            }
                                            if ((pictureValue.IndexOf('*') >= 0))
                                            {
                                                ifRightWord = false;
                                            }
                                            if ((pictureValue.IndexOf('?') >= 0))
                                            {
                                                ifRightWord = false;
                                            }
                                            if ((pictureValue.IndexOf('<') >= 0))
                                            {
                                                ifRightWord = false;
                                            }
                                            if ((pictureValue.IndexOf('>') >= 0))
                                            {
                                                ifRightWord = false;
                                            }
                                            if ((pictureValue.IndexOf('|') >= 0))
                                            {
                                                ifRightWord = false;
                                            }
                                            if (ifRightWord == true)
                                            {
                                                value = pictureValue;
                                                break;
                                            }
                                            else
                                            {
                                                //包含无效字符
                                                throw new Exception(this.dc.ExtendPicture.Where(eti => eti.Id == extendPictureId).First().Title + "包含无效字符");
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            throw ex;
                                        }
                                    }
                                }
                            }
                        }
                        catch (InvalidCastException)
                        { }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            return value;
        }
        #endregion

        #region 附件表单输入
        /// <summary>
        /// Attachment paths get the same character test as picture paths, with the attachment
        /// field's title in the error.
        /// </summary>
        private string getExtendAttachment(int extendAttachmentId)
        {
            string value = "";
            foreach (TableRow row in TableExtend.Rows)
            {
                try
                {
                    //取这列
                    TableCell cell2 = row.Cells[1];
                    foreach (object c in cell2.Controls)
                    {
                        try
                        {
                            TextBox tb = (TextBox)c;
                            if (tb.ID.Length >= 16)
                            {
                                if (tb.ID.Substring(0, 16) == "ExtendAttachment")
                                {
                                    if (extendAttachmentId == Convert.ToInt32(tb.ID.Substring(tb.ID.IndexOf('_') + 1, tb.ID.Length - tb.ID.IndexOf('_') - 1)))
                                    {
                                        try
                                        {
                                            bool ifRightWord = true;
                                            string attachmentValue = tb.Text;
                                            if ((attachmentValue.IndexOf('\\') >= 0))
                                            {
                                                ifRightWord = false;
                                            }
                                            if ((attachmentValue.IndexOf(':') >= 0))
                                            {
                                                ifRightWord = false;
                                            }
                                            if ((attachmentValue.IndexOf('*') >= 0))
                                            {
                                                ifRightWord = false;
                                            }
                                            if ((attachmentValue.IndexOf('?') >= 0))
                                            {
                                                ifRightWord = false;
                                            }
                                            if ((attachmentValue.IndexOf('<') >= 0))
                                            {
                                                ifRightWord = false;
                                            }
                                            if ((attachmentValue.IndexOf('>') >= 0))
                                            {
                                                ifRightWord = false;
                                            }
                                            if ((attachmentValue.IndexOf('|') >= 0))
                                            {
                                                ifRightWord = false;
                                            }
                                            if (ifRightWord == true)
                                            {
                                                value = attachmentValue;
                                                break;
                                            }
                                            else
                                            {
                                                throw new Exception(this.dc.ExtendAttachment.Where(eti => eti.Id == extendAttachmentId).First().Title + "包含无效字符");
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            throw ex;
                                        }
                                    }
                                }
                            }
                        }
                        catch (InvalidCastException)
                        { }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            return value;
        }
        #endregion

        #region 单选项表单输入
        /// <summary>
        /// Collects the item ids of the checked RadioButtons whose ID belongs to the requested
        /// field. Any error inside the control loop, including a failed cast or a malformed ID, is
        /// swallowed by the bare catch, so the method returns whatever it has gathered, possibly an
        /// empty list.
        /// </summary>
        private ArrayList getExtendRadio(int extendRadioId)
        {
            ArrayList itemIds = new ArrayList();
            foreach (TableRow row in TableExtend.Rows)
            {
                try
                {
                    //取这列
                    TableCell cell2 = row.Cells[1];
                    foreach (object o in cell2.Controls)
                    {
                        try
                        {
                            RadioButton rb = (RadioButton)o;
                            if (rb.ID.Length >= 11)
                            {
                                if (rb.ID.Substring(0, 11) == "ExtendRadio")
                                {
                                    // The field id lies between the underscore and the bar. For
                                    // ExtendRadio_12|34 the length is 17, '_' is at 11 and '|' at
                                    // 14, so Substring(12, 17 - 11 - 1 - 3 = 2) gives 12, and the
                                    // item part Substring(15, 2) gives 34.
                                    if (extendRadioId == Convert.ToInt32(rb.ID.Substring(rb.ID.IndexOf('_') + 1, rb.ID.Length - rb.ID.IndexOf('_') - 1 - (rb.ID.Length - rb.ID.IndexOf('|')))))
                                    {
                                        try
                                        {
                                            //被选中了
                                            if (rb.Checked)
                                            {
                                                itemIds.Add(Convert.ToInt32(rb.ID.Substring(rb.ID.IndexOf('|') + 1, rb.ID.Length - rb.ID.IndexOf('|') - 1)));
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            throw ex;
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        { }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            return itemIds;
        }
        #endregion

        #region 多选项表单输入
        /// <summary>
        /// Splits ExtendCheck_ IDs the same way as getExtendRadio and returns every ticked item.
        /// RadioButton derives from CheckBox, so radio buttons pass the cast here; the ExtendCheck
        /// prefix is what keeps them out.
        /// </summary>
        private ArrayList getExtendCheck(int extendCheckId)
        {
            ArrayList itemIds = new ArrayList();
            foreach (TableRow row in TableExtend.Rows)
            {
                try
                {
                    //取这列
                    TableCell cell2 = row.Cells[1];
                    foreach (object o in cell2.Controls)
                    {
                        try
                        {
                            CheckBox cb = (CheckBox)o;
                            if (cb.ID.Length >= 11)
                            {
                                if (cb.ID.Substring(0, 11) == "ExtendCheck")
                                {
                                    if (extendCheckId == Convert.ToInt32(cb.ID.Substring(cb.ID.IndexOf('_') + 1, cb.ID.Length - cb.ID.IndexOf('_') - 1 - (cb.ID.Length - cb.ID.IndexOf('|')))))
                                    {
                                        try
                                        {
                                            //被选中了
                                            if (cb.Checked)
                                            {
                                                itemIds.Add(Convert.ToInt32(cb.ID.Substring(cb.ID.IndexOf('|') + 1, cb.ID.Length - cb.ID.IndexOf('|') - 1)));
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            throw ex;
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        { }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            return itemIds;
        }
        #endregion

        #region 下拉菜单表单输入
        /// <summary>
        /// Adds the item id of each selected entry in the matching DropDownList. The list is empty
        /// when no list matches or when the prompt entry is selected.
        /// </summary>
        private ArrayList getExtendDrop(int extendDropId)
        {
            ArrayList itemIds = new ArrayList();
            foreach (TableRow row in TableExtend.Rows)
            {
                try
                {
                    //取这列
                    TableCell cell2 = row.Cells[1];
                    foreach (object o in cell2.Controls)
                    {
                        try
                        {
                            DropDownList ddl = (DropDownList)o;
                            if (ddl.ID.Length >= 10)
                            {
                                if (ddl.ID.Substring(0, 10) == "ExtendDrop")
                                {
                                    if (extendDropId == Convert.ToInt32(ddl.ID.Substring(ddl.ID.IndexOf('_') + 1, ddl.ID.Length - ddl.ID.IndexOf('_') - 1)))
                                    {
                                        try
                                        {
                                            foreach (ListItem li in ddl.Items)
                                            {
                                                //被选中
                                                if (li.Selected)
                                                {
                                                    itemIds.Add(Convert.ToInt32(li.Value));
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            throw ex;
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        { }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            return itemIds;
        }
        #endregion

        #region 树形菜单表单输入
        /// <summary>
        /// Walks the matching TreeView from its first top-level node, which is the root built in
        /// extendTree, and returns the ids of every checked node below it, one top-level branch at
        /// a time. The root has no checkbox and is never included.
        /// </summary>
        private ArrayList getExtendTree(int extendTreeId)
        {
            ArrayList itemIds = new ArrayList();
            foreach (TableRow row in TableExtend.Rows)
            {
                try
                {
                    //取这列
                    TableCell cell2 = row.Cells[1];
                    foreach (object o in cell2.Controls)
                    {
                        try
                        {
                            TreeView tv = (TreeView)o;
                            if (tv.ID.Length >= 10)
                            {
                                if (tv.ID.Substring(0, 10) == "ExtendTree")
                                {
                                    if (extendTreeId == Convert.ToInt32(tv.ID.Substring(tv.ID.IndexOf('_') + 1, tv.ID.Length - tv.ID.IndexOf('_') - 1)))
                                    {
                                        try
                                        {
                                            foreach (TreeNode tn in tv.Nodes[0].ChildNodes)
                                            {

                                                // Within a branch, a checked branch node comes
                                                // first, followed by its checked descendants in
                                                // depth-first order. Unticked nodes are still
                                                // descended into, so branch A ticked, with child B
                                                // unticked and B's child C ticked, gives A, C.
                                                ArrayList nodeIds = new ArrayList();
                                                if (tn.Checked)
                                                {
                                                    nodeIds.Add(Convert.ToInt32(tn.Value));
                                                }
                                                var nodeIds2 = getChildNodes(nodeIds, tn);
                                                if (nodeIds2.Count > 0)
                                                {
                                                    for (int i = 0; i < nodeIds2.Count; i++)
                                                    {
                                                        itemIds.Add(nodeIds2[i]);
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            throw ex;
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        { }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            return itemIds;
        }
        #endregion

        #region 创建树形菜单
        /// <summary>
        /// Recursively adds every ExtendTreeItem whose ParentId equals the node's Value as a child,
        /// ticking the items stored for the edited record, and returns the same node. Recursion
        /// stops at items with no children, so the ParentId links must not form a cycle. Each child
        /// re-reads the record by the id field, so this needs id to be set by Page_Load.
        /// </summary>
        private TreeNode getTree(TreeNode treeNode)
        {
            int parentId = Convert.ToInt32(treeNode.Value);
            var itemList = dc.ExtendTreeItem.Where(c => c.ParentId == parentId).OrderByDescending(c => c.Id);
            // Count runs one query and the foreach runs another; with no children the node is
            // returned unchanged.
            if (itemList.Count() > 0)
            {
                foreach (var item in itemList)
                {
                    var tn = new TreeNode();
                    tn.Value = item.Id.ToString();
                    tn.NavigateUrl = "#";
                    tn.Text = item.ItemName;
                    tn.ShowCheckBox = true;
                    // A node is ticked when one of the record's tree values has the same tree id
                    // and item id; a null id in the value counts as 0.
                    foreach (var r in dc.Information.Where(i => i.Id == id).First().Relation_Information_ExtendTreeValue)
                    {
                        if ((r.ExtendTreeValue.ExtendTreeId ?? 0) == item.ExtendTreeId)
                        {
                            if ((r.ExtendTreeValue.ExtendTreeItemId ?? 0) == item.Id)
                            {
                                tn.Checked = true;
                                break;
                            }
                        }
                    }
                    treeNode.ChildNodes.Add(tn);
                    // The return value is not needed here because the child node is filled in
                    // place.
                    getTree(tn);
                }
            }
            return treeNode;
        }
        #endregion

        #region 获取一个子节点下的所有子节点
        /// <summary>
        /// Depth-first walk that appends the integer Value of every checked descendant of treeNode
        /// to nodeIds and returns that same list. The list passed in is modified, not copied.
        /// </summary>
        private ArrayList getChildNodes(ArrayList nodeIds, TreeNode treeNode)
        {
            if (treeNode.ChildNodes.Count > 0)
            {
                foreach (TreeNode tn in treeNode.ChildNodes)
                {
                    if (tn.Checked)
                    {
                        //将当前树的子节点添加到数组
                        nodeIds.Add(Convert.ToInt32(tn.Value));
                    }
                    //递归获取子树
                    getChildNodes(nodeIds, tn);
                }
            }
            return nodeIds;
        }
        #endregion

        #region 删除临时图片文件
        /// <summary>
        /// Runs on every Page_Load and examines every stored picture value in the database, not
        /// just this record's. When a value's file name contains an underscore, the part before it
        /// is the shared time-based name from uploadPicture. Up to two other files in /UploadFile
        /// that start with that name plus '_' or '.' are deleted, and the stored file is kept.
        /// </summary>
        private void delTempPictureFile()
        {
            //删除临时图片文件
            DirectoryInfo directoryInfo = new DirectoryInfo(Server.MapPath("/UploadFile"));
            foreach (var item in dc.ExtendPictureValue)
            {
                // Values with no underscore, such as originals kept when no thumbnail or watermark
                // was made, are skipped and their files are left alone.
                if (item.Value.IndexOf('_') >= 0)
                {
                    int i = item.Value.LastIndexOf('/');
                    // Example: /UploadFile/N_bbbb.jpg gives the file name N_bbbb.jpg and the
                    // prefix N. N.jpg and N_aaaa.jpg are candidates, while N_bbbb.jpg equals the
                    // stored value and is kept.
                    string fileName = item.Value.Substring(i + 1, item.Value.Length - i - 1);
                    string fileName2 = fileName.Substring(0, fileName.IndexOf('_'));
                    if (fileName2.Length > 0)
                    {
                        i = 0;
                        foreach (FileInfo fileInfo in directoryInfo.GetFiles())
                        {
                            try
                            {
                                // An ordinal StartsWith with '_' or '.' after the prefix stops N
                                // from matching a file such as N1.jpg. Comparing '/UploadFile/'
                                // plus the file name with the stored value protects the file in
                                // use.
                                if ((fileInfo.Name.StartsWith(fileName2 + "_", StringComparison.Ordinal) || fileInfo.Name.StartsWith(fileName2 + ".", StringComparison.Ordinal))
                                    && "/UploadFile/" + fileInfo.Name != item.Value)
                                {
                                    fileInfo.Delete();
                                    i = i + 1;
                                }
                            }
                            catch
                            { }
                            // i counts deletions for the current value only, and after two the
                            // directory scan stops, which covers the original and the one other
                            // copy uploadPicture can leave. A file that cannot be deleted is
                            // skipped without notice and is not counted.
                            if (i >= 2)
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
