<%@ Page Title="Техподдержка" Language="C#" MasterPageFile="~/Site.User.Master" AutoEventWireup="true" CodeBehind="SendMail.aspx.cs" Inherits="ArmSADIS.ModuleUser.Support.SendMail" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Обращение в техподдержку</h2>
    <table>
        <tr><td><dx:ASPxLabel ID="lbOrgName" runat="server" Text="Организация:" /></td>
            <td><dx:ASPxTextBox ID="tbOrgName" runat="server" Width="400px"><ValidationSettings><RequiredField IsRequired="true" ErrorText="Укажите организацию" /></ValidationSettings></dx:ASPxTextBox></td></tr>
        <tr><td><dx:ASPxLabel ID="lbContactName" runat="server" Text="Контактное лицо:" /></td>
            <td><dx:ASPxTextBox ID="tbContactName" runat="server" Width="400px"><ValidationSettings><RequiredField IsRequired="true" ErrorText="Укажите контактное лицо" /></ValidationSettings></dx:ASPxTextBox></td></tr>
        <tr><td><dx:ASPxLabel ID="lbContactEmail" runat="server" Text="E-mail:" /></td>
            <td><dx:ASPxTextBox ID="tbContactEmail" runat="server" Width="400px">
                <ValidationSettings>
                    <RequiredField IsRequired="true" ErrorText="Укажите e-mail" />
                    <RegularExpression ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorText="Неверный e-mail" />
                </ValidationSettings></dx:ASPxTextBox></td></tr>
        <tr><td><dx:ASPxLabel ID="lbEmailText" runat="server" Text="Текст обращения:" /></td>
            <td><dx:ASPxMemo ID="tbEmailText" runat="server" Width="400px" Rows="8"><ValidationSettings><RequiredField IsRequired="true" ErrorText="Введите текст" /></ValidationSettings></dx:ASPxMemo></td></tr>
        <tr><td><dx:ASPxLabel ID="ASPxLabel1" runat="server" Text="Тип обращения:" /></td>
            <td><asp:RadioButtonList ID="radioList" runat="server">
                <asp:ListItem Value="0" Text="Предложение" Selected="True" />
                <asp:ListItem Value="1" Text="Сообщение об ошибке (приложите файл)" />
            </asp:RadioButtonList></td></tr>
        <tr><td><dx:ASPxLabel ID="lbFilesText" runat="server" Text="Файл:" /></td>
            <td><dx:ASPxUploadControl ID="uplFiles" runat="server" Width="400px" />
                <dx:ASPxLabel ID="upFilesError" runat="server" Text="Для сообщения об ошибке приложите файл" ForeColor="Red" Visible="false" /></td></tr>
    </table>
    <dx:ASPxButton ID="btnSendMail" runat="server" Text="Отправить" OnClick="btnSendMailClick" />
    <dx:ASPxButton ID="btnClearAll" runat="server" Text="Очистить" CausesValidation="false" OnClick="btnClearAllClick" />
    <dx:ASPxLabel ID="successLabel" runat="server" Text="Обращение отправлено" Visible="false" />
</asp:Content>
