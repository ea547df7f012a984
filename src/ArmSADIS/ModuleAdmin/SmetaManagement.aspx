<%@ Page Title="Сметы" Language="C#" MasterPageFile="~/Site.Admin.Master" AutoEventWireup="true" CodeBehind="SmetaManagement.aspx.cs" Inherits="ArmSADIS.ModuleAdmin.SmetaManagement" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxRoundPanel ID="Panel_Description" runat="server" HeaderText="Управление сметами">
        <PanelCollection>
            <dx:PanelContent ID="PanelContent1" runat="server">
                <dx:ASPxImage ID="Image_Description" runat="server" ClientVisible="false" />
                <dx:ASPxLabel ID="Label_Description1" runat="server" Text="Активная смета - смета, с которой работают пользователи." /><br />
                <dx:ASPxLabel ID="Label_Description2" runat="server" Text="Рабочая (отработанная) смета - смета прошлого периода." /><br />
                <dx:ASPxLabel ID="Label_Description3" runat="server" Text="После смены активной или рабочей сметы необходимо снова пройти авторизацию." />
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxRoundPanel>
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:SqlDataSource ID="dsMonthList" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaDBConnectionString %>"
        SelectCommand="SELECT C_MONTH, N_MONTH FROM D_MONTHS ORDER BY C_MONTH" />
    <asp:SqlDataSource ID="dsYearList" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaDBConnectionString %>"
        SelectCommand="SELECT C_YEAR FROM D_YEARS ORDER BY C_YEAR" />
    <asp:SqlDataSource ID="dsSmetaList" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaDBConnectionString %>"
        SelectCommand="SELECT C_SMETA, N_SMETA, NOTES, ENABLED, WORKED, FILENAME, SERVERNAME, DBNAME, C_MONTH_BEG, C_YEAR_BEG, C_MONTH_END, C_YEAR_END FROM D_SMETA ORDER BY C_SMETA"
        InsertCommand="INSERT INTO D_SMETA (N_SMETA, NOTES, ENABLED, WORKED, FILENAME, SERVERNAME, DBNAME, C_MONTH_BEG, C_YEAR_BEG, C_MONTH_END, C_YEAR_END) VALUES (@N_SMETA, @NOTES, @ENABLED, @WORKED, @FILENAME, @SERVERNAME, @DBNAME, @C_MONTH_BEG, @C_YEAR_BEG, @C_MONTH_END, @C_YEAR_END)"
        UpdateCommand="UPDATE D_SMETA SET N_SMETA = @N_SMETA, NOTES = @NOTES, ENABLED = @ENABLED, WORKED = @WORKED, C_MONTH_BEG = @C_MONTH_BEG, C_YEAR_BEG = @C_YEAR_BEG, C_MONTH_END = @C_MONTH_END, C_YEAR_END = @C_YEAR_END WHERE C_SMETA = @C_SMETA"
        DeleteCommand="DELETE FROM D_SMETA WHERE C_SMETA = @C_SMETA AND ENABLED = 0 AND WORKED = 0">
        <InsertParameters>
            <asp:Parameter Name="N_SMETA" Type="String" />
            <asp:Parameter Name="NOTES" Type="String" />
            <asp:Parameter Name="ENABLED" Type="Int32" />
            <asp:Parameter Name="WORKED" Type="Int32" />
            <asp:Parameter Name="FILENAME" Type="String" />
            <asp:Parameter Name="SERVERNAME" Type="String" />
            <asp:Parameter Name="DBNAME" Type="String" />
            <asp:Parameter Name="C_MONTH_BEG" Type="Int32" />
            <asp:Parameter Name="C_YEAR_BEG" Type="Int32" />
            <asp:Parameter Name="C_MONTH_END" Type="Int32" />
            <asp:Parameter Name="C_YEAR_END" Type="Int32" />
        </InsertParameters>
        <UpdateParameters>
            <asp:Parameter Name="N_SMETA" Type="String" />
            <asp:Parameter Name="NOTES" Type="String" />
            <asp:Parameter Name="ENABLED" Type="Int32" />
            <asp:Parameter Name="WORKED" Type="Int32" />
            <asp:Parameter Name="C_MONTH_BEG" Type="Int32" />
            <asp:Parameter Name="C_YEAR_BEG" Type="Int32" />
            <asp:Parameter Name="C_MONTH_END" Type="Int32" />
            <asp:Parameter Name="C_YEAR_END" Type="Int32" />
            <asp:Parameter Name="C_SMETA" Type="Int32" />
        </UpdateParameters>
        <DeleteParameters>
            <asp:Parameter Name="C_SMETA" Type="Int32" />
        </DeleteParameters>
    </asp:SqlDataSource>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <dx:ASPxPopupControl ID="pcConfirmation" runat="server" HeaderText="Подтверждение" Modal="true">
                <ContentCollection>
                    <dx:PopupControlContentControl ID="PopupControlContentControl4" runat="server">
                        <dx:ASPxLabel ID="ASPxLabel9" runat="server" Text="Выбранная база данных уже содержит периоды сметы. Сделать смету активной с этой базой?" /><br />
                        <dx:ASPxButton ID="btnConfirmCancel" runat="server" Text="Отмена" CausesValidation="false" OnClick="btnConfirmCancel_Click" />
                        <dx:ASPxButton ID="btnConfirmAccept" runat="server" Text="Да" CausesValidation="false" OnClick="btnConfirmAccept_Click" />
                    </dx:PopupControlContentControl>
                </ContentCollection>
            </dx:ASPxPopupControl>
            <dx:ASPxButton ID="UpdateButton" runat="server" Text="Обновить" CausesValidation="false" />
            <br />Активная смета: <asp:Label ID="Label_EnabledConStr" runat="server" />
            <br />Рабочая смета: <asp:Label ID="Label_WorkedConStr" runat="server" /><br />
            <dx:ASPxLabel ID="Label_Error" runat="server" ForeColor="Red" />
            <dx:ASPxGridView ID="gridSmeta" runat="server" DataSourceID="dsSmetaList" KeyFieldName="C_SMETA" AutoGenerateColumns="False"
                OnCellEditorInitialize="gridSmeta_CellEditorInitialize" OnRowInserting="gridSmeta_CellEditorInitialize_RowInserting"
                OnRowUpdating="gridSmeta_CellEditorInitialize_RowUpdating" OnRowInserted="gridSmeta_RowInserted"
                OnRowValidating="gridSmeta_RowValidating" OnHtmlRowPrepared="gridSmeta_HtmlRowPrepared">
                <SettingsBehavior AllowFocusedRow="true" />
                <Columns>
                    <dx:GridViewCommandColumn VisibleIndex="0">
                        <NewButton Visible="true" Text="Добавить" />
                        <EditButton Visible="true" Text="Изменить" />
                        <DeleteButton Visible="true" Text="Удалить" />
                    </dx:GridViewCommandColumn>
                    <dx:GridViewDataTextColumn FieldName="C_SMETA" Caption="Код" ReadOnly="true" VisibleIndex="1">
                        <EditFormSettings Visible="False" />
                    </dx:GridViewDataTextColumn>
                    <dx:GridViewDataTextColumn FieldName="N_SMETA" Caption="Смета" VisibleIndex="2" />
                    <dx:GridViewDataTextColumn FieldName="NOTES" Caption="Примечание" VisibleIndex="3" />
                    <dx:GridViewDataComboBoxColumn FieldName="C_MONTH_BEG" Caption="Месяц начала" VisibleIndex="4">
                        <PropertiesComboBox DataSourceID="dsMonthList" ValueField="C_MONTH" TextField="N_MONTH" ValueType="System.Int32" />
                    </dx:GridViewDataComboBoxColumn>
                    <dx:GridViewDataComboBoxColumn FieldName="C_YEAR_BEG" Caption="Год начала" VisibleIndex="5">
                        <PropertiesComboBox DataSourceID="dsYearList" ValueField="C_YEAR" TextField="C_YEAR" ValueType="System.Int32" />
                    </dx:GridViewDataComboBoxColumn>
                    <dx:GridViewDataComboBoxColumn FieldName="C_MONTH_END" Caption="Месяц окончания" VisibleIndex="6">
                        <PropertiesComboBox DataSourceID="dsMonthList" ValueField="C_MONTH" TextField="N_MONTH" ValueType="System.Int32" />
                    </dx:GridViewDataComboBoxColumn>
                    <dx:GridViewDataComboBoxColumn FieldName="C_YEAR_END" Caption="Год окончания" VisibleIndex="7">
                        <PropertiesComboBox DataSourceID="dsYearList" ValueField="C_YEAR" TextField="C_YEAR" ValueType="System.Int32" />
                    </dx:GridViewDataComboBoxColumn>
                    <dx:GridViewDataTextColumn FieldName="SERVERNAME" Caption="Сервер" ReadOnly="true" VisibleIndex="8">
                        <EditFormSettings Visible="False" />
                    </dx:GridViewDataTextColumn>
                    <dx:GridViewDataTextColumn FieldName="DBNAME" Caption="База данных" ReadOnly="true" VisibleIndex="9">
                        <EditFormSettings Visible="False" />
                    </dx:GridViewDataTextColumn>
                    <dx:GridViewDataTextColumn FieldName="FILENAME" Caption="Файл" Visible="false">
                        <EditFormSettings Visible="False" />
                    </dx:GridViewDataTextColumn>
                    <dx:GridViewDataCheckColumn FieldName="ENABLED" Caption="Активная" ReadOnly="true" VisibleIndex="10">
                        <PropertiesCheckEdit ValueType="System.Int32" ValueChecked="1" ValueUnchecked="0" />
                        <EditFormSettings Visible="False" />
                    </dx:GridViewDataCheckColumn>
                    <dx:GridViewDataCheckColumn FieldName="WORKED" Caption="Рабочая" ReadOnly="true" VisibleIndex="11">
                        <PropertiesCheckEdit ValueType="System.Int32" ValueChecked="1" ValueUnchecked="0" />
                        <EditFormSettings Visible="False" />
                    </dx:GridViewDataCheckColumn>
                    <dx:GridViewDataTextColumn FieldName="BTN_ACTIVE" Name="BTN_ACTIVE" Caption="" UnboundType="String" VisibleIndex="12">
                        <EditFormSettings Visible="False" />
                        <DataItemTemplate><dx:ASPxButton ID="Button_Enable" runat="server" Text="Сделать активной" CausesValidation="false" OnClick="Button_Enable_Click" /></DataItemTemplate>
                    </dx:GridViewDataTextColumn>
                    <dx:GridViewDataTextColumn FieldName="BTN_WORKED" Name="BTN_WORKED" Caption="" UnboundType="String" VisibleIndex="13">
                        <EditFormSettings Visible="False" />
                        <DataItemTemplate><dx:ASPxButton ID="Button_Worked" runat="server" Text="Сделать рабочей" CausesValidation="false" OnClick="Button_Worked_Click" /></DataItemTemplate>
                    </dx:GridViewDataTextColumn>
                </Columns>
                <Templates>
                    <EditForm>
                        <dx:ASPxButton ID="btnSetConnection" runat="server" Text="Выбрать базу данных" CausesValidation="false" OnClick="btnSetConnectionOnClick" />
                        <dx:ASPxGridViewTemplateReplacement ID="Editors" runat="server" ReplacementType="EditFormEditors" />
                        <dx:ASPxGridViewTemplateReplacement ID="UpdateEditButton" runat="server" ReplacementType="EditFormUpdateButton" />
                        <dx:ASPxGridViewTemplateReplacement ID="CancelEditButton" runat="server" ReplacementType="EditFormCancelButton" />
                    </EditForm>
                </Templates>
            </dx:ASPxGridView>
            <dx:ASPxPopupControl ID="pcConnectionManager" runat="server" HeaderText="Подключение к базе данных" Modal="true">
                <ContentCollection>
                    <dx:PopupControlContentControl ID="PopupControlContentControl3" runat="server">
                        <asp:MultiView ID="MultiView1" runat="server" ActiveViewIndex="0">
                            <asp:View ID="View1" runat="server">
                                <dx:ASPxLabel ID="ASPxLabel1" runat="server" Text="Сервер:" />
                                <asp:Panel ID="Panel2" runat="server">
                                    <dx:ASPxComboBox ID="cbServerList" runat="server" DropDownStyle="DropDown" Width="300px" />
                                    <dx:ASPxButton ID="btnUpdate0" runat="server" Text="Обновить список" CausesValidation="false" OnClick="btnUpdate_Click" />
                                </asp:Panel>
                                <dx:ASPxButton ID="ASPxButton1" runat="server" Text="Далее" CausesValidation="false" OnClick="ASPxButton1_Click" />
                            </asp:View>
                            <asp:View ID="View2" runat="server">
                                <dx:ASPxLabel ID="ASPxLabel2" runat="server" Text="Аутентификация:" />
                                <dx:ASPxRadioButtonList ID="rblAuthType" runat="server" SelectedIndex="1" AutoPostBack="true" OnSelectedIndexChanged="rblAuthType_SelectedIndexChanged">
                                    <Items>
                                        <dx:ListEditItem Text="Windows" Value="0" />
                                        <dx:ListEditItem Text="SQL Server" Value="1" />
                                    </Items>
                                </dx:ASPxRadioButtonList>
                                <asp:Panel ID="Panel3" runat="server">
                                    <dx:ASPxLabel ID="ASPxLabel3" runat="server" Text="Логин:" />
                                    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbLogin" ValidationGroup="Connection" ErrorMessage="Укажите логин." Text="*" />
                                    <dx:ASPxTextBox ID="tbLogin" runat="server" />
                                    <dx:ASPxLabel ID="ASPxLabel4" runat="server" Text="Пароль:" />
                                    <dx:ASPxTextBox ID="tbPassword" runat="server" Password="true" />
                                </asp:Panel>
                                <dx:ASPxButton ID="ASPxButton2" runat="server" Text="Далее" CausesValidation="false" OnClick="ASPxButton2_Click" />
                            </asp:View>
                            <asp:View ID="View3" runat="server">
                                <dx:ASPxLabel ID="ASPxLabel5" runat="server" Text="База данных:" />
                                <dx:ASPxComboBox ID="cbDatabases" runat="server" Width="300px" />
                                <dx:ASPxButton ID="ASPxButton3" runat="server" Text="Выбрать" CausesValidation="false" OnClick="ASPxButton3_Click" />
                            </asp:View>
                        </asp:MultiView>
                    </dx:PopupControlContentControl>
                </ContentCollection>
            </dx:ASPxPopupControl>
            <dx:ASPxPopupControl ID="pcNotification" runat="server" ClientInstanceName="pcNotification" HeaderText="Уведомление" Modal="true">
                <ContentCollection>
                    <dx:PopupControlContentControl ID="PopupControlContentControl1" runat="server">
                        <dx:ASPxLabel ID="DialogText" runat="server" /><br />
                        <dx:ASPxButton ID="btnOK" runat="server" Text="OK" AutoPostBack="false">
                            <ClientSideEvents Click="function(s, e) { pcNotification.Hide(); }" />
                        </dx:ASPxButton>
                    </dx:PopupControlContentControl>
                </ContentCollection>
            </dx:ASPxPopupControl>
            <dx:ASPxPopupControl ID="pcAuth" runat="server" HeaderText="Подключение к базе данных сметы" Modal="true">
                <ContentCollection>
                    <dx:PopupControlContentControl ID="PopupControlContentControl2" runat="server">
                        <dx:ASPxRadioButtonList ID="rblAuthType0" runat="server" SelectedIndex="1" AutoPostBack="true" OnSelectedIndexChanged="rblAuthType0_SelectedIndexChanged">
                            <Items>
                                <dx:ListEditItem Text="Windows" Value="0" />
                                <dx:ListEditItem Text="SQL Server" Value="1" />
                            </Items>
                        </dx:ASPxRadioButtonList>
                        <asp:Panel ID="Panel4" runat="server">
                            <dx:ASPxLabel ID="ASPxLabel12" runat="server" Text="Логин:" />
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="tbLogin0" ValidationGroup="Auth" ErrorMessage="Укажите логин." Text="*" />
                            <dx:ASPxTextBox ID="tbLogin0" runat="server" />
                            <dx:ASPxLabel ID="ASPxLabel13" runat="server" Text="Пароль:" />
                            <dx:ASPxTextBox ID="tbPassword0" runat="server" Password="true" />
                        </asp:Panel>
                        <dx:ASPxButton ID="ASPxButton4" runat="server" Text="Подключиться" CausesValidation="false" OnClick="ASPxButton4_Click" />
                    </dx:PopupControlContentControl>
                </ContentCollection>
            </dx:ASPxPopupControl>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress2" runat="server" AssociatedUpdatePanelID="UpdatePanel1">
        <ProgressTemplate>Подождите...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
