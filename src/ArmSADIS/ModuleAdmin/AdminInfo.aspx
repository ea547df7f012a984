<%@ Page Title="Информация" Language="C#" MasterPageFile="~/Site.Admin.Master" AutoEventWireup="true" CodeBehind="AdminInfo.aspx.cs" Inherits="ArmSADIS.ModuleAdmin.AdminInfo" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxRoundPanel ID="Panel_Smeta" runat="server" HeaderText="Смета">
        <PanelCollection>
            <dx:PanelContent ID="PanelContent1" runat="server">
                <dx:ASPxLabel ID="Label_Today1" runat="server" Text="Сегодня:" /> <dx:ASPxLabel ID="Label_Today2" runat="server" /><br />
                <dx:ASPxLabel ID="Label_SmetaName1" runat="server" Text="Смета:" /> <dx:ASPxLabel ID="Label_SmetaName2" runat="server" /><br />
                <dx:ASPxLabel ID="Label_SmetaDateBegin1" runat="server" Text="Начало действия:" /> <dx:ASPxLabel ID="Label_SmetaDateBegin2" runat="server" /><br />
                <dx:ASPxLabel ID="Label_SmetaDateEnd1" runat="server" Text="Окончание действия:" /> <dx:ASPxLabel ID="Label_SmetaDateEnd2" runat="server" /><br />
                <dx:ASPxLabel ID="Label_Months1" runat="server" Text="Закрываемый месяц:" /> <dx:ASPxLabel ID="Label_Months2" runat="server" />
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxRoundPanel>
    <asp:SqlDataSource ID="SqlDataSourceUsersStat" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaDBConnectionString %>"
        SelectCommand="SELECT C_ROLE, COUNT(*) AS USERS_COUNT, SUM(CASE WHEN IS_ONLINE = 1 THEN 1 ELSE 0 END) AS ONLINE_COUNT, MAX(DATE_LAST_LOGIN) AS DATE_LAST_LOGIN FROM D_USER GROUP BY C_ROLE ORDER BY C_ROLE" />
    <dx:ASPxButton ID="btnUnhookUsers" runat="server" Text="Отключить пользователей" AutoPostBack="false">
        <ClientSideEvents Click="function(s, e) { $.connection.unhook.server.sendMessageForAll(); }" />
    </dx:ASPxButton>
    <dx:ASPxGridView ID="gridUsersStatistic" runat="server" DataSourceID="SqlDataSourceUsersStat" KeyFieldName="C_ROLE" AutoGenerateColumns="False">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="C_ROLE" Caption="Роль">
                <DataItemTemplate><%# RoleName(Convert.ToInt32(Eval("C_ROLE"))) %></DataItemTemplate>
            </dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn FieldName="USERS_COUNT" Caption="Пользователей" />
            <dx:GridViewDataTextColumn FieldName="ONLINE_COUNT" Caption="В сети" />
            <dx:GridViewDataDateColumn FieldName="DATE_LAST_LOGIN" Caption="Последний вход" />
        </Columns>
    </dx:ASPxGridView>
    <asp:SqlDataSource ID="DSNews" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaDBConnectionString %>"
        SelectCommand="PROC_SEARCH_NEWS" SelectCommandType="StoredProcedure">
        <SelectParameters>
            <asp:SessionParameter Name="APP_ID" SessionField="ApplicationId" Type="Int32" />
            <asp:ControlParameter Name="SEARCH" ControlID="PanelContent2$PanelContent6$tbNewsFilter" PropertyName="Text" Type="String" ConvertEmptyStringToNull="false" DefaultValue=" " />
        </SelectParameters>
    </asp:SqlDataSource>
    <dx:ASPxRoundPanel ID="Panel_News" runat="server" HeaderText="Новости">
        <PanelCollection>
            <dx:PanelContent ID="PanelContent2" runat="server">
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
    <script src="<%= ResolveUrl("~/signalr/hubs") %>"></script>
    <script>$.connection.hub.start();</script>
</asp:Content>
