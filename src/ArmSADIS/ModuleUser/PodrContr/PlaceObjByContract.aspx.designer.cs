namespace ArmWeb.ModuleUser.PodrContr
{
    public partial class PlaceObjByContract
    {
        protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel Panel_Info;
        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent1;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton Button_ExportToXLS;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.SqlDataSource dsGeneralContract;
        protected global::System.Web.UI.WebControls.SqlDataSource dsGeneralContractor;
        protected global::System.Web.UI.WebControls.SqlDataSource dsContractor;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::DevExpress.Web.ASPxTabControl.ASPxPageControl PageControl_Filter;
        protected global::DevExpress.Web.ASPxClasses.ContentControl ContentControl2;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton Button_ShowAll;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton Button_Filter;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton Button_NotInclude;
        protected global::DevExpress.Web.ASPxClasses.ContentControl GenContract;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_GenContracts;
        protected global::DevExpress.Web.ASPxClasses.ContentControl GenContractors;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_GenContractors;
        protected global::DevExpress.Web.ASPxClasses.ContentControl Contractors;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_Contractors;
        protected global::System.Web.UI.WebControls.SqlDataSource DSObjects;
        protected global::System.Web.UI.WebControls.SqlDataSource DSObjectsNotInclude;
        protected global::System.Web.UI.WebControls.SqlDataSource DSObjectGenContracts;
        protected global::System.Web.UI.WebControls.SqlDataSource DSObjectGenContractors;
        protected global::System.Web.UI.WebControls.SqlDataSource DSObjectContractors;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gridObjects;
        protected global::ArmSADIS.UserControls.PageSizer PageSizer1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_Status;
    }
}
