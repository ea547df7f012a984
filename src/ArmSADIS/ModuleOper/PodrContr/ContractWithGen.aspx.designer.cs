namespace ArmSADIS.ModuleOper.PodrContr
{
  public partial class ContractWithGen
  {
    protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel Panel_Info;

    protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent1;

    protected global::DevExpress.Web.ASPxEditors.ASPxButton Button_ExportToXLS;

    protected global::System.Web.UI.ScriptManager ScriptManager1;

    protected global::System.Web.UI.WebControls.EntityDataSource DSGenPodr;

    protected global::System.Web.UI.WebControls.EntityDataSource DSMonth;

    protected global::System.Web.UI.WebControls.EntityDataSource DSTypeContract;

    protected global::System.Web.UI.WebControls.EntityDataSource DSGenContr;

    protected global::System.Web.UI.UpdatePanel UpdatePanel1;

    protected global::DevExpress.Web.ASPxGridView.ASPxGridView gridGenContract;

    protected global::ArmSADIS.UserControls.PageSizer PageSizer1;
  }
}
