namespace ArmSADIS.ModuleOper.Finances
{
    public partial class CreateSmeta
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton Button_CreateSmeta;
        protected global::DevExpress.Web.ASPxPanel.ASPxPanel Panel_SmetaEdit;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_Objects;
        protected global::System.Web.UI.WebControls.SqlDataSource DSObjects;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::DevExpress.Web.ASPxEditors.ASPxListBox ListBox_ObjElements;
        protected global::System.Web.UI.WebControls.EntityDataSource DSObjElements;
        protected global::System.Web.UI.WebControls.SqlDataSource DSSmeta;
        protected global::DevExpress.Web.ASPxPivotGrid.ASPxPivotGrid pivotSmeta;
        protected global::DevExpress.Web.ASPxPivotGrid.PivotGridField fieldMONTH_NAME;
        protected global::DevExpress.Web.ASPxPivotGrid.PivotGridField fieldN_WORK;
        protected global::DevExpress.Web.ASPxPivotGrid.PivotGridField fieldCOST_MONTH_NOW;
        protected global::DevExpress.Web.ASPxPivotGrid.PivotGridField fieldCOST_MONTH;
        protected global::DevExpress.Web.ASPxPivotGrid.PivotGridField fieldCICLIC_MONTH;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gridPremiumGroup;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_Error;
    }
}
