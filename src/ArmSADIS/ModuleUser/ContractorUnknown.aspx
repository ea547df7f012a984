<%@ Page Title="Подрядчик не определен" Language="C#" MasterPageFile="~/Site.User.Master" AutoEventWireup="true" CodeBehind="ContractorUnknown.aspx.cs" Inherits="ArmSADIS.ModuleUser.ContractorUnknown" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <h2>Подрядчик не определен</h2>
            <p>Ваша учетная запись не связана ни с одним подрядчиком рабочей базы, поэтому журнал производства работ недоступен.
                Обратитесь к администратору системы.</p>
            <asp:LinkButton ID="LinkButton6" runat="server" PostBackUrl="~/Account/Login.aspx" Text="Вернуться к входу в систему" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server">
        <ProgressTemplate>Загрузка...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
