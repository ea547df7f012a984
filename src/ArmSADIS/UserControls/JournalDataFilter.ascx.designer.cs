namespace ArmSADIS.UserControls
{
    public partial class JournalDataFilter
    {
        protected global::DevExpress.Web.ASPxLoadingPanel.ASPxLoadingPanel LoadingPanel;

        protected global::DevExpress.Web.ASPxEditors.ASPxLabel curDate;

        protected global::DevExpress.Web.ASPxEditors.ASPxButton ASPxButton3;

        protected global::DevExpress.Web.ASPxMenu.ASPxMenu ASPxMenu1;

        protected global::DevExpress.Web.ASPxEditors.ASPxButton ASPxButton1;

        protected global::DevExpress.Web.ASPxEditors.ASPxDateEdit dePeriodStart;

        protected global::DevExpress.Web.ASPxEditors.ASPxDateEdit dePeriodEnd;
    }
}
