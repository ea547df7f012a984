namespace ArmSADIS.UserControls
{
    public partial class JournalCommentsForWork
    {
        protected global::System.Web.UI.WebControls.SqlDataSource dsJornalComments;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gridViewJornalComments;
    }
}
