namespace ArmWeb.ModuleOper.PodrContr
{
    public partial class DopContract
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel upDopContract;
        protected global::System.Web.UI.WebControls.PlaceHolder phTallaza1;
        protected global::System.Web.UI.WebControls.SqlDataSource DSContractors;
        protected global::System.Web.UI.WebControls.SqlDataSource DSDopContract;
        protected global::System.Web.UI.WebControls.SqlDataSource DSMonth;
        protected global::System.Web.UI.WebControls.SqlDataSource DSContract;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gvDopContract;
        protected global::DevExpress.Web.ASPxGridView.GridViewCommandColumnCustomButton gvDopContractDeleteButton;
        protected global::System.Web.UI.UpdatePanel upDopContractDetail;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_DopContractName;
        protected global::DevExpress.Web.ASPxTabControl.ASPxPageControl PageControl_DetailDopContract;
        protected global::DevExpress.Web.ASPxClasses.ContentControl ContentControl_AddingObjects;
        protected global::System.Web.UI.WebControls.PlaceHolder phTallazaAdd;
        protected global::System.Web.UI.WebControls.SqlDataSource DSAddingObjects;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gvAddingObjects;
        protected global::DevExpress.Web.ASPxClasses.ContentControl ContentControl_DeletingObjects;
        protected global::System.Web.UI.WebControls.PlaceHolder phTallazaDel;
        protected global::System.Web.UI.WebControls.SqlDataSource DSDeletingObjects;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gvDeletingObjects;
        protected global::DevExpress.Web.ASPxClasses.ContentControl ContentControl_ChangingObjects;
        protected global::System.Web.UI.WebControls.PlaceHolder phTallazaChange;
        protected global::System.Web.UI.WebControls.SqlDataSource DSChangingObjects;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gvChangingObjects;
        protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel ASPxRoundPanelDelInfo;
        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContentDelInfo;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_DelInfoAll1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_DelInfoAll2;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_DelInfoContract1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_DelInfoContract2;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_DelInfoAdding1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_DelInfoAdding2;
    }
}
