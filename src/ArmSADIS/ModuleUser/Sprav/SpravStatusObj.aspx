<%@ Page Title="Статусы объектов" Language="C#" MasterPageFile="~/Site.User.Master" AutoEventWireup="true" CodeBehind="SpravStatusObj.aspx.cs" Inherits="ArmWeb.ModuleUser.Sprav.SpravStatusObj" %>
<%@ Register Src="~/UserControls/PageSizer.ascx" TagPrefix="uc" TagName="PageSizer" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxRoundPanel ID="Panel_Info" runat="server" HeaderText="Справочник статусов объектов">
        <PanelCollection>
            <dx:PanelContent ID="PanelContent1" runat="server">
                <dx:ASPxButton ID="Button_ExportToXLS" runat="server" Text="Экспорт в Excel" OnClick="Button_ExportToXLS_Click" />
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxRoundPanel>
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:EntityDataSource ID="StatusDS" runat="server" ConnectionString="name=ArmActiveEntities" DefaultContainerName="ArmActiveEntities"
        EntitySetName="S_STATUS_OBJECT" OrderBy="it.N_STATUS_OBJECT" EnableInsert="true" EnableUpdate="true" EnableDelete="true" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:PlaceHolder ID="phTallaza" runat="server" />
            <uc:PageSizer ID="PageSizer1" runat="server" />
            <dx:ASPxGridView ID="gridStatus" runat="server" DataSourceID="StatusDS" KeyFieldName="C_STATUS_OBJECT" AutoGenerateColumns="False">
                <Columns>
                    <dx:GridViewCommandColumn VisibleIndex="0">
                        <EditButton Visible="true" Text="Изменить" />
                        <NewButton Visible="true" Text="Добавить" />
                        <CustomButtons>
                            <dx:GridViewCommandColumnCustomButton ID="del" Text="Удалить" />
                        </CustomButtons>
                    </dx:GridViewCommandColumn>
                    <dx:GridViewDataTextColumn FieldName="C_STATUS_OBJECT" Caption="Код" ReadOnly="true" VisibleIndex="1">
                        <EditFormSettings Visible="False" />
                    </dx:GridViewDataTextColumn>
                    <dx:GridViewDataTextColumn FieldName="N_STATUS_OBJECT" Caption="Статус объекта" VisibleIndex="2">
                        <PropertiesTextEdit><ValidationSettings><RequiredField IsRequired="true" ErrorText="Введите статус" /></ValidationSettings></PropertiesTextEdit>
                    </dx:GridViewDataTextColumn>
                </Columns>
            </dx:ASPxGridView>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1">
        <ProgressTemplate>Загрузка...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
