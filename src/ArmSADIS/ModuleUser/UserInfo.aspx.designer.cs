namespace ArmSADIS.ModuleUser
{
    public partial class UserInfo
    {
        protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel Panel_Smeta;
        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_Today;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel2;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_SmetaName;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel3;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_SmetaDateBegin;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel4;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_SmetaDateEnd;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel5;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_Months;
        protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel Panel_Contractor;
        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent_Contractor;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_ContractorName1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_ContractorName2;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_ContractList1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_ContractList2;
        protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel Panel_StatisticObject;
        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent2;
        protected global::System.Web.UI.WebControls.SqlDataSource DSObjectCount;
        protected global::System.Web.UI.WebControls.SqlDataSource DSBridgeCount;
        protected global::System.Web.UI.WebControls.SqlDataSource DSObjectLength;
        protected global::System.Web.UI.WebControls.SqlDataSource DSActPriemkiCount;
        protected global::DevExpress.Web.ASPxEditors.ASPxImage ASPxImage2;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_ObjectRoad1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_ObjectRoad2;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_ObjectBridge1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_ObjectBridge2;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_ObjectLength1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_ObjectLength2;
        protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel Panel_StatisticAct;
        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent3;
        protected global::DevExpress.Web.ASPxEditors.ASPxImage ASPxImage1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_ActPriemki1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_ActPriemki2;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_ActSanction1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_ActSanction2;
        protected global::System.Web.UI.WebControls.SqlDataSource DSReportsDetail;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gridReportsDetail;
        protected global::System.Web.UI.WebControls.SqlDataSource DSNews;
        protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel Panel_News;
        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent4;
        protected global::DevExpress.Web.ASPxPanel.ASPxPanel ASPxPanel1;
        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent6;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox tbNewsFilter;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton btnNewsSearch;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton btnNewsClearFilter;
        protected global::DevExpress.Web.ASPxNewsControl.ASPxNewsControl NewsControlOperator;
    }
}
