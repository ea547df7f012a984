<%@ Page Title="Информация" Language="C#" MasterPageFile="~/Site.Curator.Master" AutoEventWireup="true" CodeBehind="KuratorInfo.aspx.cs" Inherits="ArmSADIS.ModuleKurator.KuratorInfo" %>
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
    <dx:ASPxRoundPanel ID="Panel_Contractor" runat="server" HeaderText="Куратор">
        <PanelCollection>
            <dx:PanelContent ID="PanelContent_Contractor" runat="server">
                <dx:ASPxLabel ID="Label_KuratorName1" runat="server" Text="Куратор:" /> <dx:ASPxLabel ID="Label_KuratorName2" runat="server" /><br />
                <dx:ASPxLabel ID="Label_ContractorList1" runat="server" Text="Подрядчики:" /> <dx:ASPxLabel ID="Label_ContractorList2" runat="server" />
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxRoundPanel>
    <asp:SqlDataSource ID="DSObjectCount" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
        SelectCommand="SELECT COUNT(*) FROM D_OBJECT WHERE C_TYPE_OBJECT = 1 AND C_OBJECT IN (SELECT C_OBJECT FROM D_OBJECT_CONTRACT WHERE C_CONTRACT = @C_CONTRACT)">
        <SelectParameters>
            <asp:SessionParameter Name="C_CONTRACT" SessionField="KuratorInfo-ContractID" Type="Int32" />
        </SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="DSBridgeCount" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
        SelectCommand="SELECT COUNT(*) FROM D_OBJECT WHERE C_TYPE_OBJECT = 2 AND C_OBJECT IN (SELECT C_OBJECT FROM D_OBJECT_CONTRACT WHERE C_CONTRACT = @C_CONTRACT)">
        <SelectParameters>
            <asp:SessionParameter Name="C_CONTRACT" SessionField="KuratorInfo-ContractID" Type="Int32" />
        </SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="DSObjectLength" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
        SelectCommand="SELECT SUM(LENGTH) FROM D_OBJECT WHERE C_OBJECT IN (SELECT C_OBJECT FROM D_OBJECT_CONTRACT WHERE C_CONTRACT = @C_CONTRACT)">
        <SelectParameters>
            <asp:SessionParameter Name="C_CONTRACT" SessionField="KuratorInfo-ContractID" Type="Int32" />
        </SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="DSActPriemkiCount" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
        SelectCommand="SELECT COUNT(*) FROM D_ACT WHERE C_CONTRACT = @C_CONTRACT">
        <SelectParameters>
            <asp:SessionParameter Name="C_CONTRACT" SessionField="KuratorInfo-ContractID" Type="Int32" />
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
    <asp:SqlDataSource ID="DSJournalInfo" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
        SelectCommand="SELECT COUNT(*) AS JOURNAL_COUNT, SUM(J.IS_CONTROLLED) AS CONTROLLED_COUNT FROM D_JOURNAL J JOIN D_OBJECT_ELEMENT OE ON OE.C_OBJECT_ELEMENT = J.C_OBJECT_ELEMENT WHERE OE.C_OBJECT IN (SELECT C_OBJECT FROM D_OBJECT_CONTRACT WHERE C_CONTRACT = @C_CONTRACT)">
        <SelectParameters>
            <asp:SessionParameter Name="C_CONTRACT" SessionField="KuratorInfo-ContractID" Type="Int32" />
        </SelectParameters>
    </asp:SqlDataSource>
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
