<%@ Page Title="Справка" Language="C#" MasterPageFile="~/Site.Admin.Master" AutoEventWireup="true" CodeBehind="AdminHelp.aspx.cs" Inherits="ArmWeb.ModuleAdmin.Report.AdminHelp" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:ScriptManager ID="ScriptManagerMain" runat="server" />
    <asp:UpdatePanel ID="UpdatePanelMain" runat="server">
        <ContentTemplate>
            <h2>Справка администратора</h2>
            <ul>
                <li>Администраторы, операторы, пользователи (подрядчики) и кураторы: справочники учетных записей, экспорт списков.</li>
                <li>Новости: публикация новостей для приложений.</li>
                <li>Сообщения и обмен файлами: внутренняя почта и передача файлов пользователям.</li>
                <li>Сметы: список смет, выбор активной и рабочей сметы (строки подключения web.config); базы данных: создание и удаление баз АРМ.</li>
                <li>История операций: журнал действий по базам; архив отчетов; поддержка: обращения пользователей.</li>
            </ul>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
