/*
 * Web Forms page that fills a drop-down list from channel 10's data and saves a new Information
 * record with linked extension values. On first load it finds the channel's extend-drop whose
 * title matches a fixed label and lists its items. On button click it builds an Information for
 * channel 10, links one radio value and one integer value to it, and saves them through the shared
 * context.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using AutoWebClass;

namespace AutoWeb
{
    public partial class WebForm2 : System.Web.UI.Page
    {
        /// <summary>
        /// One entity context per page instance, shared by the load and click handlers.
        /// </summary>
        AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());


        protected void Page_Load(object sender, EventArgs e)
        {
            // Postbacks keep the list items from view state, so filling again would duplicate
            // them.
            if (IsPostBack) return;
            var q = dc.Channel.Where(c => c.Id == 10).FirstOrDefault();

            foreach (var re in q.Relation_Channel_ExtendDrop)
            {
                if (re.ExtendDrop.Title == "性别")
                {
                    // A placeholder with an empty value goes first, ahead of the real items.
                    ListItem item0 = new ListItem();

                    item0.Text = "请选择";
                    item0.Value = "";

                    DropDownList1.Items.Add(item0);

                    foreach (var v in re.ExtendDrop.ExtendDropItem)
                    {
                        ListItem item = new ListItem();

                        item.Text = v.ItemName;
                        item.Value = v.Id.ToString();

                        DropDownList1.Items.Add(item);
                    }
                    // Only the first matching relation fills the list.
                    break;
                }
            }
            
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            Information info = new Information();
            info.ChannelId = 10;
            info.Title = TextBox1.Text.Trim();
            info.Contents = content1.Value;

            ExtendRadioValue evalue = new ExtendRadioValue();
            // The item id comes from the checked button's ToolTip; if neither is checked, the id
            // stays at its default of 0.
            if (RadioButton1.Checked)
            {
                evalue.ExtendRadioItemId = Convert.ToInt32(RadioButton1.ToolTip);
            }
            if (RadioButton2.Checked)
            {
                evalue.ExtendRadioItemId = Convert.ToInt32(RadioButton2.ToolTip);
            }

            Relation_Information_ExtendRadioValue remr = new Relation_Information_ExtendRadioValue();
            remr.ExtendRadioValue = evalue;
            remr.Information = info;

            ExtendIntValue evalue2 = new ExtendIntValue();
            // An empty age is saved as null; other text that is not a number is refused.
            int age;
            // Returning here saves nothing: "12" gives 12, "" leaves Value unset, and "abc" shows
            // an alert.
            if (!int.TryParse(TextBox2.Text.Trim(), out age) && TextBox2.Text.Trim().Length > 0)
            {
                ClientScript.RegisterStartupScript(GetType(), "Alt1", "alert('年龄只能为数字');", true);
                return;
            }
            if (TextBox2.Text.Trim().Length > 0) evalue2.Value = age;
            evalue2.ExtendIntId = Convert.ToInt32(TextBox2.ToolTip);

            Relation_Information_ExtendIntValue remr2 = new Relation_Information_ExtendIntValue();
            remr2.ExtendIntValue = evalue2;
            remr2.Information = info;

            // The relation objects point to info through navigation properties, so adding info
            // also brings them into the save.
            dc.AddToInformation(info);
            dc.SaveChanges();
        }
    }
}
