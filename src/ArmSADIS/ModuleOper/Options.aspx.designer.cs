namespace ArmSADIS.ModuleOper
{
    public partial class Options
    {
        protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel Panel_Description;
        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent1;
        protected global::DevExpress.Web.ASPxEditors.ASPxImage Image_Description;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_Description1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_Description2;
        protected global::System.Web.UI.ScriptManager ScriptManagerMain;
        protected global::System.Web.UI.UpdatePanel UpdatePanelMain;
        protected global::System.Web.UI.WebControls.SqlDataSource TypeObjectDS;
        protected global::DevExpress.Web.ASPxPopupControl.ASPxPopupControl PopupControl_Notification;
        protected global::DevExpress.Web.ASPxPopupControl.PopupControlContentControl PopupControlContentControl1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_Notif_DialogText;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton Button_Notif_OK;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::DevExpress.Web.ASPxTabControl.ASPxPageControl PageControl_Options;
        protected global::DevExpress.Web.ASPxClasses.ContentControl ContentControl1;
        protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel Panel_SmetaOptions;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox TextBox_PriceLevel;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox TextBox_ActualReport;
        protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel Panel_UserOptions;
        protected global::DevExpress.Web.ASPxEditors.ASPxListBox ListBox_TypeObject;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton Button_Save;
    }
}
