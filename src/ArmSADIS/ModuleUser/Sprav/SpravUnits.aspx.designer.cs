namespace ArmWeb.ModuleUser.Sprav
{
    public partial class SpravUnits
    {
        protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel Panel_Info;

        protected global::DevExpress.Web.ASPxEditors.ASPxButton Button_ExportToXLS;

        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.PlaceHolder phTallaza;

        protected global::System.Web.UI.UpdateProgress UpdateProgress1;

        protected global::System.Web.UI.WebControls.SqlDataSource dsUnit;

        protected global::DevExpress.Web.ASPxGridView.Export.ASPxGridViewExporter gridExport;

        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gvUnit;

        protected global::DevExpress.Web.ASPxGridView.GridViewCommandColumnCustomButton del;

        protected global::ArmSADIS.UserControls.PageSizer PageSizer1;
    }
}
