<%@ Page Title="Базы данных" Language="C#" MasterPageFile="~/Site.Admin.Master" AutoEventWireup="true" CodeBehind="DbManagement.aspx.cs" Inherits="ArmSADIS.ModuleAdmin.DbManagement" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:SqlDataSource ID="dsApplication" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaDBConnectionString %>"
        SelectCommand="SELECT C_APPLICATION, N_APPLICATION FROM D_APPLICATION ORDER BY C_APPLICATION" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <dx:ASPxPopupControl ID="ASPxPopupControl1" runat="server" ClientInstanceName="pcDialog" HeaderText="Уведомление" Modal="true">
                <ContentCollection>
                    <dx:PopupControlContentControl ID="PopupControlContentControl1" runat="server">
                        <dx:ASPxLabel ID="DialogText" runat="server" /><br />
                        <dx:ASPxButton ID="btnOK" runat="server" Text="OK" AutoPostBack="false">
                            <ClientSideEvents Click="function(s, e) { pcDialog.Hide(); }" />
                        </dx:ASPxButton>
                    </dx:PopupControlContentControl>
                </ContentCollection>
            </dx:ASPxPopupControl>
            <dx:ASPxPopupControl ID="ASPxPopupControl2" runat="server" ClientInstanceName="pcConfirm" HeaderText="Подтверждение" Modal="true">
                <ContentCollection>
                    <dx:PopupControlContentControl ID="PopupControlContentControl2" runat="server">
                        <dx:ASPxLabel ID="ASPxLabel9" runat="server" Text="Удалить выбранную базу данных?" /><br />
                        <dx:ASPxButton ID="btnConfirmAccept" runat="server" Text="Удалить" CausesValidation="false" OnClick="ConfirmAcceptOnClick" />
                        <dx:ASPxButton ID="btnConfirmCancel" runat="server" Text="Отмена" AutoPostBack="false">
                            <ClientSideEvents Click="function(s, e) { pcConfirm.Hide(); }" />
                        </dx:ASPxButton>
                    </dx:PopupControlContentControl>
                </ContentCollection>
            </dx:ASPxPopupControl>
            <asp:ValidationSummary ID="ValidationSummary1" runat="server" ValidationGroup="Connect" />
            <dx:ASPxLabel ID="ASPxLabel1" runat="server" Text="1. Сервер баз данных" />
            <asp:Panel ID="Panel1" runat="server">
                <dx:ASPxComboBox ID="cbServerList" runat="server" DropDownStyle="DropDown" Width="300px" />
                <dx:ASPxButton ID="btnUpdate" runat="server" Text="Обновить список серверов" CausesValidation="false" OnClick="btnUpdate_Click" />
                <dx:ASPxLabel ID="ASPxLabel2" runat="server" Text="Аутентификация:" />
                <asp:CustomValidator ID="CustomValidator1" runat="server" ValidationGroup="Connect" ErrorMessage="Не удалось подключиться к серверу." Display="Dynamic" />
                <dx:ASPxRadioButtonList ID="rblAuthType" runat="server" SelectedIndex="1" AutoPostBack="true" OnSelectedIndexChanged="rblAuthType_SelectedIndexChanged">
                    <Items>
                        <dx:ListEditItem Text="Windows" Value="0" />
                        <dx:ListEditItem Text="SQL Server" Value="1" />
                    </Items>
                </dx:ASPxRadioButtonList>
                <asp:Panel ID="Panel2" runat="server">
                    <dx:ASPxLabel ID="ASPxLabel3" runat="server" Text="Логин:" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbLogin" ValidationGroup="Connect" ErrorMessage="Укажите логин." Text="*" />
                    <dx:ASPxTextBox ID="tbLogin" runat="server" />
                    <dx:ASPxLabel ID="ASPxLabel4" runat="server" Text="Пароль:" />
                    <dx:ASPxTextBox ID="tbPassword" runat="server" Password="true" />
                </asp:Panel>
                <dx:ASPxButton ID="btnConnect" runat="server" Text="Подключиться" ValidationGroup="Connect" OnClick="ConnectOnClick" />
            </asp:Panel>
            <asp:Panel ID="Panel3" runat="server" Visible="false">
                <dx:ASPxLabel ID="ASPxLabel6" runat="server" Text="2. Новая база данных АРМ" />
                <dx:ASPxLabel ID="ASPxLabel5" runat="server" Text="Имя:" />
                <dx:ASPxTextBox ID="tbPostfixName" runat="server" />
                <dx:ASPxButton ID="btnNewdatabase" runat="server" Text="Создать" CausesValidation="false" OnClick="btnNewdatabase_Click" />
            </asp:Panel>
            <asp:Panel ID="Panel4" runat="server" Visible="false">
                <dx:ASPxLabel ID="ASPxLabel7" runat="server" Text="3. Базы данных АРМ на сервере" />
                <dx:ASPxLabel ID="ASPxLabel8" runat="server" Text="База:" />
                <dx:ASPxComboBox ID="cbDatabases" runat="server" Width="300px" />
                <dx:ASPxButton runat="server" Text="Обновить" CausesValidation="false" OnClick="UpdateValideList" />
                <dx:ASPxButton ID="btnDeleteDatabase" runat="server" Text="Удалить" CausesValidation="false" OnClick="BtnDeleteDatabaseClick" />
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress2" runat="server" AssociatedUpdatePanelID="UpdatePanel1">
        <ProgressTemplate>Подождите...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
