<%@ Page Title="Параметры" Language="C#" MasterPageFile="~/Site.Admin.Master" AutoEventWireup="true" CodeBehind="AdminOptions.aspx.cs" Inherits="ArmSADIS.ModuleAdmin.AdminOptions" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Параметры администратора</h2>
    <p>Настройки заказчика находятся на странице <asp:HyperLink runat="server" NavigateUrl="~/ModuleAdmin/Options.aspx" Text="Настройки" />.</p>
</asp:Content>
