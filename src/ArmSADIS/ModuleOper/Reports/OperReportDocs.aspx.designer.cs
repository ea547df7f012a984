namespace ArmSADIS.ModuleOper.Reports
{
    public partial class OperReportDocs
    {
        protected global::System.Web.UI.ScriptManager ScriptManager_Main;

        protected global::System.Web.UI.UpdatePanel UpdatePanel_Main;

        protected global::System.Web.UI.WebControls.SqlDataSource DSContractors;

        protected global::System.Web.UI.WebControls.SqlDataSource DSGenContracts;

        protected global::System.Web.UI.WebControls.SqlDataSource DSActPriemki;

        protected global::System.Web.UI.WebControls.SqlDataSource DSActSanction;

        protected global::System.Web.UI.WebControls.SqlDataSource DSCalcPeriod;

        protected global::System.Web.UI.WebControls.SqlDataSource DSCalcMonth;

        protected global::System.Web.UI.WebControls.SqlDataSource DSReports;

        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_SelectReport;

        protected global::DevExpress.Web.ASPxEditors.ASPxRadioButtonList RadioButton_TypeObject;

        protected global::DevExpress.Web.ASPxEditors.ASPxListBox ListBox_Reports;

        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel1;

        protected global::DevExpress.Web.ASPxEditors.ASPxCheckBox CheckBox_CalcAllContractAllPodr;

        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_CalcPeriod;

        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_CalcPeriod;

        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_Contractor;

        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_Contractor;

        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_GenContract;

        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_GenContract;

        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_ActPriemki;

        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_ActPriemki;

        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_ActSanction;

        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_ActSanction;

        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_CalcMonth;

        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_CalcMonth;

        protected global::DevExpress.Web.ASPxPopupControl.ASPxPopupControl PopupControl_Notification;

        protected global::DevExpress.Web.ASPxPopupControl.PopupControlContentControl PopupControlContentControl1;

        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_Notif_DialogText;

        protected global::DevExpress.Web.ASPxEditors.ASPxButton Button_Notif_OK;

        protected global::DevExpress.Web.ASPxEditors.ASPxButton btnRunReport;

        protected global::System.Web.UI.UpdateProgress UpdateProgress2;

        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_Process;

        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gridReportInfo;
    }
}
