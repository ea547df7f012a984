namespace ArmSADIS.ModuleOper.Sprav
{
    public partial class Sprav
    {
        protected global::DevExpress.Web.ASPxEditors.ASPxMemo ASPxMemo1;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton ASPxButton1;
        protected global::DevExpress.Web.ASPxEditors.ASPxListBox ASPxListBox1;
    }
}
