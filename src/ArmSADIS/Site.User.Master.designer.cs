namespace ArmSADIS
{
    public partial class SiteUser
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder HeadContent;
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        protected global::System.Web.UI.WebControls.LoginView HeadLoginView;
        protected global::System.Web.UI.WebControls.Menu NavigationMenu;
        protected global::DevExpress.Web.ASPxMenu.ASPxMenu Menu_User;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder NotificationContent;
        protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel Panel_Messages;
        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent1;
        protected global::DevExpress.Web.ASPxEditors.ASPxImage Image_Description;
        protected global::DevExpress.Web.ASPxEditors.ASPxHyperLink lhNotifications;
        protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel Panel_Info;
        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent2;
        protected global::DevExpress.Web.ASPxEditors.ASPxImage Image_Info;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_InfoContractor1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_InfoContractor2;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_InfoContractor3;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_InfoActual1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_InfoActual2;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_InfoPriceLevel1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_InfoPriceLevel2;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder InfoContent;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder MainContent;
    }
}
