<%@ Page Title="Пользователи" Language="C#" MasterPageFile="~/Site.Admin.Master" AutoEventWireup="true" CodeBehind="SpravUser.aspx.cs" Inherits="ArmSADIS.ModuleAdmin.Sprav.SpravUser" %>
<%@ Register Src="~/UserControls/PageSizer.ascx" TagPrefix="uc" TagName="PageSizer" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <dx:ASPxRoundPanel ID="Panel_Info" runat="server" HeaderText="Справочник пользователей (подрядчиков)">
        <PanelCollection>
            <dx:PanelContent ID="PanelContent1" runat="server">
                <dx:ASPxButton ID="Button_ExportToXLS" runat="server" Text="Экспорт в Excel" OnClick="ButtonExportToXlsClick" />
                <dx:ASPxButton runat="server" Text="Экспорт в PDF" OnClick="ButtonExportToPdfClick" />
                <dx:ASPxButton runat="server" Text="Экспорт в RTF" OnClick="ButtonExportToRtfClick" />
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxRoundPanel>
    <dx:ASPxRoundPanel ID="ASPxRoundPanel3" runat="server" HeaderText="Учетные записи подрядчиков">
        <PanelCollection>
            <dx:PanelContent ID="PanelContent3" runat="server">
                <dx:ASPxButton ID="ASPxButton1" runat="server" Text="Создать пользователей для всех подрядчиков" AutoPostBack="false">
                    <ClientSideEvents Click="function(s, e) { pcWarning.Show(); }" />
                </dx:ASPxButton>
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxRoundPanel>
    <dx:ASPxPopupControl ID="pcWarning" runat="server" ClientInstanceName="pcWarning" HeaderText="Внимание" Modal="true">
        <ContentCollection>
            <dx:PopupControlContentControl ID="pcWarningContentControl" runat="server">
                <img id="Img2" runat="server" visible="false" alt="" />
                <img id="Img1" runat="server" visible="false" alt="" />
                Для каждого подрядчика без учетной записи будет создан пользователь с новым паролем. Продолжить?<br />
                <dx:ASPxButton ID="mGeneratePasswordsForAll" runat="server" Text="Создать" OnClick="mGeneratePasswordsForAllClick" />
                <dx:ASPxButton ID="mGeneratePasswordsForAllCancel" runat="server" Text="Отмена" AutoPostBack="false">
                    <ClientSideEvents Click="function(s, e) { pcWarning.Hide(); }" />
                </dx:ASPxButton>
            </dx:PopupControlContentControl>
        </ContentCollection>
    </dx:ASPxPopupControl>
    <asp:SqlDataSource ID="DsAccount" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaDBConnectionString %>"
        SelectCommand="SELECT C_USER, LOGIN, DISPLAY_NAME, ENABLED, N'' AS PASSWORD FROM D_USER WHERE C_ROLE = 3 ORDER BY LOGIN"
        InsertCommand="INSERT INTO D_USER (LOGIN, DISPLAY_NAME, ENABLED, C_ROLE, PWD) VALUES (@LOGIN, @DISPLAY_NAME, @ENABLED, 3, @PWD)"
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
    <asp:ObjectDataSource ID="dsAvailableContractor" runat="server" TypeName="ArmSADIS.Classes.HighLevel.AvailableContractor" SelectMethod="GetAvailableContractors">
        <SelectParameters>
            <asp:SessionParameter Name="userIndex" SessionField="tvUserIndex" Type="Int32" DefaultValue="0" />
        </SelectParameters>
    </asp:ObjectDataSource>
    <asp:ObjectDataSource ID="dsExistContractor" runat="server" TypeName="ArmSADIS.Classes.HighLevel.ExistContractor" SelectMethod="GetExistContractors">
        <SelectParameters>
            <asp:SessionParameter Name="userIndex" SessionField="tvUserIndex" Type="Int32" DefaultValue="0" />
        </SelectParameters>
    </asp:ObjectDataSource>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:PlaceHolder ID="phTitul" runat="server" />
            <dx:ASPxPopupControl ID="pcDeletePodryadchik" runat="server" ClientInstanceName="pcDeletePodryadchik" HeaderText="Подтверждение" Modal="true">
                <ContentCollection>
                    <dx:PopupControlContentControl ID="PopupControlContentControl2" runat="server">
                        <dx:ASPxLabel ID="ASPxLabel9" runat="server" Text="Отвязать подрядчика от пользователя?" /><br />
                        <dx:ASPxButton ID="btnConfirmAccept" runat="server" Text="Да" OnClick="pcDeletePodryadchikConfirmAcceptOnClick" />
                        <dx:ASPxButton ID="btnConfirmCancel" runat="server" Text="Отмена" AutoPostBack="false">
                            <ClientSideEvents Click="function(s, e) { pcDeletePodryadchik.Hide(); }" />
                        </dx:ASPxButton>
                    </dx:PopupControlContentControl>
                </ContentCollection>
            </dx:ASPxPopupControl>
            <uc:PageSizer ID="PageSizer1" runat="server" />
            <dx:ASPxGridViewExporter ID="gridExport" runat="server" GridViewID="GridAccount" />
            <dx:ASPxGridView ID="GridAccount" runat="server" DataSourceID="DsAccount" KeyFieldName="C_USER" AutoGenerateColumns="False"
                OnRowInserting="GridAccountRowInserting" OnRowUpdating="GridAccountOnRowUpdating" OnDetailRowExpandedChanged="GridAccountExpandedChanged">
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
                        Подрядчик пользователя:
                        <dx:ASPxGridView ID="gvExistContractors" runat="server" DataSourceID="dsExistContractor" KeyFieldName="Index" AutoGenerateColumns="False">
                            <SettingsBehavior AllowFocusedRow="true" />
                            <Columns>
                                <dx:GridViewDataTextColumn FieldName="ContractorName" Caption="Подрядчик" VisibleIndex="0" />
                            </Columns>
                        </dx:ASPxGridView>
                        <dx:ASPxButton runat="server" Text="Отвязать" OnClick="DeleteLinkOnClick" />
                        <dx:ASPxComboBox ID="cbAvailableContractor" runat="server" DataSourceID="dsAvailableContractor" TextField="ContractorName" ValueField="Index" ValueType="System.Int32">
                            <Columns>
                                <dx:ListBoxColumn FieldName="ContractorName" />
                                <dx:ListBoxColumn FieldName="Identifier" Visible="false" />
                            </Columns>
                        </dx:ASPxComboBox>
                        <dx:ASPxButton runat="server" Text="Привязать подрядчика" OnClick="AddLinkOnClick" />
                    </DetailRow>
                </Templates>
            </dx:ASPxGridView>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
