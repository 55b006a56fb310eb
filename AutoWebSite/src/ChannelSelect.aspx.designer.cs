namespace AutoWebSite.Admin
{
    public partial class ChannelSelect
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Button Button1;

        protected global::System.Web.UI.WebControls.TreeView TreeView1;
    }
}
