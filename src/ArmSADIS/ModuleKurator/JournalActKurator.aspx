<%@ Page Title="Акты приемки" Language="C#" MasterPageFile="~/KuratorJournalMasterPage.master" AutoEventWireup="true" CodeBehind="JournalActKurator.aspx.cs" Inherits="ArmSADIS.ModuleKurator.JournalActKurator" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:LinkButton ID="LinkButton6" runat="server" PostBackUrl="~/ModuleKurator/Journal.aspx" Text="Журнал работ" />
    <asp:LinkButton ID="LinkButton1" runat="server" PostBackUrl="~/ModuleKurator/ActSanctionKurator.aspx" Text="Акты санкций" />
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:ObjectDataSource ID="DSContracts" runat="server" TypeName="ArmSADIS.ModuleKurator.JournalActKurator" SelectMethod="GetContracts" />
    <asp:SqlDataSource ID="DSYears" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
        SelectCommand="SELECT DISTINCT YEAR FROM D_MONTH ORDER BY YEAR" />
    <asp:SqlDataSource ID="DSFilterYears" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
        SelectCommand="SELECT DISTINCT M.YEAR FROM D_ACT A JOIN D_MONTH M ON M.C_MONTH = A.C_MONTH WHERE A.C_CONTRACT = @ContractId ORDER BY M.YEAR">
        <SelectParameters>
            <asp:SessionParameter Name="ContractId" SessionField="CONTRACT_ID" Type="Int32" DefaultValue="-1" />
        </SelectParameters>
    </asp:SqlDataSource>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            Договор:
            <dx:ASPxComboBox ID="ComboBox_Contract" runat="server" DataSourceID="DSContracts" ValueField="ContractId" TextFormatString="{0} ({1})"
                ValueType="System.Int32" AutoPostBack="true" Width="400px" OnSelectedIndexChanged="ComboBox_Contract_SelectedIndexChanged">
                <Columns>
                    <dx:ListBoxColumn FieldName="BlockName" />
                    <dx:ListBoxColumn FieldName="ContractorName" />
                </Columns>
            </dx:ASPxComboBox>
            <table>
                <tr>
                    <td><dx:ASPxLabel ID="ASPxLabel2" runat="server" Text="Год:" /></td>
                    <td><dx:ASPxComboBox ID="cbFilterYear" runat="server" ValueType="System.Int32" AutoPostBack="true" OnSelectedIndexChanged="cbFilterYear_SelectedIndexChanged" /></td>
                    <td><dx:ASPxLabel ID="ASPxLabel1" runat="server" Text="Месяц:" /></td>
                    <td><dx:ASPxComboBox ID="cbFilterMonth" runat="server" ValueType="System.Int32" AutoPostBack="true" OnSelectedIndexChanged="cbFilterMonth_SelectedIndexChanged" /></td>
                    <td><dx:ASPxLabel ID="ASPxLabel26" runat="server" Text="Период:" /></td>
                    <td><dx:ASPxLabel ID="ASPxLabel27" runat="server" Text="с" /></td>
                    <td><dx:ASPxDateEdit ID="dateEditBeg" runat="server" AutoPostBack="true" OnDateChanged="dateEditBeg_DateChanged" /></td>
                </tr>
                <tr>
                    <td><dx:ASPxLabel ID="ASPxLabel19" runat="server" Text="Дорога:" /></td>
                    <td><dx:ASPxComboBox ID="cbFilterRoad" runat="server" ValueType="System.Int32" AutoPostBack="true" OnSelectedIndexChanged="cbFilterRoad_SelectedIndexChanged" /></td>
                    <td><dx:ASPxLabel ID="ASPxLabel20" runat="server" Text="Объект:" /></td>
                    <td><dx:ASPxComboBox ID="cbFilterObject" runat="server" ValueType="System.Int32" AutoPostBack="true" OnSelectedIndexChanged="cbFilterObject_SelectedIndexChanged" /></td>
                    <td></td>
                    <td><dx:ASPxLabel ID="ASPxLabel28" runat="server" Text="по" /></td>
                    <td><dx:ASPxDateEdit ID="dateEditEnd" runat="server" AutoPostBack="true" OnDateChanged="dateEditEnd_DateChanged" /></td>
                </tr>
                <tr>
                    <td><dx:ASPxLabel ID="ASPxLabel24" runat="server" Text="Сооружение:" /></td>
                    <td><dx:ASPxComboBox ID="cbFilterElement" runat="server" ValueType="System.Int32" AutoPostBack="true" OnSelectedIndexChanged="cbFilterElement_SelectedIndexChanged" /></td>
                    <td><dx:ASPxLabel ID="ASPxLabel25" runat="server" Text="Работа:" /></td>
                    <td><dx:ASPxComboBox ID="cbFilterWork" runat="server" ValueType="System.Int32" AutoPostBack="true" OnSelectedIndexChanged="cbFilterWork_SelectedIndexChanged" /></td>
                </tr>
            </table>
            <dx:ASPxButton ID="btnCollapse" runat="server" Text="Свернуть все" OnClick="btnbtnCollapse_Click" />
            <dx:ASPxButton ID="btnExpand" runat="server" Text="Развернуть все" OnClick="btnbtnExpand_Click" />
            <dx:ASPxTreeList ID="treeList" runat="server" ClientInstanceName="treeList" KeyFieldName="ID" ParentFieldName="PARENT_ID" AutoGenerateColumns="False"
                OnNodeDeleting="treeList_NodeDeleting" OnHtmlRowPrepared="treeList_HtmlRowPrepared" OnHtmlDataCellPrepared="treeList_HtmlDataCellPrepared"
                OnBeforeGetCallbackResult="treeList_BeforeGetCallbackResult">
                <SettingsBehavior AutoExpandAllNodes="true" />
                <Columns>
                    <dx:TreeListDataColumn FieldName="NAME" Caption="Акт / работа" />
                    <dx:TreeListDateTimeColumn FieldName="DATE" Caption="Дата" />
                    <dx:TreeListDataColumn FieldName="VALUE" Caption="Объем" />
                    <dx:TreeListDataColumn FieldName="N_UNIT" Caption="Ед. изм." />
                    <dx:TreeListDataColumn FieldName="ACT_N_MONTH" Caption="Месяц акта" />
                    <dx:TreeListDataColumn FieldName="C_TYPE_MESSAGE" Caption="Сообщения">
                        <DataCellTemplate>
                            <a href="javascript:void(0)" onclick="popup.Show();callbackPanel.PerformCallback('<%# Eval("C_JOURNAL") %>');"><%# Eval("C_TYPE_MESSAGE") is DBNull ? "" : "Сообщения" %></a>
                        </DataCellTemplate>
                    </dx:TreeListDataColumn>
                    <dx:TreeListDataColumn Caption=" ">
                        <DataCellTemplate>
                            <dx:ASPxImage ID="imageEdit" runat="server" ImageUrl="~/Images/Buttons/edit.png" AlternateText="Изменить" Cursor="pointer" OnInit="imageEdit_Init" />
                            <dx:ASPxImage ID="imageNew" runat="server" ImageUrl="~/Images/Buttons/add.png" AlternateText="Добавить" Cursor="pointer" OnInit="imageNew_Init" />
                            <dx:ASPxImage ID="imageDelete" runat="server" ImageUrl="~/Images/Buttons/delete.png" AlternateText="Удалить" Cursor="pointer" OnInit="imageDelete_Init" />
                        </DataCellTemplate>
                    </dx:TreeListDataColumn>
                </Columns>
                <Templates>
                    <EditForm>
                        Год: <dx:ASPxComboBox ID="cbActYear" runat="server" DataSourceID="DSYears" ValueField="YEAR" TextField="YEAR" ValueType="System.Int32"
                            AutoPostBack="true" OnSelectedIndexChanged="cbActYear_SelectedIndexChanged" />
                        Месяц: <dx:ASPxComboBox ID="cbActMonth" runat="server" ValueField="C_MONTH" TextField="NAME" ValueType="System.Int32" />
                        <dx:ASPxButton ID="btnCancel" runat="server" Text="Закрыть" OnClick="btnCancel_Click" />
                    </EditForm>
                </Templates>
            </dx:ASPxTreeList>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server">
        <ProgressTemplate>Загрузка...</ProgressTemplate>
    </asp:UpdateProgress>
    <asp:SqlDataSource ID="DSMessages" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
        SelectCommand="SELECT JM.C_JOURNAL_MESSAGE, JM.C_TYPE_MESSAGE, ISNULL(TM.N_TYPE_MESSAGE, N'') AS N_TYPE_MESSAGE, JM.MESSAGE_TEXT FROM D_JOURNAL_MESSAGE JM LEFT JOIN S_TYPE_MESSAGE TM ON TM.C_TYPE_MESSAGE = JM.C_TYPE_MESSAGE WHERE JM.C_JOURNAL = @JournalId">
        <SelectParameters>
            <asp:SessionParameter Name="JournalId" SessionField="JournalId" Type="Int32" DefaultValue="-1" />
        </SelectParameters>
    </asp:SqlDataSource>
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
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
