namespace ArmSADIS.ModuleOper.Reports
{
    public partial class ActPriemkiDetail
    {
        protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel Panel_Tools;
        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent2;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton Button_RunReport;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton Button_ExportToXLS;
        protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel Panel_Detail;
        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent6;
        protected global::DevExpress.Web.ASPxEditors.ASPxRadioButton RadioButton_Detail_Work;
        protected global::DevExpress.Web.ASPxEditors.ASPxRadioButton RadioButton_Detail_Contractor;
        protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel Panel_Params;
        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent1;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_UseOverwork;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_TypeObject;
        protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel Panel_Info;
        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent3;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel_Info;
        protected global::System.Web.UI.ScriptManager ScriptManager_ActPriemkiDetail;
        protected global::System.Web.UI.UpdatePanel UpdatePanel_ActPriemkiDetail;
        protected global::System.Web.UI.WebControls.SqlDataSource DSGenContracts;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_GenContracts;
        protected global::System.Web.UI.WebControls.SqlDataSource DSContracts;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_Contracts;
        protected global::System.Web.UI.WebControls.SqlDataSource DSActPriemki;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_Acts;
        protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel RoundPanel_Period;
        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent4;
        protected global::System.Web.UI.WebControls.SqlDataSource DSMonth1;
        protected global::System.Web.UI.WebControls.SqlDataSource DSMonth2;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel1;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_Month1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel2;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_Month2;
        protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel RoundPanel_Month;
        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent5;
        protected global::System.Web.UI.WebControls.SqlDataSource DSMonth;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel3;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_Month;
        protected global::System.Web.UI.WebControls.SqlDataSource DSActDetailWork;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gridViewWork;
        protected global::System.Web.UI.WebControls.SqlDataSource DSActDetailContractor;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gridViewContractor;
        protected global::DevExpress.Web.ASPxPopupControl.ASPxPopupControl PopupControl_Notification;
        protected global::DevExpress.Web.ASPxPopupControl.PopupControlContentControl PopupControlContentControl1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_Notif_DialogText;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton Button_Notif_OK;
        protected global::DevExpress.Web.ASPxLoadingPanel.ASPxLoadingPanel LoadingPanel_Report;
    }
}
