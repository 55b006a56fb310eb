namespace AutoWebSite.Admin
{
    public partial class RegisterSerialCode
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
