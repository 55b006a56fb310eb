/*
 * Builds the admin form for adding an Information item to the channel named by the ChannelId query
 * string, after a permission check and a check that the channel exists. Page_PreInit may switch
 * the theme from a cookie. Page_Load rebuilds one table row per extend field on every request and
 * tags each control with an ID made of a type prefix, '_' and the field id. The upload handlers
 * and the get* readers find controls again by parsing those IDs. Uploads store files under
 * /UploadFile/ and put the URL into the field's text box. Button1_Click reads every field back,
 * links the value and relation objects to a new Information, saves it through dc and then sets its
 * Xuhao.
 */
using System;
using System.Data;
using System.Configuration;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text.RegularExpressions;
using AutoWebClass;
using System.Linq;
using System.IO;
namespace AutoWebSite.Admin
{
    /// <summary>
    /// Adds an Information item to one channel. The extend field table is rebuilt from the
    /// channel's relation rows on every request. Uploads fill the text boxes of picture and
    /// attachment fields. Button1 reads every field back by control ID and saves the item with its
    /// values through one AddObject.
    /// </summary>
    public class InformationAdd : System.Web.UI.Page
    {
        /// <summary>
        /// Fields for the controls declared in the markup. ASP.NET assigns each one by matching its
        /// ID. TableExtend is the container that every extend row is added to and later searched.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.TextBox TextBox1;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        /// <summary>
        /// Every dynamic field row lives in this table. Each upload handler and get* method walks
        /// its Rows, looks only at Cells[1] of each row, and tells controls apart by cast and ID
        /// prefix.
        /// </summary>
        protected System.Web.UI.WebControls.Table TableExtend;
        protected System.Web.UI.HtmlControls.HtmlTextArea content1;
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.Button Button2;
        protected System.Web.UI.WebControls.ValidationSummary ValidationSummary1;

