namespace ArmSADIS.ModuleOper.RoadObject
{
    public partial class VirtualObjects
    {
        protected global::System.Web.UI.ScriptManager ScriptManager_ObjectElements;

        protected global::System.Web.UI.UpdatePanel UpdatePanel_ObjectElements;

        protected global::System.Web.UI.WebControls.SqlDataSource dsVirtualWork;

        protected global::System.Web.UI.WebControls.SqlDataSource dsAddingVirtualWork;

        protected global::System.Web.UI.WebControls.SqlDataSource dsVirtualObjectMonth;

        protected global::System.Web.UI.WebControls.SqlDataSource dsUnit;

        protected global::System.Web.UI.WebControls.SqlDataSource dsVirtualObject;

        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gridVirtualObject;

        protected global::ArmSADIS.UserControls.PageSizer PageSizer1;
    }
}
