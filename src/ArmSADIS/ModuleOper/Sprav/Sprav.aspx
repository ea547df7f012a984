<%@ Page Title="Подключения" Language="C#" MasterPageFile="~/SiteOper.Master" AutoEventWireup="true" CodeBehind="Sprav.aspx.cs" Inherits="ArmSADIS.ModuleOper.Sprav.Sprav" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxMemo ID="ASPxMemo1" runat="server" Text="Строки подключения программы (без паролей):" ReadOnly="true" />
    <dx:ASPxButton ID="ASPxButton1" runat="server" Text="Обновить" />
    <dx:ASPxListBox ID="ASPxListBox1" runat="server" Width="100%" />
</asp:Content>
