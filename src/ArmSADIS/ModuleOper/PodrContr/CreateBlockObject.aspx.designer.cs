namespace ArmWeb.ModuleOper.PodrContr
{
    public partial class CreateBlockObject
    {
        protected DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel Panel_Info;
        protected DevExpress.Web.ASPxPanel.PanelContent PanelContent1;
        protected DevExpress.Web.ASPxEditors.ASPxButton Button_ExportToXLS;
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.EntityDataSource DSBlockObject;
        protected System.Web.UI.WebControls.EntityDataSource DSPodr;
        protected System.Web.UI.WebControls.SqlDataSource DSGenContract;
        protected System.Web.UI.WebControls.SqlDataSource DSObjects;
        protected System.Web.UI.WebControls.SqlDataSource DSDeflator;
        protected System.Web.UI.UpdateProgress UpdateProgress1;
        protected DevExpress.Web.ASPxEditors.ASPxRadioButtonList RadioButton_Objects;
        protected DevExpress.Web.ASPxGridView.ASPxGridView gridBlockObjects;
        protected System.Web.UI.WebControls.SqlDataSource DSNotUsedObjects;
        protected System.Web.UI.WebControls.EntityDataSource DSTypeObject;
        protected System.Web.UI.WebControls.EntityDataSource DSRegion;
        protected DevExpress.Web.ASPxGridView.ASPxGridView gridNotUsedObjects;
    }
}
