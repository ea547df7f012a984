namespace ArmSADIS.ModuleUser
{
    public partial class GetFiles
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel1;

        protected global::DevExpress.Web.ASPxGridView.ASPxGridView grid;

        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback1;
    }
}
