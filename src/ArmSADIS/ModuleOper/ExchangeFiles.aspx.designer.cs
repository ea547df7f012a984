namespace ArmSADIS.ModuleOper
{
    public partial class ExchangeFiles
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.SqlDataSource dsUser;
        protected global::System.Web.UI.WebControls.SqlDataSource dsAvailableDocument;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::DevExpress.Web.ASPxPopupControl.ASPxPopupControl pcNotification;
        protected global::DevExpress.Web.ASPxPopupControl.PopupControlContentControl PopupControlContentControl1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel DialogText;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton btnOK;
        protected global::DevExpress.Web.ASPxPopupControl.ASPxPopupControl ASPxPopupControl1;
        protected global::DevExpress.Web.ASPxPopupControl.PopupControlContentControl PopupControlContentControl2;
        protected global::DevExpress.Web.ASPxEditors.ASPxProgressBar pbProgressing;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton btnCancel;
        protected global::DevExpress.Web.ASPxPanel.ASPxPanel pnlProgressingInfo;
        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel1;
        protected global::System.Web.UI.WebControls.MultiView MultiView1;
        protected global::System.Web.UI.WebControls.View View1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel2;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cbReceiver;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton ASPxButton1;
        protected global::System.Web.UI.WebControls.View View2;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel5;
        protected global::DevExpress.Web.ASPxEditors.ASPxMemo memoDescription;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton ASPxButton2;
        protected global::System.Web.UI.WebControls.View View3;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel3;
        protected global::DevExpress.Web.ASPxUploadControl.ASPxUploadControl UploadControl;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton ASPxButton3;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel4;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton btnRefresh;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gvAvailableDocuments;
        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback1;
    }
}
