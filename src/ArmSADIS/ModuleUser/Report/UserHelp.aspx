<%@ Page Title="Справка" Language="C#" MasterPageFile="~/Site.User.Master" AutoEventWireup="true" CodeBehind="UserHelp.aspx.cs" Inherits="ArmWeb.ModuleUser.Report.UserHelp" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:ScriptManager ID="ScriptManagerMain" runat="server" />
    <asp:UpdatePanel ID="UpdatePanelMain" runat="server">
        <ContentTemplate>
            <h2>Справка подрядчика</h2>
            <ul>
                <li>Журнал работ, акты приемки и импорт из АИС: ввод выполненных работ по контрактам и включение их в акты.</li>
                <li>Документы: ведомости ресурсов, КС-2, КС-3, акты оценки и расчет выработки по актам; архив сформированных отчетов.</li>
                <li>Справочники: районы, дороги, элементы, группы работ, ресурсы, единицы измерения, мастера, подрядчики и генподрядчики.</li>
                <li>Сообщения, обмен файлами, обращение в техподдержку, смена пароля.</li>
            </ul>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
