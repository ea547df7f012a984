namespace ArmSADIS.ModuleAdmin
{
    public partial class SmetaManagement
    {
        protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel Panel_Description;
        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent1;
        protected global::DevExpress.Web.ASPxEditors.ASPxImage Image_Description;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_Description1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_Description2;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_Description3;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::DevExpress.Web.ASPxPopupControl.ASPxPopupControl pcConfirmation;
        protected global::DevExpress.Web.ASPxPopupControl.PopupControlContentControl PopupControlContentControl4;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel9;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton btnConfirmCancel;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton btnConfirmAccept;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton UpdateButton;
        protected global::System.Web.UI.WebControls.Label Label_EnabledConStr;
        protected global::System.Web.UI.WebControls.Label Label_WorkedConStr;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_Error;
        protected global::System.Web.UI.UpdateProgress UpdateProgress2;
        protected global::System.Web.UI.WebControls.SqlDataSource dsMonthList;
        protected global::System.Web.UI.WebControls.SqlDataSource dsYearList;
        protected global::System.Web.UI.WebControls.SqlDataSource dsSmetaList;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gridSmeta;
        protected global::DevExpress.Web.ASPxPopupControl.ASPxPopupControl pcConnectionManager;
        protected global::DevExpress.Web.ASPxPopupControl.PopupControlContentControl PopupControlContentControl3;
        protected global::System.Web.UI.WebControls.MultiView MultiView1;
        protected global::System.Web.UI.WebControls.View View1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel1;
        protected global::System.Web.UI.WebControls.Panel Panel2;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cbServerList;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton btnUpdate0;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton ASPxButton1;
        protected global::System.Web.UI.WebControls.View View2;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel2;
        protected global::DevExpress.Web.ASPxEditors.ASPxRadioButtonList rblAuthType;
        protected global::System.Web.UI.WebControls.Panel Panel3;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel3;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel4;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox tbLogin;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox tbPassword;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton ASPxButton2;
        protected global::System.Web.UI.WebControls.View View3;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel5;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cbDatabases;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton ASPxButton3;
        protected global::DevExpress.Web.ASPxPopupControl.ASPxPopupControl pcNotification;
        protected global::DevExpress.Web.ASPxPopupControl.PopupControlContentControl PopupControlContentControl1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel DialogText;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton btnOK;
        protected global::DevExpress.Web.ASPxPopupControl.ASPxPopupControl pcAuth;
        protected global::DevExpress.Web.ASPxPopupControl.PopupControlContentControl PopupControlContentControl2;
        protected global::DevExpress.Web.ASPxEditors.ASPxRadioButtonList rblAuthType0;
        protected global::System.Web.UI.WebControls.Panel Panel4;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel12;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel13;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox tbLogin0;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox tbPassword0;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton ASPxButton4;
    }
}
