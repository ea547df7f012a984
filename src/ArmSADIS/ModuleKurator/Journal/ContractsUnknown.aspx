<%@ Page Title="Нет договоров" Language="C#" MasterPageFile="~/Site.Curator.Master" AutoEventWireup="true" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxLabel ID="Label_ContractsUnknown" runat="server" Text="За куратором не закреплено ни одного объекта с договором." />
</asp:Content>
