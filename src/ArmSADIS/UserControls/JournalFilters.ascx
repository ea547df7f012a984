<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="JournalFilters.ascx.cs" Inherits="ArmSADIS.UserControls.JournalFilters" %>
<table class="journal-filters">
    <tr>
        <td>Год:</td><td><dx:ASPxComboBox ID="cbFilterJFYear" runat="server" /></td>
        <td>Месяц:</td><td><dx:ASPxComboBox ID="cbFilterJFMonth" runat="server" /></td>
        <td>С:</td><td><dx:ASPxDateEdit ID="cbFilterJFBegDate" runat="server" /></td>
        <td>По:</td><td><dx:ASPxDateEdit ID="cbFilterJFEndDate" runat="server" /></td>
        <td>Состояние:</td><td><dx:ASPxComboBox ID="cbFilterJFKurator" runat="server" /></td>
    </tr>
    <tr>
        <td>Дорога:</td><td><dx:ASPxComboBox ID="cbFilterJFRoad" runat="server" /></td>
        <td>Объект:</td><td><dx:ASPxComboBox ID="cbFilterJFObject" runat="server" /></td>
        <td>Тип объекта:</td><td><dx:ASPxComboBox ID="cbFilterJFType" runat="server" /></td>
        <td>Сооружение:</td><td><dx:ASPxComboBox ID="cbFilterJFElement" runat="server" /></td>
        <td>Работа:</td><td><dx:ASPxComboBox ID="cbFilterJFWork" runat="server" /></td>
    </tr>
</table>
