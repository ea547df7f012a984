<%@ Page Title="Сверхнормативные работы" Language="C#" MasterPageFile="~/SiteOper.Master" AutoEventWireup="true" CodeBehind="RoadOverObjects.aspx.cs" Inherits="ArmSADIS.ModuleOper.RoadObject.RoadOverObjects" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxRoundPanel ID="ASPxRoundPanel1" runat="server" HeaderText="Дополнительные работы на элементах объектов">
        <PanelCollection>
            <dx:PanelContent ID="PanelContent1" runat="server">
                <dx:ASPxButton ID="Button_RunOverwork" runat="server" Text="Назначить работу" OnClick="Button_RunOverwork_Click" />
                <dx:ASPxLabel ID="Label_RunOverwork" runat="server" Text="на выбранные элементы объекта" />
                <dx:ASPxButton ID="Button_ExportToXLS" runat="server" Text="Экспорт в Excel" Visible="false" />
                <dx:ASPxButton ID="Button_SelectAll" runat="server" Text="Выбрать все" OnClick="Button_SelectAll_Click" />
                <dx:ASPxButton ID="Button_Unselect" runat="server" Text="Снять выбор" OnClick="Button_Unselect_Click" />
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxRoundPanel>
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <dx:ASPxPopupControl ID="pcNotification" runat="server" ClientInstanceName="pcNotification" HeaderText="Уведомление" Modal="true">
                <ContentCollection>
                    <dx:PopupControlContentControl ID="PopupControlContentControl1" runat="server">
                        <dx:ASPxLabel ID="DialogText" runat="server" />
                        <dx:ASPxButton ID="btnOK" runat="server" Text="ОК" AutoPostBack="false">
                            <ClientSideEvents Click="function(s, e) { pcNotification.Hide(); }" />
                        </dx:ASPxButton>
                    </dx:PopupControlContentControl>
                </ContentCollection>
            </dx:ASPxPopupControl>
            <dx:ASPxPopupControl ID="pcOverwork" runat="server" HeaderText="Назначение дополнительной работы" Modal="true">
                <ContentCollection>
                    <dx:PopupControlContentControl ID="pccc1" runat="server">
                        <asp:MultiView ID="MultiView" runat="server" ActiveViewIndex="0">
                            <asp:View ID="View1" runat="server">
                                <dx:ASPxLabel ID="ASPxLabel8" runat="server" Text="Вид работ:" />
                                <dx:ASPxComboBox ID="cbWorkType" runat="server" ValueType="System.Int32" SelectedIndex="0" AutoPostBack="true">
                                    <Items>
                                        <dx:ListEditItem Text="Сверхплановые работы" Value="2" />
                                        <dx:ListEditItem Text="Нормативные работы" Value="0" />
                                    </Items>
                                </dx:ASPxComboBox>
                        <asp:SqlDataSource ID="dsWork" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                        SelectCommand="SELECT C_WORK, N_WORK FROM S_WORK WHERE KIND = @KIND ORDER BY N_WORK">
                        <SelectParameters><asp:ControlParameter Name="KIND" ControlID="cbWorkType" PropertyName="Value" Type="Int32" DefaultValue="2" /></SelectParameters>
                        </asp:SqlDataSource>
                                <dx:ASPxLabel ID="ASPxLabel9" runat="server" Text="Работа:" />
                                <dx:ASPxComboBox ID="cbWork" runat="server" DataSourceID="dsWork" ValueField="C_WORK" TextField="N_WORK" ValueType="System.Int32" />
                                <dx:ASPxButton ID="btnPrepare" runat="server" Text="Назначить" OnClick="btnPrepare_Click" />
                            </asp:View>
                            <asp:View ID="View2" runat="server">
                                <dx:ASPxLabel ID="ASPxLabel1" runat="server" Text="Стоимость работы по месяцам:" />
                                <dx:ASPxGridView ID="gvEditor" runat="server" DataSourceID="dsOverwork" KeyFieldName="C_MONTH" AutoGenerateColumns="False"
                                    OnCustomCallback="gvEditor_CustomCallback">
                                    <Columns>
                                        <dx:GridViewCommandColumn>
                                            <EditButton Visible="true" Text="Изменить" />
                                        </dx:GridViewCommandColumn>
                                        <dx:GridViewDataTextColumn FieldName="YEAR" Caption="Год" ReadOnly="true" />
                                        <dx:GridViewDataTextColumn FieldName="N_MONTH" Caption="Месяц" ReadOnly="true" />
                                        <dx:GridViewDataTextColumn FieldName="COSTONEWORK" Caption="Стоимость" />
                                    </Columns>
                                    <SettingsPager PageSize="12" />
                                </dx:ASPxGridView>
                                <dx:ASPxButton ID="bntCloseEditor" runat="server" Text="Закрыть" OnClick="bntCloseEditor_Click" />
                            </asp:View>
                        </asp:MultiView>
                    </dx:PopupControlContentControl>
                </ContentCollection>
            </dx:ASPxPopupControl>
            <asp:SqlDataSource ID="dsRegion" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT C_REGION, N_REGION FROM S_REGION ORDER BY N_REGION" />
            Район: <dx:ASPxComboBox ID="ComboBox_Region" runat="server" DataSourceID="dsRegion" ValueField="C_REGION" TextField="N_REGION" ValueType="System.Int32"
                AutoPostBack="true" OnSelectedIndexChanged="ComboBox_Region_SelectedIndexChanged" />
            <asp:SqlDataSource ID="dsObject" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT C_OBJECT, N_OBJECT FROM D_OBJECT WHERE (@C_REGION = -1 OR C_REGION = @C_REGION) AND (@C_TYPE_OBJECT = -1 OR C_TYPE_OBJECT = @C_TYPE_OBJECT) ORDER BY N_OBJECT">
                <SelectParameters>
                    <asp:ControlParameter Name="C_REGION" ControlID="ComboBox_Region" PropertyName="Value" Type="Int32" DefaultValue="-1" />
                    <asp:SessionParameter Name="C_TYPE_OBJECT" SessionField="TypeObjectId" Type="Int32" DefaultValue="-1" />
                </SelectParameters>
            </asp:SqlDataSource>
            Объект: <dx:ASPxComboBox ID="ComboBox_Object" runat="server" DataSourceID="dsObject" ValueField="C_OBJECT" TextField="N_OBJECT" ValueType="System.Int32"
                AutoPostBack="true" OnSelectedIndexChanged="ComboBox_Object_SelectedIndexChanged" />
            <asp:SqlDataSource ID="dsElement" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT E.C_ELEMENT, E.N_ELEMENT FROM S_ELEMENT E WHERE EXISTS (SELECT 1 FROM D_OBJECT_ELEMENT OE WHERE OE.C_ELEMENT = E.C_ELEMENT AND OE.C_OBJECT = @C_OBJECT) ORDER BY E.N_ELEMENT">
                <SelectParameters><asp:ControlParameter Name="C_OBJECT" ControlID="ComboBox_Object" PropertyName="Value" Type="Int32" DefaultValue="-1" /></SelectParameters>
            </asp:SqlDataSource>
            Элемент: <dx:ASPxComboBox ID="ComboBox_Element" runat="server" DataSourceID="dsElement" ValueField="C_ELEMENT" TextField="N_ELEMENT" ValueType="System.Int32"
                AutoPostBack="true" OnSelectedIndexChanged="ComboBox_Element_SelectedIndexChanged" />
            <asp:SqlDataSource ID="dsObjectElement" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT OE.C_OBJECT_ELEMENT, E.N_ELEMENT, OE.BEGKM, OE.ENDKM, OE.COUNT, OE.LENGTH, OE.LOCATION FROM D_OBJECT_ELEMENT OE JOIN S_ELEMENT E ON E.C_ELEMENT = OE.C_ELEMENT WHERE OE.C_OBJECT = @C_OBJECT AND OE.C_ELEMENT = @C_ELEMENT ORDER BY OE.C_OBJECT_ELEMENT">
                <SelectParameters>
                    <asp:ControlParameter Name="C_OBJECT" ControlID="ComboBox_Object" PropertyName="Value" Type="Int32" DefaultValue="-1" />
                    <asp:ControlParameter Name="C_ELEMENT" ControlID="ComboBox_Element" PropertyName="Value" Type="Int32" DefaultValue="-1" />
                </SelectParameters>
            </asp:SqlDataSource>
            <asp:SqlDataSource ID="dsClimatZone" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT C_CLIMAT_ZONE, N_CLIMAT_ZONE FROM S_CLIMAT_ZONE ORDER BY N_CLIMAT_ZONE" />
            <asp:SqlDataSource ID="dsOverwork" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT M.C_MONTH, M.YEAR, M.N_MONTH, D.COSTONEWORK FROM D_MONTH M LEFT JOIN D_OVERWORK_DETAIL D ON D.C_MONTH = M.C_MONTH AND D.C_OVERWORK = @C_OVERWORK ORDER BY M.C_MONTH"
                UpdateCommand="DELETE FROM D_OVERWORK_DETAIL WHERE C_MONTH = @C_MONTH AND ',' + @OVERWORKS + ',' LIKE '%,' + CAST(C_OVERWORK AS varchar(20)) + ',%';
                    INSERT INTO D_OVERWORK_DETAIL (C_OVERWORK, C_MONTH, COSTONEWORK) SELECT C_OVERWORK, @C_MONTH, @COSTONEWORK FROM D_OVERWORK WHERE @COSTONEWORK IS NOT NULL AND ',' + @OVERWORKS + ',' LIKE '%,' + CAST(C_OVERWORK AS varchar(20)) + ',%'">
                <SelectParameters><asp:SessionParameter Name="C_OVERWORK" SessionField="LOCAL_VALUE_OBJECT_ELEMENT_LAST" Type="Int32" DefaultValue="-1" /></SelectParameters>
                <UpdateParameters>
                    <asp:Parameter Name="COSTONEWORK" Type="Double" />
                    <asp:Parameter Name="C_MONTH" Type="Int32" />
                    <asp:SessionParameter Name="OVERWORKS" SessionField="LOCAL_VALUE_OBJECT_ELEMENT_ARRAY" Type="String" DefaultValue="" />
                </UpdateParameters>
            </asp:SqlDataSource>
            <asp:SqlDataSource ID="dsSelectOverwork" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT OW.C_OVERWORK, W.N_WORK, W.CODE FROM D_OVERWORK OW JOIN S_WORK W ON W.C_WORK = OW.C_WORK WHERE OW.C_OBJECT_ELEMENT = @C_OBJECT_ELEMENT ORDER BY W.N_WORK">
                <SelectParameters><asp:SessionParameter Name="C_OBJECT_ELEMENT" SessionField="GRID_KEY_VALUE" Type="Int32" DefaultValue="-1" /></SelectParameters>
            </asp:SqlDataSource>
            <asp:SqlDataSource ID="dsYear" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT DISTINCT YEAR FROM D_MONTH ORDER BY YEAR" />
            <dx:ASPxGridView ID="gvObjectElement" runat="server" DataSourceID="dsObjectElement" KeyFieldName="C_OBJECT_ELEMENT" AutoGenerateColumns="False"
                OnDetailRowExpandedChanged="gvObjectElementDetailRowExpandedChanged">
                <Columns>
                    <dx:GridViewCommandColumn ShowSelectCheckbox="true" />
                    <dx:GridViewDataTextColumn FieldName="C_OBJECT_ELEMENT" Caption="Код" />
                    <dx:GridViewDataTextColumn FieldName="N_ELEMENT" Caption="Элемент" />
                    <dx:GridViewDataTextColumn FieldName="BEGKM" Caption="Начало, км" />
                    <dx:GridViewDataTextColumn FieldName="ENDKM" Caption="Конец, км" />
                    <dx:GridViewDataTextColumn FieldName="COUNT" Caption="Количество" />
                    <dx:GridViewDataTextColumn FieldName="LENGTH" Caption="Длина" />
                    <dx:GridViewDataTextColumn FieldName="LOCATION" Caption="Расположение" />
                </Columns>
                <SettingsBehavior AllowMultiSelection="true" />
                <SettingsDetail ShowDetailRow="true" AllowOnlyOneMasterRowExpanded="true" />
                <Templates>
                    <DetailRow>
                        <dx:ASPxGridView ID="gvSelectOverwork" runat="server" DataSourceID="dsSelectOverwork" KeyFieldName="C_OVERWORK" AutoGenerateColumns="False" Caption="Назначенные работы">
                            <Columns>
                                <dx:GridViewDataTextColumn FieldName="CODE" Caption="Шифр" />
                                <dx:GridViewDataTextColumn FieldName="N_WORK" Caption="Работа" />
                            </Columns>
                            <SettingsBehavior AllowFocusedRow="true" />
                        </dx:ASPxGridView>
                        <dx:ASPxButton ID="btnEditOverwork" runat="server" Text="Изменить стоимость" OnClick="btnEditOverworkOnClick" />
                        <dx:ASPxButton ID="btnRemoveOverwork" runat="server" Text="Удалить работу" OnClick="btnRemoveOverworkOnClick" />
                    </DetailRow>
                </Templates>
            </dx:ASPxGridView>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress3" runat="server" AssociatedUpdatePanelID="UpdatePanel1">
        <ProgressTemplate>Загрузка...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
