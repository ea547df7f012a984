<%@ Page Title="Журнал производства работ" Language="C#" MasterPageFile="~/UserJournalMasterPage.Master" AutoEventWireup="true" CodeBehind="Journal.aspx.cs" Inherits="ArmSADIS.ModuleUser.Journal" %>
<%@ Register Src="~/UserControls/JournalFilters.ascx" TagPrefix="uc" TagName="JournalFilters" %>
<%@ Register Src="~/UserControls/JournalDataFilter.ascx" TagPrefix="uc" TagName="JournalDataFilter" %>
<%@ Register Src="~/UserControls/TempObjects.ascx" TagPrefix="uc" TagName="JournalStatistic" %>
<%@ Register Src="~/UserControls/JournalDetails.ascx" TagPrefix="uc" TagName="JournalDetails" %>
<%@ Register Src="~/UserControls/PageSizer.ascx" TagPrefix="uc" TagName="PageSizer" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <dx:ASPxLabel ID="lbSelectedWorkStatus" runat="server" ClientInstanceName="lbSelectedWorkStatus" ClientVisible="false" />
    <asp:UpdatePanel ID="cbUpdate" runat="server">
        <ContentTemplate>
            Договор:
            <dx:ASPxComboBox ID="ComboBox_Contract" runat="server" DataSourceID="DSContracts" ValueField="C_CONTRACT" TextField="N_CONTRACT"
                ValueType="System.Int32" AutoPostBack="true" Width="400px" OnSelectedIndexChanged="ComboBox_Contract_SelectedIndexChanged" />
            <dx:ASPxLabel ID="AicErrorLabel" runat="server" ForeColor="Red" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server">
        <ProgressTemplate>Загрузка...</ProgressTemplate>
    </asp:UpdateProgress>
    <asp:UpdatePanel ID="JournalDataFiltersUPanel" runat="server">
        <ContentTemplate>
            <uc:JournalDataFilter ID="JournalDataFilters1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <dx:ASPxMenu ID="MenuInstruments" runat="server" OnItemClick="btnAddWorks_Click">
        <Items>
            <dx:MenuItem Name="AddWork" Text="Добавить работу" NavigateUrl="javascript:gridView.AddNewRow();" />
            <dx:MenuItem Name="AddWorks" Text="Добавить работы по объектам" />
            <dx:MenuItem Name="DeleteWorks" Text="Удалить выбранные" NavigateUrl="javascript:pcNotification.Show();" />
            <dx:MenuItem Name="ToAct" Text="Переместить в акт" NavigateUrl="javascript:popupAct.Show();" />
            <dx:MenuItem Name="Ais" Text="Импорт из АИС ЦУП" NavigateUrl="~/ModuleUser/AISMaster.aspx" />
        </Items>
    </dx:ASPxMenu>
    <dx:ASPxMenu ID="menuReports" runat="server" OnItemClick="Button_ExportToXLS_Click">
        <Items>
            <dx:MenuItem Name="Excel" Text="Экспорт в Excel" />
            <dx:MenuItem Name="Statistic" Text="Статистика" NavigateUrl="javascript:popup_Stat.Show();callbackStat.PerformCallback('');" />
        </Items>
    </dx:ASPxMenu>
    <asp:Button ID="btnShowPrintHtml" runat="server" Text="Печать" PostBackUrl="~/ModuleOper/Reports/ReportHtml.aspx" />
    <uc:JournalFilters ID="JournalFilters1" runat="server" />

    <asp:SqlDataSource ID="DSContracts" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
        SelectCommand="SELECT C.C_CONTRACT, ISNULL(C.N_CONTRACT, GC.NUMBER) + N' (' + CR.N_CONTRACTOR + N')' AS N_CONTRACT, CR.N_CONTRACTOR, C.N_BLOCK, GC.NUMBER, ISNULL(GR.N_GENERAL_CONTRACTOR, N'') AS N_GENERAL_CONTRACTOR FROM D_CONTRACT C JOIN D_CONTRACTOR CR ON CR.C_CONTRACTOR = C.C_CONTRACTOR JOIN D_GENERAL_CONTRACT GC ON GC.C_GENERAL_CONTRACT = C.C_GENERAL_CONTRACT LEFT JOIN D_GENERAL_CONTRACTOR GR ON GR.C_GENERAL_CONTRACTOR = GC.C_GENERAL_CONTRACTOR WHERE C.C_CONTRACTOR = @ContractorId ORDER BY C.C_CONTRACT">
        <SelectParameters>
            <asp:SessionParameter Name="ContractorId" SessionField="ContractorId" Type="Int32" />
        </SelectParameters>
    </asp:SqlDataSource>
    <asp:EntityDataSource ID="DSMakers" runat="server" ConnectionString="name=ArmActiveEntities" DefaultContainerName="ArmActiveEntities"
        EntitySetName="D_MAKER" Where="it.C_CONTRACTOR = @ContractorId AND it.IS_ACTIVE = 1" OrderBy="it.DISPLAY_NAME">
        <WhereParameters>
            <asp:SessionParameter Name="ContractorId" SessionField="ContractorId" Type="Int32" />
        </WhereParameters>
    </asp:EntityDataSource>
    <asp:SqlDataSource ID="DSRoads" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
        SelectCommand="SELECT DISTINCT R.C_ROAD, R.N_ROAD FROM D_ROAD R JOIN D_OBJECT O ON O.C_ROAD = R.C_ROAD JOIN D_OBJECT_CONTRACT OC ON OC.C_OBJECT = O.C_OBJECT WHERE OC.C_CONTRACT = @ContractId ORDER BY R.N_ROAD">
        <SelectParameters>
            <asp:SessionParameter Name="ContractId" SessionField="CONTRACT_ID" Type="Int32" />
        </SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="DSObjects" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
        SelectCommand="SELECT O.C_OBJECT, O.CODE + N' ' + O.N_OBJECT AS N_OBJECT FROM D_OBJECT O JOIN D_OBJECT_CONTRACT OC ON OC.C_OBJECT = O.C_OBJECT WHERE OC.C_CONTRACT = @ContractId AND O.C_ROAD = @RoadId ORDER BY O.CODE">
        <SelectParameters>
            <asp:SessionParameter Name="ContractId" SessionField="CONTRACT_ID" Type="Int32" />
            <asp:SessionParameter Name="RoadId" SessionField="RoadId" Type="Int32" DefaultValue="-1" />
        </SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="DSElements" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
        SelectCommand="SELECT DISTINCT E.C_ELEMENT, E.N_ELEMENT, E.C_TYPE_ELEMENT FROM S_ELEMENT E JOIN D_OBJECT_ELEMENT OE ON OE.C_ELEMENT = E.C_ELEMENT WHERE OE.C_OBJECT = @ObjectId ORDER BY E.N_ELEMENT">
        <SelectParameters>
            <asp:SessionParameter Name="ObjectId" SessionField="ObjectId" Type="Int32" DefaultValue="-1" />
        </SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="DSObjectElements" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
        SelectCommand="SELECT C_OBJECT_ELEMENT, ISNULL(NULLIF(LOCATION, N''), N'№ ' + CAST(C_OBJECT_ELEMENT AS nvarchar(20))) AS N_LOCATION, BEGKM, ENDKM FROM D_OBJECT_ELEMENT WHERE C_OBJECT = @ObjectId AND C_ELEMENT = @ElementId ORDER BY BEGKM">
        <SelectParameters>
            <asp:SessionParameter Name="ObjectId" SessionField="ObjectId" Type="Int32" DefaultValue="-1" />
            <asp:SessionParameter Name="ElementId" SessionField="ElementId" Type="Int32" DefaultValue="-1" />
        </SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="DSWorks" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
        SelectCommand="SELECT DISTINCT W.C_WORK, W.N_WORK, W.KIND, W.CHECK_GROUP, W.AIS_WORK_GROUP, U.N_UNIT, CAST(ISNULL(W.COST_MATERIAL_NOW, 0) + ISNULL(W.COST_EXPL_NOW, 0) + ISNULL(W.SALARY_MACHINE_NOW, 0) + ISNULL(W.GENERAL_SALARY_NOW, 0) AS float) AS COSTONEWORK_NOW, CAST(ISNULL(W.GENERAL_SALARY_NOW, 0) AS float) AS FOT_VALUE_NOW FROM D_OBJECT_ELEMENT OE JOIN D_WORK_ELEMENT WE ON WE.C_ELEMENT = OE.C_ELEMENT JOIN S_WORK_DETAIL WD ON WD.C_WORK_GROUP = WE.C_WORK_GROUP JOIN S_WORK W ON W.C_WORK = WD.C_WORK JOIN S_UNIT U ON U.C_UNIT = W.C_UNIT WHERE OE.C_OBJECT_ELEMENT = @ObjectElementId ORDER BY W.N_WORK">
        <SelectParameters>
            <asp:SessionParameter Name="ObjectElementId" SessionField="ObjectElementId" Type="Int32" DefaultValue="-1" />
        </SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="DSWorksByDate" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
        SelectCommand="SELECT DISTINCT W.C_WORK, W.N_WORK FROM D_JOURNAL J JOIN S_WORK W ON W.C_WORK = J.C_WORK JOIN D_OBJECT_ELEMENT OE ON OE.C_OBJECT_ELEMENT = J.C_OBJECT_ELEMENT JOIN D_OBJECT_CONTRACT OC ON OC.C_OBJECT = OE.C_OBJECT WHERE OC.C_CONTRACT = @ContractId AND J.DATE BETWEEN @DateBeg AND @DateEnd ORDER BY W.N_WORK">
        <SelectParameters>
            <asp:SessionParameter Name="ContractId" SessionField="CONTRACT_ID" Type="Int32" />
            <asp:SessionParameter Name="DateBeg" SessionField="USER_JOURNAL_START_DATE" Type="DateTime" />
            <asp:SessionParameter Name="DateEnd" SessionField="USER_JOURNAL_END_DATE" Type="DateTime" />
        </SelectParameters>
    </asp:SqlDataSource>
    <asp:ObjectDataSource ID="DSEditMessages" runat="server" TypeName="ArmSADIS.ModuleUser.Journal" SelectMethod="GetEditMessages" />
    <asp:SqlDataSource ID="DSMessages" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
        SelectCommand="SELECT JM.C_JOURNAL_MESSAGE, JM.C_TYPE_MESSAGE, ISNULL(TM.N_TYPE_MESSAGE, N'') AS N_TYPE_MESSAGE, JM.MESSAGE_TEXT FROM D_JOURNAL_MESSAGE JM LEFT JOIN S_TYPE_MESSAGE TM ON TM.C_TYPE_MESSAGE = JM.C_TYPE_MESSAGE WHERE JM.C_JOURNAL = @JournalId">
        <SelectParameters>
            <asp:SessionParameter Name="JournalId" SessionField="JOURNAL_ID" Type="Int32" DefaultValue="-1" />
        </SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="dsCommentStatus" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
        SelectCommand="SELECT 0 AS ID, N'Без комментариев' AS NAME UNION ALL SELECT 1, N'Только куратор' UNION ALL SELECT 2, N'Только подрядчик' UNION ALL SELECT 3, N'Диалог'" />
    <asp:SqlDataSource ID="dsMessageStatus" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
        SelectCommand="SELECT C_TYPE_MESSAGE, N_TYPE_MESSAGE FROM S_TYPE_MESSAGE ORDER BY C_TYPE_MESSAGE" />

    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:UpdatePanel ID="UpdatePanel3" runat="server">
                <ContentTemplate>
                    <dx:ASPxGridView ID="gridView" runat="server" ClientInstanceName="gridView" KeyFieldName="C_JOURNAL" AutoGenerateColumns="False"
                        OnHtmlDataCellPrepared="gridView_HtmlDataCellPrepared" OnHtmlRowPrepared="gridView_HtmlRowPrepared"
                        OnAutoFilterCellEditorCreate="gridViewOnAutoFilterCellEditorCreate" OnAutoFilterCellEditorInitialize="gridViewAutoFilterCellEditorInitialize"
                        OnCustomCallback="gridViewCustomCallback" OnAfterPerformCallback="gridViewAfterPerformCallback"
                        OnBeforeGetCallbackResult="gridView_BeforeGetCallbackResult" OnRowDeleting="gridView_RowDeleting">
                        <SettingsPager PageSize="20" />
                        <Settings ShowFilterRow="true" />
                        <SettingsBehavior AllowMultiSelection="true" />
                        <Columns>
                            <dx:GridViewCommandColumn Name="cmdSelect" ShowSelectCheckbox="true" Caption="Выбор" />
                            <dx:GridViewDataTextColumn Name="colEdit" Caption=" ">
                                <DataItemTemplate>
                                    <dx:ASPxImage ID="imageEdit" runat="server" ImageUrl="~/Images/Buttons/edit.png" AlternateText="Изменить" Cursor="pointer" OnInit="imageEdit_Init" />
                                    <dx:ASPxImage ID="imageDelete" runat="server" ImageUrl="~/Images/Buttons/delete.png" AlternateText="Удалить" Cursor="pointer" OnInit="imageDelete_Init" />
                                </DataItemTemplate>
                            </dx:GridViewDataTextColumn>
                            <dx:GridViewDataDateColumn Name="DATE" FieldName="DATE" Caption="Дата" />
                            <dx:GridViewDataTextColumn Name="N_MAKER" FieldName="N_MAKER" Caption="Производитель работ" />
                            <dx:GridViewDataTextColumn Name="N_ROAD" FieldName="N_ROAD" Caption="Дорога" />
                            <dx:GridViewDataTextColumn Name="N_OBJECT" FieldName="N_OBJECT" Caption="Объект" />
                            <dx:GridViewDataTextColumn Name="N_ELEMENT" FieldName="N_ELEMENT" Caption="Сооружение" />
                            <dx:GridViewDataTextColumn Name="N_LOCATION" FieldName="LOCATION" Caption="Расположение" />
                            <dx:GridViewDataTextColumn Name="NAME" FieldName="NAME" Caption="Работа" />
                            <dx:GridViewDataTextColumn Name="N_UNIT" FieldName="N_UNIT" Caption="Ед. изм." />
                            <dx:GridViewDataTextColumn Name="VALUE" FieldName="VALUE" Caption="Объем" />
                            <dx:GridViewDataTextColumn Name="COSTONEWORK_NOW" FieldName="COSTONEWORK_NOW" Caption="Цена" />
                            <dx:GridViewDataTextColumn Name="WORK_COST" FieldName="WORK_COST" Caption="Стоимость" />
                            <dx:GridViewDataTextColumn FieldName="WORK_STATUS" Caption="Состояние" />
                            <dx:GridViewDataComboBoxColumn FieldName="C_MESSAGE_TYPE" Caption="Сообщения">
                                <PropertiesComboBox DataSourceID="dsMessageStatus" ValueField="C_TYPE_MESSAGE" TextField="N_TYPE_MESSAGE" ValueType="System.Int32" />
                                <DataItemTemplate>
                                    <a href="javascript:void(0)" onclick="popup.Show();callbackPanel.PerformCallback('<%# Eval("C_JOURNAL") %>');"><%# Eval("N_TYPE_MESSAGE") %></a>
                                </DataItemTemplate>
                            </dx:GridViewDataComboBoxColumn>
                            <dx:GridViewDataComboBoxColumn FieldName="COMMENT_STATUS" Caption="Комментарии">
                                <PropertiesComboBox DataSourceID="dsCommentStatus" ValueField="ID" TextField="NAME" ValueType="System.Int32" />
                                <DataItemTemplate>
                                    <a href="javascript:void(0)" onclick="popupComment.Show();popupCommentCallbackPanel.PerformCallback('<%# Eval("C_JOURNAL") %>');"><%# new[] { "Добавить", "Куратор", "Подрядчик", "Диалог" }[Convert.ToInt32(Eval("COMMENT_STATUS"))] %></a>
                                </DataItemTemplate>
                            </dx:GridViewDataComboBoxColumn>
                            <dx:GridViewDataCheckColumn Name="IS_CONTROLLED" FieldName="IS_CONTROLLED" Caption="Проверено">
                                <DataItemTemplate>
                                    <dx:ASPxCheckBox ID="checkboxControlled" runat="server" OnInit="checkboxControlled_Init" />
                                </DataItemTemplate>
                            </dx:GridViewDataCheckColumn>
                            <dx:GridViewDataTextColumn Name="colSelect" Caption="В акт">
                                <HeaderTemplate>
                                    <dx:ASPxCheckBox ID="IsSelected" runat="server" AutoPostBack="true" OnInit="IsSelected_OnInit" OnCheckedChanged="IsSelected_CheckedChanged" />
                                </HeaderTemplate>
                                <DataItemTemplate>
                                    <dx:ASPxCheckBox ID="checkboxSelect" runat="server" AutoPostBack="true" OnInit="checkboxSelect_Init" OnCheckedChanged="checkboxSelect_CheckedChanged" />
                                </DataItemTemplate>
                            </dx:GridViewDataTextColumn>
                        </Columns>
                        <Templates>
                            <EditForm>
                                <asp:Table ID="tableEdit" runat="server">
                                    <asp:TableRow>
                                        <asp:TableCell>Дата работ:</asp:TableCell>
                                        <asp:TableCell><dx:ASPxDateEdit ID="dateEdit" runat="server" /></asp:TableCell>
                                    </asp:TableRow>
                                    <asp:TableRow>
                                        <asp:TableCell>Производитель работ:</asp:TableCell>
                                        <asp:TableCell><dx:ASPxComboBox ID="cbMaker" runat="server" DataSourceID="DSMakers" ValueField="C_MAKER" TextField="DISPLAY_NAME" ValueType="System.Int32" /></asp:TableCell>
                                    </asp:TableRow>
                                    <asp:TableRow>
                                        <asp:TableCell>Дорога:</asp:TableCell>
                                        <asp:TableCell><dx:ASPxComboBox ID="cbRoad" runat="server" DataSourceID="DSRoads" ValueField="C_ROAD" TextField="N_ROAD" ValueType="System.Int32" AutoPostBack="true" OnSelectedIndexChanged="cbRoad_SelectedIndexChanged" /></asp:TableCell>
                                    </asp:TableRow>
                                    <asp:TableRow>
                                        <asp:TableCell>Объект:</asp:TableCell>
                                        <asp:TableCell><dx:ASPxComboBox ID="cbObject" runat="server" DataSourceID="DSObjects" ValueField="C_OBJECT" TextField="N_OBJECT" ValueType="System.Int32" AutoPostBack="true" OnSelectedIndexChanged="cbObject_SelectedIndexChanged" /></asp:TableCell>
                                    </asp:TableRow>
                                    <asp:TableRow>
                                        <asp:TableCell>Сооружение:</asp:TableCell>
                                        <asp:TableCell><dx:ASPxComboBox ID="cbElement" runat="server" DataSourceID="DSElements" ValueField="C_ELEMENT" TextField="N_ELEMENT" ValueType="System.Int32" AutoPostBack="true" OnSelectedIndexChanged="cbElement_SelectedIndexChanged" /></asp:TableCell>
                                    </asp:TableRow>
                                    <asp:TableRow>
                                        <asp:TableCell>Расположение:</asp:TableCell>
                                        <asp:TableCell><dx:ASPxComboBox ID="cbObjectElement" runat="server" DataSourceID="DSObjectElements" ValueField="C_OBJECT_ELEMENT" TextField="N_LOCATION" ValueType="System.Int32" AutoPostBack="true" OnSelectedIndexChanged="cbObjectElement_SelectedIndexChanged" /></asp:TableCell>
                                    </asp:TableRow>
                                    <asp:TableRow>
                                        <asp:TableCell>Работа:</asp:TableCell>
                                        <asp:TableCell><dx:ASPxComboBox ID="cbWork" runat="server" DataSourceID="DSWorks" ValueField="C_WORK" TextField="N_WORK" ValueType="System.Int32" AutoPostBack="true" OnSelectedIndexChanged="cbWork_SelectedIndexChanged" /></asp:TableCell>
                                    </asp:TableRow>
                                    <asp:TableRow ID="RowEditAddressBeg" runat="server">
                                        <asp:TableCell>Адрес с, км:</asp:TableCell>
                                        <asp:TableCell><dx:ASPxTextBox ID="tbBegKM" runat="server" /></asp:TableCell>
                                    </asp:TableRow>
                                    <asp:TableRow ID="RowEditAddressEnd" runat="server">
                                        <asp:TableCell>Адрес по, км:</asp:TableCell>
                                        <asp:TableCell><dx:ASPxTextBox ID="tbEndKM" runat="server" /></asp:TableCell>
                                    </asp:TableRow>
                                    <asp:TableRow>
                                        <asp:TableCell>Объем работ:</asp:TableCell>
                                        <asp:TableCell><dx:ASPxTextBox ID="tbValue" runat="server" /> <dx:ASPxLabel ID="tbValueUnitName" runat="server" /></asp:TableCell>
                                    </asp:TableRow>
                                    <asp:TableRow ID="RowEditValidateError" runat="server" Visible="false">
                                        <asp:TableCell ColumnSpan="2"><dx:ASPxLabel ID="lblValidate" runat="server" ForeColor="Red" /></asp:TableCell>
                                    </asp:TableRow>
                                </asp:Table>
                                <dx:ASPxButton ID="btnUpdate" runat="server" Text="Сохранить" OnClick="btnUpdate_Click" />
                                <dx:ASPxButton ID="btnEditCancel" runat="server" Text="Отмена" OnClick="btnCancel_Click" />
                                <dx:ASPxButton ID="btnJournalDetails" runat="server" Text="Транспортные средства" AutoPostBack="false">
                                    <ClientSideEvents Click="function(s, e) { popupJournalDetails.Show(); popupJournalDetailsCallbackPanel.PerformCallback(''); }" />
                                </dx:ASPxButton>
                            </EditForm>
                        </Templates>
                    </dx:ASPxGridView>
                    <uc:PageSizer ID="PageSizer1" runat="server" />
                </ContentTemplate>
            </asp:UpdatePanel>
        </ContentTemplate>
    </asp:UpdatePanel>

    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
        <ContentTemplate>
            <dx:ASPxPopupControl ID="popup" runat="server" ClientInstanceName="popup" HeaderText="Сообщения" Modal="true">
                <ContentCollection>
                    <dx:PopupControlContentControl ID="PopupControlContentControl1" runat="server">
                        <dx:ASPxCallbackPanel ID="callbackPanel" runat="server" ClientInstanceName="callbackPanel" OnCallback="callbackPanel_Callback">
                            <PanelCollection>
                                <dx:PanelContent ID="PanelContent1" runat="server">
                                    <dx:ASPxGridView ID="gridMessages" runat="server" ClientInstanceName="gridMessages" DataSourceID="DSMessages" KeyFieldName="C_JOURNAL_MESSAGE"
                                        AutoGenerateColumns="False" OnHtmlDataCellPrepared="gridMessages_HtmlDataCellPrepared" OnHtmlRowPrepared="gridMessages_HtmlRowPrepared">
                                        <Columns>
                                            <dx:GridViewDataTextColumn FieldName="N_TYPE_MESSAGE" Caption="Тип" />
                                            <dx:GridViewDataTextColumn FieldName="MESSAGE_TEXT" Caption="Сообщение" />
                                        </Columns>
                                    </dx:ASPxGridView>
                                </dx:PanelContent>
                            </PanelCollection>
                        </dx:ASPxCallbackPanel>
                    </dx:PopupControlContentControl>
                </ContentCollection>
            </dx:ASPxPopupControl>
            <dx:ASPxPopupControl ID="popupEdit" runat="server" ClientInstanceName="popupEdit" HeaderText="Результаты проверки работы" Modal="true">
                <ContentCollection>
                    <dx:PopupControlContentControl ID="PopupControlContentControl2" runat="server">
                        <dx:ASPxGridView ID="gridEditMessages" runat="server" ClientInstanceName="gridEditMessages" DataSourceID="DSEditMessages"
                            AutoGenerateColumns="False" OnHtmlDataCellPrepared="gridMessages_HtmlDataCellPrepared" OnHtmlRowPrepared="gridMessages_HtmlRowPrepared">
                            <Columns>
                                <dx:GridViewDataTextColumn FieldName="MessageTypeText" Caption="Тип" />
                                <dx:GridViewDataTextColumn FieldName="MessageText" Caption="Сообщение" />
                            </Columns>
                        </dx:ASPxGridView>
                        <dx:ASPxButton ID="btnContinue" runat="server" Text="Сохранить работу" OnClick="btnContinue_Click" />
                        <dx:ASPxButton ID="btnCancel" runat="server" Text="Отмена" OnClick="btnCancel_Click" />
                    </dx:PopupControlContentControl>
                </ContentCollection>
            </dx:ASPxPopupControl>
            <dx:ASPxPopupControl ID="popupAct" runat="server" ClientInstanceName="popupAct" HeaderText="Перемещение работ в акт" Modal="true">
                <ContentCollection>
                    <dx:PopupControlContentControl ID="PopupControlContentControl3" runat="server">
                        <dx:ASPxCallbackPanel ID="popupActCallbackPanel" runat="server" ClientInstanceName="popupActCallbackPanel" OnCallback="popupActCallbackPanelCallback">
                            <PanelCollection>
                                <dx:PanelContent ID="PanelContentAct" runat="server">
                                    <asp:SqlDataSource ID="dsActs" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
                                        SelectCommand="SELECT A.C_ACT, A.N_ACT, A.NUMBER, A.C_MONTH, M.N_MONTH, M.YEAR FROM D_ACT A JOIN D_MONTH M ON M.C_MONTH = A.C_MONTH WHERE A.C_CONTRACT = @ContractId ORDER BY A.NUMBER"
                                        InsertCommand="INSERT INTO D_ACT (C_CONTRACT, C_MONTH, N_ACT, NUMBER, DATE_ACT, DATE_BEGIN, DATE_END, DATE_CREATE, DATE_UPDATE) SELECT @ContractId, M.C_MONTH, @N_ACT, (SELECT ISNULL(MAX(NUMBER), 0) + 1 FROM D_ACT WHERE C_CONTRACT = @ContractId), GETDATE(), DATEFROMPARTS(M.YEAR, M.MONTH_NUM, 1), EOMONTH(DATEFROMPARTS(M.YEAR, M.MONTH_NUM, 1)), GETDATE(), GETDATE() FROM D_MONTH M WHERE M.C_MONTH = @C_MONTH"
                                        UpdateCommand="UPDATE D_ACT SET N_ACT = @N_ACT, C_MONTH = @C_MONTH, DATE_UPDATE = GETDATE() WHERE C_ACT = @C_ACT"
                                        OnInserted="dsActs_Inserted">
                                        <SelectParameters>
                                            <asp:SessionParameter Name="ContractId" SessionField="CONTRACT_ID" Type="Int32" />
                                        </SelectParameters>
                                        <InsertParameters>
                                            <asp:SessionParameter Name="ContractId" SessionField="CONTRACT_ID" Type="Int32" />
                                            <asp:Parameter Name="N_ACT" Type="String" />
                                            <asp:Parameter Name="C_MONTH" Type="Int32" />
                                        </InsertParameters>
                                        <UpdateParameters>
                                            <asp:Parameter Name="N_ACT" Type="String" />
                                            <asp:Parameter Name="C_MONTH" Type="Int32" />
                                            <asp:Parameter Name="C_ACT" Type="Int32" />
                                        </UpdateParameters>
                                    </asp:SqlDataSource>
                                    <dx:ASPxGridView ID="gridActs" runat="server" ClientInstanceName="gridActs" DataSourceID="dsActs" KeyFieldName="C_ACT" AutoGenerateColumns="False"
                                        OnRowUpdating="gridActs_RowUpdating" OnRowInserting="gridActs_RowInserting" OnStartRowEditing="gridActs_StartRowEditing"
                                        OnInitNewRow="gridActs_InitNewRow" OnRowValidating="gridActs_RowValidating">
                                        <SettingsBehavior AllowFocusedRow="true" />
                                        <Columns>
                                            <dx:GridViewCommandColumn>
                                                <NewButton Visible="true" Text="Новый акт" />
                                                <EditButton Visible="true" Text="Изменить" />
                                            </dx:GridViewCommandColumn>
                                            <dx:GridViewDataTextColumn FieldName="NUMBER" Caption="№" />
                                            <dx:GridViewDataTextColumn FieldName="N_ACT" Caption="Акт" />
                                            <dx:GridViewDataTextColumn FieldName="N_MONTH" Caption="Месяц" />
                                            <dx:GridViewDataTextColumn FieldName="YEAR" Caption="Год" />
                                        </Columns>
                                        <Templates>
                                            <EditForm>
                                                <asp:SqlDataSource ID="dsActYears" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
                                                    SelectCommand="SELECT DISTINCT YEAR FROM D_MONTH ORDER BY YEAR DESC" />
                                                Наименование: <dx:ASPxTextBox ID="tbActName" runat="server" />
                                                Год: <dx:ASPxComboBox ID="cbActYear" runat="server" DataSourceID="dsActYears" ValueField="YEAR" TextField="YEAR" ValueType="System.Int32"
                                                    AutoPostBack="true" OnSelectedIndexChanged="cbActYear_SelectedIndexChanged" />
                                                <asp:SqlDataSource ID="dsActMonths" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
                                                    SelectCommand="SELECT N_MONTH AS NAME, C_MONTH FROM D_MONTH WHERE YEAR = @YEAR ORDER BY MONTH_NUM">
                                                    <SelectParameters>
                                                        <asp:SessionParameter Name="YEAR" SessionField="ActEditYear" Type="Int32" DefaultValue="0" />
                                                    </SelectParameters>
                                                </asp:SqlDataSource>
                                                Месяц: <dx:ASPxComboBox ID="cbActMonth" runat="server" DataSourceID="dsActMonths" ValueField="C_MONTH" TextField="NAME" ValueType="System.Int32" />
                                                <dx:ASPxButton ID="btnActSave" runat="server" Text="Сохранить" AutoPostBack="false">
                                                    <ClientSideEvents Click="function(s, e) { gridActs.UpdateEdit(); }" />
                                                </dx:ASPxButton>
                                                <dx:ASPxButton ID="btnActCancel" runat="server" Text="Отмена" AutoPostBack="false">
                                                    <ClientSideEvents Click="function(s, e) { gridActs.CancelEdit(); }" />
                                                </dx:ASPxButton>
                                            </EditForm>
                                        </Templates>
                                    </dx:ASPxGridView>
                                </dx:PanelContent>
                            </PanelCollection>
                        </dx:ASPxCallbackPanel>
                        <dx:ASPxButton ID="btnActOK" runat="server" Text="Переместить" OnClick="btnActOK_Click" />
                        <dx:ASPxButton ID="ASPxButton2" runat="server" Text="Отмена" AutoPostBack="false">
                            <ClientSideEvents Click="function(s, e) { popupAct.Hide(); }" />
                        </dx:ASPxButton>
                    </dx:PopupControlContentControl>
                </ContentCollection>
            </dx:ASPxPopupControl>
        </ContentTemplate>
    </asp:UpdatePanel>

    <dx:ASPxPopupControl ID="popupComment" runat="server" ClientInstanceName="popupComment" HeaderText="Комментарии" Modal="true">
        <ContentCollection>
            <dx:PopupControlContentControl ID="PopupControlContentControlComment" runat="server">
                <dx:ASPxCallbackPanel ID="popupCommentCallbackPanel" runat="server" ClientInstanceName="popupCommentCallbackPanel" OnCallback="popupCommentCallbackPanelCallback">
                    <PanelCollection>
                        <dx:PanelContent ID="PanelContentComment" runat="server">
                            Комментарий подрядчика: <dx:ASPxMemo ID="lbCommentUser" runat="server" Rows="4" Width="400px" />
                            Комментарий куратора: <dx:ASPxMemo ID="lbCommentKurator" runat="server" Rows="4" Width="400px" ReadOnly="true" />
                        </dx:PanelContent>
                    </PanelCollection>
                </dx:ASPxCallbackPanel>
                <dx:ASPxButton ID="btnSaveComment" runat="server" Text="Сохранить" OnClick="btnSaveCommentClick" />
                <dx:ASPxButton ID="btnCommentCancel" runat="server" Text="Отмена" AutoPostBack="false">
                    <ClientSideEvents Click="function(s, e) { popupComment.Hide(); }" />
                </dx:ASPxButton>
            </dx:PopupControlContentControl>
        </ContentCollection>
    </dx:ASPxPopupControl>

    <dx:ASPxPopupControl ID="pcNotification" runat="server" ClientInstanceName="pcNotification" HeaderText="Удаление работ" Modal="true">
        <ContentCollection>
            <dx:PopupControlContentControl ID="PopupControlContentControl4" runat="server">
                <dx:ASPxLabel ID="DialogText" runat="server" Text="Удалить выбранные работы из журнала?" />
                <dx:ASPxButton ID="btnOK" runat="server" Text="Удалить" OnClick="btnPopupDelWorksClick" />
            </dx:PopupControlContentControl>
        </ContentCollection>
    </dx:ASPxPopupControl>

    <dx:ASPxPopupControl ID="popup_Stat" runat="server" ClientInstanceName="popup_Stat" HeaderText="Статистика" Modal="true">
        <ContentCollection>
            <dx:PopupControlContentControl ID="popup_Stat_panel" runat="server">
                <dx:ASPxCallbackPanel ID="callbackStat" runat="server" ClientInstanceName="callbackStat" OnCallback="staticPanell_Callback">
                    <PanelCollection>
                        <dx:PanelContent ID="PanelContent100" runat="server">
                            <uc:JournalStatistic ID="JournalStatistic1" runat="server" />
                        </dx:PanelContent>
                    </PanelCollection>
                </dx:ASPxCallbackPanel>
                <dx:ASPxButton ID="btnExportJStatToXls" runat="server" Text="Экспорт в Excel" OnClick="btnExportJStatToXlsClick" />
                <dx:ASPxButton ID="popup_StatCancel" runat="server" Text="Закрыть" AutoPostBack="false">
                    <ClientSideEvents Click="function(s, e) { popup_Stat.Hide(); }" />
                </dx:ASPxButton>
            </dx:PopupControlContentControl>
        </ContentCollection>
    </dx:ASPxPopupControl>

    <dx:ASPxPopupControl ID="unhookPopup" runat="server" ClientInstanceName="unhookPopup" HeaderText="Отключение" Modal="true" ShowCloseButton="false">
        <ContentCollection>
            <dx:PopupControlContentControl ID="PopupControlContentControlUnhook" runat="server">
                Администратор отключает пользователей от системы. Сохраните данные и выйдите.
                <dx:ASPxButton ID="btnUnhookOK" runat="server" Text="OK" AutoPostBack="false">
                    <ClientSideEvents Click="function(s, e) { unhookPopup.Hide(); }" />
                </dx:ASPxButton>
            </dx:PopupControlContentControl>
        </ContentCollection>
    </dx:ASPxPopupControl>

    <dx:ASPxPopupControl ID="popupJournalDetails" runat="server" ClientInstanceName="popupJournalDetails" HeaderText="Транспортные средства" Modal="true">
        <ContentCollection>
            <dx:PopupControlContentControl ID="PopupControlContentControlDetails" runat="server">
                <dx:ASPxCallbackPanel ID="popupJournalDetailsCallbackPanel" runat="server" ClientInstanceName="popupJournalDetailsCallbackPanel" OnCallback="popupJournalDetailsCallbackPanel_Callback">
                    <PanelCollection>
                        <dx:PanelContent ID="PanelContentDetails" runat="server">
                            <uc:JournalDetails ID="JournalDetails1" runat="server" />
                        </dx:PanelContent>
                    </PanelCollection>
                </dx:ASPxCallbackPanel>
                <dx:ASPxButton ID="btnJournalDetailsCancel" runat="server" Text="Закрыть" AutoPostBack="false">
                    <ClientSideEvents Click="function(s, e) { popupJournalDetails.Hide(); }" />
                </dx:ASPxButton>
            </dx:PopupControlContentControl>
        </ContentCollection>
    </dx:ASPxPopupControl>

    <script>
        function OnListBoxSelectionChanged(s, e) { btnSetWorkStatusFilter.SetEnabled(s.GetSelectedValues().length > 0); }
        function hlSetAllWorkStatus(s, e) { checkListBox.SelectAll(); OnListBoxSelectionChanged(checkListBox, e); }
        function setWorkStatusFilters() { gridView.PerformCallback(checkListBox.GetSelectedValues().join(';')); }
    </script>
    <script src="<%= ResolveUrl("~/signalr/hubs") %>"></script>
    <script>
        $.connection.unhook.client.ShowUnhookMessage = function () { unhookPopup.Show(); };
        $.connection.hub.start();
    </script>
</asp:Content>
