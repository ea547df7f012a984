<%@ Page Title="Кураторы" Language="C#" MasterPageFile="~/Site.Admin.Master" AutoEventWireup="true" CodeBehind="SpravKurator.aspx.cs" Inherits="ArmSADIS.ModuleAdmin.Sprav.SpravKurator" %>
<%@ Register Src="~/UserControls/PageSizer.ascx" TagPrefix="uc" TagName="PageSizer" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <dx:ASPxRoundPanel ID="Panel_Info" runat="server" HeaderText="Справочник кураторов">
        <PanelCollection>
            <dx:PanelContent ID="PanelContent1" runat="server">
                <dx:ASPxButton ID="Button_ExportToXLS" runat="server" Text="Экспорт в Excel" OnClick="ButtonExportToXlsClick" />
                <dx:ASPxButton runat="server" Text="Экспорт в PDF" OnClick="ButtonExportToPdfClick" />
                <dx:ASPxButton runat="server" Text="Экспорт в RTF" OnClick="ButtonExportToRtfClick" />
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxRoundPanel>
    <asp:SqlDataSource ID="DsAccount" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaDBConnectionString %>"
        SelectCommand="SELECT C_USER, LOGIN, DISPLAY_NAME, ENABLED, N'' AS PASSWORD FROM D_USER WHERE C_ROLE = 4 ORDER BY LOGIN"
        InsertCommand="INSERT INTO D_USER (LOGIN, DISPLAY_NAME, ENABLED, C_ROLE, PWD) VALUES (@LOGIN, @DISPLAY_NAME, @ENABLED, 4, @PWD)"
        UpdateCommand="UPDATE D_USER SET LOGIN = @LOGIN, DISPLAY_NAME = @DISPLAY_NAME, ENABLED = @ENABLED, PWD = @PWD WHERE C_USER = @C_USER"
        DeleteCommand="DELETE FROM D_USER WHERE C_USER = @C_USER">
        <InsertParameters>
            <asp:Parameter Name="LOGIN" Type="String" />
            <asp:Parameter Name="DISPLAY_NAME" Type="String" />
            <asp:Parameter Name="ENABLED" Type="Int32" />
            <asp:Parameter Name="PWD" DbType="Guid" />
        </InsertParameters>
        <UpdateParameters>
            <asp:Parameter Name="LOGIN" Type="String" />
            <asp:Parameter Name="DISPLAY_NAME" Type="String" />
            <asp:Parameter Name="ENABLED" Type="Int32" />
            <asp:Parameter Name="PWD" DbType="Guid" />
            <asp:Parameter Name="C_USER" Type="Int32" />
        </UpdateParameters>
        <DeleteParameters>
            <asp:Parameter Name="C_USER" Type="Int32" />
        </DeleteParameters>
    </asp:SqlDataSource>
    <asp:ObjectDataSource ID="dsAvailableContract" runat="server" TypeName="ArmSADIS.Classes.HighLevel.ExistObject" SelectMethod="GetExistObjects" />
    <asp:ObjectDataSource ID="dsExistContract" runat="server" TypeName="ArmSADIS.Classes.HighLevel.KuratorObject" SelectMethod="GetKuratorObjects">
        <SelectParameters>
            <asp:SessionParameter Name="userIndex" SessionField="tvUserIndex" Type="Int32" DefaultValue="0" />
        </SelectParameters>
    </asp:ObjectDataSource>
    <asp:UpdatePanel ID="upMain" runat="server">
        <ContentTemplate>
            <asp:PlaceHolder ID="phTallaza" runat="server" />
            <dx:ASPxPopupControl ID="pcDeleteContract" runat="server" ClientInstanceName="pcDeleteContract" HeaderText="Подтверждение" Modal="true">
                <ContentCollection>
                    <dx:PopupControlContentControl ID="PopupControlContentControl2" runat="server">
                        <dx:ASPxLabel ID="ASPxLabel9" runat="server" Text="Снять выбранные объекты с куратора?" /><br />
                        <dx:ASPxButton ID="btnConfirmAccept" runat="server" Text="Да" OnClick="DeleteLinkObjectOnClick" />
                        <dx:ASPxButton ID="btnConfirmCancel" runat="server" Text="Отмена" AutoPostBack="false">
                            <ClientSideEvents Click="function(s, e) { pcDeleteContract.Hide(); }" />
                        </dx:ASPxButton>
                    </dx:PopupControlContentControl>
                </ContentCollection>
            </dx:ASPxPopupControl>
            <uc:PageSizer ID="PageSizer1" runat="server" />
            <dx:ASPxGridView ID="GridAccount" runat="server" DataSourceID="DsAccount" KeyFieldName="C_USER" AutoGenerateColumns="False"
                OnRowInserting="GridAccountRowInserting" OnRowUpdating="GridAccountOnRowUpdating" OnDetailRowExpandedChanged="GridUserDetailRowExpandedChanged">
                <SettingsDetail ShowDetailRow="true" />
                <Columns>
                    <dx:GridViewCommandColumn VisibleIndex="0">
                        <EditButton Visible="true" Text="Изменить" />
                        <NewButton Visible="true" Text="Добавить" />
                        <CustomButtons>
                            <dx:GridViewCommandColumnCustomButton ID="del" Text="Удалить доступ" />
                        </CustomButtons>
                    </dx:GridViewCommandColumn>
                    <dx:GridViewDataTextColumn FieldName="C_USER" Caption="Код" VisibleIndex="1" />
                    <dx:GridViewDataTextColumn FieldName="LOGIN" Caption="Логин" VisibleIndex="2" />
                    <dx:GridViewDataTextColumn FieldName="DISPLAY_NAME" Caption="Имя" VisibleIndex="3" />
                    <dx:GridViewDataCheckColumn FieldName="ENABLED" Caption="Доступ" VisibleIndex="4">
                        <PropertiesCheckEdit ValueType="System.Int32" ValueChecked="1" ValueUnchecked="0" />
                    </dx:GridViewDataCheckColumn>
                    <dx:GridViewDataTextColumn FieldName="PASSWORD" Caption="Пароль" Visible="false">
                        <PropertiesTextEdit Password="true" />
                        <EditFormSettings Visible="True" />
                    </dx:GridViewDataTextColumn>
                </Columns>
                <Templates>
                    <DetailRow>
                        Объекты куратора:
                        <dx:ASPxGridView ID="gridKuratorObjects" runat="server" DataSourceID="dsExistContract" KeyFieldName="ObjectGuid" AutoGenerateColumns="False">
                            <SettingsBehavior AllowMultiSelection="true" />
                            <Columns>
                                <dx:GridViewCommandColumn ShowSelectCheckbox="true" VisibleIndex="0" />
                                <dx:GridViewDataTextColumn FieldName="Code" Caption="Код" VisibleIndex="1" />
                                <dx:GridViewDataTextColumn FieldName="ObjectName" Caption="Объект" VisibleIndex="2" />
                                <dx:GridViewDataTextColumn FieldName="ContractorName" Caption="Подрядчик" VisibleIndex="3" />
                                <dx:GridViewDataTextColumn FieldName="GeneralContractName" Caption="Контракт" VisibleIndex="4" />
                            </Columns>
                        </dx:ASPxGridView>
                        <dx:ASPxButton runat="server" Text="Снять с куратора" AutoPostBack="false">
                            <ClientSideEvents Click="function(s, e) { pcDeleteContract.Show(); }" />
                        </dx:ASPxButton>
                        Свободные объекты:
                        <dx:ASPxGridView ID="gridExistObjects" runat="server" DataSourceID="dsAvailableContract" KeyFieldName="ObjectGuid" AutoGenerateColumns="False">
                            <SettingsBehavior AllowMultiSelection="true" />
                            <Columns>
                                <dx:GridViewCommandColumn ShowSelectCheckbox="true" VisibleIndex="0" />
                                <dx:GridViewDataTextColumn FieldName="Code" Caption="Код" VisibleIndex="1" />
                                <dx:GridViewDataTextColumn FieldName="ObjectName" Caption="Объект" VisibleIndex="2" />
                                <dx:GridViewDataTextColumn FieldName="ContractorName" Caption="Подрядчик" VisibleIndex="3" />
                                <dx:GridViewDataTextColumn FieldName="GeneralContractName" Caption="Контракт" VisibleIndex="4" />
                            </Columns>
                        </dx:ASPxGridView>
                        <dx:ASPxButton runat="server" Text="Закрепить за куратором" OnClick="AddLinkObjectsOnClick" />
                    </DetailRow>
                </Templates>
            </dx:ASPxGridView>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
