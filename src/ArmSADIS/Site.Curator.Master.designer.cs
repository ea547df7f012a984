// Stands in for the missing designer file of Site.Curator.Master: the controls its code-behind names.
namespace ArmSADIS
{
    public partial class SiteKurator
    {
        protected global::DevExpress.Web.ASPxEditors.ASPxHyperLink lhNotifications;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_InfoKurator2;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_InfoActual2;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_InfoPriceLevel2;
    }
}
