<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="JournalDetails.ascx.cs" Inherits="ArmSADIS.UserControls.JournalDetails" %>
<asp:SqlDataSource ID="dsJournalDetails" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
    SelectCommand="SELECT C_JOURNAL_VEHICLE, VEHICLE_ID, VEHICLE_NAME, VEHICLE_TYPE FROM D_JOURNAL_VEHICLE WHERE C_JOURNAL = @JournalId ORDER BY VEHICLE_NAME">
    <SelectParameters>
        <asp:SessionParameter Name="JournalId" SessionField="UpdateJournalId" Type="Int32" DefaultValue="-1" />
    </SelectParameters>
</asp:SqlDataSource>
<dx:ASPxGridView ID="gridJournalDetails" runat="server" DataSourceID="dsJournalDetails" KeyFieldName="C_JOURNAL_VEHICLE" AutoGenerateColumns="False">
    <Columns>
        <dx:GridViewDataTextColumn FieldName="VEHICLE_ID" Caption="Номер ТС" />
        <dx:GridViewDataTextColumn FieldName="VEHICLE_NAME" Caption="Транспортное средство" />
        <dx:GridViewDataTextColumn FieldName="VEHICLE_TYPE" Caption="Тип" />
    </Columns>
</dx:ASPxGridView>
