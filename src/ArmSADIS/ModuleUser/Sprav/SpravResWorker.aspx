<%@ Page Title="Рабочие" Language="C#" MasterPageFile="~/Site.User.Master" AutoEventWireup="true" CodeBehind="SpravResWorker.aspx.cs" Inherits="ArmWeb.ModuleUser.Sprav.SpravResWorker" %>
<%@ Register Src="~/UserControls/PageSizer.ascx" TagPrefix="uc" TagName="PageSizer" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxRoundPanel ID="Panel_Info" runat="server" HeaderText="Справочник: Рабочие">
        <PanelCollection>
            <dx:PanelContent ID="PanelContent1" runat="server">
                <dx:ASPxButton ID="Button_ExportToXLS" runat="server" Text="Экспорт в Excel" OnClick="Button_ExportToXLS_Click" />
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxRoundPanel>
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:PlaceHolder ID="phTallaza" runat="server" />
            <uc:PageSizer ID="PageSizer1" runat="server" />
            <dx:ASPxGridView ID="gridWorker" runat="server" DataSourceID="WorkerDS" KeyFieldName="C_RES_WORKER" AutoGenerateColumns="False">
                <Columns>
                    <dx:GridViewCommandColumn VisibleIndex="0">
                        <EditButton Visible="true" Text="Изменить" />
                        <NewButton Visible="true" Text="Добавить" />
                        <CustomButtons>
                            <dx:GridViewCommandColumnCustomButton ID="del" Text="Удалить" />
                        </CustomButtons>
                    </dx:GridViewCommandColumn>
                    <dx:GridViewDataTextColumn FieldName="CODE" Caption="Шифр" VisibleIndex="1">
                        <PropertiesTextEdit><ValidationSettings><RequiredField IsRequired="true" ErrorText="Введите шифр" /></ValidationSettings></PropertiesTextEdit>
                    </dx:GridViewDataTextColumn>
                    <dx:GridViewDataTextColumn FieldName="N_RES_WORKER" Caption="Наименование" VisibleIndex="2">
                        <PropertiesTextEdit><ValidationSettings><RequiredField IsRequired="true" ErrorText="Введите наименование" /></ValidationSettings></PropertiesTextEdit>
                    </dx:GridViewDataTextColumn>
                    <dx:GridViewDataComboBoxColumn FieldName="C_UNIT" Caption="Ед. изм." VisibleIndex="3">
                        <PropertiesComboBox DataSourceID="UnitDS" TextField="N_UNIT" ValueField="C_UNIT" ValueType="System.Int32" />
                    </dx:GridViewDataComboBoxColumn>
                    <dx:GridViewDataSpinEditColumn FieldName="COST_BASE" Caption="Базисная стоимость" VisibleIndex="4">
                        <PropertiesSpinEdit DecimalPlaces="2" NumberType="Float" />
                    </dx:GridViewDataSpinEditColumn>
                    <dx:GridViewDataSpinEditColumn FieldName="COST_CALC" Caption="Текущая стоимость" VisibleIndex="5">
                        <PropertiesSpinEdit DecimalPlaces="2" NumberType="Float" />
                    </dx:GridViewDataSpinEditColumn>
                </Columns>
            </dx:ASPxGridView>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:EntityDataSource ID="WorkerDS" runat="server" ConnectionString="name=ArmActiveEntities" DefaultContainerName="ArmActiveEntities"
        EntitySetName="S_RES_WORKER" OrderBy="it.N_RES_WORKER" EnableInsert="true" EnableUpdate="true" EnableDelete="true" />
    <asp:EntityDataSource ID="UnitDS" runat="server" ConnectionString="name=ArmActiveEntities" DefaultContainerName="ArmActiveEntities"
        EntitySetName="S_UNIT" OrderBy="it.N_UNIT" />
</asp:Content>
