namespace AutoWebSite.Admin
{
    public partial class RoleRuleSet
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.Label Label2;

        protected global::System.Web.UI.WebControls.RadioButton RadioButton1;

        protected global::System.Web.UI.WebControls.RadioButton RadioButton2;

        protected global::System.Web.UI.WebControls.RadioButton RadioButton3;

        protected global::System.Web.UI.WebControls.RadioButton RadioButton4;

        protected global::System.Web.UI.WebControls.RadioButton RadioButton5;

        protected global::System.Web.UI.WebControls.RadioButton RadioButton6;

        protected global::System.Web.UI.WebControls.Label Label3;

        protected global::System.Web.UI.WebControls.RadioButton RadioButton9;

        protected global::System.Web.UI.WebControls.RadioButton RadioButton10;

        protected global::System.Web.UI.WebControls.Label Label4;

        protected global::System.Web.UI.WebControls.RadioButton RadioButton11;

        protected global::System.Web.UI.WebControls.RadioButton RadioButton12;

        protected global::System.Web.UI.WebControls.RadioButton RadioButton7;

        protected global::System.Web.UI.WebControls.RadioButton RadioButton8;

        protected global::System.Web.UI.WebControls.Button Button1;

        protected global::System.Web.UI.WebControls.Button Button2;
    }
}
