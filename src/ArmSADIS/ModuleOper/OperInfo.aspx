<%@ Page Title="Информация" Language="C#" MasterPageFile="~/SiteOper.Master" AutoEventWireup="true" CodeBehind="OperInfo.aspx.cs" Inherits="ArmSADIS.ModuleOper.OperInfo" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxRoundPanel ID="Panel_Smeta" runat="server" HeaderText="Смета">
        <PanelCollection>
            <dx:PanelContent ID="PanelContent2" runat="server">
                <dx:ASPxLabel ID="ASPxLabel1" runat="server" Text="Сегодня:" /> <dx:ASPxLabel ID="Label_Today" runat="server" /><br />
                <dx:ASPxLabel ID="ASPxLabel2" runat="server" Text="Смета:" /> <dx:ASPxLabel ID="Label_SmetaName" runat="server" /><br />
                <dx:ASPxLabel ID="ASPxLabel3" runat="server" Text="Начало действия:" /> <dx:ASPxLabel ID="Label_SmetaDateBegin" runat="server" /><br />
                <dx:ASPxLabel ID="ASPxLabel4" runat="server" Text="Окончание действия:" /> <dx:ASPxLabel ID="Label_SmetaDateEnd" runat="server" /><br />
                <dx:ASPxLabel ID="ASPxLabel5" runat="server" Text="Закрываемый месяц:" /> <dx:ASPxLabel ID="Label_Months" runat="server" />
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxRoundPanel>
    <dx:ASPxRoundPanel ID="Panel_StatisticObject" runat="server" HeaderText="Объекты">
        <PanelCollection>
            <dx:PanelContent ID="PanelContent3" runat="server">
                <dx:ASPxImage ID="ASPxImage2" runat="server" />
                <dx:ASPxLabel ID="Label_ObjectRoad1" runat="server" Text="Автомобильных дорог:" /> <dx:ASPxLabel ID="Label_ObjectRoad2" runat="server" /><br />
                <dx:ASPxLabel ID="Label_ObjectBridge1" runat="server" Text="Мостовых сооружений:" /> <dx:ASPxLabel ID="Label_ObjectBridge2" runat="server" /><br />
                <dx:ASPxLabel ID="Label_ObjectLength1" runat="server" Text="Протяженность, км:" /> <dx:ASPxLabel ID="Label_ObjectLength2" runat="server" />
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxRoundPanel>
    <asp:SqlDataSource ID="DSActPriemkiCount" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
        SelectCommand="SELECT COUNT(*) FROM D_ACT WHERE C_ACT IN (SELECT C_ACT FROM D_ACT_DOCUMENT)" />
    <dx:ASPxRoundPanel ID="Panel_StatisticAct" runat="server" HeaderText="Акты">
        <PanelCollection>
            <dx:PanelContent ID="PanelContent4" runat="server">
                <dx:ASPxImage ID="ASPxImage1" runat="server" />
                <dx:ASPxLabel ID="Label_ActPriemki1" runat="server" Text="Акты приемки:" /> <dx:ASPxLabel ID="Label_ActPriemki2" runat="server" /><br />
                <dx:ASPxLabel ID="Label_ActSanction1" runat="server" Text="Акты санкций:" /> <dx:ASPxLabel ID="Label_ActSanction2" runat="server" />
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxRoundPanel>
    <dx:ASPxRoundPanel ID="Panel_ReportStatic" runat="server" HeaderText="Актуальность отчетов">
        <PanelCollection>
            <dx:PanelContent ID="PanelContent5" runat="server">
                <dx:ASPxImage ID="ASPxImage3" runat="server" />
                <dx:ASPxLabel ID="Label_ActualObject1" runat="server" Text="Актуальных объектов:" /> <dx:ASPxLabel ID="Label_ActualObject2" runat="server" /><br />
                <dx:ASPxLabel ID="Label_ActualBridge1" runat="server" Text="Актуальных мостов:" /> <dx:ASPxLabel ID="Label_ActualBridge2" runat="server" />
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxRoundPanel>
    <asp:SqlDataSource ID="DSReportsDetail" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
        SelectCommand="SELECT D.C_REPORT_DETAIL, D.DATE_REPORT, R.N_REPORT, D.PARAMS_REPORT, D.REPORT_LINK FROM TABLES_REPORTS_DETAIL D LEFT JOIN TABLES_REPORTS R ON R.C_REPORT = D.C_REPORT WHERE D.C_USER = @C_USER AND D.C_APPLICATION = @C_APPLICATION ORDER BY D.DATE_REPORT DESC">
        <SelectParameters>
            <asp:SessionParameter Name="C_USER" SessionField="CurrentUserIndex" Type="Int32" />
            <asp:SessionParameter Name="C_APPLICATION" SessionField="ApplicationId" Type="Int32" />
        </SelectParameters>
    </asp:SqlDataSource>
    <dx:ASPxGridView ID="gridReportsDetail" runat="server" DataSourceID="DSReportsDetail" KeyFieldName="C_REPORT_DETAIL" AutoGenerateColumns="False">
        <Columns>
            <dx:GridViewDataDateColumn FieldName="DATE_REPORT" Caption="Дата" />
            <dx:GridViewDataTextColumn FieldName="N_REPORT" Caption="Отчет" />
            <dx:GridViewDataTextColumn FieldName="PARAMS_REPORT" Caption="Параметры" />
            <dx:GridViewDataTextColumn FieldName="REPORT_LINK" Caption="Файл" />
        </Columns>
    </dx:ASPxGridView>
    <asp:SqlDataSource ID="DSNews" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaDBConnectionString %>"
        SelectCommand="PROC_SEARCH_NEWS" SelectCommandType="StoredProcedure">
        <SelectParameters>
            <asp:SessionParameter Name="APP_ID" SessionField="ApplicationId" Type="Int32" />
            <asp:ControlParameter Name="SEARCH" ControlID="PanelContent1$PanelContent6$tbNewsFilter" PropertyName="Text" Type="String" ConvertEmptyStringToNull="false" DefaultValue=" " />
        </SelectParameters>
    </asp:SqlDataSource>
    <dx:ASPxRoundPanel ID="Panel_News" runat="server" HeaderText="Новости">
        <PanelCollection>
            <dx:PanelContent ID="PanelContent1" runat="server">
                <dx:ASPxPanel ID="ASPxPanel1" runat="server">
                    <PanelCollection>
                        <dx:PanelContent ID="PanelContent6" runat="server">
                            <dx:ASPxTextBox ID="tbNewsFilter" runat="server" />
                            <dx:ASPxButton ID="btnNewsSearch" runat="server" Text="Найти" OnClick="btnNewsSearchOnClick" />
                            <dx:ASPxButton ID="btnNewsClearFilter" runat="server" Text="Сбросить" OnClick="btnNewsClearFilterOnClick" />
                        </dx:PanelContent>
                    </PanelCollection>
                </dx:ASPxPanel>
                <dx:ASPxNewsControl ID="NewsControlOperator" runat="server" DataSourceID="DSNews"
                    DateField="DATE_BEGIN" HeaderTextField="N_NEWS" TextField="TEXT_NEWS" NameField="C_NEWS" />
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxRoundPanel>
</asp:Content>
