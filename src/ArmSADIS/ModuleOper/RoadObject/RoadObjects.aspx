<%@ Page Title="Объекты дорог" Language="C#" MasterPageFile="~/SiteOper.Master" AutoEventWireup="true" CodeBehind="RoadObjects.aspx.cs" Inherits="ArmSADIS.ModuleOper.RoadObject.RoadObjects" %>
<%@ Register Src="~/UserControls/PageSizer.ascx" TagPrefix="uc" TagName="PageSizer" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxRoundPanel ID="Panel_Info" runat="server" HeaderText="Объекты дорог">
        <PanelCollection>
            <dx:PanelContent runat="server">
                <dx:ASPxButton ID="Button_ExportToXLS" runat="server" Text="Экспорт в Excel" OnClick="Button_ExportToXLS_Click" />
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxRoundPanel>
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:EntityDataSource ID="DSExplCategory" runat="server" ConnectionString="name=ArmActiveEntities" DefaultContainerName="ArmActiveEntities" EntitySetName="S_EXPL_CATEGORY" OrderBy="it.N_EXPL_CATEGORY" />
    <asp:EntityDataSource ID="DSStatusObject" runat="server" ConnectionString="name=ArmActiveEntities" DefaultContainerName="ArmActiveEntities" EntitySetName="S_STATUS_OBJECT" OrderBy="it.N_STATUS_OBJECT" />
    <asp:EntityDataSource ID="DSClimatZone" runat="server" ConnectionString="name=ArmActiveEntities" DefaultContainerName="ArmActiveEntities" EntitySetName="S_CLIMAT_ZONE" OrderBy="it.N_CLIMAT_ZONE" />
    <asp:EntityDataSource ID="DSRoadObject" runat="server" ConnectionString="name=ArmActiveEntities" DefaultContainerName="ArmActiveEntities" EntitySetName="D_OBJECT"
        EnableInsert="true" EnableUpdate="true" EnableDelete="true" OrderBy="it.N_OBJECT"
        Where="(@C_REGION = -1 OR it.C_REGION = @C_REGION) AND (@C_ROAD = -1 OR it.C_ROAD = @C_ROAD) AND (@C_TYPE_OBJECT = -1 OR it.C_TYPE_OBJECT = @C_TYPE_OBJECT)">
        <WhereParameters>
            <asp:ControlParameter Name="C_REGION" ControlID="RegionList" PropertyName="Value" Type="Int32" DefaultValue="-1" />
            <asp:ControlParameter Name="C_ROAD" ControlID="RoadList" PropertyName="Value" Type="Int32" DefaultValue="-1" />
            <asp:SessionParameter Name="C_TYPE_OBJECT" SessionField="TypeObjectId" Type="Int32" DefaultValue="-1" />
        </WhereParameters>
    </asp:EntityDataSource>
    <asp:SqlDataSource ID="DS_EXPL_CATEGORY" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
        SelectCommand="SELECT C_EXPL_CATEGORY, N_EXPL_CATEGORY FROM S_EXPL_CATEGORY ORDER BY N_EXPL_CATEGORY" />
    <asp:SqlDataSource ID="ObjectTable" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
        SelectCommand="SELECT C_ELEMENT, N_ELEMENT, N_UNIT, SUM_COUNT, SUM_LENGTH FROM VIEW_OBJECT_ELEMENT_GROUP WHERE C_OBJECT = @C_OBJECT ORDER BY N_ELEMENT">
        <SelectParameters><asp:SessionParameter Name="C_OBJECT" SessionField="SessionObjectID" Type="Int32" DefaultValue="-1" /></SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="dsDefault" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
        SelectCommand="SELECT C_OBJECT_ELEMENT, C_ELEMENT, C_OBJECT, BEGKM, ENDKM, COUNT, LENGTH, LOCATION FROM D_OBJECT_ELEMENT WHERE C_OBJECT = @C_OBJECT AND C_ELEMENT = @C_ELEMENT ORDER BY C_OBJECT_ELEMENT"
        InsertCommand="INSERT INTO D_OBJECT_ELEMENT (C_OBJECT_ELEMENT, C_ELEMENT, C_OBJECT, BEGKM, ENDKM, COUNT, LENGTH, LOCATION) VALUES (@C_OBJECT_ELEMENT, @C_ELEMENT, @C_OBJECT, @BEGKM, @ENDKM, @COUNT, @LENGTH, @LOCATION)"
        UpdateCommand="UPDATE D_OBJECT_ELEMENT SET BEGKM = @BEGKM, ENDKM = @ENDKM, COUNT = @COUNT, LENGTH = @LENGTH, LOCATION = @LOCATION WHERE C_OBJECT_ELEMENT = @C_OBJECT_ELEMENT"
        DeleteCommand="DELETE FROM D_OBJECT_ELEMENT WHERE C_OBJECT_ELEMENT = @C_OBJECT_ELEMENT">
        <SelectParameters>
            <asp:SessionParameter Name="C_OBJECT" SessionField="SessionObjectID" Type="Int32" DefaultValue="-1" />
            <asp:SessionParameter Name="C_ELEMENT" SessionField="SessionElementID" Type="Int32" DefaultValue="-1" />
        </SelectParameters>
        <InsertParameters>
            <asp:Parameter Name="C_OBJECT_ELEMENT" Type="Int32" /><asp:Parameter Name="C_ELEMENT" Type="Int32" /><asp:Parameter Name="C_OBJECT" Type="Int32" />
            <asp:Parameter Name="BEGKM" Type="Double" /><asp:Parameter Name="ENDKM" Type="Double" /><asp:Parameter Name="COUNT" Type="Double" />
            <asp:Parameter Name="LENGTH" Type="Double" /><asp:Parameter Name="LOCATION" Type="String" />
        </InsertParameters>
        <UpdateParameters>
            <asp:Parameter Name="BEGKM" Type="Double" /><asp:Parameter Name="ENDKM" Type="Double" /><asp:Parameter Name="COUNT" Type="Double" />
            <asp:Parameter Name="LENGTH" Type="Double" /><asp:Parameter Name="LOCATION" Type="String" /><asp:Parameter Name="C_OBJECT_ELEMENT" Type="Int32" />
        </UpdateParameters>
        <DeleteParameters><asp:Parameter Name="C_OBJECT_ELEMENT" Type="Int32" /></DeleteParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="DSRoad" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
        SelectCommand="SELECT C_ROAD, N_ROAD FROM D_ROAD ORDER BY N_ROAD" />
    <asp:SqlDataSource ID="dsRegion" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
        SelectCommand="SELECT C_REGION, N_REGION FROM S_REGION ORDER BY N_REGION" />
    <asp:SqlDataSource ID="dsShortRegion" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
        SelectCommand="SELECT -1 AS C_REGION, N'(Все районы)' AS N_REGION UNION ALL SELECT C_REGION, N_REGION FROM S_REGION" />
    <asp:SqlDataSource ID="dsShortRoad" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
        SelectCommand="SELECT -1 AS C_ROAD, N'(Все дороги)' AS N_ROAD UNION ALL SELECT C_ROAD, N_ROAD FROM D_ROAD" />
    <asp:SqlDataSource ID="dsTypeObject" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
        SelectCommand="SELECT C_TYPE_OBJECT, N_TYPE_OBJECT FROM S_TYPE_OBJECT ORDER BY C_TYPE_OBJECT" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:PlaceHolder ID="phTallaza" runat="server" />
            <dx:ASPxLabel ID="ASPxLabel2" runat="server" Text="Район:" />
            <dx:ASPxComboBox ID="RegionList" runat="server" DataSourceID="dsShortRegion" ValueField="C_REGION" TextField="N_REGION" ValueType="System.Int32" AutoPostBack="true" />
            <dx:ASPxLabel ID="ASPxLabel3" runat="server" Text="Дорога:" />
            <dx:ASPxComboBox ID="RoadList" runat="server" DataSourceID="dsShortRoad" ValueField="C_ROAD" TextField="N_ROAD" ValueType="System.Int32" AutoPostBack="true" />
            <uc:PageSizer ID="PageSizer1" runat="server" />
            <dx:ASPxGridView ID="gridRoadObject" runat="server" DataSourceID="DSRoadObject" KeyFieldName="C_OBJECT" AutoGenerateColumns="False"
                OnDetailRowExpandedChanged="gridRoadObject_DetailRowExpandedChanged" OnRowValidating="gridRoadObject_RowValidating"
                OnRowInserting="gridRoadObject_RowInserting" OnRowUpdating="gridRoadObject_RowUpdating" OnInitNewRow="gridRoadObject_InitNewRow"
                OnHtmlEditFormCreated="gridRoadObject_HtmlEditFormCreated">
                <Columns>
                    <dx:GridViewCommandColumn VisibleIndex="0">
                        <EditButton Visible="true" Text="Изменить" />
                        <NewButton Visible="true" Text="Добавить" />
                        <DeleteButton Visible="true" Text="Удалить" />
                    </dx:GridViewCommandColumn>
                    <dx:GridViewDataTextColumn FieldName="C_OBJECT" Caption="Код" VisibleIndex="1" ReadOnly="true" />
                    <dx:GridViewDataTextColumn FieldName="N_OBJECT" Caption="Наименование" VisibleIndex="2" />
                    <dx:GridViewDataTextColumn FieldName="CODE" Caption="Шифр" VisibleIndex="3" />
                    <dx:GridViewDataComboBoxColumn FieldName="C_TYPE_OBJECT" Caption="Тип" VisibleIndex="4">
                        <PropertiesComboBox DataSourceID="dsTypeObject" ValueField="C_TYPE_OBJECT" TextField="N_TYPE_OBJECT" ValueType="System.Int32" />
                    </dx:GridViewDataComboBoxColumn>
                    <dx:GridViewDataComboBoxColumn FieldName="C_REGION" Caption="Район" VisibleIndex="5">
                        <PropertiesComboBox DataSourceID="dsRegion" ValueField="C_REGION" TextField="N_REGION" ValueType="System.Int32" />
                    </dx:GridViewDataComboBoxColumn>
                    <dx:GridViewDataComboBoxColumn FieldName="C_ROAD" Caption="Дорога" VisibleIndex="6">
                        <PropertiesComboBox DataSourceID="DSRoad" ValueField="C_ROAD" TextField="N_ROAD" ValueType="System.Int32" />
                    </dx:GridViewDataComboBoxColumn>
                    <dx:GridViewDataComboBoxColumn FieldName="C_EXPL_CATEGORY" Caption="Категория" VisibleIndex="7">
                        <PropertiesComboBox DataSourceID="DS_EXPL_CATEGORY" ValueField="C_EXPL_CATEGORY" TextField="N_EXPL_CATEGORY" ValueType="System.Int32" />
                    </dx:GridViewDataComboBoxColumn>
                    <dx:GridViewDataComboBoxColumn FieldName="C_STATUS_OBJECT" Caption="Состояние" Visible="false">
                        <PropertiesComboBox DataSourceID="DSStatusObject" ValueField="C_STATUS_OBJECT" TextField="N_STATUS_OBJECT" ValueType="System.Int32" />
                    </dx:GridViewDataComboBoxColumn>
                    <dx:GridViewDataTextColumn FieldName="BEGKM" Caption="Начало, км" VisibleIndex="8" />
                    <dx:GridViewDataTextColumn FieldName="ENDKM" Caption="Конец, км" VisibleIndex="9" />
                    <dx:GridViewDataTextColumn FieldName="LENGTH" Caption="Протяженность" VisibleIndex="10" />
                </Columns>
                <SettingsDetail ShowDetailRow="true" AllowOnlyOneMasterRowExpanded="true" />
                <SettingsBehavior ConfirmDelete="true" />
                <Templates>
                    <EditForm>
                        Наименование: <dx:ASPxTextBox ID="tbName" runat="server" Value='<%# Bind("N_OBJECT") %>' />
                        Шифр: <dx:ASPxTextBox ID="tbCode" runat="server" Value='<%# Bind("CODE") %>' />
                        Тип: <dx:ASPxComboBox ID="cbTypeObject" runat="server" DataSourceID="dsTypeObject" ValueField="C_TYPE_OBJECT" TextField="N_TYPE_OBJECT" ValueType="System.Int32" Value='<%# Bind("C_TYPE_OBJECT") %>' />
                        Категория: <dx:ASPxComboBox ID="cbExplCategory" runat="server" DataSourceID="DSExplCategory" ValueField="C_EXPL_CATEGORY" TextField="N_EXPL_CATEGORY" ValueType="System.Int32" Value='<%# Bind("C_EXPL_CATEGORY") %>' />
                        Состояние: <dx:ASPxComboBox ID="cbStatusObject" runat="server" DataSourceID="DSStatusObject" ValueField="C_STATUS_OBJECT" TextField="N_STATUS_OBJECT" ValueType="System.Int32" Value='<%# Bind("C_STATUS_OBJECT") %>' />
                        Район: <dx:ASPxComboBox ID="cbEditorRegionList" runat="server" DataSourceID="dsRegion" ValueField="C_REGION" TextField="N_REGION" ValueType="System.Int32"
                            AutoPostBack="true" OnSelectedIndexChanged="cbEditorRegionList_SelectedIndexChanged">
                            <ValidationSettings><RequiredField IsRequired="true" ErrorText="Выберите район" /></ValidationSettings>
                        </dx:ASPxComboBox>
                        Климатическая зона: <dx:ASPxTextBox ID="TbClimatZone" runat="server" ReadOnly="true" />
                        Дорога: <dx:ASPxComboBox ID="cbEditorRoadList" runat="server" DataSourceID="DSRoad" ValueField="C_ROAD" TextField="N_ROAD" ValueType="System.Int32">
                            <ValidationSettings><RequiredField IsRequired="true" ErrorText="Выберите дорогу" /></ValidationSettings>
                        </dx:ASPxComboBox>
                        Начало, км: <dx:ASPxTextBox ID="tbBegKm" runat="server" Value='<%# Bind("BEGKM") %>' />
                        Конец, км: <dx:ASPxTextBox ID="tbEndKm" runat="server" Value='<%# Bind("ENDKM") %>' />
                        Протяженность: <dx:ASPxTextBox ID="tbLength" runat="server" Value='<%# Bind("LENGTH") %>' />
                        <a href="javascript:void(0)" onclick="<%# Container.UpdateAction %>">Сохранить</a>
                        <a href="javascript:void(0)" onclick="<%# Container.CancelAction %>">Отмена</a>
                    </EditForm>
                    <DetailRow>
                        <asp:SqlDataSource ID="dsElements" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                            SelectCommand="SELECT C_ELEMENT, N_ELEMENT FROM S_ELEMENT ORDER BY N_ELEMENT" />
                        Элемент: <dx:ASPxComboBox ID="ComboBox_Elements" runat="server" DataSourceID="dsElements" ValueField="C_ELEMENT" TextField="N_ELEMENT" ValueType="System.Int32" />
                        Расположение: <dx:ASPxComboBox ID="ComboBox_Location" runat="server">
                            <Items><dx:ListEditItem Text="Слева" Value="Слева" /><dx:ListEditItem Text="Справа" Value="Справа" /><dx:ListEditItem Text="Ось" Value="Ось" /></Items>
                        </dx:ASPxComboBox>
                        Количество: <dx:ASPxTextBox ID="TextBox_Count" runat="server" Text="0" />
                        Длина: <dx:ASPxTextBox ID="TextBox_Length" runat="server" Text="0" />
                        Начало, км: <dx:ASPxTextBox ID="TextBox_Beg" runat="server" Text="0" />
                        Конец, км: <dx:ASPxTextBox ID="TextBox_End" runat="server" Text="0" />
                        <dx:ASPxButton ID="Button_Add" runat="server" Text="Добавить элемент" OnClick="Button_Add_Click" />
                        <asp:Label ID="Label_Error" runat="server" ForeColor="Red" />
                        <dx:ASPxGridView ID="gridViewElemObject" runat="server" DataSourceID="ObjectTable" KeyFieldName="C_ELEMENT" AutoGenerateColumns="False"
                            OnDetailRowExpandedChanged="gridViewElemObject_DetailRowExpandedChanged">
                            <Columns>
                                <dx:GridViewDataTextColumn FieldName="N_ELEMENT" Caption="Элемент" />
                                <dx:GridViewDataTextColumn FieldName="N_UNIT" Caption="Ед. изм." />
                                <dx:GridViewDataTextColumn FieldName="SUM_COUNT" Caption="Количество" />
                                <dx:GridViewDataTextColumn FieldName="SUM_LENGTH" Caption="Длина" />
                            </Columns>
                            <SettingsBehavior AllowFocusedRow="true" />
                            <SettingsDetail ShowDetailRow="true" AllowOnlyOneMasterRowExpanded="true" />
                            <Templates>
                                <DetailRow>
                                    <dx:ASPxGridView ID="gridObjectElement" runat="server" DataSourceID="dsDefault" KeyFieldName="C_OBJECT_ELEMENT" AutoGenerateColumns="False"
                                        OnRowInserting="gridObjectElement_RowInserting">
                                        <Columns>
                                            <dx:GridViewCommandColumn>
                                                <EditButton Visible="true" Text="Изменить" />
                                                <NewButton Visible="true" Text="Добавить" />
                                                <DeleteButton Visible="true" Text="Удалить" />
                                            </dx:GridViewCommandColumn>
                                            <dx:GridViewDataTextColumn FieldName="C_OBJECT_ELEMENT" Caption="Код" ReadOnly="true" />
                                            <dx:GridViewDataTextColumn FieldName="BEGKM" Caption="Начало, км" />
                                            <dx:GridViewDataTextColumn FieldName="ENDKM" Caption="Конец, км" />
                                            <dx:GridViewDataTextColumn FieldName="COUNT" Caption="Количество" />
                                            <dx:GridViewDataTextColumn FieldName="LENGTH" Caption="Длина" />
                                            <dx:GridViewDataTextColumn FieldName="LOCATION" Caption="Расположение" />
                                        </Columns>
                                        <SettingsBehavior AllowFocusedRow="true" />
                                    </dx:ASPxGridView>
                                    <dx:ASPxButton ID="Button_ObjElementOverwork" runat="server" Text="Дополнительные работы элемента объекта" OnClick="Button_ObjElementOverwork_Click" />
                                </DetailRow>
                            </Templates>
                        </dx:ASPxGridView>
                        <dx:ASPxButton ID="Button_ElementOverwork" runat="server" Text="Дополнительные работы по элементу" OnClick="Button_ElementOverwork_Click" />
                    </DetailRow>
                </Templates>
            </dx:ASPxGridView>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
