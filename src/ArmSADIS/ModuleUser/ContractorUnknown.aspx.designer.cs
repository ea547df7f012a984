namespace ArmSADIS.ModuleUser
{
    public partial class ContractorUnknown
    {
        protected global::System.Web.UI.WebControls.LinkButton LinkButton6;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
    }
}
