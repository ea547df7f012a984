namespace ArmWeb.ModuleOper.Sprav
{
    public partial class SpravSeason
    {
        protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel Panel_Info;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton Button_ExportToXLS;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.SqlDataSource dsSeason;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gvSeason;
    }
}
