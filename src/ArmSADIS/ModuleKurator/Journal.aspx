<%@ Page Title="Журнал производства работ" Language="C#" MasterPageFile="~/KuratorJournalMasterPage.master" AutoEventWireup="true" CodeBehind="Journal.2.aspx.cs" Inherits="ArmSADIS.ModuleKurator.JournalKurator" %>
<%@ Register Src="~/UserControls/JournalFilters.ascx" TagPrefix="uc" TagName="JournalFilters" %>
<%@ Register Src="~/UserControls/JournalDataFilter.ascx" TagPrefix="uc" TagName="JournalDataFilter" %>
<%@ Register Src="~/UserControls/TempObjects.ascx" TagPrefix="uc" TagName="JournalStatistic" %>
<%@ Register Src="~/UserControls/JournalCommentsForWork.ascx" TagPrefix="uc" TagName="JournalCommentsForWork" %>
<%@ Register Src="~/UserControls/PageSizer.ascx" TagPrefix="uc" TagName="PageSizer" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:ObjectDataSource ID="DSContracts" runat="server" TypeName="ArmSADIS.ModuleKurator.JournalKurator" SelectMethod="GetContracts" />
    <asp:UpdatePanel ID="cbUpdatePanel" runat="server">
        <ContentTemplate>
            Договор:
            <dx:ASPxComboBox ID="ComboBox_Contract" runat="server" DataSourceID="DSContracts" ValueField="ContractId" TextFormatString="{0} ({1})"
                ValueType="System.Int32" AutoPostBack="true" Width="400px" OnSelectedIndexChanged="ComboBox_Contract_SelectedIndexChanged">
                <Columns>
                    <dx:ListBoxColumn FieldName="BlockName" />
                    <dx:ListBoxColumn FieldName="ContractorName" />
                    <dx:ListBoxColumn FieldName="GenContractName" />
                    <dx:ListBoxColumn FieldName="GenContractorName" />
                </Columns>
            </dx:ASPxComboBox>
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
    <dx:ASPxMenu ID="MenuInstruments" runat="server" OnItemClick="WorksTake">
        <Items>
            <dx:MenuItem Name="Take" Text="Принять выбранные" />
            <dx:MenuItem Name="Refuse" Text="Отказать выбранным" NavigateUrl="javascript:commentPopup.Show();commentPopupCallbackPanel.PerformCallback('');" />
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

    <asp:SqlDataSource ID="DSMessages" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
        SelectCommand="SELECT JM.C_JOURNAL_MESSAGE, JM.C_TYPE_MESSAGE, ISNULL(TM.N_TYPE_MESSAGE, N'') AS N_TYPE_MESSAGE, JM.MESSAGE_TEXT FROM D_JOURNAL_MESSAGE JM LEFT JOIN S_TYPE_MESSAGE TM ON TM.C_TYPE_MESSAGE = JM.C_TYPE_MESSAGE WHERE JM.C_JOURNAL = @JournalId">
        <SelectParameters>
            <asp:SessionParameter Name="JournalId" SessionField="JournalId" Type="Int32" DefaultValue="-1" />
        </SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="dsCommentStatus" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
        SelectCommand="SELECT 0 AS ID, N'Без комментариев' AS NAME UNION ALL SELECT 1, N'Только куратор' UNION ALL SELECT 2, N'Только подрядчик' UNION ALL SELECT 3, N'Диалог'" />
    <asp:SqlDataSource ID="dsMessageStatus" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
        SelectCommand="SELECT C_TYPE_MESSAGE, N_TYPE_MESSAGE FROM S_TYPE_MESSAGE ORDER BY C_TYPE_MESSAGE" />
    <asp:SqlDataSource ID="dsJournalDetails" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
        SelectCommand="SELECT C_JOURNAL_VEHICLE, VEHICLE_ID, VEHICLE_NAME, VEHICLE_TYPE FROM D_JOURNAL_VEHICLE WHERE C_JOURNAL = @JournalId ORDER BY VEHICLE_NAME">
        <SelectParameters>
            <asp:SessionParameter Name="JournalId" SessionField="SelectJournalKuratorIndex" Type="Int32" DefaultValue="-1" />
        </SelectParameters>
    </asp:SqlDataSource>

    <asp:UpdatePanel ID="gridUpdatePanel" runat="server">
        <ContentTemplate>
            <dx:ASPxGridView ID="gridView" runat="server" ClientInstanceName="gridView" KeyFieldName="C_JOURNAL" AutoGenerateColumns="False"
                OnHtmlDataCellPrepared="gridView_HtmlDataCellPrepared" OnHtmlRowPrepared="gridView_HtmlRowPrepared"
                OnAutoFilterCellEditorCreate="gridViewOnAutoFilterCellEditorCreate" OnAutoFilterCellEditorInitialize="gridViewAutoFilterCellEditorInitialize"
                OnCustomCallback="gridViewCustomCallback" OnAfterPerformCallback="gridViewAfterPerformCallback"
                OnDetailRowGetButtonVisibility="gridViewDetailRowGetButtonVisibility">
                <SettingsPager PageSize="20" />
                <Settings ShowFilterRow="true" />
                <SettingsBehavior AllowMultiSelection="true" />
                <SettingsDetail ShowDetailRow="true" />
                <Columns>
                    <dx:GridViewCommandColumn Name="cmdSelect" ShowSelectCheckbox="true" Caption="Выбор" />
                    <dx:GridViewDataDateColumn Name="DATE" FieldName="DATE" Caption="Дата" />
                    <dx:GridViewDataTextColumn Name="N_MAKER" FieldName="N_MAKER" Caption="Производитель работ" />
                    <dx:GridViewDataTextColumn Name="N_ROAD" FieldName="N_ROAD" Caption="Дорога" />
                    <dx:GridViewDataTextColumn Name="N_OBJECT" FieldName="N_OBJECT" Caption="Объект" />
                    <dx:GridViewDataTextColumn Name="N_ELEMENT" FieldName="N_ELEMENT" Caption="Сооружение" />
                    <dx:GridViewDataTextColumn Name="N_LOCATION" FieldName="LOCATION" Caption="Расположение" />
                    <dx:GridViewDataTextColumn Name="NAME" FieldName="NAME" Caption="Работа" />
                    <dx:GridViewDataTextColumn Name="N_UNIT" FieldName="N_UNIT" Caption="Ед. изм." />
                    <dx:GridViewDataTextColumn Name="VALUE" FieldName="VALUE" Caption="Объем" />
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
                    <dx:GridViewDataTextColumn FieldName="COMMENT_KURATOR" Caption="Комментарий куратора">
                        <DataItemTemplate>
                            <dx:ASPxHyperLink ID="hlOperatorComment" runat="server" OnInit="hlOperatorCommentInit" />
                        </DataItemTemplate>
                    </dx:GridViewDataTextColumn>
                    <dx:GridViewDataCheckColumn Name="IS_CONTROLLED" FieldName="IS_CONTROLLED" Caption="Проверено">
                        <DataItemTemplate>
                            <dx:ASPxCheckBox ID="checkboxControlled" runat="server" AutoPostBack="true" OnInit="checkboxControlled_Init" OnCheckedChanged="checkboxControlled_CheckedChanged" />
                        </DataItemTemplate>
                    </dx:GridViewDataCheckColumn>
                    <dx:GridViewDataTextColumn Name="colSelectAll" Caption="Проверены все">
                        <DataItemTemplate>
                            <dx:ASPxCheckBox ID="cbSelectAll" runat="server" AutoPostBack="true" OnInit="cbSelectAll_Init" OnPreRender="cbSelectAll_Init" OnCheckedChanged="cbSelectAll_CheckedChanged" />
                        </DataItemTemplate>
                    </dx:GridViewDataTextColumn>
                </Columns>
                <Templates>
                    <DetailRow>
                        <dx:ASPxGridView ID="gridViewDetails" runat="server" DataSourceID="dsJournalDetails" AutoGenerateColumns="True" OnBeforePerformDataSelect="gridViewDetailsDataSelect" />
                    </DetailRow>
                </Templates>
            </dx:ASPxGridView>
            <uc:PageSizer ID="PageSizer1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>

    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <dx:ASPxPopupControl ID="popup" runat="server" ClientInstanceName="popup" HeaderText="Сообщения" Modal="true">
                <ContentCollection>
                    <dx:PopupControlContentControl runat="server">
                        <dx:ASPxCallbackPanel ID="callbackPanel" runat="server" ClientInstanceName="callbackPanel" OnCallback="callbackPanel_Callback">
                            <PanelCollection>
                                <dx:PanelContent runat="server">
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
        </ContentTemplate>
    </asp:UpdatePanel>

    <dx:ASPxPopupControl ID="popupComment" runat="server" ClientInstanceName="popupComment" HeaderText="Комментарии" Modal="true">
        <ContentCollection>
            <dx:PopupControlContentControl runat="server">
                <dx:ASPxCallbackPanel ID="popupCommentCallbackPanel" runat="server" ClientInstanceName="popupCommentCallbackPanel" OnCallback="popupCommentCallbackPanelCallback">
                    <PanelCollection>
                        <dx:PanelContent runat="server">
                            Комментарий подрядчика: <dx:ASPxMemo ID="lbCommentUser" runat="server" Rows="4" Width="400px" ReadOnly="true" />
                            Комментарий куратора: <dx:ASPxMemo ID="lbCommentKurator" runat="server" Rows="4" Width="400px" />
                            <uc:JournalCommentsForWork ID="JournalCommentsForWork1" runat="server" />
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

    <dx:ASPxPopupControl ID="commentPopup" runat="server" ClientInstanceName="commentPopup" HeaderText="Отказ в приёмке работ" Modal="true">
        <ContentCollection>
            <dx:PopupControlContentControl runat="server">
                <dx:ASPxCallbackPanel ID="commentPopupCallbackPanel" runat="server" ClientInstanceName="commentPopupCallbackPanel" OnCallback="commentPopupCallback">
                    <PanelCollection>
                        <dx:PanelContent runat="server">
                            Причина отказа: <dx:ASPxMemo ID="commentMemo" runat="server" Rows="4" Width="400px" />
                        </dx:PanelContent>
                    </PanelCollection>
                </dx:ASPxCallbackPanel>
                <dx:ASPxButton ID="btnRefuseWorks" runat="server" Text="Отказать" OnClick="WorksRefuse" />
                <dx:ASPxButton ID="btnSendCommentCancel" runat="server" Text="Отмена" AutoPostBack="false">
                    <ClientSideEvents Click="function(s, e) { commentPopup.Hide(); }" />
                </dx:ASPxButton>
            </dx:PopupControlContentControl>
        </ContentCollection>
    </dx:ASPxPopupControl>

    <asp:UpdatePanel ID="UpdatePanelStat" runat="server">
        <ContentTemplate>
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
                        <dx:ASPxButton ID="popup_StatCancel" runat="server" Text="Закрыть" AutoPostBack="false">
                            <ClientSideEvents Click="function(s, e) { popup_Stat.Hide(); }" />
                        </dx:ASPxButton>
                    </dx:PopupControlContentControl>
                </ContentCollection>
            </dx:ASPxPopupControl>
        </ContentTemplate>
    </asp:UpdatePanel>

    <script>
        function OnListBoxSelectionChanged(s, e) { btnSetWorkStatusFilter.SetEnabled(s.GetSelectedValues().length > 0); }
        function hlSetAllWorkStatus(s, e) { checkListBox.SelectAll(); OnListBoxSelectionChanged(checkListBox, e); }
        function setWorkStatusFilters() { gridView.PerformCallback(checkListBox.GetSelectedValues().join(';')); }
    </script>
</asp:Content>
