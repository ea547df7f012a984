namespace ArmWeb.ModuleAdmin.Report
{
    public partial class ReportArchiveActive
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.SqlDataSource DSReportsDetail;

        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gridReportsDetail;
    }
}
