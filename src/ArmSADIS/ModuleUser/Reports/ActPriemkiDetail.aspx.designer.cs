namespace ArmSADIS.ModuleUser.Reports
{
    public partial class ActPriemkiDetail
    {
        protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel Panel_Info;

        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent1;

        protected global::DevExpress.Web.ASPxEditors.ASPxButton Button_ExportToXLS;

        protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel Panel_Legend;

        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent2;

        protected global::System.Web.UI.ScriptManager ScriptManager_ActPriemkiDetail;

        protected global::System.Web.UI.UpdatePanel UpdatePanel_ActPriemkiDetail;

        protected global::System.Web.UI.WebControls.SqlDataSource DSContracts;

        protected global::System.Web.UI.UpdateProgress UpdateProgress2;

        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_Contracts;

        protected global::System.Web.UI.WebControls.SqlDataSource DSActPriemki;

        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_Acts;

        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_UseOverwork;

        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_TypeObject;

        protected global::System.Web.UI.WebControls.SqlDataSource DSActDetail;

        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gridView;
    }
}
