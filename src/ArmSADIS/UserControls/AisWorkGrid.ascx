<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="AisWorkGrid.ascx.cs" Inherits="ArmSADIS.UserControls.AisWorkGrid" %>
<asp:Table ID="table" runat="server">
    <asp:TableRow>
        <asp:TableCell><dx:ASPxLabel ID="lbForAisStatus" runat="server" Text="Ответ АИС ЦУП:" /></asp:TableCell>
        <asp:TableCell><dx:ASPxLabel ID="lbAisStatus" runat="server" /></asp:TableCell>
    </asp:TableRow>
    <asp:TableRow>
        <asp:TableCell><dx:ASPxLabel ID="lbForAisResultStatus" runat="server" Text="Результаты:" /></asp:TableCell>
        <asp:TableCell><dx:ASPxLabel ID="lbAisResultStatus" runat="server" /></asp:TableCell>
    </asp:TableRow>
</asp:Table>
<dx:ASPxGridView ID="grid" runat="server" KeyFieldName="ID" AutoGenerateColumns="False">
    <SettingsBehavior AllowMultiSelection="true" />
    <SettingsPager Mode="ShowAllRecords" />
    <Columns>
        <dx:GridViewCommandColumn Name="cmdCol" Caption="Выбор" />
        <dx:GridViewDataDateColumn FieldName="DATE" Caption="Дата" />
        <dx:GridViewDataTextColumn FieldName="CODE" Caption="Код объекта" />
        <dx:GridViewDataTextColumn FieldName="N_ELEMENT" Caption="Сооружение" />
        <dx:GridViewDataTextColumn FieldName="ELEMENT" Caption="Элемент АИС" />
        <dx:GridViewDataTextColumn FieldName="VEHICLE" Caption="ТС" />
        <dx:GridViewDataTextColumn FieldName="WORK_NAME" Caption="Вид работ АИС" />
        <dx:GridViewDataTextColumn Name="NAME" FieldName="N_WORK" Caption="Работа" />
        <dx:GridViewDataTextColumn Name="C_WORK_COL" FieldName="C_WORK" Caption="Работа">
            <DataItemTemplate>
                <dx:ASPxComboBox ID="cbWorks" runat="server" ValueType="System.String" AutoPostBack="true" OnInit="cbWorksOnInit" OnSelectedIndexChanged="cbWorksSelectedIndexChanged" />
            </DataItemTemplate>
        </dx:GridViewDataTextColumn>
        <dx:GridViewDataTextColumn FieldName="WORK_VALUE" Caption="Объем АИС" />
        <dx:GridViewDataTextColumn FieldName="WORK_BALANCE" Caption="Остаток АИС" />
        <dx:GridViewDataTextColumn FieldName="VALUE" Caption="Объем">
            <DataItemTemplate>
                <dx:ASPxTextBox ID="tbValue" runat="server" Text='<%# Eval("VALUE") %>' Width="80px" ReadOnly='<%# !IsRedact %>' />
            </DataItemTemplate>
        </dx:GridViewDataTextColumn>
        <dx:GridViewDataTextColumn FieldName="N_UNIT" Caption="Ед. изм." />
    </Columns>
</dx:ASPxGridView>
