<%@ Page Title="Виртуальные объекты" Language="C#" MasterPageFile="~/SiteOper.Master" AutoEventWireup="true" CodeBehind="VirtualObjects.aspx.cs" Inherits="ArmSADIS.ModuleOper.RoadObject.VirtualObjects" %>
<%@ Register Src="~/UserControls/PageSizer.ascx" TagPrefix="uc" TagName="PageSizer" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:ScriptManager ID="ScriptManager_ObjectElements" runat="server" />
    <asp:SqlDataSource ID="dsUnit" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>" SelectCommand="SELECT C_UNIT, N_UNIT FROM S_UNIT ORDER BY N_UNIT" />
    <asp:SqlDataSource ID="dsVirtualObject" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
        SelectCommand="SELECT C_VIRTUAL_OBJECT, N_VIRTUAL_OBJECT, CODE_VIRTUAL_OBJECT, C_UNIT, COUNT_VALUE, DATE_LEAD_IN, DATE_LEAD_OUT, USE_PLAN, USE_FACT FROM D_VIRTUAL_OBJECT ORDER BY N_VIRTUAL_OBJECT"
        InsertCommand="INSERT INTO D_VIRTUAL_OBJECT (N_VIRTUAL_OBJECT, CODE_VIRTUAL_OBJECT, C_UNIT, COUNT_VALUE, DATE_LEAD_IN, DATE_LEAD_OUT, USE_PLAN, USE_FACT) VALUES (@N_VIRTUAL_OBJECT, @CODE_VIRTUAL_OBJECT, @C_UNIT, @COUNT_VALUE, @DATE_LEAD_IN, @DATE_LEAD_OUT, ISNULL(@USE_PLAN, 1), ISNULL(@USE_FACT, 1))"
        UpdateCommand="UPDATE D_VIRTUAL_OBJECT SET N_VIRTUAL_OBJECT = @N_VIRTUAL_OBJECT, CODE_VIRTUAL_OBJECT = @CODE_VIRTUAL_OBJECT, C_UNIT = @C_UNIT, COUNT_VALUE = @COUNT_VALUE, DATE_LEAD_IN = @DATE_LEAD_IN, DATE_LEAD_OUT = @DATE_LEAD_OUT, USE_PLAN = ISNULL(@USE_PLAN, 1), USE_FACT = ISNULL(@USE_FACT, 1) WHERE C_VIRTUAL_OBJECT = @C_VIRTUAL_OBJECT"
        DeleteCommand="DELETE FROM D_VIRTUAL_OBJECT_MONTH WHERE C_VIRTUAL_OBJECT_WORK IN (SELECT C_VIRTUAL_OBJECT_WORK FROM D_VIRTUAL_OBJECT_WORK WHERE C_VIRTUAL_OBJECT = @C_VIRTUAL_OBJECT); DELETE FROM D_VIRTUAL_OBJECT_WORK WHERE C_VIRTUAL_OBJECT = @C_VIRTUAL_OBJECT; DELETE FROM D_VIRTUAL_OBJECT WHERE C_VIRTUAL_OBJECT = @C_VIRTUAL_OBJECT">
        <InsertParameters>
            <asp:Parameter Name="N_VIRTUAL_OBJECT" Type="String" /><asp:Parameter Name="CODE_VIRTUAL_OBJECT" Type="String" /><asp:Parameter Name="C_UNIT" Type="Int32" />
            <asp:Parameter Name="COUNT_VALUE" Type="Double" /><asp:Parameter Name="DATE_LEAD_IN" Type="DateTime" /><asp:Parameter Name="DATE_LEAD_OUT" Type="DateTime" />
            <asp:Parameter Name="USE_PLAN" Type="Int32" /><asp:Parameter Name="USE_FACT" Type="Int32" />
        </InsertParameters>
        <UpdateParameters>
            <asp:Parameter Name="N_VIRTUAL_OBJECT" Type="String" /><asp:Parameter Name="CODE_VIRTUAL_OBJECT" Type="String" /><asp:Parameter Name="C_UNIT" Type="Int32" />
            <asp:Parameter Name="COUNT_VALUE" Type="Double" /><asp:Parameter Name="DATE_LEAD_IN" Type="DateTime" /><asp:Parameter Name="DATE_LEAD_OUT" Type="DateTime" />
            <asp:Parameter Name="USE_PLAN" Type="Int32" /><asp:Parameter Name="USE_FACT" Type="Int32" /><asp:Parameter Name="C_VIRTUAL_OBJECT" Type="Int32" />
        </UpdateParameters>
        <DeleteParameters><asp:Parameter Name="C_VIRTUAL_OBJECT" Type="Int32" /></DeleteParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="dsVirtualWork" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
        SelectCommand="SELECT VW.C_VIRTUAL_OBJECT_WORK, VW.C_WORK, W.CODE, W.N_WORK FROM D_VIRTUAL_OBJECT_WORK VW INNER JOIN S_WORK W ON W.C_WORK = VW.C_WORK WHERE VW.C_VIRTUAL_OBJECT = @C_VIRTUAL_OBJECT ORDER BY W.N_WORK">
        <SelectParameters><asp:SessionParameter Name="C_VIRTUAL_OBJECT" SessionField="EXPANDED_VIRTUAL_OBJECT_ID" Type="Int32" DefaultValue="-1" /></SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="dsAddingVirtualWork" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
        SelectCommand="SELECT C_WORK, N_WORK FROM S_WORK WHERE C_WORK NOT IN (SELECT C_WORK FROM D_VIRTUAL_OBJECT_WORK WHERE C_VIRTUAL_OBJECT = @C_VIRTUAL_OBJECT) ORDER BY N_WORK">
        <SelectParameters><asp:SessionParameter Name="C_VIRTUAL_OBJECT" SessionField="EXPANDED_VIRTUAL_OBJECT_ID" Type="Int32" DefaultValue="-1" /></SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="dsVirtualObjectMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
        SelectCommand="SELECT VM.C_VIRTUAL_OBJECT_MONTH, VM.C_MONTH, VM.VIRTUAL_COST FROM D_VIRTUAL_OBJECT_MONTH VM WHERE VM.C_VIRTUAL_OBJECT_WORK = @C_VIRTUAL_OBJECT_WORK ORDER BY VM.C_MONTH"
        InsertCommand="INSERT INTO D_VIRTUAL_OBJECT_MONTH (C_MONTH, C_VIRTUAL_OBJECT_WORK, VIRTUAL_COST) VALUES (@C_MONTH, @C_VIRTUAL_OBJECT_WORK, @VIRTUAL_COST)"
        UpdateCommand="UPDATE D_VIRTUAL_OBJECT_MONTH SET C_MONTH = @C_MONTH, VIRTUAL_COST = @VIRTUAL_COST WHERE C_VIRTUAL_OBJECT_MONTH = @C_VIRTUAL_OBJECT_MONTH"
        DeleteCommand="DELETE FROM D_VIRTUAL_OBJECT_MONTH WHERE C_VIRTUAL_OBJECT_MONTH = @C_VIRTUAL_OBJECT_MONTH">
        <SelectParameters><asp:SessionParameter Name="C_VIRTUAL_OBJECT_WORK" SessionField="EXPANDED_VIRTUAL_OBJECT_WORK_ID" Type="Int32" DefaultValue="-1" /></SelectParameters>
        <InsertParameters>
            <asp:Parameter Name="C_MONTH" Type="Int32" /><asp:SessionParameter Name="C_VIRTUAL_OBJECT_WORK" SessionField="EXPANDED_VIRTUAL_OBJECT_WORK_ID" Type="Int32" />
            <asp:Parameter Name="VIRTUAL_COST" Type="Double" />
        </InsertParameters>
        <UpdateParameters>
            <asp:Parameter Name="C_MONTH" Type="Int32" /><asp:Parameter Name="VIRTUAL_COST" Type="Double" /><asp:Parameter Name="C_VIRTUAL_OBJECT_MONTH" Type="Int32" />
        </UpdateParameters>
        <DeleteParameters><asp:Parameter Name="C_VIRTUAL_OBJECT_MONTH" Type="Int32" /></DeleteParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="dsMonths" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>" SelectCommand="SELECT C_MONTH, N_MONTH + N' ' + CAST(YEAR AS nvarchar(10)) AS N_MONTH FROM D_MONTH ORDER BY C_MONTH" />
    <asp:UpdatePanel ID="UpdatePanel_ObjectElements" runat="server">
        <ContentTemplate>
            <uc:PageSizer ID="PageSizer1" runat="server" />
            <dx:ASPxGridView ID="gridVirtualObject" runat="server" DataSourceID="dsVirtualObject" KeyFieldName="C_VIRTUAL_OBJECT" AutoGenerateColumns="False"
                OnDetailRowExpandedChanged="gridVirtualObject_DetailRowExpandedChanged" OnRowValidating="gridVirtualObject_RowValidating">
                <Columns>
                    <dx:GridViewCommandColumn VisibleIndex="0">
                        <EditButton Visible="true" Text="Изменить" />
                        <NewButton Visible="true" Text="Добавить" />
                        <DeleteButton Visible="true" Text="Удалить" />
                    </dx:GridViewCommandColumn>
                    <dx:GridViewDataTextColumn FieldName="CODE_VIRTUAL_OBJECT" Caption="Шифр" VisibleIndex="1" />
                    <dx:GridViewDataTextColumn FieldName="N_VIRTUAL_OBJECT" Caption="Наименование" VisibleIndex="2" />
                    <dx:GridViewDataComboBoxColumn FieldName="C_UNIT" Caption="Ед. изм." VisibleIndex="3">
                        <PropertiesComboBox DataSourceID="dsUnit" ValueField="C_UNIT" TextField="N_UNIT" ValueType="System.Int32" />
                    </dx:GridViewDataComboBoxColumn>
                    <dx:GridViewDataSpinEditColumn FieldName="COUNT_VALUE" Caption="Количество" VisibleIndex="4">
                        <PropertiesSpinEdit NumberType="Float" />
                    </dx:GridViewDataSpinEditColumn>
                    <dx:GridViewDataDateColumn FieldName="DATE_LEAD_IN" Caption="Ввод" VisibleIndex="5" />
                    <dx:GridViewDataDateColumn FieldName="DATE_LEAD_OUT" Caption="Вывод" VisibleIndex="6" />
                </Columns>
                <SettingsDetail ShowDetailRow="true" AllowOnlyOneMasterRowExpanded="true" />
                <Templates>
                    <DetailRow>
                        Работа: <dx:ASPxComboBox ID="ComboBox_VirtualWorks" runat="server" DataSourceID="dsAddingVirtualWork" ValueField="C_WORK" TextField="N_WORK" ValueType="System.Int32" />
                        <dx:ASPxButton ID="Button_AddVirtualWork" runat="server" Text="Добавить работу" OnClick="Button_AddVirtualWork_Click" />
                        <dx:ASPxButton ID="Button_DelVirtualWork" runat="server" Text="Удалить работу" OnClick="Button_DelVirtualWork_Click" />
                        <dx:ASPxGridView ID="gridVirtualWorks" runat="server" DataSourceID="dsVirtualWork" KeyFieldName="C_VIRTUAL_OBJECT_WORK" AutoGenerateColumns="False"
                            OnDetailRowExpandedChanged="gridVirtualWorks_DetailRowExpandedChanged">
                            <Columns>
                                <dx:GridViewDataTextColumn FieldName="CODE" Caption="Шифр" />
                                <dx:GridViewDataTextColumn FieldName="N_WORK" Caption="Работа" />
                            </Columns>
                            <SettingsBehavior AllowFocusedRow="true" />
                            <SettingsDetail ShowDetailRow="true" AllowOnlyOneMasterRowExpanded="true" />
                            <Templates>
                                <DetailRow>
                                    <dx:ASPxGridView ID="gridVirtualWorkMonths" runat="server" DataSourceID="dsVirtualObjectMonth" KeyFieldName="C_VIRTUAL_OBJECT_MONTH"
                                        AutoGenerateColumns="False" OnCustomCallback="gridVirtualWorkMonths_CustomCallback">
                                        <Columns>
                                            <dx:GridViewCommandColumn>
                                                <EditButton Visible="true" Text="Изменить" />
                                                <NewButton Visible="true" Text="Добавить" />
                                                <DeleteButton Visible="true" Text="Удалить" />
                                            </dx:GridViewCommandColumn>
                                            <dx:GridViewDataComboBoxColumn FieldName="C_MONTH" Caption="Месяц">
                                                <PropertiesComboBox DataSourceID="dsMonths" ValueField="C_MONTH" TextField="N_MONTH" ValueType="System.Int32" />
                                            </dx:GridViewDataComboBoxColumn>
                                            <dx:GridViewDataSpinEditColumn FieldName="VIRTUAL_COST" Caption="Стоимость">
                                                <PropertiesSpinEdit NumberType="Float" />
                                            </dx:GridViewDataSpinEditColumn>
                                        </Columns>
                                    </dx:ASPxGridView>
                                </DetailRow>
                            </Templates>
                        </dx:ASPxGridView>
                    </DetailRow>
                </Templates>
            </dx:ASPxGridView>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
