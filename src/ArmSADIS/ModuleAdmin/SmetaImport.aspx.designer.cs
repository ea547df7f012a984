namespace ArmSADIS.ModuleAdmin
{
    public partial class SmetaImport
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.EntityDataSource DSSmetaDB;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel9;
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.HyperLink HyperLink1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel3;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_ActiveSmetaName;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel4;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_ActiveEntities;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel5;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_ActiveConnection;
        protected global::System.Web.UI.UpdateProgress UpdateProgress2;
    }
}
