namespace ArmSADIS.ModuleUser
{
    public partial class JournalAct
    {
        protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel Panel_Info;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton Button_ExportToXLS;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.EntityDataSource DSContracts;
        protected global::System.Web.UI.WebControls.SqlDataSource DSYears;
        protected global::System.Web.UI.WebControls.SqlDataSource DSFilterYears;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel LabelRun;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_Contract;
        protected global::DevExpress.Web.ASPxTreeList.ASPxTreeList treeList;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton btnCollapse;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton btnExpand;
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
        protected global::System.Web.UI.WebControls.SqlDataSource DSMessages;
        protected global::DevExpress.Web.ASPxPopupControl.ASPxPopupControl popup;
        protected global::DevExpress.Web.ASPxPopupControl.PopupControlContentControl PopupControlContentControl1;
        protected global::DevExpress.Web.ASPxCallbackPanel.ASPxCallbackPanel callbackPanel;
        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent1;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gridMessages;
        protected global::DevExpress.Web.ASPxPopupControl.ASPxPopupControl popupDelete;
        protected global::DevExpress.Web.ASPxPopupControl.PopupControlContentControl PopupControlContentControl2;
        protected global::DevExpress.Web.ASPxCallbackPanel.ASPxCallbackPanel callbackDeletePanel;
        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent2;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel lbDeleteQuestion;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton btnDeleteAct;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton btnCancelDeleteAct;
    }
}
