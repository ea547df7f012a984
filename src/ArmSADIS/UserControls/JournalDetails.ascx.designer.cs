namespace ArmSADIS.UserControls
{
    public partial class JournalDetails
    {
        protected global::System.Web.UI.WebControls.SqlDataSource dsJournalDetails;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gridJournalDetails;
    }
}
