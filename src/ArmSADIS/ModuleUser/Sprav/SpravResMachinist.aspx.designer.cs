namespace ArmWeb.ModuleUser.Sprav
{
    public partial class SpravResMachinist
    {
        protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel Panel_Info;

        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent1;

        protected global::DevExpress.Web.ASPxEditors.ASPxButton Button_ExportToXLS;

        protected global::System.Web.UI.WebControls.EntityDataSource MachinistDS;

        protected global::System.Web.UI.WebControls.EntityDataSource UnitDS;

        protected global::DevExpress.Web.ASPxGridView.Export.ASPxGridViewExporter gridExport;

        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gridMachinist;

        protected global::ArmSADIS.UserControls.PageSizer PageSizer1;
    }
}
