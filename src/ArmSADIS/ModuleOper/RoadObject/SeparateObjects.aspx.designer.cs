namespace ArmSADIS.ModuleOper.RoadObject
{
    public partial class SeparateObjects
    {
        protected global::System.Web.UI.ScriptManager ScriptManager_ObjectElements;
        protected global::System.Web.UI.UpdatePanel UpdatePanel_ObjectElements;
        protected global::System.Web.UI.WebControls.SqlDataSource dsRoad;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_Roads;
        protected global::System.Web.UI.WebControls.SqlDataSource dsObject;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_Objects;
        protected global::System.Web.UI.WebControls.SqlDataSource dsSelectObject;
        protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel RoundPanelSeparate;
        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_PointKm;
        protected global::DevExpress.Web.ASPxEditors.ASPxSpinEdit SpinEdit_PointKm;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_PointKmStolb;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox SpinEdit_PointKmStolb;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_CodeObject1;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox TextBox_CodeObject1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_NameObject1;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox TextBox_NameObject1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_CodeObject2;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox TextBox_CodeObject2;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_NameObject2;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox TextBox_NameObject2;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton Button_SeparateObject;
        protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel RoundPanelInfo;
        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent2;
        protected global::DevExpress.Web.ASPxCallbackPanel.ASPxCallbackPanel ASPxCallbackPanelInfo;
        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent3;
        protected global::System.Web.UI.WebControls.Repeater Repeater1;
    }
}
