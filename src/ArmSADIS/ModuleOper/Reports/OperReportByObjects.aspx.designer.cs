namespace ArmSADIS.ModuleOper.Reports
{
    public partial class OperReportByObjects
    {
        protected global::System.Web.UI.ScriptManager ScriptManager_Main;
        protected global::System.Web.UI.UpdatePanel UpdatePanel_Main;
        protected global::System.Web.UI.WebControls.SqlDataSource DSExplCategory;
        protected global::System.Web.UI.WebControls.SqlDataSource DSTypeObject;
        protected global::System.Web.UI.WebControls.SqlDataSource DSStatusObject;
        protected global::System.Web.UI.WebControls.SqlDataSource DSLocalSmetas;
        protected global::System.Web.UI.WebControls.SqlDataSource DSSelectedObject;
        protected global::System.Web.UI.WebControls.SqlDataSource DSReports;
        protected global::System.Web.UI.WebControls.SqlDataSource DSGenContracts;
        protected global::System.Web.UI.WebControls.SqlDataSource DSContractors;
        protected global::System.Web.UI.WebControls.SqlDataSource DSSvodVed;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_ExplCategory;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_ExplCategory;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_TypeObject;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_TypeObject;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_StatusObject;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_StatusObject;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_GenContract;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_GenContract;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_Contractor;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_Contractor;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton Button_SelectObject;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView GridView_SelectedObject;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_SelectReport;
        protected global::DevExpress.Web.ASPxEditors.ASPxListBox ListBox_Reports;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_LocalSmetas;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_LocalSmetas;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_SvodVed;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_SvodVed;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton Button_RunReport;
        protected global::System.Web.UI.UpdateProgress UpdateProgress2;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_Process;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gridReportInfo;
    }
}
