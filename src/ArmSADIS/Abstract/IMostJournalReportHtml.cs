/*
 * Exposes column names, a DevExpress grid and untyped data, read-only.
 */
namespace ArmSADIS.Abstract
{
    interface IMostJournalReportHtml
    {
        string[] HtmlReportColumns { get; }        
        DevExpress.Web.ASPxGridView.ASPxGridView GridView { get; }
        object Data { get; }
    }
}
