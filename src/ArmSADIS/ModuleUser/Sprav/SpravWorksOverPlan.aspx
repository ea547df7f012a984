<%@ Page Title="Сверхплановые сверхнормативные работы" Language="C#" MasterPageFile="~/Site.User.Master" AutoEventWireup="true" CodeBehind="SpravWorksOverPlan.aspx.cs" Inherits="ArmWeb.ModuleUser.Sprav.SpravWorksOverPlan" %>
<%@ Register Src="~/UserControls/PageSizer.ascx" TagPrefix="uc" TagName="PageSizer" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxRoundPanel ID="Panel_Info" runat="server" HeaderText="Сверхплановые сверхнормативные работы">
        <PanelCollection>
            <dx:PanelContent ID="PanelContent1" runat="server">
                <dx:ASPxButton ID="Button_ExportToXLS" runat="server" Text="Экспорт в Excel" OnClick="Button_ExportToXLS_Click" />
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxRoundPanel>
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:PlaceHolder ID="phTitul" runat="server" />
            <dx:ASPxPopupControl ID="pcDeleteRecord" runat="server" HeaderText="Подтверждение" Modal="true" ClientInstanceName="pcDeleteRecord">
                <ContentCollection>
                    <dx:PopupControlContentControl ID="PopupControlContentControl2" runat="server">
                        <dx:ASPxLabel ID="ASPxLabel9" runat="server" Text="Удалить выбранную запись?" />
                        <dx:ASPxButton ID="btnConfirmAccept" runat="server" Text="OK" AutoPostBack="false">
                            <ClientSideEvents Click="function(s, e) { pcDeleteRecord.Hide(); gridWork.DeleteRow(pcDeleteRecord.rowIndex); }" />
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
    <asp:EntityDataSource ID="UnitsDS" runat="server" ConnectionString="name=ArmActiveEntities" DefaultContainerName="ArmActiveEntities"
        EntitySetName="S_UNIT" OrderBy="it.N_UNIT" />
    <asp:EntityDataSource ID="WorksDS" runat="server" ConnectionString="name=ArmActiveEntities" DefaultContainerName="ArmActiveEntities"
        EntitySetName="S_WORK" Where="it.KIND = 2" OrderBy="it.N_WORK" EnableInsert="true" EnableUpdate="true" EnableDelete="true" />
    <uc:PageSizer ID="PageSizer1" runat="server" />
    <dx:ASPxGridView ID="gridWork" runat="server" ClientInstanceName="gridWork" DataSourceID="WorksDS" KeyFieldName="C_WORK" AutoGenerateColumns="False"
        OnRowInserting="gridWork_RowInserting" OnCustomErrorText="gridWork_CustomErrorText">
        <ClientSideEvents CustomButtonClick="function(s, e) { if (e.buttonID == 'del') { e.processOnServer = false; pcDeleteRecord.rowIndex = e.visibleIndex; pcDeleteRecord.Show(); } }" />
        <Columns>
            <dx:GridViewCommandColumn VisibleIndex="0">
                <EditButton Visible="true" Text="Изменить" />
                <NewButton Visible="true" Text="Добавить" />
                <CustomButtons>
                    <dx:GridViewCommandColumnCustomButton ID="del" Text="Удалить" />
                </CustomButtons>
            </dx:GridViewCommandColumn>
            <dx:GridViewDataTextColumn FieldName="C_WORK" Caption="Код" ReadOnly="true" VisibleIndex="1">
                <EditFormSettings Visible="False" />
            </dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn FieldName="CODE" Caption="Шифр" VisibleIndex="2" />
            <dx:GridViewDataTextColumn FieldName="N_WORK" Caption="Работа" VisibleIndex="3">
                <PropertiesTextEdit><ValidationSettings><RequiredField IsRequired="true" ErrorText="Введите название" /></ValidationSettings></PropertiesTextEdit>
            </dx:GridViewDataTextColumn>
            <dx:GridViewDataComboBoxColumn FieldName="C_UNIT" Caption="Ед. изм." VisibleIndex="4">
                <PropertiesComboBox DataSourceID="UnitsDS" TextField="N_UNIT" ValueField="C_UNIT" ValueType="System.Int32">
                    <ValidationSettings><RequiredField IsRequired="true" ErrorText="Выберите единицу" /></ValidationSettings>
                </PropertiesComboBox>
            </dx:GridViewDataComboBoxColumn>
            <dx:GridViewDataSpinEditColumn FieldName="PERIOD_REPEAT" Caption="Периодичность" VisibleIndex="5">
                <PropertiesSpinEdit DecimalPlaces="2" NumberType="Float"><ValidationSettings><RequiredField IsRequired="true" ErrorText="Введите периодичность" /></ValidationSettings></PropertiesSpinEdit>
            </dx:GridViewDataSpinEditColumn>
            <dx:GridViewDataSpinEditColumn FieldName="COST_MATERIAL" Caption="Материалы" VisibleIndex="6"><PropertiesSpinEdit DecimalPlaces="2" NumberType="Float" /></dx:GridViewDataSpinEditColumn>
            <dx:GridViewDataSpinEditColumn FieldName="COST_EXPL" Caption="Эксплуатация машин" VisibleIndex="7"><PropertiesSpinEdit DecimalPlaces="2" NumberType="Float" /></dx:GridViewDataSpinEditColumn>
            <dx:GridViewDataSpinEditColumn FieldName="SALARY_MACHINE" Caption="З/п машинистов" VisibleIndex="8"><PropertiesSpinEdit DecimalPlaces="2" NumberType="Float" /></dx:GridViewDataSpinEditColumn>
            <dx:GridViewDataSpinEditColumn FieldName="GENERAL_SALARY" Caption="Основная з/п" VisibleIndex="9"><PropertiesSpinEdit DecimalPlaces="2" NumberType="Float" /></dx:GridViewDataSpinEditColumn>
        </Columns>
    </dx:ASPxGridView>
</asp:Content>
