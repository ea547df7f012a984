namespace ArmWeb.ModuleUser.PodrContr
{
    public partial class GenContractors
    {
        protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel Panel_Info;
        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent1;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton Button_ExportToXLS;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.SqlDataSource dsGenContractor;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.PlaceHolder phTallaza;
        protected global::System.Web.UI.WebControls.SqlDataSource dsContractor;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gvGenContractors;
        protected global::DevExpress.Web.ASPxGridView.GridViewCommandColumnCustomButton del;
        protected global::ArmSADIS.UserControls.PageSizer PageSizer1;
    }
}
