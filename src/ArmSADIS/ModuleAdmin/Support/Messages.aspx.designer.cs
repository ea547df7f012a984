namespace ArmSADIS.ModuleAdmin.Support
{
    public partial class Messages
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.WebControls.SqlDataSource dsMessages;

        protected global::System.Web.UI.WebControls.SqlDataSource dsStatuses;

        protected global::System.Web.UI.UpdatePanel UpdatePanel2;

        protected global::System.Web.UI.WebControls.Table instrumentTable;

        protected global::DevExpress.Web.ASPxEditors.ASPxButton btnOnControl;

        protected global::DevExpress.Web.ASPxEditors.ASPxButton ASPxButton1;

        protected global::System.Web.UI.WebControls.TableCell tdMessages;

        protected global::DevExpress.Web.ASPxEditors.ASPxLabel mLabel;

        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gridView;
    }
}
