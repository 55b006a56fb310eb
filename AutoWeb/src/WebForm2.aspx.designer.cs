namespace AutoWeb
{
    public partial class WebForm2
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.TextBox TextBox1;

        protected global::System.Web.UI.WebControls.RadioButton RadioButton1;

        protected global::System.Web.UI.WebControls.RadioButton RadioButton2;

        protected global::System.Web.UI.WebControls.TextBox TextBox2;

        protected global::System.Web.UI.WebControls.Image Image1;

        protected global::System.Web.UI.WebControls.FileUpload FileUpload1;

        protected global::System.Web.UI.WebControls.Button Button2;

        protected global::System.Web.UI.WebControls.DropDownList DropDownList1;

        protected global::System.Web.UI.WebControls.TextBox TextBox3;

        protected global::System.Web.UI.HtmlControls.HtmlTextArea content1;

        protected global::System.Web.UI.WebControls.Button Button1;
    }
}
