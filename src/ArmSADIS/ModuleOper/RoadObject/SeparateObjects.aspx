<%@ Page Title="Разделение объектов" Language="C#" MasterPageFile="~/SiteOper.Master" AutoEventWireup="true" CodeBehind="SeparateObjects.aspx.cs" Inherits="ArmSADIS.ModuleOper.RoadObject.SeparateObjects" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:ScriptManager ID="ScriptManager_ObjectElements" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel_ObjectElements" runat="server">
        <ContentTemplate>
            <asp:SqlDataSource ID="dsRoad" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>" SelectCommand="SELECT C_ROAD, N_ROAD FROM D_ROAD ORDER BY N_ROAD" />
            Дорога: <dx:ASPxComboBox ID="ComboBox_Roads" runat="server" DataSourceID="dsRoad" ValueField="C_ROAD" TextField="N_ROAD" ValueType="System.Int32"
                AutoPostBack="true" OnSelectedIndexChanged="ComboBox_RoadsSelectedIndexChanged" />
            <asp:SqlDataSource ID="dsObject" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT C_OBJECT, N_OBJECT, CODE, ISNULL(BEGKM, 0) AS BEGKM, ISNULL(ENDKM, 0) AS ENDKM FROM D_OBJECT WHERE C_ROAD = @C_ROAD ORDER BY N_OBJECT">
                <SelectParameters><asp:ControlParameter Name="C_ROAD" ControlID="ComboBox_Roads" PropertyName="Value" Type="Int32" DefaultValue="-1" /></SelectParameters>
            </asp:SqlDataSource>
            Объект: <dx:ASPxComboBox ID="ComboBox_Objects" runat="server" DataSourceID="dsObject" ValueField="C_OBJECT" TextField="N_OBJECT" ValueType="System.Int32"
                AutoPostBack="true" OnSelectedIndexChanged="ComboBox_ObjectsSelectedIndexChanged">
                <Columns>
                    <dx:ListBoxColumn FieldName="N_OBJECT" Caption="Объект" />
                    <dx:ListBoxColumn FieldName="CODE" Caption="Шифр" />
                    <dx:ListBoxColumn FieldName="BEGKM" Caption="Начало, км" />
                    <dx:ListBoxColumn FieldName="ENDKM" Caption="Конец, км" />
                </Columns>
            </dx:ASPxComboBox>
            <asp:SqlDataSource ID="dsSelectObject" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT O.N_OBJECT, O.CODE, O.BEGKM, O.ENDKM, O.LENGTH, E.N_ELEMENT, OE.COUNT, OE.LENGTH AS ELEMENT_LENGTH FROM D_OBJECT O LEFT JOIN D_OBJECT_ELEMENT OE ON OE.C_OBJECT = O.C_OBJECT LEFT JOIN S_ELEMENT E ON E.C_ELEMENT = OE.C_ELEMENT WHERE O.C_OBJECT = @C_OBJECT">
                <SelectParameters><asp:ControlParameter Name="C_OBJECT" ControlID="ComboBox_Objects" PropertyName="Value" Type="Int32" DefaultValue="-1" /></SelectParameters>
            </asp:SqlDataSource>
            <dx:ASPxRoundPanel ID="RoundPanelSeparate" runat="server" HeaderText="Разделение объекта" Visible="false">
                <PanelCollection>
                    <dx:PanelContent ID="PanelContent1" runat="server">
                        <dx:ASPxLabel ID="Label_PointKm" runat="server" Text="Точка раздела, км:" />
                        <dx:ASPxSpinEdit ID="SpinEdit_PointKm" runat="server" NumberType="Float" />
                        <dx:ASPxLabel ID="Label_PointKmStolb" runat="server" Text="Точка раздела (по столбам):" />
                        <dx:ASPxTextBox ID="SpinEdit_PointKmStolb" runat="server" /><br />
                        <dx:ASPxLabel ID="Label_CodeObject1" runat="server" Text="Шифр объекта 1:" />
                        <dx:ASPxTextBox ID="TextBox_CodeObject1" runat="server" />
                        <dx:ASPxLabel ID="Label_NameObject1" runat="server" Text="Наименование объекта 1:" />
                        <dx:ASPxTextBox ID="TextBox_NameObject1" runat="server" /><br />
                        <dx:ASPxLabel ID="Label_CodeObject2" runat="server" Text="Шифр объекта 2:" />
                        <dx:ASPxTextBox ID="TextBox_CodeObject2" runat="server" />
                        <dx:ASPxLabel ID="Label_NameObject2" runat="server" Text="Наименование объекта 2:" />
                        <dx:ASPxTextBox ID="TextBox_NameObject2" runat="server" /><br />
                        <dx:ASPxButton ID="Button_SeparateObject" runat="server" Text="Разделить" OnClick="Button_SeparateObject_Click" />
                    </dx:PanelContent>
                </PanelCollection>
            </dx:ASPxRoundPanel>
            <dx:ASPxRoundPanel ID="RoundPanelInfo" runat="server" HeaderText="Объект" Visible="false">
                <PanelCollection>
                    <dx:PanelContent ID="PanelContent2" runat="server">
                        <dx:ASPxCallbackPanel ID="ASPxCallbackPanelInfo" runat="server">
                            <PanelCollection>
                                <dx:PanelContent ID="PanelContent3" runat="server">
                                    <asp:Repeater ID="Repeater1" runat="server" DataSourceID="dsSelectObject">
                                        <HeaderTemplate><table><tr><th>Объект</th><th>Шифр</th><th>Начало</th><th>Конец</th><th>Элемент</th><th>Количество</th><th>Длина</th></tr></HeaderTemplate>
                                        <ItemTemplate><tr><td><%# Eval("N_OBJECT") %></td><td><%# Eval("CODE") %></td><td><%# Eval("BEGKM") %></td><td><%# Eval("ENDKM") %></td><td><%# Eval("N_ELEMENT") %></td><td><%# Eval("COUNT") %></td><td><%# Eval("ELEMENT_LENGTH") %></td></tr></ItemTemplate>
                                        <FooterTemplate></table></FooterTemplate>
                                    </asp:Repeater>
                                </dx:PanelContent>
                            </PanelCollection>
                        </dx:ASPxCallbackPanel>
                    </dx:PanelContent>
                </PanelCollection>
            </dx:ASPxRoundPanel>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
