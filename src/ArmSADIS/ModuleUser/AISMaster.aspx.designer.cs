namespace ArmSADIS.ModuleUser
{
    public partial class AISMaster
    {
        protected global::System.Web.UI.WebControls.EntityDataSource DSMakers;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel0;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel lbError;
        protected global::DevExpress.Web.ASPxLoadingPanel.ASPxLoadingPanel ASPxLoadingPanel1;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton btnAdd;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton btnCancel;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton btnNext;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton btnPrev;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.SqlDataSource DSObjectsByContract;
        protected global::DevExpress.Web.ASPxTabControl.ASPxPageControl PageControl;
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel lbDate;
        protected global::DevExpress.Web.ASPxEditors.ASPxDateEdit deDate;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel cbMakerLabel;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cbMaker;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gvObjects;
        protected global::ArmSADIS.UserControls.PageSizer PageSizer1;
        protected global::ArmSADIS.UserControls.AisWorkGrid gvPlacer;
        protected global::ArmSADIS.UserControls.AisWorkGrid gvCleaning;
        protected global::ArmSADIS.UserControls.AisWorkGrid gvStonecropVerge;
        protected global::ArmSADIS.UserControls.AisWorkGrid gvCleaningSnowBanks;
        protected global::ArmSADIS.UserControls.AisWorkGrid gvAll;
    }
}
