/*
 * Admin page code-behind that removes a picture-type extend field from a channel. Page_Load
 * validates Id and ChannelId from the query string. It then checks that the field, the channel and
 * the link between them exist, and ends the response with a script alert at the first failed
 * check. On the first request only, it names the field and channel in Label1. Button1 deletes the
 * channel link, each value's information link, the values and the field in one SaveChanges, then
 * returns to ChannelSet.aspx; Button2 returns without deleting.
 */
using System;
using System.Data;
using System.Configuration;
using System.IO;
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
    public partial class ExtendPictureDel : System.Web.UI.Page
    {
        /// <summary>
        /// Both ids are read again from the query string on every request, including the postback
        /// from the delete button.
        /// </summary>
        private int id = 0;
        private int channelId = 0;
        private AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["Id"] == null || Request.QueryString["Id"].ToString().Length == 0)
            {
                this.id = 0;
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
                    this.id = Convert.ToInt32(Request.QueryString["Id"].ToString());
                }
            }
            if (Request.QueryString["ChannelId"] == null || Request.QueryString["ChannelId"].ToString().Length == 0)
            {
                this.channelId = 0;
            }
            else
            {
                if (!System.Text.RegularExpressions.Regex.IsMatch(Request.QueryString["ChannelId"].ToString(), @"^[0-9]*$"))
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('ChannelId只能为数字');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    this.channelId = Convert.ToInt32(Request.QueryString["ChannelId"].ToString());
                }
            }
            // The checks run in this order, and each failed one calls Response.End. Later queries
            // therefore only run with nonzero ids that exist in the database.
            if (this.id == 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('Id不能为0');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            if (this.channelId == 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('ChannelId不能为0');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            if (!(dc.ExtendPicture.Where(t => t.Id == this.id).Count() > 0))
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('Id不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            if (!(dc.Channel.Where(c => c.Id == this.channelId).Count() > 0))
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('ChannelId不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            // Passes only when this exact channel and picture field pair is linked; the empty true
            // branch just lets execution continue.
            if (dc.Relation_Channel_ExtendPicture.Where(r => r.ChannelId == this.channelId && r.ExtendPictureId == this.id).Count() > 0)
            {
            }
            else
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('Relation_Channel_ExtendPicture不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            // The label is filled only on the first request; on postback the control keeps its
            // text through view state.
            if (!this.Page.IsPostBack)
            {
                Label1.Text = dc.Channel.Where(c => c.Id == this.channelId).First().Title + " 频道所属的 " + dc.ExtendPicture.Where(t => t.Id == this.id).First().Title + " 扩展字段";
            }
        }

        protected void Page_PreInit(object sender, EventArgs e)
        {
            HttpCookie preferencesCookie = Request.Cookies.Get("Preferences");
            if(preferencesCookie != null)
            {
                try
                {
                    DirectoryInfo dir = new DirectoryInfo(Server.MapPath("/App_Themes/" + preferencesCookie["Theme"].ToString()));
                    if (dir.Exists)
                    {
                        this.Page.Theme = preferencesCookie["Theme"];
                    }
                }
                catch
                {
                }
            } 
        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            Response.Redirect("ChannelSet.aspx?Id=" + this.channelId.ToString());
        }

        protected void Button1_Click(object sender, EventArgs e)
        {

            try
            {
                // First throws if the link is gone by the time of the click. The exception lands
                // in the catch below and is shown as an alert.
                var q = dc.Relation_Channel_ExtendPicture.Where(r => r.ChannelId == this.channelId && r.ExtendPictureId == this.id).First();
                dc.DeleteObject(q);


                ExtendPicture extendPicture = dc.ExtendPicture.Where(t => t.Id == this.id).First();
                // r_e_v is a deferred query, so each loop runs it again. Nothing is saved before
                // SaveChanges, so both loops see the same values.
                var r_e_v = dc.ExtendPictureValue.Where(t => t.ExtendPictureId == extendPicture.Id);
                foreach (ExtendPictureValue extendPictureValue in r_e_v)
                {
                    // Each value needs at least one information link, or First throws and the
                    // delete is abandoned with nothing saved. Only the first matching link for
                    // each value is removed.
                    var re = dc.Relation_Information_ExtendPictureValue.Where(r => r.ExtendPictureValueId == extendPictureValue.Id).First();
                    dc.DeleteObject(re);
                }
                // Values are deleted after their links, and the field after its values. All of
                // these are marked in the context and then written by a single SaveChanges.
                foreach (ExtendPictureValue extendPictureValue in r_e_v)
                {
                    dc.DeleteObject(extendPictureValue);
                }
                dc.DeleteObject(extendPicture);


                dc.SaveChanges();
                Response.Redirect("ChannelSet.aspx?Id=" + this.channelId.ToString());
            }
            catch (Exception ex)
            {
                // JavaScriptStringEncode escapes quotes and line breaks so the message stays
                // inside the single-quoted alert literal.
                ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt0", "alert('" + HttpUtility.JavaScriptStringEncode(ex.Message) + "');", true);
            }
        }
    }
}
