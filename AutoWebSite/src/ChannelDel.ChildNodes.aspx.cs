/*
 * Gathers a channel's descendant ids depth first by following ParentId links in the Channel table,
 * appending them to the caller's list.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AutoWebClass;

namespace AutoWebSite.Admin
{
    public partial class ChannelDel : System.Web.UI.Page
    {
        AutoWebSiteEntities dc = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
        int id = 0;

        private ArrayList getChildNodes(ArrayList nodeIds)
        {
            int temp;
            temp = nodeIds.Count;
            // The list must hold at least one id; with an empty list temp stays 0 and the index
            // below has nothing to read.
            if ((temp - 1) >= 0) temp = temp - 1;
            //用一个ID来取得当前节点的子节点
            int theId = Convert.ToInt32(nodeIds[temp]);

            if (dc.Channel.Where(t => t.ParentId == theId).Count() > 0)
            {
                // Each child is added before the recursive call, which expands the list's last
                // element; [5], with children 7 and 9 and 8 under 7, becomes [5,7,8,9].
                foreach (Channel c in dc.Channel.Where(t => t.ParentId == theId))
                {
                    //把判断到的  c.Id 存到  集合（nodeIds）里面
                    nodeIds.Add(c.Id);
                    // 递归调用
                    getChildNodes(nodeIds);
                }
            }
            return nodeIds;
        }
    }

}
