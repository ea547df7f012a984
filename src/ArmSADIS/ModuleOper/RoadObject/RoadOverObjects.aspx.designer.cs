namespace ArmSADIS.ModuleOper.RoadObject
{
    public partial class RoadOverObjects
    {
        protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel ASPxRoundPanel1;
        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent1;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton Button_RunOverwork;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_RunOverwork;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton Button_ExportToXLS;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton Button_SelectAll;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton Button_Unselect;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::DevExpress.Web.ASPxPopupControl.ASPxPopupControl pcNotification;
        protected global::DevExpress.Web.ASPxPopupControl.PopupControlContentControl PopupControlContentControl1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel DialogText;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton btnOK;
        protected global::DevExpress.Web.ASPxPopupControl.ASPxPopupControl pcOverwork;
        protected global::DevExpress.Web.ASPxPopupControl.PopupControlContentControl pccc1;
        protected global::System.Web.UI.WebControls.MultiView MultiView;
        protected global::System.Web.UI.WebControls.View View1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel8;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cbWorkType;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel9;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cbWork;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton btnPrepare;
        protected global::System.Web.UI.WebControls.View View2;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel1;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gvEditor;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton bntCloseEditor;
        protected global::System.Web.UI.WebControls.SqlDataSource dsRegion;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_Region;
        protected global::System.Web.UI.WebControls.SqlDataSource dsObject;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_Object;
        protected global::System.Web.UI.WebControls.SqlDataSource dsElement;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_Element;
        protected global::System.Web.UI.UpdateProgress UpdateProgress3;
        protected global::System.Web.UI.WebControls.SqlDataSource dsObjectElement;
        protected global::System.Web.UI.WebControls.SqlDataSource dsClimatZone;
        protected global::System.Web.UI.WebControls.SqlDataSource dsWork;
        protected global::System.Web.UI.WebControls.SqlDataSource dsOverwork;
        protected global::System.Web.UI.WebControls.SqlDataSource dsSelectOverwork;
        protected global::System.Web.UI.WebControls.SqlDataSource dsYear;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gvObjectElement;
    }
}
