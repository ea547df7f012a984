namespace ArmWeb.ModuleUser.Sprav
{
    public partial class SpravWorksOverPlan
    {
        protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel Panel_Info;
        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent1;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton Button_ExportToXLS;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.PlaceHolder phTitul;
        protected global::DevExpress.Web.ASPxPopupControl.ASPxPopupControl pcDeleteRecord;
        protected global::DevExpress.Web.ASPxPopupControl.PopupControlContentControl PopupControlContentControl2;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel9;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton btnConfirmAccept;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton btnConfirmCancel;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::System.Web.UI.WebControls.EntityDataSource UnitsDS;
        protected global::System.Web.UI.WebControls.EntityDataSource WorksDS;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gridWork;
        protected global::DevExpress.Web.ASPxGridView.GridViewCommandColumnCustomButton del;
        protected global::ArmSADIS.UserControls.PageSizer PageSizer1;
    }
}
