namespace ArmSADIS.ModuleAdmin.Sprav
{
    public partial class SpravKurator
    {
        protected DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel Panel_Info;
        protected DevExpress.Web.ASPxPanel.PanelContent PanelContent1;
        protected DevExpress.Web.ASPxEditors.ASPxButton Button_ExportToXLS;
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.UpdatePanel upMain;
        protected System.Web.UI.WebControls.PlaceHolder phTallaza;
        protected DevExpress.Web.ASPxPopupControl.ASPxPopupControl pcDeleteContract;
        protected DevExpress.Web.ASPxPopupControl.PopupControlContentControl PopupControlContentControl2;
        protected DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel9;
        protected DevExpress.Web.ASPxEditors.ASPxButton btnConfirmAccept;
        protected DevExpress.Web.ASPxEditors.ASPxButton btnConfirmCancel;
        protected System.Web.UI.WebControls.SqlDataSource DsAccount;
        protected System.Web.UI.WebControls.ObjectDataSource dsExistContract;
        protected System.Web.UI.WebControls.ObjectDataSource dsAvailableContract;
        protected DevExpress.Web.ASPxGridView.ASPxGridView GridAccount;
        protected DevExpress.Web.ASPxGridView.GridViewCommandColumnCustomButton del;
        protected ArmSADIS.UserControls.PageSizer PageSizer1;
    }
}
