<%@ Page Title="Группы работ" Language="C#" MasterPageFile="~/Site.User.Master" AutoEventWireup="true" CodeBehind="SpravWorkGroups.aspx.cs" Inherits="ArmWeb.ModuleUser.Sprav.SpravWorkGroups" %>
<%@ Register Src="~/UserControls/PageSizer.ascx" TagPrefix="uc" TagName="PageSizer" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxRoundPanel ID="Panel_Info" runat="server" HeaderText="Справочник групп работ">
        <PanelCollection>
            <dx:PanelContent ID="PanelContent1" runat="server">
                <dx:ASPxButton ID="Button_ExportToXLS" runat="server" Text="Экспорт в Excel" OnClick="Button_ExportToXLS_Click" />
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxRoundPanel>
    <asp:EntityDataSource ID="WorkGroupDS" runat="server" ConnectionString="name=ArmActiveEntities" DefaultContainerName="ArmActiveEntities"
        EntitySetName="S_WORK_GROUP" Where="it.KIND = 0" OrderBy="it.N_WORK_GROUP" EnableInsert="true" EnableUpdate="true" EnableDelete="true" />
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:PlaceHolder ID="phTallaza" runat="server" />
            <uc:PageSizer ID="PageSizer1" runat="server" />
            <dx:ASPxGridView ID="gridWorkGroup" runat="server" DataSourceID="WorkGroupDS" KeyFieldName="C_WORK_GROUP" AutoGenerateColumns="False"
                OnRowInserting="gridWorkGroup_RowInserting" OnDetailRowExpandedChanged="gridWorkGroup_DetailRowExpandedChanged">
                <SettingsDetail ShowDetailRow="true" AllowOnlyOneMasterRowExpanded="true" />
                <Columns>
                    <dx:GridViewCommandColumn VisibleIndex="0">
                        <EditButton Visible="true" Text="Изменить" />
                        <NewButton Visible="true" Text="Добавить" />
                        <CustomButtons>
                            <dx:GridViewCommandColumnCustomButton ID="del" Text="Удалить" />
                        </CustomButtons>
                    </dx:GridViewCommandColumn>
                    <dx:GridViewDataTextColumn FieldName="C_WORK_GROUP" Caption="Код" ReadOnly="true" VisibleIndex="1">
                        <EditFormSettings Visible="False" />
                    </dx:GridViewDataTextColumn>
                    <dx:GridViewDataTextColumn FieldName="N_WORK_GROUP" Caption="Группа работ" VisibleIndex="2">
                        <PropertiesTextEdit><ValidationSettings><RequiredField IsRequired="true" ErrorText="Введите название" /></ValidationSettings></PropertiesTextEdit>
                    </dx:GridViewDataTextColumn>
                </Columns>
                <Templates>
                    <DetailRow>
                        <asp:SqlDataSource ID="dsWorksDetail" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                            SelectCommand="SELECT d.C_WORK_GROUP, d.C_WORK, w.CODE, w.N_WORK FROM S_WORK_DETAIL d INNER JOIN S_WORK w ON w.C_WORK = d.C_WORK WHERE d.C_WORK_GROUP = @C_WORK_GROUP ORDER BY w.N_WORK">
                            <SelectParameters>
                                <asp:SessionParameter Name="C_WORK_GROUP" SessionField="WorkGroupID" Type="Int32" />
                            </SelectParameters>
                        </asp:SqlDataSource>
                        <asp:SqlDataSource ID="dsWorks" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                            SelectCommand="SELECT C_WORK, N_WORK FROM S_WORK ORDER BY N_WORK" />
                        <dx:ASPxComboBox ID="ComboBox_Works" runat="server" DataSourceID="dsWorks" TextField="N_WORK" ValueField="C_WORK" ValueType="System.Int32" Width="400px" />
                        <dx:ASPxButton ID="Button_AddWork" runat="server" Text="Добавить работу" OnClick="Button_AddWork_Click" />
                        <dx:ASPxButton ID="Button_DelWork" runat="server" Text="Убрать работу" OnClick="Button_DelWork_Click" />
                        <dx:ASPxGridView ID="gridWorksDetail" runat="server" DataSourceID="dsWorksDetail" KeyFieldName="C_WORK" AutoGenerateColumns="False"
                            OnBeforePerformDataSelect="gridWorksDetail_BeforePerformDataSelect">
                            <SettingsBehavior AllowFocusedRow="true" />
                            <Columns>
                                <dx:GridViewDataTextColumn FieldName="CODE" Caption="Шифр" />
                                <dx:GridViewDataTextColumn FieldName="N_WORK" Caption="Работа" />
                            </Columns>
                        </dx:ASPxGridView>
                    </DetailRow>
                </Templates>
            </dx:ASPxGridView>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
