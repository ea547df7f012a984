namespace ArmSADIS
{
    public partial class KuratorJournalMasterPage
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder HeadContent;
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        protected global::System.Web.UI.WebControls.LoginView HeadLoginView;
        protected global::System.Web.UI.WebControls.Menu NavigationMenu;
        protected global::DevExpress.Web.ASPxMenu.ASPxMenu Menu_Kurator;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder MainContent;
    }
}
