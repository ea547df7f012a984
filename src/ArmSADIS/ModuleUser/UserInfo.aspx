<%@ Page Title="Информация" Language="C#" MasterPageFile="~/Site.User.Master" AutoEventWireup="true" CodeBehind="UserInfo.aspx.cs" Inherits="ArmSADIS.ModuleUser.UserInfo" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxRoundPanel ID="Panel_Smeta" runat="server" HeaderText="Смета">
        <PanelCollection>
            <dx:PanelContent ID="PanelContent1" runat="server">
                <dx:ASPxLabel ID="ASPxLabel1" runat="server" Text="Сегодня:" /> <dx:ASPxLabel ID="Label_Today" runat="server" /><br />
                <dx:ASPxLabel ID="ASPxLabel2" runat="server" Text="Смета:" /> <dx:ASPxLabel ID="Label_SmetaName" runat="server" /><br />
                <dx:ASPxLabel ID="ASPxLabel3" runat="server" Text="Начало действия:" /> <dx:ASPxLabel ID="Label_SmetaDateBegin" runat="server" /><br />
                <dx:ASPxLabel ID="ASPxLabel4" runat="server" Text="Окончание действия:" /> <dx:ASPxLabel ID="Label_SmetaDateEnd" runat="server" /><br />
                <dx:ASPxLabel ID="ASPxLabel5" runat="server" Text="Закрываемый месяц:" /> <dx:ASPxLabel ID="Label_Months" runat="server" />
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxRoundPanel>
    <dx:ASPxRoundPanel ID="Panel_Contractor" runat="server" HeaderText="Подрядчик">
        <PanelCollection>
            <dx:PanelContent ID="PanelContent_Contractor" runat="server">
                <dx:ASPxLabel ID="Label_ContractorName1" runat="server" Text="Подрядчик:" /> <dx:ASPxLabel ID="Label_ContractorName2" runat="server" /><br />
                <dx:ASPxLabel ID="Label_ContractList1" runat="server" Text="Контракты:" /> <dx:ASPxLabel ID="Label_ContractList2" runat="server" />
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxRoundPanel>
    <asp:SqlDataSource ID="DSObjectCount" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
        SelectCommand="SELECT COUNT(*) FROM D_OBJECT WHERE C_TYPE_OBJECT = 1 AND C_OBJECT IN (SELECT OC.C_OBJECT FROM D_OBJECT_CONTRACT OC JOIN D_CONTRACT C ON C.C_CONTRACT = OC.C_CONTRACT WHERE C.C_CONTRACTOR = @C_CONTRACTOR)">
        <SelectParameters>
            <asp:SessionParameter Name="C_CONTRACTOR" SessionField="USER_CONTRACTOR_ID" Type="Int32" />
        </SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="DSBridgeCount" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
        SelectCommand="SELECT COUNT(*) FROM D_OBJECT WHERE C_TYPE_OBJECT = 2 AND C_OBJECT IN (SELECT OC.C_OBJECT FROM D_OBJECT_CONTRACT OC JOIN D_CONTRACT C ON C.C_CONTRACT = OC.C_CONTRACT WHERE C.C_CONTRACTOR = @C_CONTRACTOR)">
        <SelectParameters>
            <asp:SessionParameter Name="C_CONTRACTOR" SessionField="USER_CONTRACTOR_ID" Type="Int32" />
        </SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="DSObjectLength" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
        SelectCommand="SELECT SUM(LENGTH) FROM D_OBJECT WHERE C_OBJECT IN (SELECT OC.C_OBJECT FROM D_OBJECT_CONTRACT OC JOIN D_CONTRACT C ON C.C_CONTRACT = OC.C_CONTRACT WHERE C.C_CONTRACTOR = @C_CONTRACTOR)">
        <SelectParameters>
            <asp:SessionParameter Name="C_CONTRACTOR" SessionField="USER_CONTRACTOR_ID" Type="Int32" />
        </SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="DSActPriemkiCount" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
        SelectCommand="SELECT COUNT(*) FROM D_ACT A JOIN D_CONTRACT C ON C.C_CONTRACT = A.C_CONTRACT WHERE C.C_CONTRACTOR = @C_CONTRACTOR">
        <SelectParameters>
            <asp:SessionParameter Name="C_CONTRACTOR" SessionField="USER_CONTRACTOR_ID" Type="Int32" />
        </SelectParameters>
    </asp:SqlDataSource>
    <dx:ASPxRoundPanel ID="Panel_StatisticObject" runat="server" HeaderText="Объекты">
        <PanelCollection>
            <dx:PanelContent ID="PanelContent2" runat="server">
                <dx:ASPxImage ID="ASPxImage2" runat="server" />
                <dx:ASPxLabel ID="Label_ObjectRoad1" runat="server" Text="Автомобильных дорог:" /> <dx:ASPxLabel ID="Label_ObjectRoad2" runat="server" /><br />
                <dx:ASPxLabel ID="Label_ObjectBridge1" runat="server" Text="Мостовых сооружений:" /> <dx:ASPxLabel ID="Label_ObjectBridge2" runat="server" /><br />
                <dx:ASPxLabel ID="Label_ObjectLength1" runat="server" Text="Протяженность, км:" /> <dx:ASPxLabel ID="Label_ObjectLength2" runat="server" />
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxRoundPanel>
    <dx:ASPxRoundPanel ID="Panel_StatisticAct" runat="server" HeaderText="Акты">
        <PanelCollection>
            <dx:PanelContent ID="PanelContent3" runat="server">
                <dx:ASPxImage ID="ASPxImage1" runat="server" />
                <dx:ASPxLabel ID="Label_ActPriemki1" runat="server" Text="Акты приемки:" /> <dx:ASPxLabel ID="Label_ActPriemki2" runat="server" /><br />
                <dx:ASPxLabel ID="Label_ActSanction1" runat="server" Text="Акты санкций:" /> <dx:ASPxLabel ID="Label_ActSanction2" runat="server" />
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
            <asp:ControlParameter Name="SEARCH" ControlID="PanelContent4$PanelContent6$tbNewsFilter" PropertyName="Text" Type="String" ConvertEmptyStringToNull="false" DefaultValue=" " />
        </SelectParameters>
    </asp:SqlDataSource>
    <dx:ASPxRoundPanel ID="Panel_News" runat="server" HeaderText="Новости">
        <PanelCollection>
            <dx:PanelContent ID="PanelContent4" runat="server">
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
