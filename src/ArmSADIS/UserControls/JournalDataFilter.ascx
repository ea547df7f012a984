<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="JournalDataFilter.ascx.cs" Inherits="ArmSADIS.UserControls.JournalDataFilter" %>
<dx:ASPxLoadingPanel ID="LoadingPanel" runat="server" ClientInstanceName="LoadingPanel" Text="Загрузка..." />
<table class="journal-period">
    <tr>
        <td><dx:ASPxButton ID="ASPxButton3" runat="server" Text="&lt;" ToolTip="Предыдущий день" OnClick="PrevClick" /></td>
        <td><dx:ASPxLabel ID="curDate" runat="server" OnInit="curDateOnInit" /></td>
        <td><dx:ASPxButton ID="ASPxButton1" runat="server" Text="&gt;" ToolTip="Следующий день" OnClick="NextClick" /></td>
        <td>
            <dx:ASPxMenu ID="ASPxMenu1" runat="server">
                <Items>
                    <dx:MenuItem Text="Выбрать период" />
                </Items>
            </dx:ASPxMenu>
            <dx:ASPxButton ID="btnDay" runat="server" Text="Сегодня" OnClick="filterDayNowOnClick" />
            <dx:ASPxButton ID="btnWeek" runat="server" Text="Неделя" OnClick="filterWeekNowOnClick" />
            <dx:ASPxButton ID="btnMonth" runat="server" Text="Месяц" OnClick="filterMonthNowOnClick" />
            <dx:ASPxButton ID="btnQuartal" runat="server" Text="Квартал" OnClick="filterCvartalNowNowOnClick" />
        </td>
        <td>Период с:</td>
        <td><dx:ASPxDateEdit ID="dePeriodStart" runat="server" AutoPostBack="true" OnDateChanged="dePeriodStartOnDateChanged" /></td>
        <td>по:</td>
        <td><dx:ASPxDateEdit ID="dePeriodEnd" runat="server" AutoPostBack="true" OnDateChanged="dePeriodEndOnDateChanged" /></td>
    </tr>
</table>
