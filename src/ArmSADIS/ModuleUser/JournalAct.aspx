<%@ Page Title="Акты выполненных работ" Language="C#" MasterPageFile="~/UserJournalMasterPage.Master" AutoEventWireup="true" CodeBehind="JournalAct.aspx.cs" Inherits="ArmSADIS.ModuleUser.JournalAct" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <dx:ASPxRoundPanel ID="Panel_Info" runat="server" HeaderText="Акты выполненных работ">
        <PanelCollection>
            <dx:PanelContent ID="PanelContentInfo" runat="server">
                <%-- a partial postback (the focused act) brings the button's state; its own click is a full postback: the act's workbook is downloaded --%>
                <asp:UpdatePanel ID="UpdatePanelPrint" runat="server">
                    <ContentTemplate>
                        <dx:ASPxButton ID="Button_ExportToXLS" runat="server" Text="Печать акта" OnClick="Button_ExportToXLS_Click" />
                    </ContentTemplate>
                    <Triggers><asp:PostBackTrigger ControlID="Button_ExportToXLS" /></Triggers>
                </asp:UpdatePanel>
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxRoundPanel>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:EntityDataSource ID="DSContracts" runat="server" ConnectionString="name=ArmActiveEntities" DefaultContainerName="ArmActiveEntities"
                EntitySetName="D_CONTRACT" Where="it.C_CONTRACTOR = @ContractorId" OrderBy="it.C_CONTRACT">
                <WhereParameters>
                    <asp:SessionParameter Name="ContractorId" SessionField="ContractorId" Type="Int32" />
                </WhereParameters>
            </asp:EntityDataSource>
            <asp:SqlDataSource ID="DSYears" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
                SelectCommand="SELECT DISTINCT YEAR FROM D_MONTH ORDER BY YEAR DESC" />
            <asp:SqlDataSource ID="DSFilterYears" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
                SelectCommand="SELECT DISTINCT M.YEAR FROM D_ACT A JOIN D_MONTH M ON M.C_MONTH = A.C_MONTH WHERE A.C_CONTRACT = @ContractId ORDER BY M.YEAR DESC">
                <SelectParameters>
                    <asp:SessionParameter Name="ContractId" SessionField="CONTRACT_ID" Type="Int32" DefaultValue="-1" />
                </SelectParameters>
            </asp:SqlDataSource>
            <dx:ASPxLabel ID="LabelRun" runat="server" Visible="false" />
            Договор:
            <dx:ASPxComboBox ID="ComboBox_Contract" runat="server" DataSourceID="DSContracts" ValueField="C_CONTRACT" TextField="N_CONTRACT"
                ValueType="System.Int32" AutoPostBack="true" Width="400px" OnSelectedIndexChanged="ComboBox_Contract_SelectedIndexChanged" />
            <dx:ASPxButton ID="btnAdd" runat="server" Text="Новый акт" OnClick="btnAdd_Click" />
            <dx:ASPxButton ID="btnCollapse" runat="server" Text="Свернуть" OnClick="btnbtnCollapse_Click" />
            <dx:ASPxButton ID="btnExpand" runat="server" Text="Развернуть" OnClick="btnbtnExpand_Click" />
            <dx:ASPxTreeList ID="treeList" runat="server" ClientInstanceName="treeList" KeyFieldName="ID" ParentFieldName="PARENT_ID"
                OnHtmlRowPrepared="treeList_HtmlRowPrepared" OnHtmlDataCellPrepared="treeList_HtmlDataCellPrepared"
                OnBeforeGetCallbackResult="treeList_BeforeGetCallbackResult" OnFocusedNodeChanged="treeList_FocusedNodeChanged">
                <SettingsBehavior AllowFocusedNode="true" />
                <Columns>
                    <dx:TreeListTextColumn FieldName="NAME" Caption="Акт / работа" />
                    <dx:TreeListDateTimeColumn FieldName="ACT_DATE" Caption="Дата акта" />
                    <dx:TreeListDateTimeColumn FieldName="DATE" Caption="Дата работы" />
                    <dx:TreeListTextColumn FieldName="VALUE" Caption="Объем" />
                    <dx:TreeListTextColumn FieldName="N_UNIT" Caption="Ед. изм." />
                    <dx:TreeListTextColumn FieldName="C_ACT" Caption=" ">
                        <DataCellTemplate>
                            <dx:ASPxImage ID="imageEdit" runat="server" ImageUrl="~/Images/Buttons/edit.png" AlternateText="Изменить" Cursor="pointer" OnInit="imageEdit_Init" />
                            <dx:ASPxImage ID="imageNew" runat="server" ImageUrl="~/Images/Buttons/add.png" AlternateText="Новый акт" Cursor="pointer" OnInit="imageNew_Init" />
                            <dx:ASPxImage ID="imageDelete" runat="server" ImageUrl="~/Images/Buttons/delete.png" AlternateText="Удалить" Cursor="pointer" OnInit="imageDelete_Init"
                                ClientSideEvents-Click='<%# "function(s, e) { popupDelete.Show(); callbackDeletePanel.PerformCallback(\u0027" + Container.NodeKey + "\u0027); }" %>' />
                        </DataCellTemplate>
                    </dx:TreeListTextColumn>
                </Columns>
                <Templates>
                    <EditForm>
                        <asp:Table ID="tableActEdit" runat="server">
                            <asp:TableRow><asp:TableCell>Наименование акта:</asp:TableCell><asp:TableCell><dx:ASPxTextBox ID="tbActName" runat="server" Width="300px" /></asp:TableCell></asp:TableRow>
                            <asp:TableRow><asp:TableCell>Акт о санкциях:</asp:TableCell><asp:TableCell><dx:ASPxTextBox ID="tbActSanctionName" runat="server" Width="300px" /></asp:TableCell></asp:TableRow>
                            <asp:TableRow><asp:TableCell>Номер:</asp:TableCell><asp:TableCell><dx:ASPxSpinEdit ID="seNumber" runat="server" NumberType="Integer" /></asp:TableCell></asp:TableRow>
                            <asp:TableRow><asp:TableCell>Год:</asp:TableCell><asp:TableCell><dx:ASPxComboBox ID="cbActYear" runat="server" DataSourceID="DSYears" ValueField="YEAR" TextField="YEAR" ValueType="System.Int32" AutoPostBack="true" OnSelectedIndexChanged="cbActYear_SelectedIndexChanged" /></asp:TableCell></asp:TableRow>
                            <asp:TableRow><asp:TableCell>Месяц:</asp:TableCell><asp:TableCell><dx:ASPxComboBox ID="cbActMonth" runat="server" ValueField="C_MONTH" TextField="NAME" ValueType="System.Int32" /></asp:TableCell></asp:TableRow>
                            <asp:TableRow><asp:TableCell>Дата формирования:</asp:TableCell><asp:TableCell><dx:ASPxDateEdit ID="dateEdit" runat="server" /></asp:TableCell></asp:TableRow>
                            <asp:TableRow><asp:TableCell>Начало периода:</asp:TableCell><asp:TableCell><dx:ASPxDateEdit ID="dateBegin" runat="server" /></asp:TableCell></asp:TableRow>
                            <asp:TableRow><asp:TableCell>Конец периода:</asp:TableCell><asp:TableCell><dx:ASPxDateEdit ID="dateEnd" runat="server" /></asp:TableCell></asp:TableRow>
                            <asp:TableRow ID="RowEditValidateError" runat="server" Visible="false"><asp:TableCell ColumnSpan="2"><dx:ASPxLabel ID="lblValidate" runat="server" ForeColor="Red" /></asp:TableCell></asp:TableRow>
                        </asp:Table>
                        <dx:ASPxButton ID="btnUpdate" runat="server" Text="Сохранить" OnClick="btnUpdate_Click" />
                        <dx:ASPxButton ID="btnCancel" runat="server" Text="Отмена" OnClick="btnCancel_Click" />
                    </EditForm>
                </Templates>
            </dx:ASPxTreeList>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server">
        <ProgressTemplate>Загрузка...</ProgressTemplate>
    </asp:UpdateProgress>
    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
        <ContentTemplate>
            <asp:SqlDataSource ID="DSMessages" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
                SelectCommand="SELECT JM.C_JOURNAL_MESSAGE, JM.C_TYPE_MESSAGE, ISNULL(TM.N_TYPE_MESSAGE, N'') AS N_TYPE_MESSAGE, JM.MESSAGE_TEXT FROM D_JOURNAL_MESSAGE JM LEFT JOIN S_TYPE_MESSAGE TM ON TM.C_TYPE_MESSAGE = JM.C_TYPE_MESSAGE WHERE JM.C_JOURNAL = @JournalId">
                <SelectParameters>
                    <asp:SessionParameter Name="JournalId" SessionField="JournalId" Type="Int32" DefaultValue="-1" />
                </SelectParameters>
            </asp:SqlDataSource>
            <dx:ASPxPopupControl ID="popup" runat="server" ClientInstanceName="popup" HeaderText="Сообщения" Modal="true">
                <ContentCollection>
                    <dx:PopupControlContentControl ID="PopupControlContentControl1" runat="server">
                        <dx:ASPxCallbackPanel ID="callbackPanel" runat="server" ClientInstanceName="callbackPanel" OnCallback="callbackPanel_Callback">
                            <PanelCollection>
                                <dx:PanelContent ID="PanelContent1" runat="server">
                                    <dx:ASPxGridView ID="gridMessages" runat="server" ClientInstanceName="gridMessages" DataSourceID="DSMessages" KeyFieldName="C_JOURNAL_MESSAGE"
                                        AutoGenerateColumns="False" OnHtmlRowPrepared="gridMessages_HtmlRowPrepared" OnHtmlDataCellPrepared="gridMessages_HtmlDataCellPrepared">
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
            <dx:ASPxPopupControl ID="popupDelete" runat="server" ClientInstanceName="popupDelete" HeaderText="Удаление" Modal="true">
                <ContentCollection>
                    <dx:PopupControlContentControl ID="PopupControlContentControl2" runat="server">
                        <dx:ASPxCallbackPanel ID="callbackDeletePanel" runat="server" ClientInstanceName="callbackDeletePanel" OnCallback="callbackDeletePanel_Callback">
                            <PanelCollection>
                                <dx:PanelContent ID="PanelContent2" runat="server">
                                    <dx:ASPxLabel ID="lbDeleteQuestion" runat="server" />
                                </dx:PanelContent>
                            </PanelCollection>
                        </dx:ASPxCallbackPanel>
                        <dx:ASPxButton ID="btnDeleteAct" runat="server" Text="Удалить" OnClick="btnDeleteActClick" />
                        <dx:ASPxButton ID="btnCancelDeleteAct" runat="server" Text="Отмена" AutoPostBack="false">
                            <ClientSideEvents Click="function(s, e) { popupDelete.Hide(); }" />
                        </dx:ASPxButton>
                    </dx:PopupControlContentControl>
                </ContentCollection>
            </dx:ASPxPopupControl>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
