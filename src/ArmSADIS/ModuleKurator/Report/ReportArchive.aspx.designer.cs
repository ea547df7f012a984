namespace ArmWeb.ModuleKurator.Report
{
    public partial class ReportArchive
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.SqlDataSource DSReportsDetail;

        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gridReportsDetail;

        protected global::ArmSADIS.UserControls.PageSizer PageSizer1;
    }
}
