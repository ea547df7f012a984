namespace ArmSADIS.ModuleKurator
{
    public partial class KuratorInfo
    {
        protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel Panel_Smeta;
        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_Today1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_Today2;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_SmetaName1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_SmetaName2;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_SmetaDateBegin1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_SmetaDateBegin2;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_SmetaDateEnd1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_SmetaDateEnd2;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_Months1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_Months2;
        protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel Panel_Contractor;
        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent_Contractor;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_KuratorName1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_KuratorName2;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_ContractorList1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_ContractorList2;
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
        protected global::System.Web.UI.WebControls.SqlDataSource DSJournalInfo;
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
