namespace ArmSADIS.ModuleOper.RoadObject
{
    public partial class ObjectElements
    {
        protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel Panel_Info;
        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent1;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton Button_ExportToXLS;
        protected global::System.Web.UI.ScriptManager ScriptManager_ObjectElements;
        protected global::System.Web.UI.UpdatePanel UpdatePanel_ObjectElements;
        protected global::System.Web.UI.WebControls.SqlDataSource dsRegion;
        protected global::System.Web.UI.UpdateProgress UpdateProgress2;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_Regions;
        protected global::System.Web.UI.WebControls.SqlDataSource dsRoad;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_Roads;
        protected global::System.Web.UI.WebControls.SqlDataSource dsObject;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_Objects;
        protected global::System.Web.UI.WebControls.SqlDataSource dsElement;
        protected global::System.Web.UI.WebControls.SqlDataSource dsObjectElement;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gridElements;
        protected global::ArmSADIS.UserControls.PageSizer PageSizer1;
    }
}
