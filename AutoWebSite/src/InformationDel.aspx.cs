/*
 * Confirms and carries out the admin deletion of one Information record together with everything
 * attached to it. Page_PreInit applies a theme named in the Preferences cookie. Page_Load runs on
 * every request, postbacks included; it parses Page and Id from the query string into fields,
 * checks that the record exists and that the current administrator passes DataAccess.RoleCheck for
 * its channel, and shows the title on first load. Button1_Click reloads the record and stages
 * deletion of its InformationRe rows, each extended-field relation row and value row, and the
 * record itself, then commits them with one SaveChanges and returns to the list; Button2_Click
 * returns without deleting. Both buttons rely on Page_Load having already set id and page for the
 * same request.
 */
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
using System.IO;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using AutoWebClass;

namespace AutoWebSite.Admin
{
    public partial class InformationDel : System.Web.UI.Page
    {
        /// <summary>
        /// Entity context opened from the AutoWebSiteConnectionString setting. ASP.NET creates a
        /// new page instance per request, so each request gets its own context. Every deletion
        /// staged on it is committed only by its SaveChanges.
        /// </summary>
        private AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
        /// <summary>
        /// Target record id, parsed from the Id query value in Page_Load; stays 0 when that value
        /// is absent or empty.
        /// </summary>
        private int id = 0;
        /// <summary>
        /// List page number taken from the Page query value and handed back to InformationList.aspx
        /// so the user returns to the same page; 0 when absent.
        /// </summary>
        private int page = 0;

        protected void Page_Load(object sender, EventArgs e)
        {
            // An absent or empty Page value falls back to page 0 rather than being rejected.
            if (Request.QueryString["Page"] == null || Request.QueryString["Page"].ToString().Length == 0)
            {
                page = 0;
            }
            else
            {
                // The pattern admits only ASCII digits, so signs and spaces are refused; a digit
                // string too large for Int32 still passes and makes Convert.ToInt32 below throw
                // OverflowException.
                if (!Regex.IsMatch(Request.QueryString["Page"].ToString(), "^[0-9]*$"))
                {
                    // Response.End stops the request here, so the alert script is all the browser
                    // receives and no later code in the request runs.
                    Response.Write("<SCRIPT language=JavaScript>"); Response.Write("alert('Page只能为数字');"); Response.Write("</SCRIPT>"); Response.End();
                }
                else
                {
                    page = Convert.ToInt32(Request.QueryString["Page"].ToString());
                }
            }


            // Id is parsed the same way as Page: missing or empty gives 0, and non-digits end the
            // request with an alert.
            if (Request.QueryString["Id"] == null || Request.QueryString["Id"].ToString().Length == 0)
            {
                id = 0;
            }
            else
            {
                if (!Regex.IsMatch(Request.QueryString["Id"].ToString(), "^[0-9]*$"))
                {
                    Response.Write("<SCRIPT language=JavaScript>"); Response.Write("alert('Id只能为数字');"); Response.Write("</SCRIPT>"); Response.End();
                }
                else
                {
                    id = Convert.ToInt32(Request.QueryString["Id"].ToString());
                }
            }

            // Existence check against the database; for a request with no Id, 0 is looked up like
            // any other id and normally ends here with the not-found alert.
            if (!((from c in dc.Information where (c.Id == id) select c).Count() > 0))
            {
                Response.Write("<SCRIPT language=JavaScript>"); Response.Write("alert('Id不存在');"); Response.Write("</SCRIPT>"); Response.End();
            }

            // Loads the tracked entity; the null test below repeats the guard in case the row
            // disappeared between the two queries.
            Information Information = (from c in dc.Information where (c.Id == id) select c).FirstOrDefault();

            if (Information == null)
            {
                Response.Write("<SCRIPT language=JavaScript>"); Response.Write("alert('Information.Id=" + id.ToString() + "不存在');"); Response.Write("</SCRIPT>"); Response.End();
            }

            // Permission gate that passes DataAccess.RoleCheck the record's channel id (0 when
            // ChannelId is null) and the Id of the administrator matching the logged-in user name.
            // A false result ends the request before the title is shown or any button handler
            // runs.
            if (!DataAccess.RoleCheck(1, Information.ChannelId ?? 0, 3, DataAccess.GetAdminByName(HttpContext.Current.User.Identity.Name).Administrator.Id, true))
            {
                Response.Write("<SCRIPT language=JavaScript>"); Response.Write("alert('对不起，您没有权限执行此项操作！');"); Response.Write("</SCRIPT>"); Response.End();
            }

            // Runs only on the first GET; on postback the label keeps its text through view state.
            if (!this.Page.IsPostBack)
            {
                Label1.Text = Information.Title + "及所属信息";
            }
        }
        /// <summary>
        /// The theme has to be set in PreInit, before controls are built. The cookie value is used
        /// only if a folder with that name exists under /App_Themes. A cookie without a Theme key,
        /// or a value that makes MapPath throw, falls into the empty catch and the default theme
        /// stays.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            HttpCookie mycookie = Request.Cookies["Preferences"];
            if (mycookie != null)
            {
                try
                {
                    //创建对象
                    DirectoryInfo di = new DirectoryInfo(Server.MapPath("/App_Themes/" + mycookie["Theme"].ToString()));
                    //如果存在返回true
                    if (di.Exists)
                    {
                        Page.Theme = mycookie["Theme"];
                    }
                }
                catch { }
            }
        }
        /// <summary>
        /// Cancel: returns to the list on the same page without touching the database.
        /// </summary>
        protected void Button2_Click(object sender, EventArgs e)
        {
            Response.Redirect("InformationList.aspx?Page=" + page.ToString());
        }
        /// <summary>
        /// Confirmed delete. Page_Load has already re-run validation and the permission check on
        /// this postback, so id is the checked record. Deletions are only staged on dc until
        /// SaveChanges, except the picture and attachment files, which are removed from disk
        /// immediately as the loops reach them.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            // Re-queried because the entity loaded in Page_Load was held in a local there and is
            // out of scope here.
            Information Information = (from c in dc.Information where (c.Id == id) select c).FirstOrDefault();

