<%@ Page Title="Вход в систему" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="false" CodeBehind="Login.aspx.cs" Inherits="ArmSADIS.Account.Login" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:Panel ID="Panel1" runat="server" DefaultButton="ButtonLogin">
        <h2><asp:Label ID="Label1" runat="server" Text="Вход в систему" /></h2>
        <div id="DIV1" runat="server">
            Логин:
            <asp:TextBox ID="UsernameText" runat="server" MaxLength="50" />
            <asp:RequiredFieldValidator ID="UsernameRequiredValidator" runat="server" ControlToValidate="UsernameText"
                ErrorMessage="Введите логин" Display="Dynamic" />
            <asp:RegularExpressionValidator ID="UsernameValidator" runat="server" ControlToValidate="UsernameText"
                ValidationExpression="^[\w.\-]{1,50}$" ErrorMessage="Логин содержит недопустимые символы" Display="Dynamic" />
        </div>
        <div id="Div2" runat="server">
            Пароль:
            <asp:TextBox ID="PasswordText" runat="server" TextMode="Password" MaxLength="50" />
            <asp:RequiredFieldValidator ID="PwdRequiredValidator" runat="server" ControlToValidate="PasswordText"
                ErrorMessage="Введите пароль" Display="Dynamic" />
            <asp:RegularExpressionValidator ID="PwdValidator" runat="server" ControlToValidate="PasswordText"
                ValidationExpression="^.{1,50}$" ErrorMessage="Пароль слишком длинный" Display="Dynamic" />
        </div>
        <asp:ImageButton ID="ButtonLogin" runat="server" AlternateText="Войти" OnClick="ButtonLoginOnClick" />
        <div><asp:Label ID="LegendStatus" runat="server" ForeColor="Red" /></div>
    </asp:Panel>
</asp:Content>
