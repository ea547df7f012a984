namespace ArmSADIS.ModuleOper
{
    public partial class Premiums
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.EntityDataSource DSPremiumGroup;
        protected global::System.Web.UI.WebControls.EntityDataSource DSPremium;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gridPremiumGroup;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gridPremium;
    }
}
