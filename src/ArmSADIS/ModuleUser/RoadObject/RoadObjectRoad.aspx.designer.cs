namespace ArmWeb.ModuleUser.RoadObject
{
    public partial class RoadObjectRoad
    {
        protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel Panel_Info;
        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent1;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton Button_ExportToXLS;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.PlaceHolder phTitul;
        protected global::DevExpress.Web.ASPxGridView.Export.ASPxGridViewExporter gridExport;
        protected global::System.Web.UI.WebControls.EntityDataSource DSRoads;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gridRoad;
        protected global::DevExpress.Web.ASPxGridView.GridViewCommandColumnCustomButton del;
        protected global::ArmSADIS.UserControls.PageSizer PageSizer1;
    }
}
