/*
 * Deletes an extension field from a channel, together with the records that depend on it.
 * Page_Load reads Id and ChannelId from the query string into fields. It ends the response with a
 * script alert unless both are nonzero digits, both rows exist and a Relation_Channel_ExtendTree
 * row links them. A postback goes through the same checks before the buttons run. Button1_Click
 * marks the channel link, one information link per value, the values, the tree's items and the
 * tree itself for deletion, commits them in one SaveChanges and then redirects to ChannelSet.aspx.
 */
using System;
using System.Collections;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AutoWebClass;
using System.Configuration;
using System.Text.RegularExpressions;
using System.Web.UI.HtmlControls;


namespace AutoWebSite.Admin
{
    public partial class ExtendTreeDel : System.Web.UI.Page
    {
        int id = 0;
        int channelId = 0;
        AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());//数据库连接对象
        protected void Page_Load(object sender, EventArgs e)
        {
            //获取传值
            if (Request.QueryString["Id"] == null || Request.QueryString["Id"].ToString().Length == 0)
            {
                id = 0;
            }
            else
            {
                //判获取值是否是正整数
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
            //获取传值
            if (Request.QueryString["ChannelId"] == null || Request.QueryString["ChannelId"].ToString().Length == 0)
            {
                channelId = 0;
            }
            else
            {
                if (!Regex.IsMatch(Request.QueryString["ChannelId"].ToString(), "^[0-9]*$"))
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('ChannelId只能为数字');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    channelId = Convert.ToInt32(Request.QueryString["ChannelId"].ToString());
                }
            }
            // Response.End stops the request, so each check below runs only when the earlier ones
            // passed; this order means a zero Id is reported before a zero ChannelId.
            if (id == 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('Id不能为0');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            if (channelId == 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('ChannelId不能为0');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            //查询
            if (!(dc.ExtendTree.Where(t => t.Id == id).Count() > 0))
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('Id不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            //查询
            if (!(dc.Channel.Where(c => c.Id == channelId).Count() > 0))
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('ChannelId不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            //查询
            if (!(dc.Relation_Channel_ExtendTree.Where(r => r.ChannelId == channelId && r.ExtendTreeId == id).Count() > 0))
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('Relation_Channel_ExtendTree不存在');");
                Response.Write("</SCRIPT>");
                Response.End();
            }

            // On a postback the label keeps its text from view state, so the two title queries run
            // only on the first request.
            if (!this.Page.IsPostBack)
            {
                //显示标题
                Label1.Text = HttpUtility.HtmlEncode(dc.Channel.Where(c => c.Id == channelId).First().Title) + " 频道所属的 "+HttpUtility.HtmlEncode(dc.ExtendTree.Where(t=>t.Id==id).First().Title) +" 扩展字段";
            }
        }
        //页面加载之前触发的函数 
        protected void Page_PreInit(object sender, EventArgs e)
        {
            HttpCookie cookie = Request.Cookies["Preferences"];
            if (cookie != null)
            {
                try
                {
                    // Page.Theme can only be set during PreInit. The folder check keeps a cookie
                    // that names a missing theme from being applied. Any error, such as a cookie
                    // with no Theme value, is swallowed so the page keeps its default theme.
                    System.IO.DirectoryInfo dire = new System.IO.DirectoryInfo(Server.MapPath("/App_Themes/" + cookie["Theme"].ToString()));
                    if (dire.Exists) { this.Page.Theme = cookie["Theme"]; }
                }
                catch
                {
                }
            }
        }

        //返回
        protected void Button2_Click(object sender, EventArgs e)
        {
            // channelId has already been set and checked by Page_Load on this postback.
            Response.Redirect("ChannelSet.aspx?Id=" + channelId.ToString());
        }


        protected void Button1_Click(object sender, EventArgs e)
        {
            try
            {
                //删除频道与扩展字段的关联
                Relation_Channel_ExtendTree relation_ChannelTree = dc.Relation_Channel_ExtendTree.Where(r => r.ChannelId == channelId && r.ExtendTreeId == id).First();
                // DeleteObject only marks the entity; nothing reaches the database until
                // SaveChanges below.
                dc.DeleteObject(relation_ChannelTree);//标记为删除

                ExtendTree extendTree = dc.ExtendTree.Where(t => t.Id == id).First();
                // This is a deferred query: it does not run here, but each time one of the two
                // loops below enumerates it.
                var extendTreeValue = dc.ExtendTreeValue.Where(t => t.ExtendTreeId == extendTree.Id);
                foreach (ExtendTreeValue et in extendTreeValue)
                {
                    //删除取值节点所属关联
                    var relation_TreeValue = dc.Relation_Information_ExtendTreeValue.Where(r => r.ExtendTreeValueId == et.Id).First();
                    // Only the first information link found for each value is marked here.
                    dc.DeleteObject(relation_TreeValue);//标记为删除
                }
                foreach (ExtendTreeValue et in extendTreeValue)
                {
                    //删除取值节点
                    dc.DeleteObject(et);//标记为删除
                }
                // Every item of the tree is matched by ExtendTreeId, so the whole node hierarchy
                // is marked whatever its ParentId values are.
                foreach (ExtendTreeItem item in dc.ExtendTreeItem.Where(r=>r.ExtendTreeId==extendTree.Id))
                {
                        //删除节点
                        dc.DeleteObject(item);//标记为删除
                }
                // The tree is marked last, after everything that refers to it. SaveChanges then
                // issues all the deletes in one transaction, so a failure leaves the database
                // unchanged.
                dc.DeleteObject(extendTree);//标记为删除
                //保存数据
                dc.SaveChanges();
                //返回
                Response.Redirect("ChannelSet.aspx?Id=" + channelId.ToString());
            }
            catch (Exception ex)
            {
                // JavaScriptStringEncode escapes quotes and line breaks so the exception message
                // fits inside the single-quoted alert literal; registering through ScriptManager
                // lets the script run after a partial postback as well as a full one.
                ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt0", "alert('" + HttpUtility.JavaScriptStringEncode(ex.Message) + "');", true);
            }
        }

        /// <summary>
        /// 获取子节点
        /// </summary>
        /// <param name="nodeIds">节点Id列表</param>
        /// <returns>节点Id列表</returns>
        private ArrayList getChildNodes(ArrayList nodeIds)
        {
            int tindex = nodeIds.Count;
            if (tindex - 1 >= 0)
            {
                tindex = tindex - 1;
            }
            int index = Convert.ToInt32(nodeIds[tindex]);
            if (dc.ExtendTreeItem.Where(t => t.ParentId == index).Count() > 0)//查询子节点
            {
                foreach (ExtendTreeItem node in dc.ExtendTreeItem.Where(t => t.ParentId == index))
                { nodeIds.Add(node.Id); getChildNodes(nodeIds); }//添加子节点
            }
            return nodeIds;
        }
    }
}
