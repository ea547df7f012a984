<%@ Page Title="Справка" Language="C#" MasterPageFile="~/Site.Curator.Master" AutoEventWireup="true" CodeBehind="KuratorHelp.aspx.cs" Inherits="ArmWeb.ModuleKurator.Report.KuratorHelp" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:ScriptManager ID="ScriptManagerMain" runat="server" />
    <asp:UpdatePanel ID="UpdatePanelMain" runat="server">
        <ContentTemplate>
            <h2>Справка куратора</h2>
            <ul>
                <li>Журнал работ: выберите договор, проверьте записи подрядчика, примите выбранные работы или откажите с комментарием.</li>
                <li>Акты приёмки: дерево актов договора с фильтрами; работу можно исключить из акта, акт можно удалить.</li>
                <li>Штрафные санкции: выберите договор, акт проверки и объект и добавьте санкцию.</li>
                <li>Отчёты: детализация акта приёмки и документы по договорам куратора; готовые файлы хранятся в архиве отчётов.</li>
                <li>Сообщения, обмен файлами, смена пароля и обращение в поддержку — в меню.</li>
            </ul>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
