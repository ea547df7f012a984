namespace ArmSADIS.UserControls
{
    public partial class AisWorkGrid
    {
        protected global::System.Web.UI.WebControls.Table table;

        protected global::DevExpress.Web.ASPxEditors.ASPxLabel lbForAisStatus;

        protected global::DevExpress.Web.ASPxEditors.ASPxLabel lbAisStatus;

        protected global::DevExpress.Web.ASPxEditors.ASPxLabel lbForAisResultStatus;

        protected global::DevExpress.Web.ASPxEditors.ASPxLabel lbAisResultStatus;

        protected global::DevExpress.Web.ASPxGridView.ASPxGridView grid;
    }
}