            if (Information == null)
            {
                Response.Write("<SCRIPT language=JavaScript>"); Response.Write("alert('Information.Id=" + id.ToString() + "不存在');"); Response.Write("</SCRIPT>"); Response.End();
            }

            // Copies the related InformationRe rows into a list first, since DeleteObject removes
            // an entity from the navigation collection and deleting inside a foreach over
            // Information.InformationRe would change the collection being enumerated.
            List<InformationRe> InformationRe_List = new System.Collections.Generic.List<InformationRe>(); foreach (InformationRe s in Information.InformationRe) { InformationRe_List.Add(s); }

            foreach (InformationRe InformationRe in InformationRe_List)
            {
                dc.DeleteObject(InformationRe);
            }



            #region 扩展字段的删除
            // Temp1 collects relation row ids and Temp2 the linked value row ids in the same
            // order, so Temp2[i] belongs to Temp1[i]. Both lists are cleared and reused for each
            // field kind below.
            ArrayList Temp1 = new ArrayList(); ArrayList Temp2 = new ArrayList(); Temp1.Clear(); Temp2.Clear();

            #region 删除文本值
            // Ids are copied out before any delete for the same reason as the InformationRe list:
            // deleting a relation row alters this navigation collection.
            foreach (Relation_Information_ExtendTextValue Relation_Information_ExtendTextValue in Information.Relation_Information_ExtendTextValue)
            {
                Temp1.Add(Relation_Information_ExtendTextValue.Id); Temp2.Add(Relation_Information_ExtendTextValue.ExtendTextValueId);
            }

            // Each relation row is looked up again by id and deleted only if found; a missing row
            // is skipped silently. Inside these loops the local id hides the field of the same
            // name.
            for (int i = 0; i < Temp1.Count; i++)
            {
                int id = Convert.ToInt32(Temp1[i]);
                if (dc.Relation_Information_ExtendTextValue.Where(v => (v.Id == id)).FirstOrDefault() != null)
                {
                    dc.DeleteObject(dc.Relation_Information_ExtendTextValue.Where(v => (v.Id == id)).FirstOrDefault());
                }
            }

            // Value rows follow their relation rows. Example: a record with relation rows 12 and
            // 13 pointing at text values 40 and 41 gives Temp1 = [12, 13] and Temp2 = [40, 41].
            // The first loop stages 12 and 13, and this one stages 40 and 41.
            for (int i = 0; i < Temp2.Count; i++)
            {
                int id = Convert.ToInt32(Temp2[i]);
                if (dc.ExtendTextValue.Where(v => (v.Id == id)).FirstOrDefault() != null)
                {
                    dc.DeleteObject(dc.ExtendTextValue.Where(v => (v.Id == id)).FirstOrDefault());
                }
            }
            #endregion

