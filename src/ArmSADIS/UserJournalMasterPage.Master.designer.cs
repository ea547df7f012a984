namespace ArmSADIS
{
    public partial class UserJournalMasterPage
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder HeadContent;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.LoginView HeadLoginView;

        protected global::System.Web.UI.WebControls.Menu NavigationMenu;

        protected global::DevExpress.Web.ASPxMenu.ASPxMenu Menu_User;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder MainContent;
    }
}
