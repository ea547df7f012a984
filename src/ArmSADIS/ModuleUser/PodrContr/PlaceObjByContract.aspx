<%@ Page Title="Размещение объектов по контрактам" Language="C#" MasterPageFile="~/Site.User.Master" AutoEventWireup="true" CodeBehind="PlaceObjByContract.aspx.cs" Inherits="ArmWeb.ModuleUser.PodrContr.PlaceObjByContract" %>
<%@ Register Src="~/UserControls/PageSizer.ascx" TagPrefix="uc" TagName="PageSizer" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxRoundPanel ID="Panel_Info" runat="server" HeaderText="Размещение объектов по контрактам">
        <PanelCollection>
            <dx:PanelContent ID="PanelContent1" runat="server">
                <dx:ASPxButton ID="Button_ExportToXLS" runat="server" Text="Экспорт в Excel" OnClick="Button_ExportToXLS_Click" />
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxRoundPanel>
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:SqlDataSource ID="dsGeneralContract" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
        SelectCommand="SELECT C_GENERAL_CONTRACT, N_GENERAL_CONTRACT FROM D_GENERAL_CONTRACT ORDER BY N_GENERAL_CONTRACT" />
    <asp:SqlDataSource ID="dsGeneralContractor" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
        SelectCommand="SELECT C_GENERAL_CONTRACTOR, N_GENERAL_CONTRACTOR FROM D_GENERAL_CONTRACTOR ORDER BY N_GENERAL_CONTRACTOR" />
    <asp:SqlDataSource ID="dsContractor" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
        SelectCommand="SELECT C_CONTRACTOR, N_CONTRACTOR FROM D_CONTRACTOR ORDER BY N_CONTRACTOR" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <dx:ASPxPageControl ID="PageControl_Filter" runat="server" AutoPostBack="true" OnActiveTabChanged="PageControl_Filter_ActiveTabChanged">
                <TabPages>
                    <dx:TabPage Text="Все объекты">
                        <ContentCollection>
                            <dx:ContentControl ID="ContentControl2" runat="server">
                                <dx:ASPxButton ID="Button_ShowAll" runat="server" Text="Показать все" OnClick="Button_ShowAll_Click" />
                                <dx:ASPxButton ID="Button_Filter" runat="server" Text="Строка фильтра" OnClick="Button_Filter_Click" />
                                <dx:ASPxButton ID="Button_NotInclude" runat="server" Text="Не включенные в контракты" OnClick="Button_NotInclude_Click" />
                            </dx:ContentControl>
                        </ContentCollection>
                    </dx:TabPage>
                    <dx:TabPage Text="Генконтракт">
                        <ContentCollection>
                            <dx:ContentControl ID="GenContract" runat="server">
                                <dx:ASPxComboBox ID="ComboBox_GenContracts" runat="server" DataSourceID="dsGeneralContract" TextField="N_GENERAL_CONTRACT" ValueField="C_GENERAL_CONTRACT"
                                    ValueType="System.Int32" AutoPostBack="true" OnSelectedIndexChanged="ComboBox_GenContracts_SelectedIndexChanged" />
                            </dx:ContentControl>
                        </ContentCollection>
                    </dx:TabPage>
                    <dx:TabPage Text="Генподрядчик">
                        <ContentCollection>
                            <dx:ContentControl ID="GenContractors" runat="server">
                                <dx:ASPxComboBox ID="ComboBox_GenContractors" runat="server" DataSourceID="dsGeneralContractor" TextField="N_GENERAL_CONTRACTOR" ValueField="C_GENERAL_CONTRACTOR"
                                    ValueType="System.Int32" AutoPostBack="true" OnSelectedIndexChanged="ComboBox_GenContractors_SelectedIndexChanged" />
                            </dx:ContentControl>
                        </ContentCollection>
                    </dx:TabPage>
                    <dx:TabPage Text="Подрядчик">
                        <ContentCollection>
                            <dx:ContentControl ID="Contractors" runat="server">
                                <dx:ASPxComboBox ID="ComboBox_Contractors" runat="server" DataSourceID="dsContractor" TextField="N_CONTRACTOR" ValueField="C_CONTRACTOR"
                                    ValueType="System.Int32" AutoPostBack="true" OnSelectedIndexChanged="ComboBox_Contractors_SelectedIndexChanged" />
                            </dx:ContentControl>
                        </ContentCollection>
                    </dx:TabPage>
                </TabPages>
            </dx:ASPxPageControl>
            <asp:SqlDataSource ID="DSObjects" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT o.C_OBJECT, o.CODE, o.N_OBJECT, r.N_ROAD, g.N_REGION, o.BEGKM, o.ENDKM, t.N_TYPE_OBJECT FROM D_OBJECT o INNER JOIN D_ROAD r ON r.C_ROAD = o.C_ROAD INNER JOIN S_REGION g ON g.C_REGION = o.C_REGION INNER JOIN S_TYPE_OBJECT t ON t.C_TYPE_OBJECT = o.C_TYPE_OBJECT ORDER BY o.CODE" />
            <asp:SqlDataSource ID="DSObjectsNotInclude" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT o.C_OBJECT, o.CODE, o.N_OBJECT, r.N_ROAD, g.N_REGION, o.BEGKM, o.ENDKM, t.N_TYPE_OBJECT FROM D_OBJECT o INNER JOIN D_ROAD r ON r.C_ROAD = o.C_ROAD INNER JOIN S_REGION g ON g.C_REGION = o.C_REGION INNER JOIN S_TYPE_OBJECT t ON t.C_TYPE_OBJECT = o.C_TYPE_OBJECT WHERE o.C_OBJECT NOT IN (SELECT C_OBJECT FROM D_OBJECT_CONTRACT) ORDER BY o.CODE" />
            <asp:SqlDataSource ID="DSObjectGenContracts" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT o.C_OBJECT, o.CODE, o.N_OBJECT, r.N_ROAD, g.N_REGION, o.BEGKM, o.ENDKM, t.N_TYPE_OBJECT FROM D_OBJECT o INNER JOIN D_ROAD r ON r.C_ROAD = o.C_ROAD INNER JOIN S_REGION g ON g.C_REGION = o.C_REGION INNER JOIN S_TYPE_OBJECT t ON t.C_TYPE_OBJECT = o.C_TYPE_OBJECT WHERE o.C_OBJECT IN (SELECT oc.C_OBJECT FROM D_OBJECT_CONTRACT oc INNER JOIN D_CONTRACT c ON c.C_CONTRACT = oc.C_CONTRACT WHERE c.C_GENERAL_CONTRACT = @C_GENERAL_CONTRACT) ORDER BY o.CODE">
                <SelectParameters><asp:SessionParameter Name="C_GENERAL_CONTRACT" SessionField="SessionGenContracts" Type="Int32" DefaultValue="0" /></SelectParameters>
            </asp:SqlDataSource>
            <asp:SqlDataSource ID="DSObjectGenContractors" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT o.C_OBJECT, o.CODE, o.N_OBJECT, r.N_ROAD, g.N_REGION, o.BEGKM, o.ENDKM, t.N_TYPE_OBJECT FROM D_OBJECT o INNER JOIN D_ROAD r ON r.C_ROAD = o.C_ROAD INNER JOIN S_REGION g ON g.C_REGION = o.C_REGION INNER JOIN S_TYPE_OBJECT t ON t.C_TYPE_OBJECT = o.C_TYPE_OBJECT WHERE o.C_OBJECT IN (SELECT oc.C_OBJECT FROM D_OBJECT_CONTRACT oc INNER JOIN D_CONTRACT c ON c.C_CONTRACT = oc.C_CONTRACT INNER JOIN D_GENERAL_CONTRACT gc ON gc.C_GENERAL_CONTRACT = c.C_GENERAL_CONTRACT WHERE gc.C_GENERAL_CONTRACTOR = @C_GENERAL_CONTRACTOR) ORDER BY o.CODE">
                <SelectParameters><asp:SessionParameter Name="C_GENERAL_CONTRACTOR" SessionField="SessionGenContractors" Type="Int32" DefaultValue="0" /></SelectParameters>
            </asp:SqlDataSource>
            <asp:SqlDataSource ID="DSObjectContractors" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT o.C_OBJECT, o.CODE, o.N_OBJECT, r.N_ROAD, g.N_REGION, o.BEGKM, o.ENDKM, t.N_TYPE_OBJECT FROM D_OBJECT o INNER JOIN D_ROAD r ON r.C_ROAD = o.C_ROAD INNER JOIN S_REGION g ON g.C_REGION = o.C_REGION INNER JOIN S_TYPE_OBJECT t ON t.C_TYPE_OBJECT = o.C_TYPE_OBJECT WHERE o.C_OBJECT IN (SELECT oc.C_OBJECT FROM D_OBJECT_CONTRACT oc INNER JOIN D_CONTRACT c ON c.C_CONTRACT = oc.C_CONTRACT WHERE c.C_CONTRACTOR = @C_CONTRACTOR) ORDER BY o.CODE">
                <SelectParameters><asp:SessionParameter Name="C_CONTRACTOR" SessionField="SessionContractors" Type="Int32" DefaultValue="0" /></SelectParameters>
            </asp:SqlDataSource>
            <dx:ASPxLabel ID="Label_Status" runat="server" />
            <uc:PageSizer ID="PageSizer1" runat="server" />
            <dx:ASPxGridView ID="gridObjects" runat="server" DataSourceID="DSObjects" KeyFieldName="C_OBJECT" AutoGenerateColumns="False">
                <Columns>
                    <dx:GridViewDataTextColumn FieldName="CODE" Caption="Код объекта" VisibleIndex="0" />
                    <dx:GridViewDataTextColumn FieldName="N_OBJECT" Caption="Объект" VisibleIndex="1" />
                    <dx:GridViewDataTextColumn FieldName="N_TYPE_OBJECT" Caption="Тип" VisibleIndex="2" />
                    <dx:GridViewDataTextColumn FieldName="N_ROAD" Caption="Дорога" VisibleIndex="3" />
                    <dx:GridViewDataTextColumn FieldName="N_REGION" Caption="Район" VisibleIndex="4" />
                    <dx:GridViewDataTextColumn FieldName="BEGKM" Caption="Начало, км" VisibleIndex="5" />
                    <dx:GridViewDataTextColumn FieldName="ENDKM" Caption="Конец, км" VisibleIndex="6" />
                </Columns>
            </dx:ASPxGridView>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
