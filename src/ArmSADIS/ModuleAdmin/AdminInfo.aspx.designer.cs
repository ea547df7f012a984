namespace ArmSADIS.ModuleAdmin
{
    public partial class AdminInfo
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

        protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSourceUsersStat;

        protected global::DevExpress.Web.ASPxEditors.ASPxButton btnUnhookUsers;

        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gridUsersStatistic;

        protected global::System.Web.UI.WebControls.SqlDataSource DSNews;

        protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel Panel_News;

        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent2;

        protected global::DevExpress.Web.ASPxPanel.ASPxPanel ASPxPanel1;

        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent6;

        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox tbNewsFilter;

        protected global::DevExpress.Web.ASPxEditors.ASPxButton btnNewsSearch;

        protected global::DevExpress.Web.ASPxEditors.ASPxButton btnNewsClearFilter;

        protected global::DevExpress.Web.ASPxNewsControl.ASPxNewsControl NewsControlOperator;
    }
}
