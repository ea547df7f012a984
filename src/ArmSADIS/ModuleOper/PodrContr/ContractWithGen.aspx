<%@ Page Title="Контракты" Language="C#" MasterPageFile="~/SiteOper.Master" AutoEventWireup="true" CodeBehind="ContractWithGen.aspx.cs" Inherits="ArmSADIS.ModuleOper.PodrContr.ContractWithGen" %>
<%@ Register Src="~/UserControls/PageSizer.ascx" TagPrefix="uc" TagName="PageSizer" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxRoundPanel ID="Panel_Info" runat="server" HeaderText="Генеральные контракты и контракты подрядчиков">
        <PanelCollection>
            <dx:PanelContent ID="PanelContent1" runat="server">
                <dx:ASPxButton ID="Button_ExportToXLS" runat="server" Text="Экспорт в Excel" OnClick="Button_ExportToXLS_Click" />
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxRoundPanel>
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:EntityDataSource ID="DSGenPodr" runat="server" ConnectionString="name=ArmActiveEntities" DefaultContainerName="ArmActiveEntities"
        EntitySetName="D_GENERAL_CONTRACTOR" OrderBy="it.N_GENERAL_CONTRACTOR" />
    <asp:EntityDataSource ID="DSMonth" runat="server" ConnectionString="name=ArmActiveEntities" DefaultContainerName="ArmActiveEntities"
        EntitySetName="D_MONTH" OrderBy="it.C_MONTH" />
    <asp:EntityDataSource ID="DSTypeContract" runat="server" ConnectionString="name=ArmActiveEntities" DefaultContainerName="ArmActiveEntities"
        EntitySetName="S_TYPE_CONTRACT" OrderBy="it.C_TYPE_CONTRACT" />
    <asp:EntityDataSource ID="DSGenContr" runat="server" ConnectionString="name=ArmActiveEntities" DefaultContainerName="ArmActiveEntities"
        EntitySetName="D_GENERAL_CONTRACT" EnableInsert="true" EnableUpdate="true" EnableDelete="true" OrderBy="it.N_GENERAL_CONTRACT" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <uc:PageSizer ID="PageSizer1" runat="server" />
            <dx:ASPxGridView ID="gridGenContract" runat="server" DataSourceID="DSGenContr" KeyFieldName="C_GENERAL_CONTRACT" AutoGenerateColumns="False"
                OnDetailRowExpandedChanged="gridGenContract_DetailRowExpandedChanged">
                <Columns>
                    <dx:GridViewCommandColumn VisibleIndex="0">
                        <EditButton Visible="true" Text="Изменить" />
                        <NewButton Visible="true" Text="Добавить" />
                        <DeleteButton Visible="true" Text="Удалить" />
                    </dx:GridViewCommandColumn>
                    <dx:GridViewDataTextColumn FieldName="N_GENERAL_CONTRACT" Caption="Генеральный контракт" VisibleIndex="1" />
                    <dx:GridViewDataTextColumn FieldName="NUMBER" Caption="Номер" VisibleIndex="2" />
                    <dx:GridViewDataDateColumn FieldName="DATE_BEGIN" Caption="Дата" VisibleIndex="3" />
                    <dx:GridViewDataComboBoxColumn FieldName="C_GENERAL_CONTRACTOR" Caption="Генподрядчик" VisibleIndex="4">
                        <PropertiesComboBox DataSourceID="DSGenPodr" ValueField="C_GENERAL_CONTRACTOR" TextField="N_GENERAL_CONTRACTOR" ValueType="System.Int32" />
                    </dx:GridViewDataComboBoxColumn>
                    <dx:GridViewDataComboBoxColumn FieldName="C_TYPE_CONTRACT" Caption="Тип контракта" VisibleIndex="5">
                        <PropertiesComboBox DataSourceID="DSTypeContract" ValueField="C_TYPE_CONTRACT" TextField="N_TYPE_CONTRACT" ValueType="System.Int32" />
                    </dx:GridViewDataComboBoxColumn>
                    <dx:GridViewDataComboBoxColumn FieldName="C_MONTH_BEGIN" Caption="Месяц начала" VisibleIndex="6">
                        <PropertiesComboBox DataSourceID="DSMonth" ValueField="C_MONTH" TextField="N_MONTH" ValueType="System.Int32" />
                    </dx:GridViewDataComboBoxColumn>
                    <dx:GridViewDataComboBoxColumn FieldName="C_MONTH_END" Caption="Месяц окончания" VisibleIndex="7">
                        <PropertiesComboBox DataSourceID="DSMonth" ValueField="C_MONTH" TextField="N_MONTH" ValueType="System.Int32" />
                    </dx:GridViewDataComboBoxColumn>
                </Columns>
                <SettingsDetail ShowDetailRow="true" AllowOnlyOneMasterRowExpanded="true" />
                <SettingsBehavior ConfirmDelete="true" />
                <Templates>
                    <DetailRow>
                        <asp:SqlDataSource ID="dsContractors" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                            SelectCommand="SELECT C_CONTRACTOR, N_CONTRACTOR FROM D_CONTRACTOR ORDER BY N_CONTRACTOR" />
                        <asp:SqlDataSource ID="dsPodr" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                            SelectCommand="SELECT C.C_CONTRACT, C.C_CONTRACTOR, P.N_CONTRACTOR, C.N_CONTRACT, C.N_BLOCK FROM D_CONTRACT C JOIN D_CONTRACTOR P ON P.C_CONTRACTOR = C.C_CONTRACTOR WHERE C.C_GENERAL_CONTRACT = @C_GENERAL_CONTRACT ORDER BY P.N_CONTRACTOR">
                            <SelectParameters><asp:SessionParameter Name="C_GENERAL_CONTRACT" SessionField="GenContrID" Type="Int32" DefaultValue="-1" /></SelectParameters>
                        </asp:SqlDataSource>
                        Подрядчик: <dx:ASPxComboBox ID="ComboBox_Podr" runat="server" DataSourceID="dsContractors" ValueField="C_CONTRACTOR" TextField="N_CONTRACTOR" ValueType="System.Int32" />
                        <dx:ASPxButton ID="Button_AddPodr" runat="server" Text="Добавить подрядчика" OnClick="Button_AddPodr_Click" />
                        <dx:ASPxButton ID="Button_DelPodr" runat="server" Text="Удалить подрядчика" OnClick="Button_DelPodr_Click" />
                        <dx:ASPxGridView ID="gridPodr" runat="server" DataSourceID="dsPodr" KeyFieldName="C_CONTRACT" AutoGenerateColumns="False" Caption="Подрядчики"
                            OnDetailRowExpandedChanged="gridPodr_DetailRowExpandedChanged">
                            <Columns>
                                <dx:GridViewDataTextColumn FieldName="N_CONTRACTOR" Caption="Подрядчик" />
                                <dx:GridViewDataTextColumn FieldName="N_CONTRACT" Caption="Контракт" />
                                <dx:GridViewDataTextColumn FieldName="N_BLOCK" Caption="Блок" />
                            </Columns>
                            <SettingsBehavior AllowFocusedRow="true" />
                            <SettingsDetail ShowDetailRow="true" AllowOnlyOneMasterRowExpanded="true" />
                            <Templates>
                                <DetailRow>
                                    <asp:SqlDataSource ID="dsRoads" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                                        SelectCommand="SELECT -1 AS C_ROAD, N'(Все дороги)' AS N_ROAD UNION ALL SELECT C_ROAD, N_ROAD FROM D_ROAD" />
                                    <asp:SqlDataSource ID="dsFreeObjects" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                                        SelectCommand="SELECT O.C_OBJECT AS C_OBJECT, O.N_OBJECT AS N_OBJECT, O.C_TYPE_OBJECT FROM D_OBJECT O WHERE (@C_ROAD = -1 OR O.C_ROAD = @C_ROAD) AND (@C_TYPE_OBJECT = -1 OR O.C_TYPE_OBJECT = @C_TYPE_OBJECT) AND NOT EXISTS (SELECT 1 FROM D_OBJECT_CONTRACT OC WHERE OC.C_OBJECT = O.C_OBJECT)
                                            UNION ALL SELECT V.C_VIRTUAL_OBJECT, V.N_VIRTUAL_OBJECT, -1 FROM D_VIRTUAL_OBJECT V WHERE NOT EXISTS (SELECT 1 FROM D_VIRTUAL_OBJECT_CONTRACT VC JOIN D_CONTRACT C ON C.C_CONTRACT = VC.C_CONTRACT WHERE VC.C_VIRTUAL_OBJECT = V.C_VIRTUAL_OBJECT AND C.C_GENERAL_CONTRACT = @C_GENERAL_CONTRACT AND C.C_CONTRACTOR = @C_CONTRACTOR)">
                                        <SelectParameters>
                                            <asp:ControlParameter Name="C_ROAD" ControlID="ComboBox_Roads" PropertyName="Value" Type="Int32" DefaultValue="-1" />
                                            <asp:SessionParameter Name="C_TYPE_OBJECT" SessionField="TypeObjectId" Type="Int32" DefaultValue="-1" />
                                            <asp:SessionParameter Name="C_GENERAL_CONTRACT" SessionField="GenContrID" Type="Int32" DefaultValue="-1" />
                                            <asp:SessionParameter Name="C_CONTRACTOR" SessionField="ContractorID" Type="Int32" DefaultValue="-1" />
                                        </SelectParameters>
                                    </asp:SqlDataSource>
                                    <asp:SqlDataSource ID="dsPodrObjects" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                                        SelectCommand="SELECT 'O' + CAST(OC.C_OBJECT_CONTRACT AS varchar(20)) AS ROW_KEY, OC.C_OBJECT_CONTRACT, O.C_TYPE_OBJECT, O.CODE, O.N_OBJECT FROM D_OBJECT_CONTRACT OC JOIN D_CONTRACT C ON C.C_CONTRACT = OC.C_CONTRACT JOIN D_OBJECT O ON O.C_OBJECT = OC.C_OBJECT WHERE C.C_GENERAL_CONTRACT = @C_GENERAL_CONTRACT AND C.C_CONTRACTOR = @C_CONTRACTOR
                                            UNION ALL SELECT 'V' + CAST(VC.C_VIRTUAL_OBJECT_CONTRACT AS varchar(20)), VC.C_VIRTUAL_OBJECT_CONTRACT, -1, V.CODE_VIRTUAL_OBJECT, V.N_VIRTUAL_OBJECT FROM D_VIRTUAL_OBJECT_CONTRACT VC JOIN D_CONTRACT C ON C.C_CONTRACT = VC.C_CONTRACT JOIN D_VIRTUAL_OBJECT V ON V.C_VIRTUAL_OBJECT = VC.C_VIRTUAL_OBJECT WHERE C.C_GENERAL_CONTRACT = @C_GENERAL_CONTRACT AND C.C_CONTRACTOR = @C_CONTRACTOR"
                                        DeleteCommand="DELETE FROM D_OBJECT_CONTRACT WHERE 'O' + CAST(C_OBJECT_CONTRACT AS varchar(20)) = @ROW_KEY">
                                        <SelectParameters>
                                            <asp:SessionParameter Name="C_GENERAL_CONTRACT" SessionField="GenContrID" Type="Int32" DefaultValue="-1" />
                                            <asp:SessionParameter Name="C_CONTRACTOR" SessionField="ContractorID" Type="Int32" DefaultValue="-1" />
                                        </SelectParameters>
                                        <DeleteParameters><asp:Parameter Name="ROW_KEY" Type="String" /></DeleteParameters>
                                    </asp:SqlDataSource>
                                    Дорога: <dx:ASPxComboBox ID="ComboBox_Roads" runat="server" DataSourceID="dsRoads" ValueField="C_ROAD" TextField="N_ROAD" ValueType="System.Int32" SelectedIndex="0" />
                                    <dx:ASPxButton ID="Button_UpdateObjects" runat="server" Text="Обновить список" OnClick="Button_UpdateObjects_Click" />
                                    <dx:ASPxListBox ID="ListBox_Objects" runat="server" DataSourceID="dsFreeObjects" ValueField="C_OBJECT" TextField="N_OBJECT" ValueType="System.Int32" SelectionMode="CheckColumn" />
                                    <dx:ASPxButton ID="Button_AddObject" runat="server" Text="Добавить выбранные объекты" OnClick="Button_AddObject_Click" />
                                    <dx:ASPxButton ID="Button_AddAllObject" runat="server" Text="Добавить все объекты" OnClick="Button_AddAllObject_Click" />
                                    <dx:ASPxGridView ID="gridPodrObject" runat="server" DataSourceID="dsPodrObjects" KeyFieldName="ROW_KEY" AutoGenerateColumns="False" Caption="Объекты контракта"
                                        OnRowDeleting="gridPodrObject_RowDeleting">
                                        <Columns>
                                            <dx:GridViewCommandColumn>
                                                <DeleteButton Visible="true" Text="Удалить" />
                                            </dx:GridViewCommandColumn>
                                            <dx:GridViewDataTextColumn FieldName="CODE" Caption="Шифр" />
                                            <dx:GridViewDataTextColumn FieldName="N_OBJECT" Caption="Объект" />
                                            <dx:GridViewDataTextColumn FieldName="C_TYPE_OBJECT" Visible="false" />
                                            <dx:GridViewDataTextColumn FieldName="C_OBJECT_CONTRACT" Visible="false" />
                                        </Columns>
                                    </dx:ASPxGridView>
                                </DetailRow>
                            </Templates>
                        </dx:ASPxGridView>
                    </DetailRow>
                </Templates>
            </dx:ASPxGridView>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
