namespace ArmSADIS.ModuleOper.Reports
{
    public partial class ReportHtml
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gridView;
    }
}
