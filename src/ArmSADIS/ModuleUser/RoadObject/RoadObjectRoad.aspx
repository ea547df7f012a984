<%@ Page Title="Дороги" Language="C#" MasterPageFile="~/Site.User.Master" AutoEventWireup="true" CodeBehind="RoadObjectRoad.aspx.cs" Inherits="ArmWeb.ModuleUser.RoadObject.RoadObjectRoad" %>
<%@ Register Src="~/UserControls/PageSizer.ascx" TagPrefix="uc" TagName="PageSizer" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxRoundPanel ID="Panel_Info" runat="server" HeaderText="Справочник дорог">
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
            <uc:PageSizer ID="PageSizer1" runat="server" />
            <dx:ASPxGridView ID="gridRoad" runat="server" DataSourceID="DSRoads" KeyFieldName="C_ROAD" AutoGenerateColumns="False">
                <Columns>
                    <dx:GridViewCommandColumn VisibleIndex="0">
                        <EditButton Visible="true" Text="Изменить" />
                        <NewButton Visible="true" Text="Добавить" />
                        <CustomButtons>
                            <dx:GridViewCommandColumnCustomButton ID="del" Text="Удалить" />
                        </CustomButtons>
                    </dx:GridViewCommandColumn>
                    <dx:GridViewDataTextColumn FieldName="C_ROAD" Caption="Код" ReadOnly="true" VisibleIndex="1">
                        <EditFormSettings Visible="False" />
                    </dx:GridViewDataTextColumn>
                    <dx:GridViewDataTextColumn FieldName="CODE" Caption="Шифр" VisibleIndex="2" />
                    <dx:GridViewDataTextColumn FieldName="N_ROAD" Caption="Дорога" VisibleIndex="3">
                        <PropertiesTextEdit><ValidationSettings><RequiredField IsRequired="true" ErrorText="Введите название" /></ValidationSettings></PropertiesTextEdit>
                    </dx:GridViewDataTextColumn>
                    <dx:GridViewDataSpinEditColumn FieldName="BEGKM" Caption="Начало, км" VisibleIndex="4">
                        <PropertiesSpinEdit DecimalPlaces="3" NumberType="Float" />
                    </dx:GridViewDataSpinEditColumn>
                    <dx:GridViewDataSpinEditColumn FieldName="ENDKM" Caption="Конец, км" VisibleIndex="5">
                        <PropertiesSpinEdit DecimalPlaces="3" NumberType="Float" />
                    </dx:GridViewDataSpinEditColumn>
                </Columns>
            </dx:ASPxGridView>
        </ContentTemplate>
    </asp:UpdatePanel>
    <dx:ASPxGridViewExporter ID="gridExport" runat="server" GridViewID="gridRoad" FileName="Дороги" />
    <asp:EntityDataSource ID="DSRoads" runat="server" ConnectionString="name=ArmActiveEntities" DefaultContainerName="ArmActiveEntities"
        EntitySetName="D_ROAD" OrderBy="it.N_ROAD" EnableInsert="true" EnableUpdate="true" EnableDelete="true" />
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1">
        <ProgressTemplate>Загрузка...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
