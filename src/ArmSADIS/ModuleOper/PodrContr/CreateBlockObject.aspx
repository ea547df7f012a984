<%@ Page Title="Блоки контрактов" Language="C#" MasterPageFile="~/SiteOper.Master" AutoEventWireup="true" CodeBehind="CreateBlockObject.aspx.cs" Inherits="ArmWeb.ModuleOper.PodrContr.CreateBlockObject" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxRoundPanel ID="Panel_Info" runat="server" HeaderText="Формирование блоков контрактов">
        <PanelCollection>
            <dx:PanelContent ID="PanelContent1" runat="server">
                <dx:ASPxButton ID="Button_ExportToXLS" runat="server" Text="Экспорт в Excel" OnClick="Button_ExportToXLS_Click" />
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxRoundPanel>
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:EntityDataSource ID="DSBlockObject" runat="server" ConnectionString="name=ArmActiveEntities" DefaultContainerName="ArmActiveEntities"
                EntitySetName="D_CONTRACT" EnableUpdate="true" OrderBy="it.N_CONTRACT" />
            <asp:EntityDataSource ID="DSPodr" runat="server" ConnectionString="name=ArmActiveEntities" DefaultContainerName="ArmActiveEntities"
                EntitySetName="D_CONTRACTOR" OrderBy="it.N_CONTRACTOR" />
            <asp:SqlDataSource ID="DSGenContract" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT C_GENERAL_CONTRACT, N_GENERAL_CONTRACT FROM D_GENERAL_CONTRACT ORDER BY N_GENERAL_CONTRACT" />
            <asp:SqlDataSource ID="DSObjects" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT OC.C_OBJECT_CONTRACT, O.C_OBJECT, O.CODE, O.N_OBJECT, R.N_REGION, O.BEGKM, O.ENDKM, O.LENGTH FROM D_OBJECT_CONTRACT OC JOIN D_OBJECT O ON O.C_OBJECT = OC.C_OBJECT LEFT JOIN S_REGION R ON R.C_REGION = O.C_REGION WHERE OC.C_CONTRACT = @C_CONTRACT ORDER BY O.CODE">
                <SelectParameters><asp:SessionParameter Name="C_CONTRACT" SessionField="ContractID" Type="Int32" DefaultValue="-1" /></SelectParameters>
            </asp:SqlDataSource>
            <asp:SqlDataSource ID="DSDeflator" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT C_DEFLATOR, YEAR, DEFLATOR FROM D_DEFLATOR WHERE C_CONTRACT = @C_CONTRACT ORDER BY YEAR">
                <SelectParameters><asp:SessionParameter Name="C_CONTRACT" SessionField="ContractID" Type="Int32" DefaultValue="-1" /></SelectParameters>
            </asp:SqlDataSource>
            <asp:SqlDataSource ID="DSNotUsedObjects" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT O.C_OBJECT, O.CODE, O.N_OBJECT, O.C_REGION, O.C_TYPE_OBJECT, O.BEGKM, O.ENDKM, O.LENGTH FROM D_OBJECT O WHERE NOT EXISTS (SELECT 1 FROM D_OBJECT_CONTRACT OC WHERE OC.C_OBJECT = O.C_OBJECT) ORDER BY O.CODE" />
            <asp:EntityDataSource ID="DSTypeObject" runat="server" ConnectionString="name=ArmActiveEntities" DefaultContainerName="ArmActiveEntities"
                EntitySetName="S_TYPE_OBJECT" OrderBy="it.C_TYPE_OBJECT" />
            <asp:EntityDataSource ID="DSRegion" runat="server" ConnectionString="name=ArmActiveEntities" DefaultContainerName="ArmActiveEntities"
                EntitySetName="S_REGION" OrderBy="it.N_REGION" />
            <dx:ASPxRadioButtonList ID="RadioButton_Objects" runat="server" SelectedIndex="0">
                <Items>
                    <dx:ListEditItem Text="Контракты (блоки)" Value="0" />
                    <dx:ListEditItem Text="Нераспределенные объекты" Value="1" />
                </Items>
            </dx:ASPxRadioButtonList>
            <dx:ASPxGridView ID="gridBlockObjects" runat="server" DataSourceID="DSBlockObject" KeyFieldName="C_CONTRACT" AutoGenerateColumns="False"
                Caption="Контракты (блоки)" OnDetailRowExpandedChanged="gridBlockObjects_DetailRowExpandedChanged">
                <Columns>
                    <dx:GridViewCommandColumn VisibleIndex="0">
                        <EditButton Visible="true" Text="Изменить" />
                    </dx:GridViewCommandColumn>
                    <dx:GridViewDataComboBoxColumn FieldName="C_GENERAL_CONTRACT" Caption="Генеральный контракт" VisibleIndex="1" ReadOnly="true">
                        <PropertiesComboBox DataSourceID="DSGenContract" ValueField="C_GENERAL_CONTRACT" TextField="N_GENERAL_CONTRACT" ValueType="System.Int32" />
                    </dx:GridViewDataComboBoxColumn>
                    <dx:GridViewDataComboBoxColumn FieldName="C_CONTRACTOR" Caption="Подрядчик" VisibleIndex="2" ReadOnly="true">
                        <PropertiesComboBox DataSourceID="DSPodr" ValueField="C_CONTRACTOR" TextField="N_CONTRACTOR" ValueType="System.Int32" />
                    </dx:GridViewDataComboBoxColumn>
                    <dx:GridViewDataTextColumn FieldName="N_CONTRACT" Caption="Контракт" VisibleIndex="3" />
                    <dx:GridViewDataTextColumn FieldName="N_BLOCK" Caption="Блок" VisibleIndex="4" />
                    <dx:GridViewDataTextColumn FieldName="DEFLATOR" Caption="Дефлятор" VisibleIndex="5" />
                </Columns>
                <SettingsDetail ShowDetailRow="true" AllowOnlyOneMasterRowExpanded="true" />
                <Templates>
                    <DetailRow>
                        Объект: <dx:ASPxComboBox ID="ComboBox_NotUsedObjects" runat="server" DataSourceID="DSNotUsedObjects" ValueField="C_OBJECT" TextField="N_OBJECT" ValueType="System.Int32" />
                        <dx:ASPxButton ID="Button_AddObject" runat="server" Text="Добавить объект в контракт" OnClick="Button_AddObject_Click" />
                        <dx:ASPxGridView ID="gridContractObjects" runat="server" DataSourceID="DSObjects" KeyFieldName="C_OBJECT_CONTRACT" AutoGenerateColumns="False" Caption="Объекты контракта">
                            <Columns>
                                <dx:GridViewDataTextColumn FieldName="CODE" Caption="Шифр" />
                                <dx:GridViewDataTextColumn FieldName="N_OBJECT" Caption="Объект" />
                                <dx:GridViewDataTextColumn FieldName="N_REGION" Caption="Район" />
                                <dx:GridViewDataTextColumn FieldName="LENGTH" Caption="Протяженность" />
                                <dx:GridViewDataTextColumn FieldName="C_OBJECT_CONTRACT" Caption="">
                                    <DataItemTemplate>
                                        <dx:ASPxButton ID="btnDeleteObject" runat="server" Text="Удалить из контракта" OnClick="btnDeleteObjectClick" />
                                    </DataItemTemplate>
                                </dx:GridViewDataTextColumn>
                            </Columns>
                        </dx:ASPxGridView>
                        <dx:ASPxGridView ID="gridDeflator" runat="server" DataSourceID="DSDeflator" KeyFieldName="C_DEFLATOR" AutoGenerateColumns="False" Caption="Дефляторы">
                            <Columns>
                                <dx:GridViewDataTextColumn FieldName="YEAR" Caption="Год" />
                                <dx:GridViewDataTextColumn FieldName="DEFLATOR" Caption="Дефлятор" />
                            </Columns>
                        </dx:ASPxGridView>
                    </DetailRow>
                </Templates>
            </dx:ASPxGridView>
            <dx:ASPxGridView ID="gridNotUsedObjects" runat="server" DataSourceID="DSNotUsedObjects" KeyFieldName="C_OBJECT" AutoGenerateColumns="False" Caption="Нераспределенные объекты">
                <Columns>
                    <dx:GridViewDataTextColumn FieldName="CODE" Caption="Шифр" />
                    <dx:GridViewDataTextColumn FieldName="N_OBJECT" Caption="Объект" />
                    <dx:GridViewDataComboBoxColumn FieldName="C_TYPE_OBJECT" Caption="Тип">
                        <PropertiesComboBox DataSourceID="DSTypeObject" ValueField="C_TYPE_OBJECT" TextField="N_TYPE_OBJECT" ValueType="System.Int32" />
                    </dx:GridViewDataComboBoxColumn>
                    <dx:GridViewDataComboBoxColumn FieldName="C_REGION" Caption="Район">
                        <PropertiesComboBox DataSourceID="DSRegion" ValueField="C_REGION" TextField="N_REGION" ValueType="System.Int32" />
                    </dx:GridViewDataComboBoxColumn>
                    <dx:GridViewDataTextColumn FieldName="BEGKM" Caption="Начало, км" />
                    <dx:GridViewDataTextColumn FieldName="ENDKM" Caption="Конец, км" />
                </Columns>
            </dx:ASPxGridView>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1">
        <ProgressTemplate>Загрузка...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
