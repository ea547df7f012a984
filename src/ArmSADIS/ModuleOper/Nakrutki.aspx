<%@ Page Title="Накрутки" Language="C#" MasterPageFile="~/SiteOper.Master" AutoEventWireup="true" CodeBehind="Nakrutki.aspx.cs" Inherits="ArmSADIS.ModuleOper.Nakrutki" %>
<%@ Register Src="~/UserControls/PageSizer.ascx" TagPrefix="uc" TagName="PageSizer" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:EntityDataSource ID="DSNakrutki" runat="server" ConnectionString="name=ArmActiveEntities" DefaultContainerName="ArmActiveEntities"
        EntitySetName="D_NAKRUTKI" OrderBy="it.SORT" EnableInsert="true" EnableUpdate="true" EnableDelete="true" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <uc:PageSizer ID="PageSizer1" runat="server" />
            <dx:ASPxGridView ID="gvNakrutki" runat="server" DataSourceID="DSNakrutki" KeyFieldName="C_NAKRUTKI" AutoGenerateColumns="False">
                <Columns>
                    <dx:GridViewCommandColumn VisibleIndex="0">
                        <EditButton Visible="true" Text="Изменить" />
                        <NewButton Visible="true" Text="Добавить" />
                        <DeleteButton Visible="true" Text="Удалить" />
                    </dx:GridViewCommandColumn>
                    <dx:GridViewDataTextColumn FieldName="N_NAKRUTKI" Caption="Наименование" VisibleIndex="1" />
                    <dx:GridViewDataSpinEditColumn FieldName="PERCENT_VALUE" Caption="Процент" VisibleIndex="2">
                        <PropertiesSpinEdit NumberType="Float" />
                    </dx:GridViewDataSpinEditColumn>
                    <dx:GridViewDataSpinEditColumn FieldName="SORT" Caption="Порядок" VisibleIndex="3">
                        <PropertiesSpinEdit NumberType="Integer" />
                    </dx:GridViewDataSpinEditColumn>
                </Columns>
                <SettingsBehavior ConfirmDelete="true" />
            </dx:ASPxGridView>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
