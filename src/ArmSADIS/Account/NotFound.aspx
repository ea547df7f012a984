<%@ Page Title="Страница не найдена" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="NotFound.aspx.cs" Inherits="ArmSADIS.Account.NotFound" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxLabel ID="ASPxLabel1" runat="server" Text="Страница не найдена" Font-Size="Large" />
    <br />
    <dx:ASPxLabel ID="ASPxLabel2" runat="server" Text="Запрошенная страница не существует или у вас нет к ней доступа." />
    <br />
    <asp:Label ID="Label1" runat="server" Text="Вернуться на " />
    <asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl="~/Default.aspx">начальную страницу</asp:HyperLink>
</asp:Content>
