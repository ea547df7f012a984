<%@ Page Title="Элементы объектов" Language="C#" MasterPageFile="~/SiteOper.Master" AutoEventWireup="true" CodeBehind="ObjectElements.aspx.cs" Inherits="ArmSADIS.ModuleOper.RoadObject.ObjectElements" %>
<%@ Register Src="~/UserControls/PageSizer.ascx" TagPrefix="uc" TagName="PageSizer" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxRoundPanel ID="Panel_Info" runat="server" HeaderText="Элементы объектов">
        <PanelCollection>
            <dx:PanelContent ID="PanelContent1" runat="server">
                <dx:ASPxButton ID="Button_ExportToXLS" runat="server" Text="Экспорт в Excel" OnClick="ButtonExportToXlsClick" />
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxRoundPanel>
    <asp:ScriptManager ID="ScriptManager_ObjectElements" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel_ObjectElements" runat="server">
        <ContentTemplate>
            <asp:SqlDataSource ID="dsRegion" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT -1 AS C_REGION, N'(Все районы)' AS N_REGION UNION ALL SELECT C_REGION, N_REGION FROM S_REGION" />
            Район: <dx:ASPxComboBox ID="ComboBox_Regions" runat="server" DataSourceID="dsRegion" ValueField="C_REGION" TextField="N_REGION" ValueType="System.Int32"
                AutoPostBack="true" OnSelectedIndexChanged="ComboBox_RegionsSelectedIndexChanged" />
            <asp:SqlDataSource ID="dsRoad" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT -1 AS C_ROAD, N'(Все дороги)' AS N_ROAD UNION ALL SELECT DISTINCT R.C_ROAD, R.N_ROAD FROM D_ROAD R INNER JOIN D_OBJECT O ON O.C_ROAD = R.C_ROAD WHERE @C_REGION = -1 OR O.C_REGION = @C_REGION">
                <SelectParameters><asp:ControlParameter Name="C_REGION" ControlID="ComboBox_Regions" PropertyName="Value" Type="Int32" DefaultValue="-1" /></SelectParameters>
            </asp:SqlDataSource>
            Дорога: <dx:ASPxComboBox ID="ComboBox_Roads" runat="server" DataSourceID="dsRoad" ValueField="C_ROAD" TextField="N_ROAD" ValueType="System.Int32"
                AutoPostBack="true" OnSelectedIndexChanged="ComboBox_RoadsSelectedIndexChanged" />
            <asp:SqlDataSource ID="dsObject" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT C_OBJECT, N_OBJECT FROM D_OBJECT WHERE (@C_REGION = -1 OR C_REGION = @C_REGION) AND (@C_ROAD = -1 OR C_ROAD = @C_ROAD) ORDER BY N_OBJECT">
                <SelectParameters>
                    <asp:ControlParameter Name="C_REGION" ControlID="ComboBox_Regions" PropertyName="Value" Type="Int32" DefaultValue="-1" />
                    <asp:ControlParameter Name="C_ROAD" ControlID="ComboBox_Roads" PropertyName="Value" Type="Int32" DefaultValue="-1" />
                </SelectParameters>
            </asp:SqlDataSource>
            Объект: <dx:ASPxComboBox ID="ComboBox_Objects" runat="server" DataSourceID="dsObject" ValueField="C_OBJECT" TextField="N_OBJECT" ValueType="System.Int32" AutoPostBack="true" />
            <asp:SqlDataSource ID="dsElement" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT E.C_ELEMENT, E.N_ELEMENT, U.N_UNIT, COUNT(*) AS OBJECT_COUNT, SUM(OE.COUNT) AS SUM_COUNT, SUM(OE.LENGTH) AS SUM_LENGTH FROM D_OBJECT_ELEMENT OE INNER JOIN D_OBJECT O ON O.C_OBJECT = OE.C_OBJECT INNER JOIN S_ELEMENT E ON E.C_ELEMENT = OE.C_ELEMENT LEFT JOIN S_UNIT U ON U.C_UNIT = E.C_UNIT WHERE (@C_REGION = -1 OR O.C_REGION = @C_REGION) AND (@C_ROAD = -1 OR O.C_ROAD = @C_ROAD) AND (@C_OBJECT = -1 OR O.C_OBJECT = @C_OBJECT) GROUP BY E.C_ELEMENT, E.N_ELEMENT, U.N_UNIT ORDER BY E.N_ELEMENT">
                <SelectParameters>
                    <asp:ControlParameter Name="C_REGION" ControlID="ComboBox_Regions" PropertyName="Value" Type="Int32" DefaultValue="-1" />
                    <asp:ControlParameter Name="C_ROAD" ControlID="ComboBox_Roads" PropertyName="Value" Type="Int32" DefaultValue="-1" />
                    <asp:ControlParameter Name="C_OBJECT" ControlID="ComboBox_Objects" PropertyName="Value" Type="Int32" DefaultValue="-1" />
                </SelectParameters>
            </asp:SqlDataSource>
            <asp:SqlDataSource ID="dsObjectElement" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT OE.C_OBJECT_ELEMENT, O.N_OBJECT, O.CODE, OE.BEGKM, OE.ENDKM, OE.COUNT, OE.LENGTH, OE.LOCATION FROM D_OBJECT_ELEMENT OE INNER JOIN D_OBJECT O ON O.C_OBJECT = OE.C_OBJECT WHERE OE.C_ELEMENT = @C_ELEMENT AND (@C_REGION = -1 OR O.C_REGION = @C_REGION) AND (@C_ROAD = -1 OR O.C_ROAD = @C_ROAD) AND (@C_OBJECT = -1 OR O.C_OBJECT = @C_OBJECT) ORDER BY O.N_OBJECT">
                <SelectParameters>
                    <asp:SessionParameter Name="C_ELEMENT" SessionField="CURRENT_ELEMENT" Type="Int32" DefaultValue="-1" />
                    <asp:ControlParameter Name="C_REGION" ControlID="ComboBox_Regions" PropertyName="Value" Type="Int32" DefaultValue="-1" />
                    <asp:ControlParameter Name="C_ROAD" ControlID="ComboBox_Roads" PropertyName="Value" Type="Int32" DefaultValue="-1" />
                    <asp:ControlParameter Name="C_OBJECT" ControlID="ComboBox_Objects" PropertyName="Value" Type="Int32" DefaultValue="-1" />
                </SelectParameters>
            </asp:SqlDataSource>
            <uc:PageSizer ID="PageSizer1" runat="server" />
            <dx:ASPxGridView ID="gridElements" runat="server" DataSourceID="dsElement" KeyFieldName="C_ELEMENT" AutoGenerateColumns="False"
                OnDetailRowExpandedChanged="GridElementsDetailRowExpandedChanged">
                <Columns>
                    <dx:GridViewDataTextColumn FieldName="N_ELEMENT" Caption="Элемент" />
                    <dx:GridViewDataTextColumn FieldName="N_UNIT" Caption="Ед. изм." />
                    <dx:GridViewDataTextColumn FieldName="OBJECT_COUNT" Caption="Записей" />
                    <dx:GridViewDataTextColumn FieldName="SUM_COUNT" Caption="Количество" />
                    <dx:GridViewDataTextColumn FieldName="SUM_LENGTH" Caption="Длина" />
                </Columns>
                <SettingsDetail ShowDetailRow="true" AllowOnlyOneMasterRowExpanded="true" />
                <Templates>
                    <DetailRow>
                        <dx:ASPxGridView ID="gridObjectElements" runat="server" DataSourceID="dsObjectElement" KeyFieldName="C_OBJECT_ELEMENT" AutoGenerateColumns="False">
                            <Columns>
                                <dx:GridViewDataTextColumn FieldName="N_OBJECT" Caption="Объект" />
                                <dx:GridViewDataTextColumn FieldName="CODE" Caption="Шифр" />
                                <dx:GridViewDataTextColumn FieldName="BEGKM" Caption="Начало, км" />
                                <dx:GridViewDataTextColumn FieldName="ENDKM" Caption="Конец, км" />
                                <dx:GridViewDataTextColumn FieldName="COUNT" Caption="Количество" />
                                <dx:GridViewDataTextColumn FieldName="LENGTH" Caption="Длина" />
                                <dx:GridViewDataTextColumn FieldName="LOCATION" Caption="Расположение" />
                            </Columns>
                        </dx:ASPxGridView>
                    </DetailRow>
                </Templates>
            </dx:ASPxGridView>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress2" runat="server"><ProgressTemplate>Загрузка...</ProgressTemplate></asp:UpdateProgress>
</asp:Content>
