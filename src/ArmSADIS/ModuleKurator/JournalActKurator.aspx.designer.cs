namespace ArmSADIS.ModuleKurator
{
  public partial class JournalActKurator
  {
    protected global::System.Web.UI.WebControls.LinkButton LinkButton6;
    protected global::System.Web.UI.WebControls.LinkButton LinkButton1;
    protected global::System.Web.UI.ScriptManager ScriptManager1;
    protected global::System.Web.UI.UpdatePanel UpdatePanel1;
    protected global::System.Web.UI.WebControls.ObjectDataSource DSContracts;
    protected global::System.Web.UI.WebControls.SqlDataSource DSYears;
    protected global::System.Web.UI.WebControls.SqlDataSource DSFilterYears;
    protected global::System.Web.UI.UpdateProgress UpdateProgress1;
    protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_Contract;
    protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel2;
    protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cbFilterYear;
    protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel1;
    protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cbFilterMonth;
    protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel26;
    protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel27;
    protected global::DevExpress.Web.ASPxEditors.ASPxDateEdit dateEditBeg;
    protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel19;
    protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cbFilterRoad;
    protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel20;
    protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cbFilterObject;
    protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel28;
    protected global::DevExpress.Web.ASPxEditors.ASPxDateEdit dateEditEnd;
    protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel24;
    protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cbFilterElement;
    protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel25;
    protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cbFilterWork;
    protected global::DevExpress.Web.ASPxTreeList.ASPxTreeList treeList;
    protected global::DevExpress.Web.ASPxEditors.ASPxButton btnCollapse;
    protected global::DevExpress.Web.ASPxEditors.ASPxButton btnExpand;
    protected global::System.Web.UI.UpdatePanel UpdatePanel2;
    protected global::System.Web.UI.WebControls.SqlDataSource DSMessages;
    protected global::DevExpress.Web.ASPxPopupControl.ASPxPopupControl popup;
    protected global::DevExpress.Web.ASPxPopupControl.PopupControlContentControl PopupControlContentControl1;
    protected global::DevExpress.Web.ASPxCallbackPanel.ASPxCallbackPanel callbackPanel;
    protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent1;
    protected global::DevExpress.Web.ASPxGridView.ASPxGridView gridMessages;
  }
}