        /// <summary>
        /// One context per page instance, which means one per request. All queries and both saves
        /// share it.
        /// </summary>
        AutoWebSiteEntities dc = new AutoWebSiteEntities(System.Configuration.ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
        /// <summary>
        /// The page object is new on each request, so this starts at 0 every time. Page_Load fills
        /// it before any control event runs, and Button1_Click stores it on the new item and uses
        /// it to query the channel's relations.
        /// </summary>
        private int channelId = 0;
        /// <summary>
        /// Runs on every request, postbacks included, and rebuilds every extend control with the
        /// same IDs each time. Posted values, checked states and the upload buttons' Click handlers
        /// are bound only to controls that exist again before postback events fire. Button1_Click
        /// also relies on channelId being set here first.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            //获取ChannelId
            if (Request.QueryString["ChannelId"] == null || Request.QueryString["ChannelId"].ToString().Length == 0)
            {
                // A missing ChannelId becomes 0 and still goes through the checks below. The
                // existence check rejects it unless a channel with Id 0 exists.
                channelId = 0;
            }
            else
            {
                // Empty input was handled above; this pattern allows digits only, so signs and
                // spaces are rejected. Response.End stops the request here.
                if (!Regex.IsMatch(Request.QueryString["ChannelId"].ToString(), "^[0-9]*$"))
                {
                    // The alert is written as raw script ahead of any page markup. After
                    // Response.End neither the permission check nor the field table is reached for
                    // this request.
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('ChannelId只能为数字');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    // Leading zeros are dropped, so "007" gives 7. A digit string above
                    // 2147483647, such as "3000000000", makes Convert.ToInt32 throw
                    // OverflowException, and nothing in Page_Load catches it.
                    channelId = Convert.ToInt32(Request.QueryString["ChannelId"].ToString());
                }
            }
            //权限检查
            if (!DataAccess.RoleCheck(1, channelId, 1, DataAccess.GetAdminByName(System.Web.HttpContext.Current.User.Identity.Name).Administrator.Id, true))
            {
                // The administrator is looked up by the authenticated user's login name, and their
                // Id is passed to RoleCheck with the channel id. A false result writes the alert
                // and ends the request before any field is built.
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('对不起，您没有权限执行此项操作！');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
           
            //判断ChannelId是否存在
            if (dc.Channel.Where(c => c.Id == channelId).Count() <= 0)
            {
                // A channelId of 0 from a missing parameter also comes here. Count() runs as a
                // database query, and First() below runs the same filter again to read the title.
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('ChannelId不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            else
            {
                // Reached only when the checks above passed, because Response.End ends the request
                // otherwise.
                Label1.Text = dc.Channel.Where(c => c.Id == channelId).First().Title;
            }

            // Fields appear grouped by type in this call order, and within a type by descending
            // relation Id.
            extendText(channelId);
            // Each extend method appends rows after those already in TableExtend. Reordering these
            // calls changes the on-screen order, but the readers do not depend on it, because they
            // search every row by ID.
            extendTextarea(channelId);
            extendInt(channelId);
            extendMoney(channelId);
            extendDate(channelId);
            extendPicture(channelId);
            // Attachment rows, like picture rows, carry a FileUpload and an upload Button. Their
            // Click handlers fire only because the buttons are created again here, before postback
            // events.
            extendAttachment(channelId);
            extendRadio(channelId);
            extendCheck(channelId);
            extendDrop(channelId);
            extendTree(channelId);

            //删除无用的图片
            delTempPictureFile();
        }
        /// <summary>
        /// Builds one row per text field related to the channel. The first cell shows the field
        /// title followed by a full-width colon and is 30 px high and 160 px wide. The second cell
        /// holds a single-line TextBox that getExtendText reads on save.
        /// </summary>
        private void extendText(int channelId)//获取文本框1
        {
            // A local alias for the table. Rows added here stay in TableExtend for the rest of the
            // request, where the handlers and readers search them.
            var tableExtend = this.TableExtend;
            // Newest relation first. Each field becomes a two-cell row, and every reader looks
            // only at Cells[1], so the control must stay in the second cell.
            foreach (Relation_Channel_ExtendText eti in dc.Relation_Channel_ExtendText.Where(r => r.ChannelId == channelId).OrderByDescending(c => c.Id))
            {
                // The label takes its title from the navigated ExtendText, while the control ID
                // below uses the relation's ExtendTextId value.
                ExtendText et = eti.ExtendText;
                TableCell tete1 = new TableCell();//第一列
                tete1.Text = et.Title + "：";
                tete1.Height = Unit.Pixel(30);
                tete1.Width = Unit.Pixel(160);
                tete1.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
                TableCell tete2 = new TableCell();//第二列
                tete2.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;
                TextBox txt = new TextBox();
                // The ID "ExtendText_<fieldId>" is the only link between a control and its field.
                // Every get* method and upload handler finds the control again by prefix and
                // parses the number after the first '_'. Prefixes must therefore contain no '_',
                // and builder and reader must use the same prefix.
                txt.ID = "ExtendText_" + eti.ExtendTextId.ToString();
                // SkinID is resolved against the theme that Page_PreInit may have chosen from the
                // cookie.
                txt.SkinID = "ExtendText";
                tete2.Controls.Add(txt);
                TableRow row = new TableRow();
                row.Cells.Add(tete1);
                row.Cells.Add(tete2);
                tableExtend.Rows.Add(row);
            }
        }
        /// <summary>
        /// Same row layout as extendText, with a multi-line TextBox. getExtendTextarea finds it by
        /// the 14-character prefix "ExtendTextarea" and the number after '_'.
        /// </summary>
        private void extendTextarea(int channelId)//获取文本框2
        {
            var tableExtend = this.TableExtend;
            foreach (Relation_Channel_ExtendTextarea etarea in dc.Relation_Channel_ExtendTextarea.Where(r => r.ChannelId == channelId).OrderByDescending(c => c.Id))
            {
                ExtendTextarea etar = etarea.ExtendTextarea;
                TableCell tetar1 = new TableCell();//第一列
                tetar1.Text = etar.Title + "：";
                tetar1.Height = Unit.Pixel(30);
                tetar1.Width = Unit.Pixel(160);
                tetar1.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
                TableCell tetar2 = new TableCell();//第二列
                tetar2.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;
                TextBox txt = new TextBox();
                txt.ID = "ExtendTextarea_" + etarea.ExtendTextareaId.ToString();
                txt.SkinID = "ExtendTextarea";
                // MultiLine renders a textarea element, and the posted text comes back through the
                // same Text property that getExtendTextarea reads.
                txt.TextMode = TextBoxMode.MultiLine;
                tetar2.Controls.Add(txt);
                TableRow row2 = new TableRow();
                row2.Cells.Add(tetar1);
                row2.Cells.Add(tetar2);
                tableExtend.Rows.Add(row2);
            }
        }
        /// <summary>
        /// Integer field rows. The text box accepts any input, and getExtendInt checks that it is
        /// all digits only when Button1 saves.
        /// </summary>
        private void extendInt(int channelId)//获取整型数值
        {
            var tableExtend = this.TableExtend;
            foreach (Relation_Channel_ExtendInt eti in dc.Relation_Channel_ExtendInt.Where(r => r.ChannelId == channelId).OrderByDescending(c => c.Id))
            {
                ExtendInt et = eti.ExtendInt;
                TableCell tei1 = new TableCell();//第一列
                tei1.Text = et.Title + "：";
                tei1.Height = Unit.Pixel(30);
                tei1.Width = Unit.Pixel(160);
                tei1.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
                TableCell tei2 = new TableCell();//第二列
                tei2.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;
                TextBox txt = new TextBox();
                // An ID such as "ExtendInt_4". getExtendInt compares the first 9 characters with
                // "ExtendInt" and parses 4 after the '_'.
                txt.ID = "ExtendInt_" + eti.ExtendIntId.ToString();
                txt.SkinID = "ExtendInt";
                tei2.Controls.Add(txt);
                TableRow row = new TableRow();
                row.Cells.Add(tei1);
                row.Cells.Add(tei2);
                tableExtend.Rows.Add(row);
            }
        }
        /// <summary>
        /// Money field rows. getExtendMoney enforces the format, digits with an optional two-digit
        /// fraction, at save time.
        /// </summary>
        private void extendMoney(int channelId)//获取货币数值
        {
            var tableExtend = this.TableExtend;
            foreach (Relation_Channel_ExtendMoney emo in dc.Relation_Channel_ExtendMoney.Where(r => r.ChannelId == channelId).OrderByDescending(c => c.Id))
            {
                ExtendMoney eti = emo.ExtendMoney;
                TableCell temo1 = new TableCell();//第一列
                temo1.Text = eti.Title + "：";
                temo1.Height = Unit.Pixel(30);
                temo1.Width = Unit.Pixel(160);
                temo1.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
                TableCell temo2 = new TableCell();//第二列
                temo2.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;
                TextBox txt = new TextBox();
                // An ID such as "ExtendMoney_6". getExtendMoney matches its first 11 characters.
                txt.ID = "ExtendMoney_" + emo.ExtendMoneyId.ToString();
                txt.SkinID = "ExtendMoney";
                temo2.Controls.Add(txt);
                TableRow row = new TableRow();
                row.Cells.Add(temo1);
                row.Cells.Add(temo2);
                tableExtend.Rows.Add(row);
            }
        }
        /// <summary>
        /// Date field rows. The typed text is parsed only on save, by getExtendDate.
        /// </summary>
        private void extendDate(int channelId)//获取日期时间值
        {
            var tableExtend = this.TableExtend;
            foreach (Relation_Channel_ExtendDate edt in dc.Relation_Channel_ExtendDate.Where(r => r.ChannelId == channelId).OrderByDescending(c => c.Id))
            {
                ExtendDate eti = edt.ExtendDate;
                TableCell tedt1 = new TableCell();//第一列
                tedt1.Text = eti.Title + "：";
                tedt1.Height = Unit.Pixel(30);
                tedt1.Width = Unit.Pixel(160);
                tedt1.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
                TableCell tedt2 = new TableCell();//第二列
                tedt2.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;
                TextBox txt = new TextBox();
                txt.ID = "ExtendDate_" + edt.ExtendDateId.ToString();
                txt.SkinID = "ExtendDate";
                // The tooltip shows two sample inputs, a date alone and a date with a time. Both
                // are handed to Convert.ToDateTime when the form is saved.
                txt.ToolTip = "如：2012-8-12或2012-10-1 8:30:00";
                tedt2.Controls.Add(txt);
                TableRow row = new TableRow();
                row.Cells.Add(tedt1);
                row.Cells.Add(tedt2);
                tableExtend.Rows.Add(row);
            }
        }
        /// <summary>
        /// Each picture row's second cell holds, in this order, the URL text box, a FileUpload and
        /// an upload Button. All three IDs end in the same field id, which is how
        /// button_ClickPicture pairs the button with its upload control and text box.
        /// </summary>
        private void extendPicture(int channelId)//获取图片
        {
            var tableExtend = this.TableExtend;
            foreach (Relation_Channel_ExtendPicture eti in dc.Relation_Channel_ExtendPicture.Where(r => r.ChannelId == channelId).OrderByDescending(c => c.Id))
            {
                ExtendPicture et = eti.ExtendPicture;
                TableCell tepic1 = new TableCell();//第一列
                tepic1.Text = et.Title + "：";
                tepic1.Height = Unit.Pixel(30);
                tepic1.Width = Unit.Pixel(160);
                tepic1.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
                TableCell tepic2 = new TableCell();//第二列
                tepic2.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;
                TextBox txt = new TextBox();
                // An ID such as "ExtendPicture_12". The FileUpload and Button below share this
                // 13-character start, so readers rely on the TextBox cast to pick this control.
                txt.ID = "ExtendPicture_" + eti.ExtendPictureId.ToString();
                // Shows the target size from the field setup, for example "W×H=200×150px".
                txt.ToolTip = "W×H=" + eti.ExtendPicture.Width.ToString() + "×" + eti.ExtendPicture.Height.ToString() + "px";
                txt.SkinID = "ExtendPicture";
                tepic2.Controls.Add(txt);
                FileUpload fu = new FileUpload();
                // An ID such as "ExtendPictureFileUpload_12". button_ClickPicture compares the
                // first 23 characters with "ExtendPictureFileUpload" and then compares the number
                // after '_' with the clicked button's number.
                fu.ID = "ExtendPictureFileUpload_" + eti.ExtendPictureId.ToString();
                fu.SkinID = "ExtendFileUpload";
                tepic2.Controls.Add(fu);
                Button btn = new Button();
                btn.ID = "ExtendPictureButtonUpload_" + eti.ExtendPictureId.ToString();
                // The ToolTip repeats the ID because button_ClickPicture parses the field id from
                // the ToolTip, not from the ID.
                btn.ToolTip = "ExtendPictureButtonUpload_" + eti.ExtendPictureId.ToString();
                btn.Text = "上传图片";
                btn.SkinID = "ExtendButtonUpload";
                // The handler is attached on every request, postbacks included. Without this, the
                // postback from this dynamic button would raise no Click.
                btn.Click += new EventHandler(this.button_ClickPicture);
                tepic2.Controls.Add(btn);
                TableRow row = new TableRow();
                row.Cells.Add(tepic1);
                row.Cells.Add(tepic2);
                tableExtend.Rows.Add(row);
            }
        }
        /// <summary>
        /// Works in two passes over TableExtend. The first finds the FileUpload whose number
        /// matches the clicked button, uploads through uploadPicture and adds a preview link. The
        /// second writes the returned URL into the field's text box, which getExtendPicture later
        /// reads. An error in the first pass becomes an alert and skips the second pass.
        /// </summary>
        protected void button_ClickPicture(object sender, EventArgs e)//上传图片
        {
            //查找本次上传的上传按钮
            Button b = (Button)sender;
            // The button's ToolTip repeats its ID, for example "ExtendPictureButtonUpload_12". The
            // text after the first '_' is the field id 12.
            int id = Convert.ToInt32(b.ToolTip.Substring(b.ToolTip.IndexOf('_') + 1, b.ToolTip.Length - b.ToolTip.IndexOf('_') - 1));
            // If no FileUpload matches the id, this stays empty and the second pass clears the
            // field's text box.
            string inputValue = "";
            foreach (TableRow row in TableExtend.Rows)
            {
                try
                {
                    // Every row built by the extend methods has exactly two cells. Index 1 is the
                    // cell with the controls.
                    TableCell tableCell = row.Cells[1];
                    foreach (object control in tableCell.Controls)
                    {
                        try
                        {
                            // The cast works as the type filter. TextBoxes, Buttons and Labels in
                            // the same cell throw InvalidCastException, and the catch moves on to
                            // the next control. An upload's own error reaches the alert below.
                            if (((FileUpload)control).ID.Length >= 23)
                            {
                                if (((FileUpload)control).ID.Substring(0, 23) == "ExtendPictureFileUpload")
                                {
                                    // For "ExtendPictureFileUpload_12", '_' is at index 23 in a
                                    // 26-character string, so Substring(24, 26-23-1) = "12".
                                    if (id == Convert.ToInt32(((FileUpload)control).ID.Substring(((FileUpload)control).ID.IndexOf('_') + 1, ((FileUpload)control).ID.Length - ((FileUpload)control).ID.IndexOf('_') - 1)))//判断是否为当前上传控件
                                    {
                                        //上传图片
                                        inputValue = uploadPicture((FileUpload)control);
                                        //预览图片
                                        if (inputValue.Length > 0)
                                        {
                                            Label lblImg = new Label();
                                            // The preview link is added during the event, so it is
                                            // not rebuilt on the next postback and shows only on
                                            // this response.
                                            lblImg.Text = "<a href=\"" + inputValue + "\" target=\"_blank\"><font color=\"#0066FF\">查看图片</font></a>&nbsp;&nbsp;";//显示文件路径
                                            // The Label is added after the FileUpload and Button,
                                            // so it is the last control in the cell. The break
                                            // below leaves the loop before the enumerator moves
                                            // on.
                                            tableCell.Controls.Add(lblImg);
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                        catch (InvalidCastException) { }
                    }
                    // Stops scanning rows once an upload has returned a URL.
                    if (inputValue.Length > 0) { break; }
                }
                catch (Exception ex)
                {
                    // Shows the exception's message, for example the wrong-type, size or
                    // missing-file message from uploadPicture, as a startup alert tied to Button1.
                    ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt1", "alert('" + ex.Message + "');", true);
                    // Returning here leaves the field's text box with the text that was posted, so
                    // a failed upload does not clear an earlier URL.
                    return;
                }
            }
            //存储图片地址到相应的文本框
            foreach (TableRow row in TableExtend.Rows)
            {
                try
                {
                    TableCell tableCell = row.Cells[1];
                    foreach (object control in tableCell.Controls)
                    {
                        try
                        {
                            // "ExtendPicture" also starts the FileUpload and Button IDs in this
                            // cell. Only the TextBox cast keeps this loop to the field's text box.
                            if (((TextBox)control).ID.Length >= 13)
                            {
                                if (((TextBox)control).ID.Substring(0, 13) == "ExtendPicture")
                                {
                                    // For "ExtendPicture_12", the first '_' is at index 13, so the
                                    // parse again gives 12 and only the text box of the clicked
                                    // field is updated.
                                    if (id == Convert.ToInt32(((TextBox)control).ID.Substring(((TextBox)control).ID.IndexOf('_') + 1, ((TextBox)control).ID.Length - ((TextBox)control).ID.IndexOf('_') - 1)))//判断是否为当前上传控件
                                    {
                                        ((TextBox)control).Text = inputValue;
                                        // The break ends only this cell's loop. The outer loop
                                        // still walks the remaining rows, where no other text box
                                        // carries the same id.
                                        break;
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                }
                catch (Exception ex)
                {
                    // An error here shows an alert but does not stop the scan of the later rows.
                    ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt1", "alert('" + ex.Message + "');", true);
                }
            }
        }
        /// <summary>
        /// Validates the posted file, saves it under /UploadFile/ with a time-stamp name, may make
        /// resized and watermarked copies, and returns the URL of the last file written. Every
        /// failed check throws an Exception whose message button_ClickPicture shows as an alert.
        /// </summary>
        private string uploadPicture(FileUpload fileUpload)
        {
            string inputValue = "";
            bool status = false;
            string path = "/UploadFile/";
            // The file is saved at filepath + name, so the mapped folder path must end with a
            // directory separator.
            string filepath = Server.MapPath("~" + path);
            // With no file chosen, the else branch throws a "please choose a file" message and
            // nothing is read from Config.
            if (fileUpload.HasFile)
            {
                // GetExtension returns the part from the last dot, so "photo.final.JPG" gives
                // ".JPG", which ToLower turns into ".jpg".
                string fileExtension = System.IO.Path.GetExtension(fileUpload.FileName).ToLower();
                // FileExtName is split on '|' and compared with the lower-cased extension
                // including its dot. Entries must therefore be stored lower case with a leading
                // dot, for example ".jpg|.png". Only the first Config row is read, here and for
                // the size and watermark settings.
                string[] strArr = dc.Config.First().FileExtName.Split('|');
                // A linear search of the configured list. The first exact match sets status and
                // stops the loop.
                for (int i = 0; i < strArr.Length; i++)
                {
                    if (fileExtension.ToLower() == strArr[i])
                    {
                        status = true;
                        break;
                    }
                }
                string name = "";
                if (!status)
                {
                    // Builds the list for the error message with a space before each entry, for
                    // example " .jpg .png" for ".jpg|.png".
                    string allowExtensions = "";
                    for (int i = 0; i < strArr.Length; i++)
                    {
                        allowExtensions = allowExtensions + " " + strArr[i];
                    }
                    throw new Exception("文件类型不匹配，允许上传" + allowExtensions);
                }
                //检查是否为图片类型
                bool isPicture = false;
                // A picture must pass both the configured list and this fixed set. An extension
                // allowed in Config but missing here is still refused for picture fields.
                switch (fileExtension.ToLower())
                {
                    case ".jpg":
                        isPicture = true;
                        break;
                    case ".gif":
                        isPicture = true;
                        break;
                    case ".bmp":
                        isPicture = true;
                        break;
                    case ".png":
                        isPicture = true;
                        break;
                }
                if (!isPicture)
                {
                    // The message says the upload is not a picture. Nothing has been written to
                    // disk yet.
                    throw new Exception("上传文件不是图片类型");
                }
                // Joins the date parts without padding. For 2012-8-12 8:05:03.045 this gives
                // "2012"+"8"+"12"+"8"+"5"+"3"+"45" = "201281285345", followed by the lower-cased
                // extension.
                name = (DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString() + DateTime.Now.Millisecond.ToString() + fileExtension);//重命名
                // FileSize is in bytes and is compared with the posted length before anything is
                // written to disk.
                if (fileUpload.PostedFile.ContentLength > dc.Config.First().FileSize)
                {
                    status = false;
                    throw new Exception("文件容量超限，允许最大容量" + dc.Config.First().FileSize.ToString() + "字节");
                }
                // Each failing check above throws, so status is true on every path that reaches
                // this test.
                if (status)
                {
                    try
                    {
                        //保存文件
                        fileUpload.PostedFile.SaveAs(filepath + name);
                        //裁切
                        ValidationCode validationCode = new ValidationCode();
                        // Each derived copy gets "_" plus four characters from
                        // validationCode.Next, inserted before the first '.'. For example,
                        // "201281285345.jpg" becomes "201281285345_<code>.jpg". The time-stamp
                        // part never holds '_', and delTempPictureFile relies on that to find the
                        // sibling files.
                        string webname = name, dname = name.Insert(name.IndexOf('.'), "_" + validationCode.Next(4)), wname = name.Insert(name.IndexOf('.'), "_" + validationCode.Next(4));
                        // The field id comes from the FileUpload's own ID. For
                        // "ExtendPictureFileUpload_12" it is 12, and the size settings are read
                        // from ExtendPicture row 12.
                        int extendId = Convert.ToInt32(fileUpload.ID.Substring(fileUpload.ID.IndexOf('_') + 1, fileUpload.ID.Length - fileUpload.ID.IndexOf('_') - 1));//获取当前控件的字段ID
                        // Resizing runs only when the field has both a positive Width and a
                        // positive Height. A null dimension compares as false and the original is
                        // kept.
                        if (dc.ExtendPicture.Where(ep => ep.Id == extendId).First().Width > 0 && dc.ExtendPicture.Where(ep => ep.Id == extendId).First().Height > 0)
                        {
                            ImageSet imageSet = new ImageSet();
                            // SmallPic gets the saved original and the field's Width and Height,
                            // and its result is saved as dname. Each First() call here runs its
                            // own query for the same ExtendPicture row.
                            imageSet.SmallPic(filepath + name, dc.ExtendPicture.Where(ep => ep.Id == extendId).First().Width.GetValueOrDefault(), dc.ExtendPicture.Where(ep => ep.Id == extendId).First().Height.GetValueOrDefault()).Save(filepath + dname);
                            webname = dname;
                        }
                        //插入水印
                        if (dc.Config.First().IfWaterMark == true)
                        {
                            // The watermark is applied to webname, which is the resized copy when
                            // resizing ran, and the result is written to wname. wname is built
                            // from the original name, so its single suffix sits right after the
                            // time stamp either way.
                            ImageSet imageSet = new ImageSet();
                            // The watermark image path comes from Config.WaterMarkPicture and is
                            // mapped to a physical path. The source is webname, so the watermark
                            // lands on the resized copy whenever one was made.
                            imageSet.WaterMark(filepath + webname, MapPath(dc.Config.First().WaterMarkPicture), "").Save(filepath + wname);
                            webname = wname;
                        }
                        // Returns a site-relative URL such as
                        // "/UploadFile/201281285345_<code>.jpg". The field's text box holds it,
                        // and it is saved as the value.
                        inputValue = path + webname;
                    }
                    catch (Exception exc)
                    {
                        // Errors from SaveAs, SmallPic or WaterMark pass up to
                        // button_ClickPicture, which shows their message. Files already written
                        // before the error stay in the folder.
                        throw exc;
                    }
                }
                // With resizing and watermarking both on, three files exist for one upload: the
                // original, the resized copy and the watermarked copy. Only the last one's URL is
                // returned.
                return inputValue;
            }
            else
            {
                throw new Exception("请选择上传文件");
            }
        }
        /// <summary>
        /// Same row layout as extendPicture, without a size tooltip. The button goes to
        /// button_Click, and the FileUpload ID prefix is "ExtendAttachmentFileUpload".
        /// </summary>
        private void extendAttachment(int channelId)//获取附件
        {
            var tableExtend = this.TableExtend;
            foreach (Relation_Channel_ExtendAttachment eti in dc.Relation_Channel_ExtendAttachment.Where(r => r.ChannelId == channelId).OrderByDescending(c => c.Id))
            {
                ExtendAttachment et = eti.ExtendAttachment;
                TableCell tea1 = new TableCell();//第一列
                tea1.Text = et.Title + "：";
                tea1.Height = Unit.Pixel(30);
                tea1.Width = Unit.Pixel(160);
                tea1.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
                TableCell tea2 = new TableCell();//第二列
                tea2.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;
                TextBox txt = new TextBox();
                txt.ID = "ExtendAttachment_" + eti.ExtendAttachmentId.ToString();
                txt.SkinID = "ExtendAttachment";
                tea2.Controls.Add(txt);
                FileUpload fu = new FileUpload();
                fu.ID = "ExtendAttachmentFileUpload_" + eti.ExtendAttachmentId.ToString();
                fu.SkinID = "ExtendFileUpload";
                tea2.Controls.Add(fu);
                Button btn = new Button();
                btn.ID = "ExtendAttachmentButtonUpload_" + eti.ExtendAttachmentId.ToString();
                // button_Click parses the field id from this ToolTip. For
                // "ExtendAttachmentButtonUpload_8" the '_' is at index 28, which gives 8.
                btn.ToolTip = "ExtendAttachmentButtonUpload_" + eti.ExtendAttachmentId.ToString();
                btn.Text = "上传文件";
                btn.SkinID = "ExtendButtonUpload";
                // As with picture buttons, attaching the handler on every request lets the
                // postback raise Click for this dynamic button.
                btn.Click += new EventHandler(this.button_Click);
                tea2.Controls.Add(btn);
                TableRow row = new TableRow();
                row.Cells.Add(tea1);
                row.Cells.Add(tea2);
                tableExtend.Rows.Add(row);
            }
        }
        /// <summary>
        /// Same flow as button_ClickPicture, for attachments. It finds the FileUpload by the number
        /// in the button's ToolTip, uploads the file, then writes the URL into the matching text
        /// box.
        /// </summary>
        protected void button_Click(object sender, EventArgs e)//上传附件
        {
            //查找本次上传的上传按钮
            Button b = (Button)sender;
            // Takes the text after the first '_'. The attachment prefixes have no '_', so the
            // number is always the full remainder.
            int id = Convert.ToInt32(b.ToolTip.Substring(b.ToolTip.IndexOf('_') + 1, b.ToolTip.Length - b.ToolTip.IndexOf('_') - 1));
            string inputValue = "";
            foreach (TableRow row in TableExtend.Rows)
            {
                try
                {
                    TableCell tableCell = row.Cells[1];
                    foreach (object control in tableCell.Controls)
                    {
                        try
                        {
                            // 26 characters cover "ExtendAttachmentFileUpload", which keeps the
                            // Button with the longer shared prefix from matching.
                            if (((FileUpload)control).ID.Length >= 26)
                            {
                                // Only a FileUpload passes the cast, and its 26-character prefix
                                // must match exactly before the number is compared.
                                if (((FileUpload)control).ID.Substring(0, 26) == "ExtendAttachmentFileUpload")
                                {
                                    if (id == Convert.ToInt32(((FileUpload)control).ID.Substring(((FileUpload)control).ID.IndexOf('_') + 1, ((FileUpload)control).ID.Length - ((FileUpload)control).ID.IndexOf('_') - 1)))//判断是否为当前上传控件
                                    {
                                        //上传附件
                                        inputValue = uploadAttachment((FileUpload)control);
                                        // No preview link is added for attachments. The URL goes
                                        // only into the text box in the second pass.
                                        break;
                                    }
                                }
                            }
                        }
                        catch (InvalidCastException) { }
                    }
                    // Once an upload has returned a URL, the remaining rows are not scanned.
                    if (inputValue.Length > 0) { break; }
                }
                catch (Exception ex)
                {
                    // Shows the message from uploadAttachment, such as the wrong-type or size
                    // message, and returns before any text box changes.
                    ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt1", "alert('" + ex.Message + "');", true);
                    return;
                }
            }
            //存储文件地址到相应的文本框
            foreach (TableRow row in TableExtend.Rows)
            {
                try
                {
                    TableCell tableCell = row.Cells[1];
                    foreach (object control in tableCell.Controls)
                    {
                        try
                        {
                            // The FileUpload and Button in the same cell also start with
                            // "ExtendAttachment", but they fail the TextBox cast and are skipped.
                            if (((TextBox)control).ID.Length >= 16)
                            {
                                if (((TextBox)control).ID.Substring(0, 16) == "ExtendAttachment")
                                {
                                    // For "ExtendAttachment_8", '_' is at index 16, so the parse
                                    // gives 8.
                                    if (id == Convert.ToInt32(((TextBox)control).ID.Substring(((TextBox)control).ID.IndexOf('_') + 1, ((TextBox)control).ID.Length - ((TextBox)control).ID.IndexOf('_') - 1)))//判断是否为当前上传控件
                                    {
                                        ((TextBox)control).Text = inputValue;
                                        break;
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                }
                catch (Exception ex)
                {
                    // Errors here only show an alert. The loop goes on with the next row.
                    ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt1", "alert('" + ex.Message + "');", true);
                }
            }
        }
        /// <summary>
        /// Same extension and size rules as uploadPicture, but without the picture-type check,
        /// resizing or watermark. The URL is "/UploadFile/" plus the time-stamp name.
        /// </summary>
        private string uploadAttachment(FileUpload fileUpload)
        {
            string inputValue = "";
            bool status = false;
            string path = "/UploadFile/";
            string filepath = Server.MapPath("~" + path);
            if (fileUpload.HasFile)
            {
                // The lower-cased extension, with its dot, is checked against Config.FileExtName
                // just as in uploadPicture. No picture-type list applies to attachments.
                string fileExtension = System.IO.Path.GetExtension(fileUpload.FileName).ToLower();
                // Reads the first Config row. The same row also supplies FileSize below.
                string[] strArr = dc.Config.First().FileExtName.Split('|');
                for (int i = 0; i < strArr.Length; i++)
                {
                    if (fileExtension.ToLower() == strArr[i])
                    {
                        status = true;
                        break;
                    }
                }
                string name = "";
                if (!status)
                {
                    string allowExtensions = "";
                    for (int i = 0; i < strArr.Length; i++)
                    {
                        allowExtensions = allowExtensions + " " + strArr[i];
                    }
                    throw new Exception("文件类型不匹配，允许上传" + allowExtensions);
                }
                // The same unpadded time-stamp name as for pictures, for example "201281285345"
                // plus the extension. Attachment names carry no '_'.
                name = (DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString() + DateTime.Now.Millisecond.ToString() + fileExtension);//重命名
                // The size limit is compared with the posted length in bytes before SaveAs runs,
                // so an oversized file is never written.
                if (fileUpload.PostedFile.ContentLength > dc.Config.First().FileSize)
                {
                    status = false;
                    throw new Exception("文件容量超限，允许最大容量" + dc.Config.First().FileSize.ToString() + "字节");
                }
                if (status)
                {
                    try
                    {
                        //保存文件
                        fileUpload.PostedFile.SaveAs(filepath + name);
                        // For an allowed ".pdf" file this gives "/UploadFile/201281285345.pdf".
                        // button_Click puts it into the field's text box.
                        inputValue = path + name;
                    }
                    catch (Exception exc)
                    {
                        throw exc;
                    }
                }
                return inputValue;
            }
            else
            {
                throw new Exception("请选择上传文件");
            }
        }
        /// <summary>
        /// Builds one row of radio buttons per radio field, one button per item. getExtendRadio
        /// later reads back which item is checked.
        /// </summary>
        private void extendRadio(int channelId)//获取单选
        {
            var tableExtend = this.TableExtend;
            foreach (Relation_Channel_ExtendRadio eti in dc.Relation_Channel_ExtendRadio.Where(r => r.ChannelId == channelId).OrderByDescending(c => c.Id))
            {
                ExtendRadio et = eti.ExtendRadio;
                TableCell terd1 = new TableCell();//第一列
                terd1.Text = et.Title + "：";
                terd1.Height = Unit.Pixel(30);
                terd1.Width = Unit.Pixel(160);
                terd1.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
                TableCell terd2 = new TableCell();//第二列
                terd2.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;

                // Items come from the field's ExtendRadioItem collection, ordered by descending
                // Id, so the newest item shows first.
                System.Collections.Generic.IEnumerable<AutoWebClass.ExtendRadioItem> extendRadioItem = eti.ExtendRadio.ExtendRadioItem.OrderByDescending(t => t.Id);//查找单选的选项
                foreach (AutoWebClass.ExtendRadioItem item in extendRadioItem)
                {
                    RadioButton radio = new RadioButton();
                    // An ID such as "ExtendRadio_3|17". The part between '_' and '|' is the field
                    // id and the part after '|' is the item id.
                    radio.ID = "ExtendRadio_" + eti.ExtendRadioId.ToString() + "|" + item.Id.ToString();
                    radio.SkinID = "ExtendRadioButton";
                    // GroupName is the field id, so radios within one field exclude each other
                    // while separate fields stay independent.
                    radio.GroupName = eti.ExtendRadioId.ToString();
                    // The trailing non-breaking space separates neighbouring items in the rendered
                    // labels.
                    radio.Text = item.ItemName + "&nbsp;";
                    terd2.Controls.Add(radio);
                }
                TableRow row3 = new TableRow();
                row3.Cells.Add(terd1);
                row3.Cells.Add(terd2);
                tableExtend.Rows.Add(row3);
            }
        }
        /// <summary>
        /// One CheckBox per item with no GroupName, so each box is independent and several can be
        /// ticked for one field.
        /// </summary>
        private void extendCheck(int channelId)//获取复选
        {
            var tableExtend = this.TableExtend;
            foreach (Relation_Channel_ExtendCheck eti in dc.Relation_Channel_ExtendCheck.Where(r => r.ChannelId == channelId).OrderByDescending(c => c.Id))
            {
                ExtendCheck et = eti.ExtendCheck;
                TableCell tecd1 = new TableCell();//第一列
                tecd1.Text = et.Title + "：";
                tecd1.Height = Unit.Pixel(30);
                tecd1.Width = Unit.Pixel(160);
                tecd1.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
                TableCell tecd2 = new TableCell();//第二列
                tecd2.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;
                System.Collections.Generic.IEnumerable<AutoWebClass.ExtendCheckItem> extendCheckItem = eti.ExtendCheck.ExtendCheckItem.OrderByDescending(t => t.Id);//查找复选框的选项
                foreach (AutoWebClass.ExtendCheckItem item in extendCheckItem)
                {
                    CheckBox check = new CheckBox();
                    // An ID such as "ExtendCheck_4|21". getExtendCheck splits it like the radio
                    // IDs and keeps item 21 when the box is ticked.
                    check.ID = "ExtendCheck_" + eti.ExtendCheckId.ToString() + "|" + item.Id.ToString();
                    check.SkinID = "ExtendCheckBox";
                    check.Text = item.ItemName + "&nbsp;";
                    tecd2.Controls.Add(check);
                }
                TableRow row4 = new TableRow();
                row4.Cells.Add(tecd1);
                row4.Cells.Add(tecd2);
                tableExtend.Rows.Add(row4);
            }
        }
        /// <summary>
        /// Builds one DropDownList per drop field. The list starts with a placeholder, followed by
        /// the field's items in descending Id order.
        /// </summary>
        private void extendDrop(int channelId)//获取下拉框
        {
            var tableExtend = this.TableExtend;
            foreach (Relation_Channel_ExtendDrop eti in dc.Relation_Channel_ExtendDrop.Where(r => r.ChannelId == channelId).OrderByDescending(c => c.Id))
            {
                ExtendDrop et = eti.ExtendDrop;
                TableCell tedd1 = new TableCell();//第一列
                tedd1.Text = et.Title + "：";
                tedd1.Height = Unit.Pixel(30);
                tedd1.Width = Unit.Pixel(160);
                tedd1.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
                TableCell tesl2 = new TableCell();//第二列
                tesl2.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;

                DropDownList dl = new DropDownList();
                // An ID such as "ExtendDrop_5". getExtendDrop matches its first 10 characters.
                dl.ID = "ExtendDrop_" + eti.ExtendDropId.ToString();
                dl.SkinID = "ExtendDropBox";

                // The placeholder has an empty value. Convert.ToInt32 fails on it, so leaving it
                // selected adds nothing to the returned list.
                ListItem defaultListItem = new ListItem();
                defaultListItem.Text = "请选择";
                defaultListItem.Value = "";
                dl.Items.Add(defaultListItem);

                System.Collections.Generic.IEnumerable<AutoWebClass.ExtendDropItem> extendDropItem = eti.ExtendDrop.ExtendDropItem.OrderByDescending(t => t.Id);//查找下拉框的选项
                foreach (AutoWebClass.ExtendDropItem item in extendDropItem)
                {
                    ListItem li = new ListItem();
                    li.Text = item.ItemName;
                    // The item's Id is the option value. getExtendDrop turns the selected value
                    // back into an int.
                    li.Value = item.Id.ToString();
                    dl.Items.Add(li);
                }
                tesl2.Controls.Add(dl);
                TableRow row5 = new TableRow();
                row5.Cells.Add(tedd1);
                row5.Cells.Add(tesl2);
                tableExtend.Rows.Add(row5);
            }
        }
        /// <summary>
        /// Builds one TreeView per tree field. The root node shows the field title, and getTree
        /// fills in all item levels below it.
        /// </summary>
        private void extendTree(int channelId)//获取树形菜单
        {
            var tableExtend = this.TableExtend;
            foreach (Relation_Channel_ExtendTree eti in dc.Relation_Channel_ExtendTree.Where(r => r.ChannelId == channelId).OrderByDescending(c => c.Id))
            {
                ExtendTree et = eti.ExtendTree;
                TableCell tetd1 = new TableCell();//第一列
                tetd1.Text = et.Title + "：";
                tetd1.Height = Unit.Pixel(30);
                tetd1.Width = Unit.Pixel(160);
                tetd1.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
                TableCell tetd2 = new TableCell();//第二列
                tetd2.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;
                TreeView tv = new TreeView();
                tv.ID = "ExtendTree_" + eti.ExtendTreeId.ToString();
                tv.SkinID = "ExtendTreeView";
                //添加根节点
                TreeNode treeNode = new TreeNode();
                treeNode.Text = eti.ExtendTree.Title;
                // The root's value is the field id, not an item id. getExtendTree skips the root
                // for that reason.
                treeNode.Value = eti.ExtendTreeId.ToString();
                treeNode.NavigateUrl = "#";
                // No checkbox on the root, so the field title itself cannot be selected.
                treeNode.ShowCheckBox = false;
                tv.Nodes.Add(treeNode);

                //树菜单的所有父节点
                System.Linq.IQueryable<AutoWebClass.ExtendTreeItem> treeParentNdoes = dc.ExtendTreeItem.Where(t => t.ParentId ==  null && t.ExtendTreeId == eti.ExtendTreeId).OrderByDescending(t => t.Id);
                // Top-level items are those in this tree with no ParentId. Deeper items are
                // reached only through their parent.
                foreach (AutoWebClass.ExtendTreeItem item in treeParentNdoes)
                {
                    TreeNode childTreeNode = new TreeNode();
                    childTreeNode.Value = item.Id.ToString();
                    childTreeNode.NavigateUrl = "#";
                    childTreeNode.Text = item.ItemName;
                    // Every item node, at any depth, shows a checkbox. getExtendTree and
                    // getChildNodes collect the ticked ones.
                    childTreeNode.ShowCheckBox = true;
                    //递归添加子节点
                    treeNode.ChildNodes.Add(getTree(childTreeNode));
                }
                tetd2.Controls.Add(tv);
                TableRow row6 = new TableRow();
                row6.Cells.Add(tetd1);
                row6.Cells.Add(tetd2);
                tableExtend.Rows.Add(row6);
            }
        }
        /// <summary>
        /// Page.Theme can only be set during PreInit, which is why the cookie is read here.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            // The theme name is read from the "Theme" subkey of the "Preferences" cookie. Without
            // the cookie the page keeps its default theme.
            HttpCookie lvtheme = Request.Cookies["Preferences"];
            if (lvtheme != null)
            {
                try
                {
                    // Both paths are mapped from the site root. tDir is built from the raw cookie
                    // value and accepted only after the directory check below.
                    System.IO.DirectoryInfo themesDir = new System.IO.DirectoryInfo(Server.MapPath("/App_Themes"));
                    System.IO.DirectoryInfo tDir = new System.IO.DirectoryInfo(Server.MapPath("/App_Themes/" + lvtheme["Theme"].ToString()));
                    // The cookie's theme name is used only if it names an existing directory
                    // directly under /App_Themes. Values with path parts such as "../x" or "a/b"
                    // fail the parent comparison. Any error, including a missing "Theme" key, is
                    // swallowed and the default theme stays.
                    if (tDir.Exists == true && tDir.Parent != null && string.Equals(tDir.Parent.FullName.TrimEnd(System.IO.Path.DirectorySeparatorChar), themesDir.FullName.TrimEnd(System.IO.Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase))
                    {
                        // Assigning Page.Theme in PreInit applies the theme's skins to every
                        // control, including the SkinIDs of the dynamic extend controls created
                        // later in Page_Load.
                        this.Page.Theme = lvtheme["Theme"];
                    }
                }
                catch { }
            }
        }
        /// <summary>
        /// Builds a new Information from the posted form and one value object with its relation for
        /// each extend field of the channel, then saves them all with one AddObject. A failed field
        /// check returns with an alert, and nothing is saved.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)//提交按钮
        {
            // The new object is not added to dc until AddObject near the end.
            Information info = new Information();
            info.ChannelId = channelId;
            // The title is trimmed before it is stored. The Xuhao check below compares with the
            // same trimmed text.
            info.Title = TextBox1.Text.Trim();
            // content1 is an HtmlTextArea, and its Value is stored as the content without further
            // processing.
            info.Contents = content1.Value;
            info.AddTime = System.DateTime.Now;

            // The same lookup by login name as in Page_Load. The administrator's Id and IfMaster
            // decide AdminId and Checked.
            Administrator admin = DataAccess.GetAdminByName(System.Web.HttpContext.Current.User.Identity.Name).Administrator;

            info.AdminId = admin.Id;
            // Items from master administrators are stored as approved; all others are stored
            // unapproved.
            if (admin.IfMaster == true)
            {
                info.Checked = true;
            }
            else
            {
                info.Checked = false;
            }
            // A new item starts with Click 0 and Locked false.
            info.Click = 0;
            info.Locked = false;
            //保存文本框1
            System.Collections.Generic.IEnumerable<AutoWebClass.Relation_Channel_ExtendText> extendText = dc.Channel.Where(c=>c.Id ==channelId).First().Relation_Channel_ExtendText;
            // The channel's relation collections come back unordered. Order does not matter here
            // because each value is looked up by its field id.
            foreach (AutoWebClass.Relation_Channel_ExtendText re in extendText)
            {
                ExtendTextValue inputValue = new ExtendTextValue();
                inputValue.ExtendTextId = re.ExtendTextId;
                // GetValueOrDefault turns a null field id into 0, and the reader then looks for a
                // control numbered 0.
                inputValue.Value = getExtendText(re.ExtendTextId.GetValueOrDefault());
                Relation_Information_ExtendTextValue rt = new Relation_Information_ExtendTextValue();
                rt.ExtendTextValue = inputValue;
                // Setting Information links this relation into info's object graph; nothing is
                // added to dc directly. These rows are saved only through AddObject(info) at the
                // end, so any early return leaves the whole submission unsaved.
                rt.Information = info;
            }
            //保存文本框2
            System.Collections.Generic.IEnumerable<AutoWebClass.Relation_Channel_ExtendTextarea> extendTextarea = dc.Channel.Where(c => c.Id == channelId).First().Relation_Channel_ExtendTextarea;
            foreach (AutoWebClass.Relation_Channel_ExtendTextarea re in extendTextarea)
            {
                ExtendTextareaValue inputValue = new ExtendTextareaValue();
                inputValue.ExtendTextareaId = re.ExtendTextareaId;
                // Text area values are stored as typed. An empty box stores an empty string rather
                // than null.
                inputValue.Value = getExtendTextarea(re.ExtendTextareaId.GetValueOrDefault());
                Relation_Information_ExtendTextareaValue ret = new Relation_Information_ExtendTextareaValue();
                ret.ExtendTextareaValue = inputValue;
                ret.Information = info;
            }
            //保存整数
            System.Collections.Generic.IEnumerable<AutoWebClass.Relation_Channel_ExtendInt> extendInt = dc.Channel.Where(c => c.Id == channelId).First().Relation_Channel_ExtendInt;
            foreach (AutoWebClass.Relation_Channel_ExtendInt re in extendInt)
            {
                ExtendIntValue inputValue = new ExtendIntValue();
                inputValue.ExtendIntId = re.ExtendIntId;
                try
                {
                    // getExtendInt returns null for an empty box and throws on non-digit text. For
                    // example, "12a" produces the alert "<title>只能为数字" and returns without saving.
                    inputValue.Value = getExtendInt(re.ExtendIntId.GetValueOrDefault());
                }
                catch (Exception exc)
                {
                    ScriptManager.RegisterStartupScript(this.Button1, this.Button1.GetType(), "Alt1", "alert('" + exc.Message + "');", true);
                    // Ends the save with only the alert; info was never added to dc.
                    return;
                }
                Relation_Information_ExtendIntValue eti = new Relation_Information_ExtendIntValue();
                eti.ExtendIntValue = inputValue;
                eti.Information = info;
            }
            //保存货币
            System.Collections.Generic.IEnumerable<AutoWebClass.Relation_Channel_ExtendMoney> extendMoney = dc.Channel.Where(c => c.Id == channelId).First().Relation_Channel_ExtendMoney;
            foreach (AutoWebClass.Relation_Channel_ExtendMoney re in extendMoney)
            {
                ExtendMoneyValue inputValue = new ExtendMoneyValue();
                inputValue.ExtendMoneyId = re.ExtendMoneyId;
                try
                {
                    // An input such as "12.5" throws here, and its message is shown while the
                    // submission is dropped.
                    inputValue.Value = getExtendMoney(re.ExtendMoneyId.GetValueOrDefault());
                }
                catch (Exception exc)
                {
                    ScriptManager.RegisterStartupScript(this.Button1, this.Button1.GetType(), "Alt1", "alert('" + exc.Message + "');", true);
                    return;
                }
                Relation_Information_ExtendMoneyValue couv = new Relation_Information_ExtendMoneyValue();
                couv.ExtendMoneyValue = inputValue;
                couv.Information = info;
            }

            //保存日期
            System.Collections.Generic.IEnumerable<AutoWebClass.Relation_Channel_ExtendDate> extendDate = dc.Channel.Where(c => c.Id == channelId).First().Relation_Channel_ExtendDate;
            foreach (AutoWebClass.Relation_Channel_ExtendDate re in extendDate)
            {
                ExtendDateValue inputValue = new ExtendDateValue();
                inputValue.ExtendDateId = re.ExtendDateId;
                try
                {
                    // An unparsable date throws a message that ends with a sample date. The return
                    // below leaves the whole item unsaved.
                    inputValue.Value = getExtendDate(re.ExtendDateId.GetValueOrDefault());
                }
                catch (Exception exc)
                {
                    ScriptManager.RegisterStartupScript(this.Button1, this.Button1.GetType(), "Alt1", "alert('" + exc.Message + "');", true);
                    return;
                }
                Relation_Information_ExtendDateValue couv = new Relation_Information_ExtendDateValue();
                couv.ExtendDateValue = inputValue;
                couv.Information = info;
            }
            //保存图片
            System.Collections.Generic.IEnumerable<AutoWebClass.Relation_Channel_ExtendPicture> extendPicture = dc.Channel.Where(c => c.Id == channelId).First().Relation_Channel_ExtendPicture;
            foreach (AutoWebClass.Relation_Channel_ExtendPicture re in extendPicture)
            {
                ExtendPictureValue inputValue = new ExtendPictureValue();
                inputValue.ExtendPictureId = re.ExtendPictureId;
                try
                {
                    // The picture value is the URL that button_ClickPicture placed in the text
                    // box, or text the user typed, checked for the characters listed in
                    // getExtendPicture.
                    inputValue.Value = getExtendPicture(re.ExtendPictureId.GetValueOrDefault());
                }
                catch (Exception exc)
                {
                    ScriptManager.RegisterStartupScript(this.Button1, this.Button1.GetType(), "Alt1", "alert('" + exc.Message + "');", true);
                    return;
                }
                Relation_Information_ExtendPictureValue couv = new Relation_Information_ExtendPictureValue();
                couv.ExtendPictureValue = inputValue;
                couv.Information = info;
            }
            //保存附件
            System.Collections.Generic.IEnumerable<AutoWebClass.Relation_Channel_ExtendAttachment> extendAttachment = dc.Channel.Where(c => c.Id == channelId).First().Relation_Channel_ExtendAttachment;
            foreach (AutoWebClass.Relation_Channel_ExtendAttachment re in extendAttachment)
            {
                ExtendAttachmentValue inputValue = new ExtendAttachmentValue();
                inputValue.ExtendAttachmentId = re.ExtendAttachmentId;
                try
                {
                    // The attachment value is read and checked the same way as a picture value.
                    inputValue.Value = getExtendAttachment(re.ExtendAttachmentId.GetValueOrDefault());
                }
                catch (Exception exc)
                {
                    ScriptManager.RegisterStartupScript(this.Button1, this.Button1.GetType(), "Alt1", "alert('" + exc.Message + "');", true);
                    return;
                }
                Relation_Information_ExtendAttachmentValue couv = new Relation_Information_ExtendAttachmentValue();
                couv.ExtendAttachmentValue = inputValue;
                couv.Information = info;
            }
            //保存单选
            System.Collections.Generic.IEnumerable<AutoWebClass.Relation_Channel_ExtendRadio> extendRadio = dc.Channel.Where(c => c.Id == channelId).First().Relation_Channel_ExtendRadio;
            foreach (AutoWebClass.Relation_Channel_ExtendRadio re in extendRadio)
            {
                ExtendRadioValue inputValue = new ExtendRadioValue();
                inputValue.ExtendRadioId = re.ExtendRadioId;
                try
                {
                    // One ExtendRadioValue is created per field and its item id is taken from each
                    // checked radio. With no radio checked, the object is never linked to info, so
                    // nothing is saved for the field.
                    ArrayList values = getExtendRadio(re.ExtendRadioId.GetValueOrDefault());
                    for (int i = 0; i < values.Count; i++)
                    {
                        inputValue.ExtendRadioItemId = Convert.ToInt32(values[i]);
                        Relation_Information_ExtendRadioValue cl = new Relation_Information_ExtendRadioValue();
                        cl.ExtendRadioValue = inputValue;
                        cl.Information = info;
                    }
                }
                catch (Exception exc)
                {
                    ScriptManager.RegisterStartupScript(this.Button1, this.Button1.GetType(), "Alt1", "alert('" + exc.Message + "');", true);
                    return;
                }
            }
            //保存复选
            System.Collections.Generic.IEnumerable<AutoWebClass.Relation_Channel_ExtendCheck> extendCheck = dc.Channel.Where(c => c.Id == channelId).First().Relation_Channel_ExtendCheck;
            foreach (AutoWebClass.Relation_Channel_ExtendCheck re in extendCheck)
            {
                try
                {
                    // Each checked box yields one item id. An id that cannot be parsed ends the
                    // save with an alert.
                    ArrayList values = getExtendCheck(re.ExtendCheckId.GetValueOrDefault());
                    for (int i = 0; i < values.Count; i++)
                    {
                        // One value row and one relation per ticked box. No ticks means no rows
                        // for this field.
                        ExtendCheckValue inputValue = new ExtendCheckValue();
                        inputValue.ExtendCheckId = re.ExtendCheckId;
                        inputValue.ExtendCheckItemId = Convert.ToInt32(values[i]);
                        Relation_Information_ExtendCheckValue cli = new Relation_Information_ExtendCheckValue();
                        cli.ExtendCheckValue = inputValue;
                        cli.Information = info;
                    }
                }
                catch (Exception exc)
                {
                    ScriptManager.RegisterStartupScript(this.Button1, this.Button1.GetType(), "Alt1", "alert('" + exc.Message + "');", true);
                    return;
                }
            }
            //保存下拉框
            System.Collections.Generic.IEnumerable<AutoWebClass.Relation_Channel_ExtendDrop> extendDrop = dc.Channel.Where(c => c.Id == channelId).First().Relation_Channel_ExtendDrop;
            foreach (AutoWebClass.Relation_Channel_ExtendDrop re in extendDrop)
            {
                try
                {
                    // A selected placeholder yields an empty list, so the field gets no value row.
                    ArrayList values = getExtendDrop(re.ExtendDropId.GetValueOrDefault());
                    for (int i = 0; i < values.Count; i++)
                    {
                        ExtendDropValue inputValue = new ExtendDropValue();
                        inputValue.ExtendDropId = re.ExtendDropId;
                        inputValue.ExtendDropItemId = Convert.ToInt32(values[i]);
                        Relation_Information_ExtendDropValue cli = new Relation_Information_ExtendDropValue();
                        cli.ExtendDropValue = inputValue;
                        cli.Information = info;
                    }
                }
                catch (Exception exc)
                {
                    ScriptManager.RegisterStartupScript(this.Button1, this.Button1.GetType(), "Alt1", "alert('" + exc.Message + "');", true);
                    return;
                }
            }
            //保存树形菜单
            System.Collections.Generic.IEnumerable<AutoWebClass.Relation_Channel_ExtendTree> extendTree = dc.Channel.Where(c => c.Id == channelId).First().Relation_Channel_ExtendTree;
            foreach (AutoWebClass.Relation_Channel_ExtendTree re in extendTree)
            {
                try
                {
                    // Returns the ids of every ticked tree node, parents before their children.
                    // Each id becomes its own value row.
                    ArrayList values = getExtendTree(re.ExtendTreeId.GetValueOrDefault());
                    for (int i = 0; i < values.Count; i++)
                    {
                        ExtendTreeValue inputValue = new ExtendTreeValue();
                        inputValue.ExtendTreeId = re.ExtendTreeId;
                        inputValue.ExtendTreeItemId = Convert.ToInt32(values[i]);
                        Relation_Information_ExtendTreeValue cli = new Relation_Information_ExtendTreeValue();
                        cli.ExtendTreeValue = inputValue;
                        cli.Information = info;
                    }
                }
                catch (Exception exc)
                {
                    ScriptManager.RegisterStartupScript(this.Button1, this.Button1.GetType(), "Alt1", "alert('" + exc.Message + "');", true);
                    return;
                }
            }
            //提交
            dc.Information.AddObject(info);
            // The first save assigns the database-generated Id that Xuhao copies, so a second save
            // is needed after it.
            dc.SaveChanges();
            // Reads the newest Information row, not the row found through info. Xuhao is set only
            // when that row's channel and title match this submission; otherwise it stays unset.
            AutoWebClass.Information inform = dc.Information.OrderByDescending(i => i.Id).First();
            // The check compares the channel and the trimmed title of the newest row with this
            // submission.
            if (inform.ChannelId == channelId && inform.Title == TextBox1.Text.Trim())
            {
                // The row's Xuhao takes its own Id, for example Id 57 gives Xuhao 57.
                inform.Xuhao = inform.Id;
                dc.SaveChanges();
            }
            //输出 
            ScriptManager.RegisterStartupScript(this.Button1, this.Button1.GetType(), "Alt1", "alert('信息发布成功');", true);
            // Reloads the empty form for the same channel.
            Response.Write("<SCRIPT language=JavaScript>window.location.replace('InformationAdd.aspx?ChannelId=" + channelId.ToString() + "');</SCRIPT>");
        }
        /// <summary>
        /// Leaves the form for the channel selection page. Response.Redirect ends this request, and
        /// nothing from the form is saved.
        /// </summary>
        protected void Button2_Click(object sender, EventArgs e)
        {
            Response.Redirect("ChannelSelect.aspx");
        }
        /// <summary>
        /// Scans every row's control cell for the TextBox whose ID is
        /// "ExtendText_&lt;extendTextId&gt;" and returns its text. It returns an empty string when
        /// no such box exists.
        /// </summary>
        private string getExtendText(int extendTextId)//提取文本框1的值
        {
            // Stays empty when no control matches, so Button1_Click stores an empty string for
            // that field.
            string extendTextValue = "";
            foreach (TableRow row in TableExtend.Rows)
            {
                try
                {
                    TableCell tableCell = row.Cells[1];
                    foreach (object control in tableCell.Controls)
                    {
                        try
                        {
                            // The cast is the type filter. Labels, FileUploads, Buttons and other
                            // controls throw, and the empty catch below skips them.
                            TextBox tb = (TextBox)control;
                            if (tb.ID.Length >= 10)
                            {
                                // "ExtendText" is a prefix of "ExtendTextarea_...", so the "area"
                                // test keeps text area fields out. Without it, a text field could
                                // take the value of a text area with the same number.
                                if (tb.ID.Substring(0, 10) == "ExtendText" && tb.ID.IndexOf("area") < 0)
                                {
                                    // Also reached for IDs such as "ExtendText_3". The number is
                                    // parsed from after the first '_'.
                                    if (extendTextId == Convert.ToInt32(tb.ID.Substring(tb.ID.IndexOf('_') + 1, tb.ID.Length - tb.ID.IndexOf('_') - 1)))
                                    {
                                        extendTextValue = tb.Text;
                                        break;
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                }
                catch (Exception exc)
                {
                    // Reached only when reading a row's cell fails. It shows an alert and goes on
                    // with the next row.
                    ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt1", "alert('" + exc.Message + "');", true);
                }
            }
            return extendTextValue;
        }
        /// <summary>
        /// Same scan as getExtendText, matching IDs that begin with "ExtendTextarea".
        /// </summary>
        private string getExtendTextarea(int extendTextareaId)//提取文本框2的值
        {
            string extendTextareaValue = "";
            foreach (TableRow row in TableExtend.Rows)
            {
                try
                {
                    TableCell tableCell = row.Cells[1];
                    foreach (object control in tableCell.Controls)
                    {
                        try
                        {
                            TextBox tb = (TextBox)control;
                            if (tb.ID.Length >= 14)
                            {
                                // No other prefix begins with "ExtendTextarea", so no further
                                // exclusion is needed here.
                                if (tb.ID.Substring(0, 14) == "ExtendTextarea")
                                {
                                    if (extendTextareaId == Convert.ToInt32(tb.ID.Substring(tb.ID.IndexOf('_') + 1, tb.ID.Length - tb.ID.IndexOf('_') - 1)))
                                    {
                                        extendTextareaValue = tb.Text;
                                        break;
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                }
                catch (Exception exc)
                {
                    ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt1", "alert('" + exc.Message + "');", true);
                }
            }
            return extendTextareaValue;
        }
        /// <summary>
        /// Returns the field's integer, or null when the box is empty or no box matches. Non-digit
        /// text throws an Exception with a message for Button1_Click.
        /// </summary>
        private int? getExtendInt(int extendIntId)//提取整数值
        {
            int? extendIntValue = null;

            foreach (TableRow row in TableExtend.Rows)
            {
                try
                {
                    TableCell tableCell = row.Cells[1];
                    foreach (object c in tableCell.Controls)
                    {
                        try
                        {
                            TextBox tb = (TextBox)c;
                            // Only IDs of 9 or more characters are compared, which covers
                            // "ExtendInt" itself.
                            if (tb.ID.Length >= 9)
                            {
                                if (tb.ID.Substring(0, 9) == "ExtendInt")
                                {
                                    if (extendIntId == Convert.ToInt32(tb.ID.Substring(tb.ID.IndexOf('_') + 1, tb.ID.Length - tb.ID.IndexOf('_') - 1)))
                                    {
                                        // Digits only, with no sign. Empty text leaves the field
                                        // null.
                                        if (tb.Text.Length == 0) break;
                                        // Text with a sign, a space or a decimal point, such as
                                        // "-3" or "1.5", fails this test.
                                        if (!Regex.IsMatch(tb.Text, "^[0-9]*$"))
                                        {
                                            // The message joins the field's title with a note that
                                            // the value must be numeric. It is not an
                                            // InvalidCastException, so it passes the inner catch.
                                            throw new Exception(dc.ExtendInt.Where(eti => eti.Id == extendIntId).First().Title + "只能为数字");
                                        }
                                        // More than ten digits, or a value above 2147483647, makes
                                        // Convert.ToInt32 throw OverflowException, which also
                                        // passes to Button1_Click's alert.
                                        extendIntValue = Convert.ToInt32(tb.Text);
                                        break;
                                    }
                                }
                            }
                        }
                        catch (InvalidCastException) { }
                    }
                }
                catch (Exception exc)
                {
                    // Rethrows to Button1_Click, which shows the message and ends the save.
                    throw exc;
                }
            }
            return extendIntValue;
        }
        /// <summary>
        /// Returns the field's decimal value, or null for an empty box. Text that fails the pattern
        /// throws with a message naming the field.
        /// </summary>
        private decimal? getExtendMoney(int extendMoneyId)//提取货币值
        {
            decimal? extendMoneyValue = null;

            foreach (TableRow row in TableExtend.Rows)
            {
                try
                {
                    TableCell tableCell = row.Cells[1];
                    foreach (object control in tableCell.Controls)
                    {
                        try
                        {
                            TextBox tb = (TextBox)control;
                            if (tb.ID.Length >= 11)
                            {
                                if (tb.ID.Substring(0, 11) == "ExtendMoney")
                                {
                                    if (extendMoneyId == Convert.ToInt32(tb.ID.Substring(tb.ID.IndexOf('_') + 1, tb.ID.Length - tb.ID.IndexOf('_') - 1)))
                                    {
                                        // "12" and "12.50" pass; "12.5", "12.505" and "12,50" do
                                        // not. Empty text leaves the field null.
                                        if (tb.Text.Length == 0) break;
                                        if (!Regex.IsMatch(tb.Text, @"^[0-9]+(\.[0-9]{2})?$"))
                                        {
                                            throw new Exception(dc.ExtendMoney.Where(eti => eti.Id == extendMoneyId).First().Title + "只能输入0～9的数字和两位小数");
                                        }
                                        // Only text matching the pattern reaches this line, for
                                        // example "12.50", which gives 12.50m.
                                        extendMoneyValue = Convert.ToDecimal(tb.Text);
                                        break;
                                    }
                                }
                            }
                        }
                        catch (InvalidCastException) { }
                    }
                }
                catch (Exception exc)
                {
                    throw exc;
                }
            }
            return extendMoneyValue;
        }
        /// <summary>
        /// Returns the parsed date and time, or null for an empty box. Text that cannot be parsed
        /// throws with the field's title and a sample date.
        /// </summary>
        private DateTime? getExtendDate(int extendDateId)
        {
            DateTime? extendDateValue = null;

            foreach (TableRow row in TableExtend.Rows)
            {
                try
                {
                    TableCell tableCell = row.Cells[1];
                    foreach (object control in tableCell.Controls)
                    {
                        try
                        {
                            TextBox tb = (TextBox)control;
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
                                            // culture, so which forms in the text box tooltip are
                                            // accepted depends on it.
                                            extendDateValue = Convert.ToDateTime(tb.Text);
                                        }
                                        catch
                                        {
                                            // Any parse failure is replaced by this message, so
                                            // Button1_Click shows the field title rather than the
                                            // parser's own error.
                                            throw new Exception(dc.ExtendDate.Where(eti => eti.Id == extendDateId).First().Title + "日期输入无效，请输入如：2012-8-12");
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                        catch (InvalidCastException) { }
                    }
                }
                catch (Exception exc)
                {
                    throw exc;
                }
            }
            return extendDateValue;
        }
        /// <summary>
        /// Returns the text of the picture field's text box after a character check. The value is
        /// usually the URL written by button_ClickPicture.
        /// </summary>
        private string getExtendPicture(int extendPictureId)//提取图片文本框的值
        {
            string extendPictureValue = "";
            foreach (TableRow row in TableExtend.Rows)
            {
                try
                {
                    TableCell tableCell = row.Cells[1];
                    foreach (object control in tableCell.Controls)
                    {
                        try
                        {
                            TextBox tb = (TextBox)control;
                            if (tb.ID.Length >= 13)
                            {
                                if (tb.ID.Substring(0, 13) == "ExtendPicture")
                                {
                                    if (extendPictureId == Convert.ToInt32(tb.ID.Substring(tb.ID.IndexOf('_') + 1, tb.ID.Length - tb.ID.IndexOf('_') - 1)))
                                    {
                                        try
                                        {
                               
                                            //验证输入的字符是否有效
                                            bool ifInt = true;
                                            // An empty box passes every check and is stored as an
                                            // empty string.
                                            string str = tb.Text;
                                            // A value containing any of \ : * ? < > | is not
                                            // taken. An accepted value is stored as typed, with no
                                            // check that the file exists.
                                            if (str.IndexOf('\\') >= 0)
                                            {
                                                ifInt = false;
                                            }
                                            if (str.IndexOf(':') >= 0)
                                            {
                                                ifInt = false;
                                            }
                                            if (str.IndexOf('*') >= 0)
                                            {
                                                ifInt = false;
                                            }
                                            if (str.IndexOf('?') >= 0)
                                            {
                                                ifInt = false;
                                            }
                                            if (str.IndexOf('<') >= 0)
                                            {
                                                ifInt = false;
                                            }
                                            if (str.IndexOf('>') >= 0)
                                            {
                                                ifInt = false;
                                            }
                                            if (str.IndexOf('|') >= 0)
                                            {
                                                ifInt = false;
                                            }
                                            if (ifInt)
                                            {
                                                extendPictureValue = str;
                                                break;
                                            }
                                            else
                                            {
                                                // A value such as "C:\x.jpg" fails on both ':' and
                                                // '\', and this message names the field.
                                                throw new Exception(dc.ExtendPicture.Where(eti => eti.Id == extendPictureId).First().Title + "包含无效字符");
                                            }
                                            
                                        }
                                        catch (Exception exc)
                                        {
                                            throw exc;
                                        }
                                    }
                                }
                            }
                        }
                        catch (InvalidCastException) { }
                    }
                }
                catch (Exception exc)
                {
                    throw exc;
                }
            }
            return extendPictureValue;
        }
        /// <summary>
        /// Same check as getExtendPicture, applied to the attachment text box found by the
        /// 16-character prefix.
        /// </summary>
        private string getExtendAttachment(int extendAttachmentId)//提取附件文本框的值
        {
            string extendAttachmentValue = "";
            foreach (TableRow row in TableExtend.Rows)
            {
                try
                {
                    TableCell tableCell = row.Cells[1];
                    foreach (object control in tableCell.Controls)
                    {
                        try
                        {
                            TextBox tb = (TextBox)control;
                            if (tb.ID.Length >= 16)
                            {
                                if (tb.ID.Substring(0, 16) == "ExtendAttachment")
                                {
                                    if (extendAttachmentId == Convert.ToInt32(tb.ID.Substring(tb.ID.IndexOf('_') + 1, tb.ID.Length - tb.ID.IndexOf('_') - 1)))
                                    {
                                        try
                                        {
                                            //验证输入的字符是否有效
                                            bool ifInt = true;
                                            string str = tb.Text;
                                            if (str.IndexOf('\\') >= 0)
                                            {
                                                ifInt = false;
                                            }
                                            if (str.IndexOf(':') >= 0)
                                            {
                                                ifInt = false;
                                            }
                                            if (str.IndexOf('*') >= 0)
                                            {
                                                ifInt = false;
                                            }
                                            if (str.IndexOf('?') >= 0)
                                            {
                                                ifInt = false;
                                            }
                                            if (str.IndexOf('<') >= 0)
                                            {
                                                ifInt = false;
                                            }
                                            if (str.IndexOf('>') >= 0)
                                            {
                                                ifInt = false;
                                            }
                                            if (str.IndexOf('|') >= 0)
                                            {
                                                ifInt = false;
                                            }
                                            if (ifInt)
                                            {
                                                extendAttachmentValue = str;
                                                break;
                                            }
                                            else
                                            {
                                                throw new Exception(dc.ExtendAttachment.Where(eti => eti.Id == extendAttachmentId).First().Title + "包含无效字符");
                                            }

                                        }
                                        catch (Exception exc)
                                        {
                                            throw exc;
                                        }
                                    }
                                }
                            }
                        }
                        catch (InvalidCastException) { }
                    }
                }
                catch (Exception exc)
                {
                    throw exc;
                }
            }
            return extendAttachmentValue;
        }
        /// <summary>
        /// Collects the item ids of the checked radios for one field. The radios share a GroupName,
        /// so at most one is posted as checked and the list holds zero or one id.
        /// </summary>
        private ArrayList getExtendRadio(int extendRadioId)//提取单选框的值
        {
            ArrayList extendRadioValues = new ArrayList();
            foreach (TableRow row in TableExtend.Rows)
            {
                try
                {
                    TableCell tableCell = row.Cells[1];
                    foreach (object control in tableCell.Controls)
                    {
                        try
                        {
                            RadioButton tb = (RadioButton)control;
                            if (tb.ID.Length >= 11)
                            {
                                if (tb.ID.Substring(0, 11) == "ExtendRadio")
                                {
                                    // Radio IDs look like "ExtendRadio_<fieldId>|<itemId>". For
                                    // "ExtendRadio_3|17", '_' is at 11 and '|' at 13 in a
                                    // 16-character string. The field part is Substring(12,
                                    // 16-11-1-3) = "3", and the item part below is Substring(14,
                                    // 2) = "17".
                                    if (extendRadioId == Convert.ToInt32(tb.ID.Substring(tb.ID.IndexOf('_') + 1, tb.ID.Length - tb.ID.IndexOf('_') - 1 - (tb.ID.Length - tb.ID.IndexOf('|')))))
                                    {
                                        try
                                        {
                                            if (tb.Checked)
                                            {
                                                // For "ExtendRadio_3|17", '|' is at index 13, so
                                                // Substring(14, 16-13-1) gives "17", which is added
                                                // as an int.
                                                extendRadioValues.Add(Convert.ToInt32(tb.ID.Substring(tb.ID.IndexOf('|') + 1, tb.ID.Length - tb.ID.IndexOf('|') - 1)));
                                            }
                                        }
                                        catch (Exception exc)
                                        {
                                            throw exc;
                                        }
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                }
                catch (Exception exc)
                {
                    throw exc;
                }
            }
            return extendRadioValues;
        }
        /// <summary>
        /// Collects the item ids of every ticked box for one check field. The list is empty when
        /// none is ticked.
        /// </summary>
        private ArrayList getExtendCheck(int extendCheckId)//提取复选框的值
        {
            ArrayList extendCheckValues = new ArrayList();
            foreach (TableRow row in TableExtend.Rows)
            {
                try
                {
                    TableCell tableCell = row.Cells[1];
                    foreach (object control in tableCell.Controls)
                    {
                        try
                        {
                            CheckBox tb = (CheckBox)control;
                            if (tb.ID.Length >= 11)
                            {
                                if (tb.ID.Substring(0, 11) == "ExtendCheck")
                                {
                                    // For "ExtendCheck_4|21", '_' is at 11 and '|' at 13 in a
                                    // 16-character string. Substring(12, 1) gives the field id 4.
                                    if (extendCheckId == Convert.ToInt32(tb.ID.Substring(tb.ID.IndexOf('_') + 1, tb.ID.Length - tb.ID.IndexOf('_') - 1 - (tb.ID.Length - tb.ID.IndexOf('|')))))
                                    {
                                        try
                                        {
                                            if (tb.Checked)
                                            {
                                                extendCheckValues.Add(Convert.ToInt32(tb.ID.Substring(tb.ID.IndexOf('|') + 1, tb.ID.Length - tb.ID.IndexOf('|') - 1)));
                                            }
                                        }
                                        catch (Exception exc)
                                        {
                                            throw exc;
                                        }
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                }
                catch (Exception exc)
                {
                    throw exc;
                }
            }
            return extendCheckValues;
        }
        /// <summary>
        /// Collects the selected option values for one drop field as ints. A DropDownList posts a
        /// single selection, so the list holds at most one id.
        /// </summary>
        private ArrayList getExtendDrop(int extendDropId)//提取下拉框的值
        {
            ArrayList extendDropValues = new ArrayList();
            foreach (TableRow row in TableExtend.Rows)
            {
                try
                {
                    TableCell tableCell = row.Cells[1];
                    foreach (object control in tableCell.Controls)
                    {
                        try
                        {
                            DropDownList tb = (DropDownList)control;
                            if (tb.ID.Length >= 10)
                            {
                                if (tb.ID.Substring(0, 10) == "ExtendDrop")
                                {
                                    if (extendDropId == Convert.ToInt32(tb.ID.Substring(tb.ID.IndexOf('_') + 1, tb.ID.Length - tb.ID.IndexOf('_') - 1)))
                                    {
                                        try
                                        {
                                            // Options are checked in order. An option whose value
                                            // does not parse ends the loop, and the exception is
                                            // swallowed at the cell level.
                                            foreach (ListItem li in tb.Items)
                                            {
                                                if (li.Selected)
                                                {
                                                    extendDropValues.Add(Convert.ToInt32(li.Value));
                                                    
                                                }
                                            }
                                        }
                                        catch (Exception exc)
                                        {
                                            throw exc;
                                        }
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                }
                catch (Exception exc)
                {
                    throw exc;
                }
            }
            return extendDropValues;
        }
        /// <summary>
        /// Collects the ids of every ticked item node in one field's tree. For each top-level item
        /// it lists the node itself first, then its ticked descendants.
        /// </summary>
        private ArrayList getExtendTree(int extendTreeId)//提取树形菜单的值
        {
            ArrayList extendTreeValues = new ArrayList();
            foreach (TableRow row in TableExtend.Rows)
            {
                try
                {
                    TableCell tableCell = row.Cells[1];
                    foreach (object control in tableCell.Controls)
                    {
                        try
                        {
                            TreeView tb = (TreeView)control;
                            if (tb.ID.Length >= 10)
                            {
                                if (tb.ID.Substring(0, 10) == "ExtendTree")
                                {
                                    if (extendTreeId == Convert.ToInt32(tb.ID.Substring(tb.ID.IndexOf('_') + 1, tb.ID.Length - tb.ID.IndexOf('_') - 1)))
                                    {
                                        try
                                        {
                                            // Nodes[0] is the title root added in extendTree. It
                                            // has no checkbox and no item id, so reading starts at
                                            // its children.
                                            foreach (TreeNode treeNode in tb.Nodes[0].ChildNodes)
                                            {
                                                ArrayList arr = new ArrayList();
                                                // Each top-level item adds itself if checked;
                                                // getChildNodes then appends its checked
                                                // descendants.
                                                if (treeNode.Checked) { arr.Add(Convert.ToInt32(treeNode.Value)); }
                                                // arr is a new list for each top-level item.
                                                // getChildNodes appends to it and returns it, and
                                                // its contents are copied into the result.
                                                ArrayList child = getChildNodes(arr, treeNode);
                                                if (child.Count > 0)
                                                {
                                                    for (int i = 0; i < child.Count; i++)
                                                    {
                                                        extendTreeValues.Add(child[i]);
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception exc)
                                        {
                                            throw exc;
                                        }
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                }
                catch (Exception exc)
                {
                    throw exc;
                }
            }
            return extendTreeValues;
        }
        /// <summary>
        /// Builds the subtree under treeNode from ExtendTreeItem rows whose ParentId equals the
        /// node's value. It runs one query per node and orders children by descending Id. It
        /// returns the node it was given, so the caller can add it directly.
        /// </summary>
        private TreeNode getTree(TreeNode treeNode)
        {
            // The node value holds an item Id. Its children are the ExtendTreeItem rows whose
            // ParentId equals it, whatever their ExtendTreeId.
            int id = Convert.ToInt32(treeNode.Value);
            System.Linq.IQueryable<AutoWebClass.ExtendTreeItem> treeChildNdoes = dc.ExtendTreeItem.Where(c => c.ParentId == id).OrderByDescending(c => c.Id);
            // Count() runs one query and the foreach runs another, so a node with children costs
            // two queries and a leaf costs one.
            if (treeChildNdoes.Count() > 0)
            {
                foreach (AutoWebClass.ExtendTreeItem item in treeChildNdoes)
                {
                    TreeNode childTreeNode = new TreeNode();
                    childTreeNode.Value = item.Id.ToString();
                    childTreeNode.NavigateUrl = "#";
                    childTreeNode.Text = item.ItemName;
                    childTreeNode.ShowCheckBox = true;
                    treeNode.ChildNodes.Add(childTreeNode);
                    getTree(childTreeNode);
                }
            }
            return treeNode;
        }
        /// <summary>
        /// Appends to nodeIds in place and returns the same list. Each checked node is added before
        /// its descendants, depth first. For a checked node 5 with checked children 9 and 7 (built
        /// in descending Id order), the caller gets [5, 9, 7].
        /// </summary>
        private ArrayList getChildNodes(ArrayList nodeIds, TreeNode treeNode)
        {
            // A leaf adds nothing and ends the recursion. Unticked nodes are still walked, so a
            // ticked grandchild under an unticked child is still collected.
            if (treeNode.ChildNodes.Count > 0)
            {
                foreach (TreeNode node in treeNode.ChildNodes)
                {
                    if (node.Checked)
                    {
                        nodeIds.Add(Convert.ToInt32(node.Value));
                    }
                    getChildNodes(nodeIds, node);
                }
            }

            return nodeIds;
        }
        /// <summary>
        /// Runs from Page_Load on every request and walks all stored picture values, not only this
        /// channel's. Files uploaded here but never saved into a value are not touched.
        /// </summary>
        private void delTempPictureFile()//删除添加操作中没有使用的图片
        {
            // The physical folder is mapped from the site root. It is the same /UploadFile folder
            // the upload methods write to.
            DirectoryInfo dirc = new DirectoryInfo(Server.MapPath("/UploadFile"));
            // Enumerating the set runs one query for every stored picture value. The file scan
            // below runs for each value that contains '_'.
            foreach (AutoWebClass.ExtendPictureValue row in dc.ExtendPictureValue)
            {
                // A generated name gets '_' only from the resize or watermark suffix. A value
                // pointing at an unmodified original has none and is left alone.
                if (row.Value.IndexOf('_') >= 0)
                {
                    
                    // The file name is taken after the last '/'. For
                    // "/UploadFile/201281285345_<code>.jpg" this yields "201281285345_<code>.jpg".
                    int i = row.Value.LastIndexOf('/');
                    string ss = row.Value.Substring(i + 1,row.Value.Length-i-1);//文件名，不包含路径部分
                    
                    // The key is the time-stamp part of the file name, before the first '_'. For
                    // "/UploadFile/201281285345_<code>.jpg" the key is "201281285345". The
                    // original, the resized copy and the watermarked copy of one upload all share
                    // this key.
                    string key = ss.Substring(0,ss.IndexOf('_'));
                    // A name that starts with '_' gives an empty key. Such values are skipped
                    // rather than matched against every file.
                    if (key.Length > 0)
                    {
                        int count = 0;
                        // GetFiles lists the whole folder again for each value, so the cost grows
                        // with both the number of values and the number of files.
                        foreach (FileInfo file in dirc.GetFiles())
                        {
                            try
                            {
                                // Deletes files named the key followed by '_' or '.', except the
                                // one the value points to.
                                if ((file.Name.StartsWith(key + "_", StringComparison.Ordinal) || file.Name.StartsWith(key + ".", StringComparison.Ordinal)) && "/UploadFile/" + file.Name != row.Value)
                                {
                                    // Deletion errors, such as a file in use, are swallowed and do
                                    // not count toward the limit of two.
                                    file.Delete();
                                    count++;
                                }
                            }
                            catch { }
                            // One upload leaves at most two files beside the stored one: the
                            // original and, when both resizing and watermarking ran, the resized
                            // copy. The loop stops after deleting two.
                            if (count >= 2) { break; }
                        }
                    }
                }
            }
        }
    }
}
