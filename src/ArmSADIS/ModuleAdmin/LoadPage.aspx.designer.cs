namespace ArmSADIS.ModuleAdmin
{
    public partial class LoadPage
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
