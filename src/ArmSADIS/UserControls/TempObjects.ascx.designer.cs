namespace ArmSADIS.UserControls
{
    public partial class JournalStatistic
    {
        protected global::System.Web.UI.WebControls.SqlDataSource dsStat;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gridStat;
    }
}
