namespace ArmSADIS.ModuleOper.Sprav
{
    public partial class SpravValueWorkByElement
    {
        protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel Panel_Info;
        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent1;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton Button_ExportToXLS;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.EntityDataSource DSWorkGroups;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_Group;
        protected global::System.Web.UI.WebControls.EntityDataSource DSWorks;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_Works;
        protected global::System.Web.UI.UpdateProgress UpdateProgress3;
        protected global::System.Web.UI.WebControls.EntityDataSource DSElementsByWork;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDSValueWork;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gridValueWork;
    }
}
