/*
 * Deletes a node of an extension field tree together with all its descendant nodes, their values
 * and the links from information records to those values. Page_Load reads Id and ExtendId and
 * builds the label from the tree title and the node name. It ends the response with a script alert
 * when either value is zero or not digits, or when Id matches no ExtendTreeItem. Button1_Click has
 * getExtendTreeList fill the two list fields, marks the links, the values and the nodes for
 * deletion in that order, and saves once. Both buttons return to ChannelSet.aspx for the first
 * channel linked to the tree.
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
    public partial class ExtendTreeItemDel : System.Web.UI.Page
    {
        /// <summary>
        /// id is the node to delete and extendId is the tree that owns it; Page_Load sets both on
        /// every request, postbacks included.
        /// </summary>
        int id = 0;
        int extendId = 0;        
        AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString()); //数据库连接对象
        /// <summary>
        /// Only getExtendTreeList fills these lists, during Button1_Click; each request gets a new
        /// page instance, so both lists start empty.
        /// </summary>
        ArrayList ExtendTreeItemList = new ArrayList();//要删除的节点Id
        ArrayList ExtendTreeValueList = new ArrayList();//要删除的节点取值Id

        protected void Page_Load(object sender, EventArgs e)
        {
            //获取传值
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
            //获取传值
            if (Request.QueryString["ExtendId"] == null || Request.QueryString["ExtendId"].ToString().Length == 0)
            {
                extendId = 0;
            }
            else
            {
                if (!Regex.IsMatch(Request.QueryString["ExtendId"].ToString(), "^[0-9]*$"))
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('ExtendId只能为数字');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    extendId = Convert.ToInt32(Request.QueryString["ExtendId"].ToString());
                }
            }
            // An ExtendId with no matching tree is not rejected here; the tree title is simply not
            // written to the label.
            if (extendId > 0)
            {
                //查询
                if (dc.ExtendTree.Where(c => c.Id == extendId).Count() > 0)
                {
                    Label1.Text = HttpUtility.HtmlEncode(dc.ExtendTree.Where(c => c.Id == extendId).First().Title);
                }
            }
            else
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('ExtendId不能为0');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            if (id == 0)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('Id不能为0');");
                Response.Write("</SCRIPT>");
                Response.End();
            }
            else
            {
                //查询
                if (dc.ExtendTreeItem.Where(c => c.Id == id).Count() == 0)
                {
                    Response.Write("<SCRIPT language=JavaScript>");
                    Response.Write("alert('节点Id不存在');");
                    Response.Write("</SCRIPT>");
                    Response.End();
                }
                else
                {
                    // Label1 is reset to the tree title on every request above, and the node name
                    // is appended only on the first request.
                    if (!this.Page.IsPostBack)
                    {
                        //显示节点名称
                        Label1.Text += "所属节点" + HttpUtility.HtmlEncode(dc.ExtendTreeItem.Where(c => c.Id == id).First().ItemName) + "及子节点";
                    }
                }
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
            // The query string carries no channel id, so it is looked up through the tree's first
            // Relation_Channel_ExtendTree row.
            Response.Redirect("ChannelSet.aspx?Id=" + dc.ExtendTree.Where(c => c.Id == extendId).First().Relation_Channel_ExtendTree.First().ChannelId.ToString());
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            // getExtendTreeList walks depth-first from id. It adds every existing node and
            // descendant to ExtendTreeItemList, and every value of each node to
            // ExtendTreeValueList.
            try
            {
            //获取节点Id列表   
               getExtendTreeList(id);
                //删除节点取值
                if (ExtendTreeValueList.Count > 0)
                {
                    // The ArrayList holds boxed ints; copying them into an int array lets the
                    // Contains calls below be translated into a SQL IN list.
                    int[] v = new int[ExtendTreeValueList.Count];
                    for (int k = 0; k < ExtendTreeValueList.Count; k++)
                    {
                        v[k] = Convert.ToInt32(ExtendTreeValueList[k]);
                    }
                    //删除节点取值
                    var RelationTemp = dc.Relation_Information_ExtendTreeValue.Where(r => v.Contains(r.ExtendTreeValueId??0));//查询关联信息
                    // A link whose ExtendTreeValueId is null is compared as 0, so it matches only
                    // if 0 is in the list.
                    foreach (Relation_Information_ExtendTreeValue temp in RelationTemp)
                    {
                        dc.DeleteObject(temp);//标记为删除
                    }
                    // Values are marked after the links that point at them; SaveChanges applies
                    // all the marks together.
                    var TreeValueTemp = dc.ExtendTreeValue.Where(r => v.Contains(r.Id));//查询节点
                    foreach (ExtendTreeValue TreeValue in TreeValueTemp)
                    {
                        dc.DeleteObject(TreeValue);//标记为删除
                    }
                }
                //删除节点
                if (ExtendTreeItemList.Count > 0)
                {
                    // Example: for node 5 with children 7 and 8, where 7 has a child 9, the list
                    // is 5, 7, 9, 8, and every one of these nodes is marked.
                    int[] t = new int[ExtendTreeItemList.Count];
                    for (int k = 0; k < ExtendTreeItemList.Count; k++)
                    {
                        t[k] = Convert.ToInt32(ExtendTreeItemList[k]);
                    }
                    var TreeItemTemp = dc.ExtendTreeItem.Where(r => t.Contains(r.Id));//查询节点
                    // The id list already holds every descendant, so this single Contains query
                    // brings back the whole subtree.
                    foreach (ExtendTreeItem tem in TreeItemTemp)
                    {
                        dc.DeleteObject(tem);//标记为删除
                    }
                }
                //保存数据
                dc.SaveChanges();
                //返回
                Response.Redirect("ChannelSet.aspx?Id=" + dc.ExtendTree.Where(c => c.Id == extendId).First().Relation_Channel_ExtendTree.First().ChannelId.ToString());
            }
            catch (Exception ex)
            {
                // Errors from the queries or from SaveChanges are shown as an alert; because
                // SaveChanges runs as one transaction, a failure there leaves every node in place.
                ScriptManager.RegisterStartupScript(Button1, Button1.GetType(), "Alt0", "alert('" + HttpUtility.JavaScriptStringEncode(ex.Message) + "');", true);
            }
        }

        /// <summary>
        /// 获取节点的所有子节点Id
        /// </summary>
        /// <param name="itemId">节点编号</param>
        private void getExtendTreeList(int itemId)
        {
            //节点是否存在
            if (dc.ExtendTreeItem.Where(t => t.Id == itemId).Count() > 0)
            {
                //添加节点Id
                ExtendTreeItemList.Add(itemId);
                //是否有节点值
                if (dc.ExtendTreeItem.Where(t => t.Id == itemId).First().ExtendTreeValue.Count > 0)
                {
                    //添加节点取值
                    foreach (ExtendTreeValue value in dc.ExtendTreeItem.Where(t => t.Id == itemId).First().ExtendTreeValue)
                    {
                        // getExtendTreeList adds a node before it visits that node's children, so
                        // a parent always comes before its descendants in ExtendTreeItemList. Each
                        // value id is read through the owning node's ExtendTreeValue navigation
                        // collection, and each call runs the same Where query several times
                        // against the database.
                        ExtendTreeValueList.Add(value.Id);
                    }
                }
                //是否有子节点
                if (dc.ExtendTreeItem.Where(t => t.ParentId == itemId).Count() > 0)
                {
                    //遍历子节点
                    foreach (ExtendTreeItem childs in dc.ExtendTreeItem.Where(t => t.ParentId == itemId))
                    {
                        //递归获取子节点
                        getExtendTreeList(childs.Id);
                    }
                }
            }
        }

    }
}
