<%@ Page Title="Сезоны" Language="C#" MasterPageFile="~/SiteOper.Master" AutoEventWireup="true" CodeBehind="SpravSeason.aspx.cs" Inherits="ArmWeb.ModuleOper.Sprav.SpravSeason" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxRoundPanel ID="Panel_Info" runat="server" HeaderText="Справочник сезонов">
        <PanelCollection>
            <dx:PanelContent runat="server">
                <dx:ASPxButton ID="Button_ExportToXLS" runat="server" Text="Экспорт в Excel" OnClick="Button_ExportToXLS_Click" />
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxRoundPanel>
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:SqlDataSource ID="dsSeason" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT C_SEASON, N_SEASON FROM S_SEASON ORDER BY N_SEASON"
                InsertCommand="INSERT INTO S_SEASON (N_SEASON) VALUES (@N_SEASON)"
                UpdateCommand="UPDATE S_SEASON SET N_SEASON = @N_SEASON WHERE C_SEASON = @C_SEASON"
                DeleteCommand="DELETE FROM S_SEASON WHERE C_SEASON = @C_SEASON">
                <InsertParameters><asp:Parameter Name="N_SEASON" Type="String" /></InsertParameters>
                <UpdateParameters><asp:Parameter Name="N_SEASON" Type="String" /><asp:Parameter Name="C_SEASON" Type="Int32" /></UpdateParameters>
                <DeleteParameters><asp:Parameter Name="C_SEASON" Type="Int32" /></DeleteParameters>
            </asp:SqlDataSource>
            <dx:ASPxGridView ID="gvSeason" runat="server" DataSourceID="dsSeason" KeyFieldName="C_SEASON" AutoGenerateColumns="False">
                <Columns>
                    <dx:GridViewCommandColumn VisibleIndex="0">
                        <EditButton Visible="true" Text="Изменить" />
                        <NewButton Visible="true" Text="Добавить" />
                        <DeleteButton Visible="true" Text="Удалить" />
                    </dx:GridViewCommandColumn>
                    <dx:GridViewDataTextColumn FieldName="N_SEASON" Caption="Сезон" VisibleIndex="1" />
                </Columns>
                <SettingsBehavior ConfirmDelete="true" />
            </dx:ASPxGridView>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
