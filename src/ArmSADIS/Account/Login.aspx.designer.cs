namespace ArmSADIS.Account
{
    public partial class Login
    {
        protected global::System.Web.UI.WebControls.RegularExpressionValidator UsernameValidator;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator PwdValidator;
        protected global::System.Web.UI.WebControls.Label LegendStatus;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl DIV1;
        protected global::System.Web.UI.WebControls.TextBox UsernameText;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator UsernameRequiredValidator;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div2;
        protected global::System.Web.UI.WebControls.TextBox PasswordText;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator PwdRequiredValidator;
        protected global::System.Web.UI.WebControls.ImageButton ButtonLogin;
    }
}
