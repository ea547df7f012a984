<%@ Page Title="Виды элементов" Language="C#" MasterPageFile="~/Site.User.Master" AutoEventWireup="true" CodeBehind="SpravElements.aspx.cs" Inherits="ArmWeb.ModuleUser.Sprav.SpravElements" %>
<%@ Register Src="~/UserControls/PageSizer.ascx" TagPrefix="uc" TagName="PageSizer" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxRoundPanel ID="Panel_Info" runat="server" HeaderText="Справочник видов элементов">
        <PanelCollection>
            <dx:PanelContent runat="server">
                <dx:ASPxButton ID="Button_ExportToXLS" runat="server" Text="Экспорт в Excel" OnClick="Button_ExportToXLS_Click" />
                <dx:ASPxButton runat="server" Text="Экспорт в PDF" OnClick="Button_ExportToPDF_Click" />
                <dx:ASPxButton runat="server" Text="Экспорт в RTF" OnClick="Button_ExportToRTF_Click" />
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxRoundPanel>
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <dx:ASPxPopupControl ID="pcNotification" runat="server" HeaderText="Уведомление" Modal="true" ClientInstanceName="pcNotification">
                <ContentCollection>
                    <dx:PopupControlContentControl ID="PopupControlContentControl1" runat="server">
                        <dx:ASPxLabel ID="DialogText" runat="server" Text="Элемент используется и не может быть удален." />
                        <dx:ASPxButton ID="btnOK" runat="server" Text="OK" AutoPostBack="false">
                            <ClientSideEvents Click="function(s, e) { pcNotification.Hide(); }" />
                        </dx:ASPxButton>
                    </dx:PopupControlContentControl>
                </ContentCollection>
            </dx:ASPxPopupControl>
            <dx:ASPxPopupControl ID="pcDeleteRecord" runat="server" HeaderText="Подтверждение" Modal="true" ClientInstanceName="pcDeleteRecord">
                <ContentCollection>
                    <dx:PopupControlContentControl ID="PopupControlContentControl2" runat="server">
                        <dx:ASPxLabel ID="ASPxLabel9" runat="server" Text="Удалить выбранную запись?" />
                        <dx:ASPxButton ID="btnConfirmAccept" runat="server" Text="OK" AutoPostBack="false">
                            <ClientSideEvents Click="function(s, e) { pcDeleteRecord.Hide(); gridElementGroup.DeleteRow(pcDeleteRecord.rowIndex); }" />
                        </dx:ASPxButton>
                        <dx:ASPxButton ID="btnConfirmCancel" runat="server" Text="Отмена" AutoPostBack="false">
                            <ClientSideEvents Click="function(s, e) { pcDeleteRecord.Hide(); }" />
                        </dx:ASPxButton>
                    </dx:PopupControlContentControl>
                </ContentCollection>
            </dx:ASPxPopupControl>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1">
        <ProgressTemplate>Загрузка...</ProgressTemplate>
    </asp:UpdateProgress>
    <dx:ASPxGridViewExporter ID="exporter" runat="server" GridViewID="gridElementGroup" FileName="Виды элементов" />
    <asp:EntityDataSource ID="DSElementGroup" runat="server" ConnectionString="name=ArmActiveEntities" DefaultContainerName="ArmActiveEntities"
        EntitySetName="S_ELEMENT" OrderBy="it.N_ELEMENT" EnableInsert="true" EnableUpdate="true" EnableDelete="true" />
    <asp:EntityDataSource ID="DSTypeObjectEdit" runat="server" ConnectionString="name=ArmActiveEntities" DefaultContainerName="ArmActiveEntities"
        EntitySetName="S_TYPE_OBJECT" OrderBy="it.N_TYPE_OBJECT" />
    <asp:EntityDataSource ID="DSUnitEdit" runat="server" ConnectionString="name=ArmActiveEntities" DefaultContainerName="ArmActiveEntities"
        EntitySetName="S_UNIT" OrderBy="it.N_UNIT" />
    <asp:EntityDataSource ID="DSTypeEdit" runat="server" ConnectionString="name=ArmActiveEntities" DefaultContainerName="ArmActiveEntities"
        EntitySetName="S_TYPE_ELEMENT" OrderBy="it.N_TYPE_ELEMENT" />
    <uc:PageSizer ID="PageSizer1" runat="server" />
    <dx:ASPxGridView ID="gridElementGroup" runat="server" ClientInstanceName="gridElementGroup" DataSourceID="DSElementGroup" KeyFieldName="C_ELEMENT" AutoGenerateColumns="False"
        OnRowInserting="gridElementGroup_RowInserting" OnRowValidating="gridElementGroup_RowValidating" OnRowDeleted="gridElementGroup_RowDeleted"
        OnDetailRowExpandedChanged="gridElementGroup_DetailRowExpandedChanged">
        <ClientSideEvents CustomButtonClick="function(s, e) { if (e.buttonID == 'del') { e.processOnServer = false; pcDeleteRecord.rowIndex = e.visibleIndex; pcDeleteRecord.Show(); } }"
            Init="function(s, e) { if (s.cpErrorDeleting == '1') pcNotification.Show(); }" />
        <SettingsDetail ShowDetailRow="true" AllowOnlyOneMasterRowExpanded="true" />
        <Columns>
            <dx:GridViewCommandColumn VisibleIndex="0">
                <EditButton Visible="true" Text="Изменить" />
                <NewButton Visible="true" Text="Добавить" />
                <CustomButtons>
                    <dx:GridViewCommandColumnCustomButton ID="del" Text="Удалить" />
                </CustomButtons>
            </dx:GridViewCommandColumn>
            <dx:GridViewDataTextColumn FieldName="N_ELEMENT" Caption="Вид элемента" VisibleIndex="1" />
            <dx:GridViewDataComboBoxColumn FieldName="C_TYPE_OBJECT" Caption="Тип объекта" VisibleIndex="2">
                <PropertiesComboBox DataSourceID="DSTypeObjectEdit" TextField="N_TYPE_OBJECT" ValueField="C_TYPE_OBJECT" ValueType="System.Int32" />
            </dx:GridViewDataComboBoxColumn>
            <dx:GridViewDataComboBoxColumn FieldName="C_TYPE_ELEMENT" Caption="Тип элемента" VisibleIndex="3">
                <PropertiesComboBox DataSourceID="DSTypeEdit" TextField="N_TYPE_ELEMENT" ValueField="C_TYPE_ELEMENT" ValueType="System.Int32" />
            </dx:GridViewDataComboBoxColumn>
            <dx:GridViewDataComboBoxColumn FieldName="C_UNIT" Caption="Ед. изм." VisibleIndex="4">
                <PropertiesComboBox DataSourceID="DSUnitEdit" TextField="N_UNIT" ValueField="C_UNIT" ValueType="System.Int32" />
            </dx:GridViewDataComboBoxColumn>
        </Columns>
        <Templates>
            <DetailRow>
                <asp:SqlDataSource ID="dsWorksGroup" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                    SelectCommand="SELECT we.C_WORK_GROUP, g.N_WORK_GROUP FROM D_WORK_ELEMENT we INNER JOIN S_WORK_GROUP g ON g.C_WORK_GROUP = we.C_WORK_GROUP WHERE we.C_ELEMENT = @C_ELEMENT ORDER BY g.N_WORK_GROUP">
                    <SelectParameters>
                        <asp:SessionParameter Name="C_ELEMENT" SessionField="ElementID" Type="Int32" />
                    </SelectParameters>
                </asp:SqlDataSource>
                <asp:SqlDataSource ID="dsWorkGroups" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                    SelectCommand="SELECT C_WORK_GROUP, N_WORK_GROUP FROM S_WORK_GROUP ORDER BY N_WORK_GROUP" />
                <dx:ASPxComboBox ID="ComboBox_WorkGroups" runat="server" DataSourceID="dsWorkGroups" TextField="N_WORK_GROUP" ValueField="C_WORK_GROUP" ValueType="System.Int32" Width="400px" />
                <dx:ASPxButton ID="Button_AddWork" runat="server" Text="Добавить группу работ" OnClick="Button_AddWork_Click" />
                <dx:ASPxButton ID="Button_DelWork" runat="server" Text="Убрать группу работ" OnClick="Button_DelWork_Click" />
                <dx:ASPxGridView ID="gridWorksGroup" runat="server" DataSourceID="dsWorksGroup" KeyFieldName="C_WORK_GROUP" AutoGenerateColumns="False"
                    OnBeforePerformDataSelect="gridWorksGroup_BeforePerformDataSelect">
                    <SettingsBehavior AllowFocusedRow="true" />
                    <Columns>
                        <dx:GridViewDataTextColumn FieldName="N_WORK_GROUP" Caption="Группа работ" />
                    </Columns>
                </dx:ASPxGridView>
            </DetailRow>
        </Templates>
    </dx:ASPxGridView>
</asp:Content>
