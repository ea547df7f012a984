namespace ArmWeb.ModuleUser.Sprav
{
    public partial class SpravElements
    {
        protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel Panel_Info;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton Button_ExportToXLS;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::DevExpress.Web.ASPxPopupControl.ASPxPopupControl pcNotification;
        protected global::DevExpress.Web.ASPxPopupControl.PopupControlContentControl PopupControlContentControl1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel DialogText;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton btnOK;
        protected global::DevExpress.Web.ASPxPopupControl.ASPxPopupControl pcDeleteRecord;
        protected global::DevExpress.Web.ASPxPopupControl.PopupControlContentControl PopupControlContentControl2;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel9;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton btnConfirmAccept;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton btnConfirmCancel;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::DevExpress.Web.ASPxGridView.Export.ASPxGridViewExporter exporter;
        protected global::System.Web.UI.WebControls.EntityDataSource DSElementGroup;
        protected global::System.Web.UI.WebControls.EntityDataSource DSTypeObjectEdit;
        protected global::System.Web.UI.WebControls.EntityDataSource DSUnitEdit;
        protected global::System.Web.UI.WebControls.EntityDataSource DSTypeEdit;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gridElementGroup;
        protected global::DevExpress.Web.ASPxGridView.GridViewCommandColumnCustomButton del;
        protected global::ArmSADIS.UserControls.PageSizer PageSizer1;
    }
}
