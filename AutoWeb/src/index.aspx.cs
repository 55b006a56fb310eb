/*
 * Serves the home page from one entity context. The load handler reads one channel's linked radio
 * groups and hides Label2. AdWrapper, Navigation and InfoList are protected string methods that
 * markup can call; each builds an HTML fragment with a StringBuilder from database rows.
 */
using AutoWebClass;
using System;
using System.Configuration;
using System.Data.Objects;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace AutoWeb
{
    public partial class Default : System.Web.UI.Page
    {
        /// <summary>
        /// One context per page instance, opened with the named connection string and shared by the
        /// load handler and all three fragment builders.
        /// </summary>
        AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());

        protected void Page_Load(object sender, EventArgs e)
        {
            // Looks up the channel with Id 10; FirstOrDefault yields at most one row.
            var q = dc.Channel.Where(c=>c.Id==10).FirstOrDefault();

            foreach (var re in q.Relation_Channel_ExtendRadio)
            {
                // Walks the channel's radio-group links until it reaches the group whose title
                // equals this literal, then reads that group's items.
                if (re.ExtendRadio.Title == "性别")
                {
                    foreach (var v in re.ExtendRadio.ExtendRadioItem)
                    {
                        ListItem item = new ListItem();
                        item.Text = v.ItemName;
                        item.Value = v.Id.ToString();
                    }
                    // Only the first matching group is visited.
                    break;
                }
            }


            // Label2 is hidden on every load, postbacks included.
            Label2.Visible = false;
        }

        protected string AdWrapper()
        {
            StringBuilder sb = new StringBuilder();
            
            sb.Append(@"<div id=""wrapper"">");

            sb.Append(@"<div id=""slider-wrapper"">");

            sb.Append(@"<div id=""slider"" class=""nivoSlider"">");

            // Image ads in the wrapper group, highest Xuhao first, with ties broken by highest Id.
            foreach (var v in dc.AdvertisementImage.Where(a=>a.Groupby=="wrapper").OrderByDescending(a=>a.Xuhao).ThenByDescending(a=>a.Id))
            {
                // Url and Src are written into the attributes exactly as stored.
                sb.Append(@"<a href="""+v.Url+@""" target=""_blank""><img src="""+v.Src+@""" /></a>");
            }

            sb.Append(@"</div>");

            sb.Append(@"<div id=""htmlcaption"" class=""nivo-html-caption"">");

            // Caption words use the same group and ordering as the images; Contents is inserted as
            // raw HTML.
            foreach (var v in dc.AdvertisementWord.Where(a=>a.Groupby=="wrapper").OrderByDescending(a=>a.Xuhao).ThenByDescending(a=>a.Id))
            {
                sb.Append(@"<a href=""" + v.Url + @""" target=""_blank"">" + v.Contents + @"</a>");
            }

            sb.Append(@"</div>");

            sb.Append(@"</div>");

            sb.Append(@"</div>");


            string ret = sb.ToString();

            return ret;
        }

        protected string Navigation()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(@"<ul>");

            // Lists only channels whose ChannelType is 0, and each title is HTML-encoded.
            foreach (var c in dc.Channel.Where(c => c.ChannelType == 0))
            {
                sb.Append(@"<li>" + HttpUtility.HtmlEncode(c.Title) + @"</li>");
            }

            sb.Append(@"</ul>");

            string ret = sb.ToString();

            return ret;
        }

        /// <summary>
        /// Renders one page of a channel's checked, unlocked entries; page is 1-based.
        /// </summary>
        protected string InfoList(Channel channel, int page, int pageSize)
        {
            int pageCount = channel.Information.Where(i => i.Checked == true && i.Locked == false).Count();

            StringBuilder sb = new StringBuilder();

            sb.Append(@"<ul>");

            // For example, page 3 with pageSize 10 skips 20 entries and takes the next 10; a page
            // past the end yields an empty list.
            foreach (var info in channel.Information.Where(i => i.Checked == true && i.Locked == false).Skip((page - 1) * pageSize).Take(pageSize))
            {
                sb.Append(@"<li>" + HttpUtility.HtmlEncode(info.Title) + @"</li>");
            }

            sb.Append(@"</ul>");

            string ret = sb.ToString();

            return ret;
        }

    }
}
