<%@ Page Title="Нормативные работы" Language="C#" MasterPageFile="~/SiteOper.Master" AutoEventWireup="true" CodeBehind="SpravWorks.aspx.cs" Inherits="ArmWeb.ModuleOper.Sprav.SpravWorks" %>
<%@ Register Src="~/UserControls/PageSizer.ascx" TagPrefix="uc" TagName="PageSizer" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxRoundPanel ID="Panel_Info" runat="server" HeaderText="Справочник нормативных работ">
        <PanelCollection>
            <dx:PanelContent runat="server">
                <dx:ASPxButton ID="Button_ExportToXLS" runat="server" Text="Экспорт в Excel" OnClick="Button_ExportToXLS_Click" />
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxRoundPanel>
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:PlaceHolder ID="phTallaza" runat="server" />
            <dx:ASPxPopupControl ID="pcDeleteRecord" runat="server" HeaderText="Подтверждение" Modal="true">
                <ContentCollection>
                    <dx:PopupControlContentControl ID="PopupControlContentControl2" runat="server">
                        <dx:ASPxLabel ID="ASPxLabel9" runat="server" Text="Удалить выбранную запись?" />
                        <dx:ASPxButton ID="btnConfirmAccept" runat="server" Text="ОК" AutoPostBack="false" />
                        <dx:ASPxButton ID="btnConfirmCancel" runat="server" Text="Отмена" AutoPostBack="false" />
                    </dx:PopupControlContentControl>
                </ContentCollection>
            </dx:ASPxPopupControl>
            <asp:EntityDataSource ID="UnitsDS" runat="server" ConnectionString="name=ArmActiveEntities" DefaultContainerName="ArmActiveEntities"
                EntitySetName="S_UNIT" OrderBy="it.N_UNIT" />
            <asp:EntityDataSource ID="WorksDS" runat="server" ConnectionString="name=ArmActiveEntities" DefaultContainerName="ArmActiveEntities"
                EntitySetName="S_WORK" Where="it.KIND = 0" OrderBy="it.N_WORK" EnableInsert="true" EnableUpdate="true" EnableDelete="true" />
            <asp:ObjectDataSource ID="CostsDS" runat="server" TypeName="ArmWeb.ModuleOper.Sprav.SpravWorks" DataObjectTypeName="ArmWeb.ModuleOper.Sprav.WorkResourceCost"
                SelectMethod="GetWorkResourceCosts" UpdateMethod="UpdateWorkResourceCost" />
            <asp:ObjectDataSource ID="DetailsDS" runat="server" TypeName="ArmWeb.ModuleOper.Sprav.SpravWorks" DataObjectTypeName="ArmWeb.ModuleOper.Sprav.WorkResourceDetail"
                SelectMethod="GetWorkResourceDetails" UpdateMethod="UpdateWorkResourceDetail" InsertMethod="InsertWorkResourceDetail" DeleteMethod="DeleteWorkResourceDetail" />
            <asp:ObjectDataSource ID="ResourcesDS" runat="server" TypeName="ArmWeb.ModuleOper.Sprav.SpravWorks" SelectMethod="GetWorkResourceSpravValues" />
            <uc:PageSizer ID="PageSizer1" runat="server" />
            <dx:ASPxGridView ID="gridWork" runat="server" DataSourceID="WorksDS" KeyFieldName="C_WORK" AutoGenerateColumns="False"
                OnRowUpdating="gridWork_RowUpdating" OnRowInserting="gridWork_RowInserting" OnRowInserted="gridWork_RowInserted" OnStartRowEditing="gridWork_StartRowEditing"
                OnInitNewRow="gridWork_InitNewRow" OnRowValidating="gridWork_RowValidating" OnCustomErrorText="gridWork_CustomErrorText"
                OnCustomUnboundColumnData="gvWorkOnCustomUnboundColumnData">
                <Columns>
                    <dx:GridViewCommandColumn VisibleIndex="0">
                        <EditButton Visible="true" Text="Изменить" />
                        <NewButton Visible="true" Text="Добавить" />
                        <CustomButtons>
                            <dx:GridViewCommandColumnCustomButton ID="del" Text="Удалить" />
                        </CustomButtons>
                    </dx:GridViewCommandColumn>
                    <dx:GridViewDataTextColumn FieldName="CODE" Caption="Шифр" VisibleIndex="1" />
                    <dx:GridViewDataTextColumn FieldName="N_WORK" Caption="Наименование" VisibleIndex="2" />
                    <dx:GridViewDataComboBoxColumn FieldName="C_UNIT" Caption="Ед. изм." VisibleIndex="3">
                        <PropertiesComboBox DataSourceID="UnitsDS" ValueField="C_UNIT" TextField="N_UNIT" ValueType="System.Int32" />
                    </dx:GridViewDataComboBoxColumn>
                    <dx:GridViewDataTextColumn FieldName="PERIOD_REPEAT" Caption="Период повторения" VisibleIndex="4" />
                    <dx:GridViewDataTextColumn FieldName="COST_MATERIAL" Caption="Материалы" VisibleIndex="5" />
                    <dx:GridViewDataTextColumn FieldName="COST_EXPL" Caption="Эксплуатация машин" VisibleIndex="6" />
                    <dx:GridViewDataTextColumn FieldName="SALARY_MACHINE" Caption="Зарплата машинистов" VisibleIndex="7" />
                    <dx:GridViewDataTextColumn FieldName="GENERAL_SALARY" Caption="Основная зарплата" VisibleIndex="8" />
                    <dx:GridViewDataTextColumn FieldName="calcBaseCost" Caption="Стоимость (база)" UnboundType="String" VisibleIndex="9">
                        <DataItemTemplate><dx:ASPxLabel ID="lCalculateField" runat="server" OnInit="lCalculateFieldOnInit" /></DataItemTemplate>
                    </dx:GridViewDataTextColumn>
                    <dx:GridViewDataTextColumn FieldName="calcCurrentCost" Caption="Стоимость (текущая)" UnboundType="String" VisibleIndex="10" />
                    <dx:GridViewDataTextColumn FieldName="calcFactor" Caption="Коэффициент" UnboundType="String" VisibleIndex="11" />
                </Columns>
                <Settings ShowFilterRow="true" />
                <Templates>
                    <EditForm>
                        Наименование: <dx:ASPxTextBox ID="tbName" runat="server" Value='<%# Bind("N_WORK") %>' />
                        Шифр: <dx:ASPxTextBox ID="tbCode" runat="server" Value='<%# Bind("CODE") %>' />
                        Период повторения: <dx:ASPxSpinEdit ID="sePeriod" runat="server" Value='<%# Bind("PERIOD_REPEAT") %>' />
                        Ед. изм.: <dx:ASPxComboBox ID="cbUnit" runat="server" DataSourceID="UnitsDS" ValueField="C_UNIT" TextField="N_UNIT" ValueType="System.Int32" Value='<%# Bind("C_UNIT") %>' />
                        <dx:ASPxGridView ID="gridCost" runat="server" DataSourceID="CostsDS" KeyFieldName="Id" AutoGenerateColumns="False" Caption="Стоимость по видам ресурсов"
                            OnCustomButtonCallback="gridCost_CustomButtonCallback" OnRowUpdating="gridCost_RowUpdating" OnHtmlEditFormCreated="gridCost_HtmlEditFormCreated"
                            OnCustomSummaryCalculate="gridCost_CustomSummaryCalculate" OnSummaryDisplayText="gridCost_SummaryDisplayText">
                            <Columns>
                                <dx:GridViewCommandColumn>
                                    <CustomButtons><dx:GridViewCommandColumnCustomButton ID="edit" Text="Ресурсы" /></CustomButtons>
                                </dx:GridViewCommandColumn>
                                <dx:GridViewDataTextColumn FieldName="Name" Caption="Вид ресурса" />
                                <dx:GridViewDataTextColumn FieldName="Cost" Caption="Стоимость (база)" />
                                <dx:GridViewDataTextColumn FieldName="CostNow" Caption="Стоимость (текущая)" />
                                <dx:GridViewDataTextColumn FieldName="Coeff" Caption="Коэффициент" />
                            </Columns>
                            <TotalSummary>
                                <dx:ASPxSummaryItem FieldName="Name" SummaryType="Custom" />
                                <dx:ASPxSummaryItem FieldName="Cost" SummaryType="Sum" />
                                <dx:ASPxSummaryItem FieldName="CostNow" SummaryType="Sum" />
                                <dx:ASPxSummaryItem FieldName="Coeff" SummaryType="Custom" />
                            </TotalSummary>
                            <Settings ShowFooter="true" />
                            <SettingsBehavior AllowFocusedRow="true" />
                            <Templates>
                                <EditForm>
                                    <dx:ASPxGridView ID="gridDetail" runat="server" DataSourceID="DetailsDS" KeyFieldName="Id" AutoGenerateColumns="False" Caption="Ресурсы"
                                        OnHtmlEditFormCreated="gridDetail_HtmlEditFormCreated" OnCustomSummaryCalculate="gridDetail_CustomSummaryCalculate"
                                        OnSummaryDisplayText="gridDetail_SummaryDisplayText" OnRowUpdating="gridDetail_RowUpdating" OnRowInserting="gridDetail_RowInserting"
                                        OnRowValidating="gridDetail_RowValidating" OnParseValue="gridDetail_ParseValue">
                                        <Columns>
                                            <dx:GridViewCommandColumn>
                                                <EditButton Visible="true" Text="Изменить" />
                                                <NewButton Visible="true" Text="Добавить" />
                                                <DeleteButton Visible="true" Text="Удалить" />
                                            </dx:GridViewCommandColumn>
                                            <dx:GridViewDataTextColumn FieldName="Code" Caption="Шифр" />
                                            <dx:GridViewDataTextColumn FieldName="Name" Caption="Наименование" />
                                            <dx:GridViewDataTextColumn FieldName="Unit" Caption="Ед. изм." />
                                            <dx:GridViewDataTextColumn FieldName="Value" Caption="Количество" />
                                            <dx:GridViewDataTextColumn FieldName="Cost" Caption="Цена (база)" />
                                            <dx:GridViewDataTextColumn FieldName="CostNow" Caption="Цена (текущая)" />
                                            <dx:GridViewDataTextColumn FieldName="CostFull" Caption="Стоимость (база)" />
                                            <dx:GridViewDataTextColumn FieldName="CostNowFull" Caption="Стоимость (текущая)" />
                                            <dx:GridViewDataTextColumn FieldName="ResourceId" Visible="false" />
                                        </Columns>
                                        <TotalSummary>
                                            <dx:ASPxSummaryItem FieldName="Name" SummaryType="Custom" />
                                            <dx:ASPxSummaryItem FieldName="CostFull" SummaryType="Sum" />
                                            <dx:ASPxSummaryItem FieldName="CostNowFull" SummaryType="Sum" />
                                        </TotalSummary>
                                        <Settings ShowFooter="true" />
                                        <Templates>
                                            <EditForm>
                                                Наименование: <dx:ASPxComboBox ID="cbDetailName" runat="server" DataSourceID="ResourcesDS" ValueField="Id" TextField="Name" ValueType="System.Int32"
                                                    Value='<%# Eval("ResourceId") %>' AutoPostBack="true" OnSelectedIndexChanged="ComboBoxDetailName_SelectedIndexChanged" />
                                                Шифр: <dx:ASPxTextBox ID="tbDetailCode" runat="server" Text='<%# Eval("Code") %>' />
                                                <asp:Panel ID="panelDetailUnit" runat="server">
                                                    Ед. изм.: <dx:ASPxTextBox ID="tbDetailUnit" runat="server" Text='<%# Eval("Unit") %>' />
                                                </asp:Panel>
                                                Количество: <dx:ASPxTextBox ID="tbDetailValue" runat="server" Text='<%# Eval("Value") %>' />
                                                Цена (база): <dx:ASPxTextBox ID="tbDetailCost" runat="server" Text='<%# Eval("Cost") %>' />
                                                Цена (текущая): <dx:ASPxTextBox ID="tbDetailCostNow" runat="server" Text='<%# Eval("CostNow") %>' />
                                                <a href="javascript:void(0)" onclick="<%# Container.UpdateAction %>">Сохранить</a>
                                                <a href="javascript:void(0)" onclick="<%# Container.CancelAction %>">Отмена</a>
                                            </EditForm>
                                        </Templates>
                                    </dx:ASPxGridView>
                                    <a href="javascript:void(0)" onclick="<%# Container.UpdateAction %>">Применить</a>
                                    <a href="javascript:void(0)" onclick="<%# Container.CancelAction %>">Отмена</a>
                                </EditForm>
                            </Templates>
                        </dx:ASPxGridView>
                        <a href="javascript:void(0)" onclick="<%# Container.UpdateAction %>">Сохранить</a>
                        <a href="javascript:void(0)" onclick="<%# Container.CancelAction %>">Отмена</a>
                    </EditForm>
                </Templates>
            </dx:ASPxGridView>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1">
        <ProgressTemplate>Загрузка...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
