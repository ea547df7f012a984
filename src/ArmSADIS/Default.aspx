<%@ Page Title="АРМ САДИС" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="ArmSADIS.About" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>АРМ САДИС: содержание автомобильных дорог</h2>
    <p><asp:HyperLink runat="server" NavigateUrl="~/Account/Login.aspx">Войти в систему</asp:HyperLink></p>
</asp:Content>
