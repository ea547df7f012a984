<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="TempObjects.ascx.cs" Inherits="ArmSADIS.UserControls.JournalStatistic" %>
<div class="journal-statistic-period"><%= Period %></div>
<asp:SqlDataSource ID="dsStat" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
    SelectCommand="SELECT W.N_WORK AS NAME, COUNT(*) AS VALUE, CAST(SUM(J.VALUE * ISNULL(J.COSTONEWORK_NOW, 0)) AS float) AS COAST FROM D_JOURNAL J JOIN D_MAKER MK ON MK.C_MAKER = J.C_MAKER JOIN D_OBJECT_ELEMENT OE ON OE.C_OBJECT_ELEMENT = J.C_OBJECT_ELEMENT JOIN D_OBJECT O ON O.C_OBJECT = OE.C_OBJECT JOIN D_OBJECT_CONTRACT OC ON OC.C_OBJECT = O.C_OBJECT AND OC.C_CONTRACT = @CONTRACT_ID JOIN D_CONTRACT C ON C.C_CONTRACT = OC.C_CONTRACT AND C.C_CONTRACTOR = MK.C_CONTRACTOR JOIN S_WORK W ON W.C_WORK = J.C_WORK WHERE J.DATE BETWEEN @DATE_BEG AND @DATE_END AND (@APP_ID != 4 OR ',' + ISNULL(@EXPRESSION, '') + ',' LIKE '%,' + CAST(O.UNIQUE_VALUE AS varchar(36)) + ',%') GROUP BY W.N_WORK ORDER BY W.N_WORK">
    <SelectParameters>
        <asp:Parameter Name="CONTRACT_ID" Type="Int32" />
        <asp:Parameter Name="EXPRESSION" Type="String" ConvertEmptyStringToNull="false" />
        <asp:Parameter Name="APP_ID" Type="Int32" />
        <asp:Parameter Name="DATE_BEG" Type="DateTime" />
        <asp:Parameter Name="DATE_END" Type="DateTime" />
    </SelectParameters>
</asp:SqlDataSource>
<dx:ASPxGridView ID="gridStat" runat="server" DataSourceID="dsStat" AutoGenerateColumns="False" KeyFieldName="NAME">
    <SettingsPager Mode="ShowAllRecords" />
    <Columns>
        <dx:GridViewDataTextColumn FieldName="NAME" Caption="Работа" />
        <dx:GridViewDataTextColumn FieldName="VALUE" Caption="Количество записей" />
        <dx:GridViewDataTextColumn FieldName="COAST" Caption="Стоимость" />
    </Columns>
</dx:ASPxGridView>