            #region 删除文本区值
            // Same two-pass pattern for textarea values; the lists are cleared first so ids from
            // the text pass are not looked up again in the textarea sets.
            Temp1.Clear(); Temp2.Clear();
            foreach (Relation_Information_ExtendTextareaValue Relation_Information_ExtendTextareaValue in Information.Relation_Information_ExtendTextareaValue)
            {
                Temp1.Add(Relation_Information_ExtendTextareaValue.Id); Temp2.Add(Relation_Information_ExtendTextareaValue.ExtendTextareaValueId);
            }

            for (int i = 0; i < Temp1.Count; i++)
            {
                int id = Convert.ToInt32(Temp1[i]);
                if (dc.Relation_Information_ExtendTextareaValue.Where(v => (v.Id == id)).FirstOrDefault() != null)
                {
                    dc.DeleteObject(dc.Relation_Information_ExtendTextareaValue.Where(v => (v.Id == id)).FirstOrDefault());
                }
            }

            for (int i = 0; i < Temp2.Count; i++)
            {
                int id = Convert.ToInt32(Temp2[i]);
                if (dc.ExtendTextareaValue.Where(v => (v.Id == id)).FirstOrDefault() != null)
                {
                    dc.DeleteObject(dc.ExtendTextareaValue.Where(v => (v.Id == id)).FirstOrDefault());
                }
            }
            #endregion

            #region 删除整数值
            // Integer, money and date values repeat the same collect, delete-relation,
            // delete-value sequence against their own sets.
            Temp1.Clear(); Temp2.Clear();
            foreach (Relation_Information_ExtendIntValue Relation_Information_ExtendIntValue in Information.Relation_Information_ExtendIntValue)
            {
                Temp1.Add(Relation_Information_ExtendIntValue.Id); Temp2.Add(Relation_Information_ExtendIntValue.ExtendIntValueId);
            }

            for (int i = 0; i < Temp1.Count; i++)
            {
                int id = Convert.ToInt32(Temp1[i]);
                if (dc.Relation_Information_ExtendIntValue.Where(v => (v.Id == id)).FirstOrDefault() != null)
                {
                    dc.DeleteObject(dc.Relation_Information_ExtendIntValue.Where(v => (v.Id == id)).FirstOrDefault());
                }
            }

            for (int i = 0; i < Temp2.Count; i++)
            {
                int id = Convert.ToInt32(Temp2[i]);
                if (dc.ExtendIntValue.Where(v => (v.Id == id)).FirstOrDefault() != null)
                {
                    dc.DeleteObject(dc.ExtendIntValue.Where(v => (v.Id == id)).FirstOrDefault());
                }
            }
            #endregion

            #region 删除金额值
            Temp1.Clear(); Temp2.Clear();
            foreach (Relation_Information_ExtendMoneyValue Relation_Information_ExtendMoneyValue in Information.Relation_Information_ExtendMoneyValue)
            {
                Temp1.Add(Relation_Information_ExtendMoneyValue.Id); Temp2.Add(Relation_Information_ExtendMoneyValue.ExtendMoneyValueId);
            }

            for (int i = 0; i < Temp1.Count; i++)
            {
                int id = Convert.ToInt32(Temp1[i]);
                if (dc.Relation_Information_ExtendMoneyValue.Where(v => (v.Id == id)).FirstOrDefault() != null)
                {
                    dc.DeleteObject(dc.Relation_Information_ExtendMoneyValue.Where(v => (v.Id == id)).FirstOrDefault());
                }
            }

            for (int i = 0; i < Temp2.Count; i++)
            {
                int id = Convert.ToInt32(Temp2[i]);
                if (dc.ExtendMoneyValue.Where(v => (v.Id == id)).FirstOrDefault() != null)
                {
                    dc.DeleteObject(dc.ExtendMoneyValue.Where(v => (v.Id == id)).FirstOrDefault());
                }
            }
            #endregion

            #region 删除日期值
            Temp1.Clear(); Temp2.Clear();
            foreach (Relation_Information_ExtendDateValue Relation_Information_ExtendDateValue in Information.Relation_Information_ExtendDateValue)
            {
                Temp1.Add(Relation_Information_ExtendDateValue.Id); Temp2.Add(Relation_Information_ExtendDateValue.ExtendDateValueId);
            }

            for (int i = 0; i < Temp1.Count; i++)
            {
                int id = Convert.ToInt32(Temp1[i]);
                if (dc.Relation_Information_ExtendDateValue.Where(v => (v.Id == id)).FirstOrDefault() != null)
                {
                    dc.DeleteObject(dc.Relation_Information_ExtendDateValue.Where(v => (v.Id == id)).FirstOrDefault());
                }
            }

