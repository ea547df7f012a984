<%@ Page Title="Справка" Language="C#" MasterPageFile="~/SiteOper.Master" AutoEventWireup="true" CodeBehind="OperHelp.aspx.cs" Inherits="ArmWeb.ModuleOper.Report.OperHelp" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:ScriptManager ID="ScriptManagerMain" runat="server" />
    <asp:UpdatePanel ID="UpdatePanelMain" runat="server">
        <ContentTemplate>
            <h2>Справка оператора</h2>
            <p>Оператор ведёт объекты содержания (дороги, элементы, виртуальные объекты, сверхнормативные работы), генеральные контракты и
            контракты подрядчиков, справочники (цикличность, работы, сезоны, санкции, накрутки), формирует сметы и ведомости.</p>
            <ul>
                <li>Объекты дорог — добавление и правка объектов по районам и дорогам, элементы объекта.</li>
                <li>Контракты — подрядчики генерального контракта и их объекты, дополнительные соглашения.</li>
                <li>Справочники — цикличность работ по годам, нормативные работы и их ресурсы.</li>
                <li>Отчеты — ведомости и документы; сформированные отчеты хранятся в архиве.</li>
            </ul>
            <a id="A1" runat="server" href="~/ModuleOper/OperInfo.aspx">На главную</a>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
