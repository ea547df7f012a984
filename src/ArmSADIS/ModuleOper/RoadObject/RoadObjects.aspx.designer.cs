namespace ArmSADIS.ModuleOper.RoadObject
{
    public partial class RoadObjects
    {
        protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel Panel_Info;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton Button_ExportToXLS;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.EntityDataSource DSExplCategory;
        protected global::System.Web.UI.WebControls.EntityDataSource DSStatusObject;
        protected global::System.Web.UI.WebControls.EntityDataSource DSRoadObject;
        protected global::System.Web.UI.WebControls.EntityDataSource DSClimatZone;
        protected global::System.Web.UI.WebControls.SqlDataSource DS_EXPL_CATEGORY;
        protected global::System.Web.UI.WebControls.SqlDataSource ObjectTable;
        protected global::System.Web.UI.WebControls.SqlDataSource DSRoad;
        protected global::System.Web.UI.WebControls.SqlDataSource dsDefault;
        protected global::System.Web.UI.WebControls.SqlDataSource dsShortRegion;
        protected global::System.Web.UI.WebControls.SqlDataSource dsShortRoad;
        protected global::System.Web.UI.WebControls.SqlDataSource dsRegion;
        protected global::System.Web.UI.WebControls.SqlDataSource dsTypeObject;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.PlaceHolder phTallaza;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel2;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox RegionList;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel3;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox RoadList;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gridRoadObject;
        protected global::ArmSADIS.UserControls.PageSizer PageSizer1;
    }
}