            for (int i = 0; i < Temp2.Count; i++)
            {
                int id = Convert.ToInt32(Temp2[i]);
                if (dc.ExtendDateValue.Where(v => (v.Id == id)).FirstOrDefault() != null)
                {
                    dc.DeleteObject(dc.ExtendDateValue.Where(v => (v.Id == id)).FirstOrDefault());
                }
            }
            #endregion

            #region 删除图片值
            Temp1.Clear(); Temp2.Clear();
            foreach (Relation_Information_ExtendPictureValue Relation_Information_ExtendPictureValue in Information.Relation_Information_ExtendPictureValue)
            {
                Temp1.Add(Relation_Information_ExtendPictureValue.Id); Temp2.Add(Relation_Information_ExtendPictureValue.ExtendPictureValueId);
            }

            for (int i = 0; i < Temp1.Count; i++)
            {
                int id = Convert.ToInt32(Temp1[i]);
                if (dc.Relation_Information_ExtendPictureValue.Where(v => (v.Id == id)).FirstOrDefault() != null)
                {
                    dc.DeleteObject(dc.Relation_Information_ExtendPictureValue.Where(v => (v.Id == id)).FirstOrDefault());
                }
            }

            for (int i = 0; i < Temp2.Count; i++)
            {
                int id = Convert.ToInt32(Temp2[i]);
                if (dc.ExtendPictureValue.Where(v => (v.Id == id)).FirstOrDefault() != null)
                {
                    // Before the value row is staged, the file named by its Value is deleted from
                    // disk through Server.MapPath. Any failure, such as a missing file or an
                    // unmappable path, is swallowed so the row is still deleted.
                    try
                    {
                        System.IO.File.Delete(Server.MapPath(dc.ExtendPictureValue.Where(v => (v.Id == id)).FirstOrDefault().Value));
                    }
                    catch { }
                    dc.DeleteObject(dc.ExtendPictureValue.Where(v => (v.Id == id)).FirstOrDefault());
                }
            }
            #endregion

            #region 删除附件值
            Temp1.Clear(); Temp2.Clear();
            foreach (Relation_Information_ExtendAttachmentValue Relation_Information_ExtendAttachmentValue in Information.Relation_Information_ExtendAttachmentValue)
            {
                Temp1.Add(Relation_Information_ExtendAttachmentValue.Id); Temp2.Add(Relation_Information_ExtendAttachmentValue.ExtendAttachmentValueId);
            }

            for (int i = 0; i < Temp1.Count; i++)
            {
                int id = Convert.ToInt32(Temp1[i]);
                if (dc.Relation_Information_ExtendAttachmentValue.Where(v => (v.Id == id)).FirstOrDefault() != null)
                {
                    dc.DeleteObject(dc.Relation_Information_ExtendAttachmentValue.Where(v => (v.Id == id)).FirstOrDefault());
                }
            }

            for (int i = 0; i < Temp2.Count; i++)
            {
                int id = Convert.ToInt32(Temp2[i]);
                if (dc.ExtendAttachmentValue.Where(v => (v.Id == id)).FirstOrDefault() != null)
                {
                    // Attachments get the same file cleanup as pictures: the disk file first with
                    // errors ignored, then the row.
                    try
                    {
                        System.IO.File.Delete(Server.MapPath(dc.ExtendAttachmentValue.Where(v => (v.Id == id)).FirstOrDefault().Value));
                    }
                    catch { }
                    dc.DeleteObject(dc.ExtendAttachmentValue.Where(v => (v.Id == id)).FirstOrDefault());
                }
            }
            #endregion

            #region 删除单选值
            // Radio, check, drop-down and tree values have no files and use the plain two-pass
            // delete.
            Temp1.Clear(); Temp2.Clear();
            foreach (Relation_Information_ExtendRadioValue Relation_Information_ExtendRadioValue in Information.Relation_Information_ExtendRadioValue)
            {
                Temp1.Add(Relation_Information_ExtendRadioValue.Id); Temp2.Add(Relation_Information_ExtendRadioValue.ExtendRadioValueId);
            }

            for (int i = 0; i < Temp1.Count; i++)
            {
                int id = Convert.ToInt32(Temp1[i]);
                if (dc.Relation_Information_ExtendRadioValue.Where(v => (v.Id == id)).FirstOrDefault() != null)
                {
                    dc.DeleteObject(dc.Relation_Information_ExtendRadioValue.Where(v => (v.Id == id)).FirstOrDefault());
                }
            }

