namespace ArmSADIS.ModuleUser.Security
{
    public partial class ChangePassword
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.EntityDataSource DSSmetaDB;
        protected global::DevExpress.Web.ASPxPopupControl.ASPxPopupControl PopupControl_Notification;
        protected global::DevExpress.Web.ASPxPopupControl.PopupControlContentControl PopupControlContentControl1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_Notif_DialogText;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton Button_Notif_OK;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel9;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel8;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel7;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_ChangeSuccess;
        protected global::DevExpress.Web.ASPxPanel.ASPxPanel Panel_ChangePass;
        protected global::System.Web.UI.WebControls.Image Image2;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_Login;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox TextBox_OldPass;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox TextBox_NewPass;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox TextBox_RepeatPass;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel LabelError;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton Button_ChangePassword;
        protected global::System.Web.UI.UpdateProgress UpdateProgress2;
    }
}
