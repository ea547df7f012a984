namespace ArmSADIS.Account
{
    public partial class NotFound
    {
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel1;

        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel2;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.HyperLink HyperLink1;
    }
}
