namespace ArmSADIS.ModuleAdmin.Security
{
    public partial class AdminSecurityHistory
    {
        protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel Panel_Info;
        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent1;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton Button_ExportToXLS;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.SqlDataSource dsApplication;
        protected global::System.Web.UI.WebControls.SqlDataSource dsUser;
        protected global::System.Web.UI.WebControls.SqlDataSource dsModelType;
        protected global::System.Web.UI.WebControls.SqlDataSource dsActiveType;
        protected global::System.Web.UI.WebControls.SqlDataSource dsWorkType;
        protected global::System.Web.UI.WebControls.SqlDataSource dsLogModel;
        protected global::System.Web.UI.WebControls.SqlDataSource dsLogActive;
        protected global::System.Web.UI.WebControls.SqlDataSource dsActiveTableList;
        protected global::System.Web.UI.WebControls.SqlDataSource dsModelTableList;
        protected global::System.Web.UI.WebControls.SqlDataSource dsWorkTableList;
        protected global::System.Web.UI.WebControls.SqlDataSource dtLogWork;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel lMainTitle;
        protected global::DevExpress.Web.ASPxMenu.ASPxMenu MainMenu;
        protected global::System.Web.UI.WebControls.MultiView mvMain;
        protected global::System.Web.UI.WebControls.View View1;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gvModel;
        protected global::System.Web.UI.WebControls.View View2;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gvActive;
        protected global::System.Web.UI.WebControls.View View3;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gvWork;
    }
}
