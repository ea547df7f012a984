<%@ Page Title="Дополнительные соглашения" Language="C#" MasterPageFile="~/SiteOper.Master" AutoEventWireup="true" CodeBehind="AdditionalAgreements.aspx.cs" Inherits="ArmSADIS.ModuleOper.PodrContr.AdditionalAgreements" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Дополнительные соглашения</h2>
    <asp:GridView ID="GridView1" runat="server" EmptyDataText="Дополнительные соглашения ведутся на странице «Доп. соглашения»." />
    <asp:HyperLink runat="server" NavigateUrl="~/ModuleOper/PodrContr/DopContract.aspx" Text="Перейти к дополнительным соглашениям" />
</asp:Content>
