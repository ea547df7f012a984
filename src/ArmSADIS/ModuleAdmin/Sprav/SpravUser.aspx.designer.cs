namespace ArmSADIS.ModuleAdmin.Sprav
{
    public partial class SpravUser
    {
        protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel Panel_Info;
        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent1;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton Button_ExportToXLS;
        protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel ASPxRoundPanel3;
        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent3;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton ASPxButton1;
        protected global::DevExpress.Web.ASPxPopupControl.ASPxPopupControl pcWarning;
        protected global::DevExpress.Web.ASPxPopupControl.PopupControlContentControl pcWarningContentControl;
        protected global::System.Web.UI.HtmlControls.HtmlImage Img2;
        protected global::System.Web.UI.HtmlControls.HtmlImage Img1;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton mGeneratePasswordsForAll;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton mGeneratePasswordsForAllCancel;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.PlaceHolder phTitul;
        protected global::DevExpress.Web.ASPxPopupControl.ASPxPopupControl pcDeletePodryadchik;
        protected global::DevExpress.Web.ASPxPopupControl.PopupControlContentControl PopupControlContentControl2;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel9;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton btnConfirmAccept;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton btnConfirmCancel;
        protected global::System.Web.UI.WebControls.ObjectDataSource dsAvailableContractor;
        protected global::System.Web.UI.WebControls.ObjectDataSource dsExistContractor;
        protected global::System.Web.UI.WebControls.SqlDataSource DsAccount;
        protected global::DevExpress.Web.ASPxGridView.Export.ASPxGridViewExporter gridExport;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView GridAccount;
        protected global::DevExpress.Web.ASPxGridView.GridViewCommandColumnCustomButton del;
        protected global::ArmSADIS.UserControls.PageSizer PageSizer1;
    }
}
