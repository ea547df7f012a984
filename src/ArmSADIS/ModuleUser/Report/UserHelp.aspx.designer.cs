namespace ArmWeb.ModuleUser.Report
{
    public partial class UserHelp
    {
        protected global::System.Web.UI.ScriptManager ScriptManagerMain;

        protected global::System.Web.UI.UpdatePanel UpdatePanelMain;
    }
}
