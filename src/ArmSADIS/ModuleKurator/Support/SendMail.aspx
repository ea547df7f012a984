<%@ Page Title="Обращение в поддержку" Language="C#" MasterPageFile="~/Site.Curator.Master" AutoEventWireup="true" CodeBehind="SendMail.aspx.cs" Inherits="ArmSADIS.ModuleKurator.Support.SendMail" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxLabel ID="lbContactName" runat="server" Text="Контактное лицо:" />
    <dx:ASPxTextBox ID="tbContactName" runat="server" Width="300px">
        <ValidationSettings><RequiredField IsRequired="true" ErrorText="Укажите контактное лицо" /></ValidationSettings>
    </dx:ASPxTextBox>
    <dx:ASPxLabel ID="lbContactEmail" runat="server" Text="E-mail:" />
    <dx:ASPxTextBox ID="tbContactEmail" runat="server" Width="300px">
        <ValidationSettings><RequiredField IsRequired="true" ErrorText="Укажите e-mail" /></ValidationSettings>
    </dx:ASPxTextBox>
    <dx:ASPxLabel ID="lbEmailText" runat="server" Text="Текст обращения:" />
    <dx:ASPxMemo ID="tbEmailText" runat="server" Rows="8" Width="500px">
        <ValidationSettings><RequiredField IsRequired="true" ErrorText="Введите текст обращения" /></ValidationSettings>
    </dx:ASPxMemo>
    <dx:ASPxLabel ID="ASPxLabel1" runat="server" Text="Тип обращения:" />
    <asp:RadioButtonList ID="radioList" runat="server">
        <asp:ListItem Text="Предложение" Value="0" Selected="True" />
        <asp:ListItem Text="Ошибка (с файлом)" Value="1" />
    </asp:RadioButtonList>
    <dx:ASPxLabel ID="lbFilesText" runat="server" Text="Файл:" />
    <dx:ASPxUploadControl ID="uplFiles" runat="server" />
    <dx:ASPxLabel ID="upFilesError" runat="server" Text="Выберите файл для отправки" ForeColor="Red" Visible="false" />
    <dx:ASPxButton ID="btnSendMail" runat="server" Text="Отправить" OnClick="btnSendMailClick" />
    <dx:ASPxButton ID="btnClearAll" runat="server" Text="Очистить" OnClick="btnClearAllClick" CausesValidation="false" />
    <dx:ASPxLabel ID="successLabel" runat="server" Text="Обращение отправлено" Visible="false" />
</asp:Content>