            for (int i = 0; i < Temp2.Count; i++)
            {
                int id = Convert.ToInt32(Temp2[i]);
                if (dc.ExtendRadioValue.Where(v => (v.Id == id)).FirstOrDefault() != null)
                {
                    dc.DeleteObject(dc.ExtendRadioValue.Where(v => (v.Id == id)).FirstOrDefault());
                }
            }
            #endregion

            #region 删除复选值
            Temp1.Clear(); Temp2.Clear();
            foreach (Relation_Information_ExtendCheckValue Relation_Information_ExtendCheckValue in Information.Relation_Information_ExtendCheckValue)
            {
                Temp1.Add(Relation_Information_ExtendCheckValue.Id); Temp2.Add(Relation_Information_ExtendCheckValue.ExtendCheckValueId);
            }

            for (int i = 0; i < Temp1.Count; i++)
            {
                int id = Convert.ToInt32(Temp1[i]);
                if (dc.Relation_Information_ExtendCheckValue.Where(v => (v.Id == id)).FirstOrDefault() != null)
                {
                    dc.DeleteObject(dc.Relation_Information_ExtendCheckValue.Where(v => (v.Id == id)).FirstOrDefault());
                }
            }

            for (int i = 0; i < Temp2.Count; i++)
            {
                int id = Convert.ToInt32(Temp2[i]);
                if (dc.ExtendCheckValue.Where(v => (v.Id == id)).FirstOrDefault() != null)
                {
                    dc.DeleteObject(dc.ExtendCheckValue.Where(v => (v.Id == id)).FirstOrDefault());
                }
            }
            #endregion

            #region 删除下拉值
            Temp1.Clear(); Temp2.Clear();
            foreach (Relation_Information_ExtendDropValue Relation_Information_ExtendDropValue in Information.Relation_Information_ExtendDropValue)
            {
                Temp1.Add(Relation_Information_ExtendDropValue.Id); Temp2.Add(Relation_Information_ExtendDropValue.ExtendDropValueId);
            }

            for (int i = 0; i < Temp1.Count; i++)
            {
                int id = Convert.ToInt32(Temp1[i]);
                if (dc.Relation_Information_ExtendDropValue.Where(v => (v.Id == id)).FirstOrDefault() != null)
                {
                    dc.DeleteObject(dc.Relation_Information_ExtendDropValue.Where(v => (v.Id == id)).FirstOrDefault());
                }
            }

            for (int i = 0; i < Temp2.Count; i++)
            {
                int id = Convert.ToInt32(Temp2[i]);
                if (dc.ExtendDropValue.Where(v => (v.Id == id)).FirstOrDefault() != null)
                {
                    dc.DeleteObject(dc.ExtendDropValue.Where(v => (v.Id == id)).FirstOrDefault());
                }
            }
            #endregion

            #region 删除树值
            Temp1.Clear(); Temp2.Clear();
            foreach (Relation_Information_ExtendTreeValue Relation_Information_ExtendTreeValue in Information.Relation_Information_ExtendTreeValue)
            {
                Temp1.Add(Relation_Information_ExtendTreeValue.Id); Temp2.Add(Relation_Information_ExtendTreeValue.ExtendTreeValueId);
            }

            for (int i = 0; i < Temp1.Count; i++)
            {
                int id = Convert.ToInt32(Temp1[i]);
                if (dc.Relation_Information_ExtendTreeValue.Where(v => (v.Id == id)).FirstOrDefault() != null)
                {
                    dc.DeleteObject(dc.Relation_Information_ExtendTreeValue.Where(v => (v.Id == id)).FirstOrDefault());
                }
            }

            for (int i = 0; i < Temp2.Count; i++)
            {
                int id = Convert.ToInt32(Temp2[i]);
                if (dc.ExtendTreeValue.Where(v => (v.Id == id)).FirstOrDefault() != null)
                {
                    dc.DeleteObject(dc.ExtendTreeValue.Where(v => (v.Id == id)).FirstOrDefault());
                }
            }
            #endregion

            #endregion

            // The record itself is staged last, after all of its dependent rows have been staged.
            dc.DeleteObject(Information);

            // One SaveChanges sends every staged delete. If it throws, the redirect is skipped,
            // but files already removed from disk stay removed.
            dc.SaveChanges();

            // Back to the list page the user came from, as with the cancel button.
            Response.Redirect("InformationList.aspx?Page=" + page.ToString());
        }
    }
}
