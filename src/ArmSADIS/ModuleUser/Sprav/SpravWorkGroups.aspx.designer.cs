namespace ArmWeb.ModuleUser.Sprav
{
    public partial class SpravWorkGroups
    {
        protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel Panel_Info;

        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent1;

        protected global::DevExpress.Web.ASPxEditors.ASPxButton Button_ExportToXLS;

        protected global::System.Web.UI.WebControls.EntityDataSource WorkGroupDS;

        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.PlaceHolder phTallaza;

        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gridWorkGroup;

        protected global::DevExpress.Web.ASPxGridView.GridViewCommandColumnCustomButton del;

        protected global::ArmSADIS.UserControls.PageSizer PageSizer1;
    }
}
