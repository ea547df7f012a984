namespace ArmWeb.ModuleOper.Report
{
    public partial class OperHelp
    {
        protected global::System.Web.UI.ScriptManager ScriptManagerMain;

        protected global::System.Web.UI.UpdatePanel UpdatePanelMain;

        protected global::System.Web.UI.HtmlControls.HtmlAnchor A1;
    }
}
