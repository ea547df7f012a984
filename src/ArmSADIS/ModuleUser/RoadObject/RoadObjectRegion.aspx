<%@ Page Title="Районы" Language="C#" MasterPageFile="~/Site.User.Master" AutoEventWireup="true" CodeBehind="RoadObjectRegion.aspx.cs" Inherits="ArmWeb.ModuleUser.RoadObject.RoadObjectRegion" %>
<%@ Register Src="~/UserControls/PageSizer.ascx" TagPrefix="uc" TagName="PageSizer" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxRoundPanel ID="Panel_Info" runat="server" HeaderText="Справочник районов">
        <PanelCollection>
            <dx:PanelContent ID="PanelContent1" runat="server">
                <dx:ASPxButton ID="Button_ExportToXLS" runat="server" Text="Экспорт в Excel" OnClick="Button_ExportToXLS_Click" />
                <dx:ASPxButton runat="server" Text="Экспорт в PDF" OnClick="Button_ExportToPDF_Click" />
                <dx:ASPxButton runat="server" Text="Экспорт в RTF" OnClick="Button_ExportToRTF_Click" />
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxRoundPanel>
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:PlaceHolder ID="phTitul" runat="server" />
            <uc:PageSizer ID="PageSizer1" runat="server" />
            <dx:ASPxGridView ID="gridRegion" runat="server" DataSourceID="DSRegion" KeyFieldName="C_REGION" AutoGenerateColumns="False">
                <Columns>
                    <dx:GridViewCommandColumn VisibleIndex="0">
                        <EditButton Visible="true" Text="Изменить" />
                        <NewButton Visible="true" Text="Добавить" />
                        <CustomButtons>
                            <dx:GridViewCommandColumnCustomButton ID="del" Text="Удалить" />
                        </CustomButtons>
                    </dx:GridViewCommandColumn>
                    <dx:GridViewDataTextColumn FieldName="C_REGION" Caption="Код" ReadOnly="true" VisibleIndex="1">
                        <EditFormSettings Visible="False" />
                    </dx:GridViewDataTextColumn>
                    <dx:GridViewDataTextColumn FieldName="N_REGION" Caption="Район" VisibleIndex="2">
                        <PropertiesTextEdit><ValidationSettings><RequiredField IsRequired="true" ErrorText="Введите название" /></ValidationSettings></PropertiesTextEdit>
                    </dx:GridViewDataTextColumn>
                    <dx:GridViewDataComboBoxColumn FieldName="C_CLIMAT_ZONE" Caption="Климатическая зона" VisibleIndex="3">
                        <PropertiesComboBox DataSourceID="DSClimatZone" TextField="N_CLIMAT_ZONE" ValueField="C_CLIMAT_ZONE" ValueType="System.Int32" />
                    </dx:GridViewDataComboBoxColumn>
                    <dx:GridViewDataTextColumn FieldName="C_OKRUG" Caption="Округ" VisibleIndex="4">
                        <PropertiesTextEdit><ValidationSettings><RequiredField IsRequired="true" ErrorText="Введите округ" /></ValidationSettings></PropertiesTextEdit>
                    </dx:GridViewDataTextColumn>
                    <dx:GridViewDataSpinEditColumn FieldName="COEF_SALARY" Caption="Коэф. зарплаты" VisibleIndex="5">
                        <PropertiesSpinEdit DecimalPlaces="3" NumberType="Float" />
                    </dx:GridViewDataSpinEditColumn>
                    <dx:GridViewDataSpinEditColumn FieldName="COEF_REGION" Caption="Районный коэф." VisibleIndex="6">
                        <PropertiesSpinEdit DecimalPlaces="3" NumberType="Float" />
                    </dx:GridViewDataSpinEditColumn>
                    <dx:GridViewDataSpinEditColumn FieldName="COEF_AREA" Caption="Коэф. территории" VisibleIndex="7">
                        <PropertiesSpinEdit DecimalPlaces="3" NumberType="Float" />
                    </dx:GridViewDataSpinEditColumn>
                </Columns>
            </dx:ASPxGridView>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:EntityDataSource ID="DSRegion" runat="server" ConnectionString="name=ArmActiveEntities" DefaultContainerName="ArmActiveEntities"
        EntitySetName="S_REGION" OrderBy="it.N_REGION" EnableInsert="true" EnableUpdate="true" EnableDelete="true" />
    <asp:EntityDataSource ID="DSClimatZone" runat="server" ConnectionString="name=ArmActiveEntities" DefaultContainerName="ArmActiveEntities"
        EntitySetName="S_CLIMAT_ZONE" OrderBy="it.N_CLIMAT_ZONE" />
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1">
        <ProgressTemplate>Загрузка...</ProgressTemplate>
    </asp:UpdateProgress>
    <dx:ASPxGridViewExporter ID="gridExport" runat="server" GridViewID="gridRegion" FileName="Районы" />
</asp:Content>
