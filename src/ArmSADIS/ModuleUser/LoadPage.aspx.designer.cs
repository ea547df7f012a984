namespace ArmSADIS.ModuleUser
{
    public partial class LoadPage
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
