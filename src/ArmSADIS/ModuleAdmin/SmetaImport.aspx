<%@ Page Title="Активная смета" Language="C#" MasterPageFile="~/Site.Admin.Master" AutoEventWireup="true" CodeBehind="SmetaImport.aspx.cs" Inherits="ArmSADIS.ModuleAdmin.SmetaImport" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:EntityDataSource ID="DSSmetaDB" runat="server" ConnectionString="name=SmetaDBEntities" DefaultContainerName="SmetaDBEntities" EntitySetName="D_SMETA" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <dx:ASPxLabel ID="ASPxLabel9" runat="server" Text="Активная смета" />
            <asp:Image ID="Image1" runat="server" Visible="false" />
            <asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl="~/ModuleAdmin/SmetaManagement.aspx" Text="Управление сметами" /><br />
            <dx:ASPxLabel ID="ASPxLabel3" runat="server" Text="Смета:" /> <dx:ASPxLabel ID="Label_ActiveSmetaName" runat="server" /><br />
            <dx:ASPxLabel ID="ASPxLabel4" runat="server" Text="Строка подключения EF:" /> <dx:ASPxLabel ID="Label_ActiveEntities" runat="server" /><br />
            <dx:ASPxLabel ID="ASPxLabel5" runat="server" Text="Строка подключения SQL:" /> <dx:ASPxLabel ID="Label_ActiveConnection" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress2" runat="server" AssociatedUpdatePanelID="UpdatePanel1">
        <ProgressTemplate>Подождите...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
