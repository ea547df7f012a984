namespace ArmSADIS.ModuleOper
{
    public partial class Sanctions
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.PlaceHolder phTitul1;
        protected global::System.Web.UI.WebControls.PlaceHolder phTitul2;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.SqlDataSource dsSanctionGroup;
        protected global::System.Web.UI.WebControls.SqlDataSource dsSanction;
        protected global::System.Web.UI.WebControls.ObjectDataSource dsSeason;
        protected global::DevExpress.Web.ASPxHiddenField.ASPxHiddenField Hide;
        protected global::System.Web.UI.WebControls.HiddenField hfSanctionGroupIndex;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel1;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_Season;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton btnRefresh;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gvSanctionGroup;
        protected global::DevExpress.Web.ASPxGridView.GridViewCommandColumnCustomButton del;
    }
}
