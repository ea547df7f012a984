<%@ Page Title="Новости" Language="C#" MasterPageFile="~/Site.Admin.Master" AutoEventWireup="true" CodeBehind="AdminNews.aspx.cs" Inherits="ArmSADIS.ModuleAdmin.AdminNews" %>
<%@ Register Src="~/UserControls/PageSizer.ascx" TagPrefix="uc" TagName="PageSizer" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <dx:ASPxRoundPanel ID="Panel_Info" runat="server" HeaderText="Новости">
        <PanelCollection>
            <dx:PanelContent ID="PanelContent1" runat="server">
                <dx:ASPxButton ID="Button_ExportToXLS" runat="server" Text="Экспорт в Excel" OnClick="ButtonExportToXlsClick" />
                <dx:ASPxButton runat="server" Text="Экспорт в PDF" OnClick="ButtonExportToPdfClick" />
                <dx:ASPxButton runat="server" Text="Экспорт в RTF" OnClick="ButtonExportToRtfClick" />
                <dx:ASPxComboBox ID="cbExportFormat" runat="server" ValueType="ArmSADIS.Classes.Temporary.ExtractType, ArmSADIS" SelectedIndex="0">
                    <Items>
                        <dx:ListEditItem Text="PDF" Value="EtPdf" />
                        <dx:ListEditItem Text="RTF" Value="EtRtf" />
                        <dx:ListEditItem Text="XLS" Value="EtXls" />
                        <dx:ListEditItem Text="XLSX" Value="EtXlsx" />
                        <dx:ListEditItem Text="HTML" Value="EtHtml" />
                        <dx:ListEditItem Text="MHT" Value="EtMht" />
                        <dx:ListEditItem Text="Текст" Value="EtText" />
                        <dx:ListEditItem Text="CSV" Value="EtCsv" />
                        <dx:ListEditItem Text="Изображение" Value="EtImage" />
                    </Items>
                </dx:ASPxComboBox>
                <dx:ASPxButton ID="btnCustomExport" runat="server" Text="Выгрузить" OnClick="CustomExportOnClick" />
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxRoundPanel>
    <asp:SqlDataSource ID="dsApplication" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaDBConnectionString %>"
        SelectCommand="SELECT C_APPLICATION, N_APPLICATION FROM D_APPLICATION ORDER BY C_APPLICATION" />
    <asp:SqlDataSource ID="sdsNews" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaDBConnectionString %>"
        SelectCommand="SELECT C_NEWS, N_NEWS, TEXT_NEWS, C_APPLICATION, DATE_BEGIN, DATE_END, ENABLED FROM D_NEWS ORDER BY DATE_BEGIN DESC, C_NEWS DESC"
        InsertCommand="INSERT INTO D_NEWS (N_NEWS, TEXT_NEWS, C_APPLICATION, DATE_BEGIN, DATE_END, ENABLED) VALUES (@N_NEWS, @TEXT_NEWS, @C_APPLICATION, @DATE_BEGIN, @DATE_END, @ENABLED)"
        UpdateCommand="UPDATE D_NEWS SET N_NEWS = @N_NEWS, TEXT_NEWS = @TEXT_NEWS, C_APPLICATION = @C_APPLICATION, DATE_BEGIN = @DATE_BEGIN, DATE_END = @DATE_END, ENABLED = @ENABLED WHERE C_NEWS = @C_NEWS"
        DeleteCommand="DELETE FROM D_NEWS_APPLICATION WHERE C_NEWS = @C_NEWS; DELETE FROM D_NEWS WHERE C_NEWS = @C_NEWS">
        <InsertParameters>
            <asp:Parameter Name="N_NEWS" Type="String" />
            <asp:Parameter Name="TEXT_NEWS" Type="String" />
            <asp:Parameter Name="C_APPLICATION" Type="Int32" />
            <asp:Parameter Name="DATE_BEGIN" Type="DateTime" />
            <asp:Parameter Name="DATE_END" Type="DateTime" />
            <asp:Parameter Name="ENABLED" Type="Boolean" />
        </InsertParameters>
        <UpdateParameters>
            <asp:Parameter Name="N_NEWS" Type="String" />
            <asp:Parameter Name="TEXT_NEWS" Type="String" />
            <asp:Parameter Name="C_APPLICATION" Type="Int32" />
            <asp:Parameter Name="DATE_BEGIN" Type="DateTime" />
            <asp:Parameter Name="DATE_END" Type="DateTime" />
            <asp:Parameter Name="ENABLED" Type="Boolean" />
            <asp:Parameter Name="C_NEWS" Type="Int32" />
        </UpdateParameters>
        <DeleteParameters>
            <asp:Parameter Name="C_NEWS" Type="Int32" />
        </DeleteParameters>
    </asp:SqlDataSource>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <uc:PageSizer ID="PageSizer1" runat="server" />
            <dx:ASPxGridView ID="gridNews" runat="server" DataSourceID="sdsNews" KeyFieldName="C_NEWS" AutoGenerateColumns="False"
                OnStartRowEditing="GridNewsStartRowEditing" OnRowUpdating="GridNewsRowUpdating" OnInitNewRow="GridNewsInitNewRow"
                OnRowInserted="gridNews_RowInserted" OnRowValidating="GridNewsRowValidating">
                <SettingsBehavior AllowFocusedRow="true" />
                <Columns>
                    <dx:GridViewCommandColumn VisibleIndex="0">
                        <NewButton Visible="true" Text="Добавить" />
                        <EditButton Visible="true" Text="Изменить" />
                        <DeleteButton Visible="true" Text="Удалить" />
                    </dx:GridViewCommandColumn>
                    <dx:GridViewDataDateColumn FieldName="DATE_BEGIN" Caption="Начало показа" VisibleIndex="1" />
                    <dx:GridViewDataDateColumn FieldName="DATE_END" Caption="Окончание показа" VisibleIndex="2" />
                    <dx:GridViewDataTextColumn FieldName="N_NEWS" Caption="Заголовок" VisibleIndex="3" />
                    <dx:GridViewDataMemoColumn FieldName="TEXT_NEWS" Caption="Текст" VisibleIndex="4" />
                    <dx:GridViewDataComboBoxColumn FieldName="C_APPLICATION" Caption="Приложение" VisibleIndex="5">
                        <PropertiesComboBox DataSourceID="dsApplication" ValueField="C_APPLICATION" TextField="N_APPLICATION" ValueType="System.Int32" />
                    </dx:GridViewDataComboBoxColumn>
                    <dx:GridViewDataCheckColumn FieldName="ENABLED" Caption="Показывать" VisibleIndex="6" />
                </Columns>
                <Templates>
                    <EditForm>
                        <dx:ASPxGridViewTemplateReplacement ID="Editors" runat="server" ReplacementType="EditFormEditors" />
                        Показывать также в приложениях:
                        <dx:ASPxListBox ID="lbLink" runat="server" SelectionMode="CheckColumn" OnInit="LinkOnInit" ValueType="System.Int32" />
                        <dx:ASPxGridViewTemplateReplacement ID="UpdateEditButton" runat="server" ReplacementType="EditFormUpdateButton" />
                        <dx:ASPxGridViewTemplateReplacement ID="CancelEditButton" runat="server" ReplacementType="EditFormCancelButton" />
                    </EditForm>
                </Templates>
            </dx:ASPxGridView>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
