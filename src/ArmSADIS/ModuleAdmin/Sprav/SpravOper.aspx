<%@ Page Title="Операторы" Language="C#" MasterPageFile="~/Site.Admin.Master" AutoEventWireup="true" CodeBehind="SpravOper.aspx.cs" Inherits="ArmSADIS.ModuleAdmin.Sprav.SpravOper" %>
<%@ Register Src="~/UserControls/PageSizer.ascx" TagPrefix="uc" TagName="PageSizer" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <dx:ASPxRoundPanel ID="Panel_Info" runat="server" HeaderText="Справочник операторов">
        <PanelCollection>
            <dx:PanelContent ID="PanelContent1" runat="server">
                <dx:ASPxButton ID="Button_ExportToXLS" runat="server" Text="Экспорт в Excel" OnClick="ButtonExportToXlsClick" />
                <dx:ASPxButton runat="server" Text="Экспорт в PDF" OnClick="ButtonExportToPdfClick" />
                <dx:ASPxButton runat="server" Text="Экспорт в RTF" OnClick="ButtonExportToRtfClick" />
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxRoundPanel>
    <asp:SqlDataSource ID="DsAccount" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaDBConnectionString %>"
        SelectCommand="SELECT C_USER, LOGIN, DISPLAY_NAME, ENABLED, N'' AS PASSWORD FROM D_USER WHERE C_ROLE = 2 ORDER BY LOGIN"
        InsertCommand="INSERT INTO D_USER (LOGIN, DISPLAY_NAME, ENABLED, C_ROLE, PWD) VALUES (@LOGIN, @DISPLAY_NAME, @ENABLED, 2, @PWD)"
        UpdateCommand="UPDATE D_USER SET LOGIN = @LOGIN, DISPLAY_NAME = @DISPLAY_NAME, ENABLED = @ENABLED, PWD = @PWD WHERE C_USER = @C_USER"
        DeleteCommand="DELETE FROM D_USER WHERE C_USER = @C_USER">
        <InsertParameters>
            <asp:Parameter Name="LOGIN" Type="String" />
            <asp:Parameter Name="DISPLAY_NAME" Type="String" />
            <asp:Parameter Name="ENABLED" Type="Int32" />
            <asp:Parameter Name="PWD" DbType="Guid" />
        </InsertParameters>
        <UpdateParameters>
            <asp:Parameter Name="LOGIN" Type="String" />
            <asp:Parameter Name="DISPLAY_NAME" Type="String" />
            <asp:Parameter Name="ENABLED" Type="Int32" />
            <asp:Parameter Name="PWD" DbType="Guid" />
            <asp:Parameter Name="C_USER" Type="Int32" />
        </UpdateParameters>
        <DeleteParameters>
            <asp:Parameter Name="C_USER" Type="Int32" />
        </DeleteParameters>
    </asp:SqlDataSource>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:PlaceHolder ID="phTallaza" runat="server" />
            <uc:PageSizer ID="PageSizer1" runat="server" />
            <dx:ASPxGridViewExporter ID="gridExport" runat="server" GridViewID="GridAccount" />
            <dx:ASPxGridView ID="GridAccount" runat="server" DataSourceID="DsAccount" KeyFieldName="C_USER" AutoGenerateColumns="False"
                OnRowInserting="GridAccountRowInserting" OnRowUpdating="GridAccountOnRowUpdating">
                <Columns>
                    <dx:GridViewCommandColumn VisibleIndex="0">
                        <EditButton Visible="true" Text="Изменить" />
                        <NewButton Visible="true" Text="Добавить" />
                        <CustomButtons>
                            <dx:GridViewCommandColumnCustomButton ID="del" Text="Удалить доступ" />
                        </CustomButtons>
                    </dx:GridViewCommandColumn>
                    <dx:GridViewDataTextColumn FieldName="C_USER" Caption="Код" VisibleIndex="1" />
                    <dx:GridViewDataTextColumn FieldName="LOGIN" Caption="Логин" VisibleIndex="2" />
                    <dx:GridViewDataTextColumn FieldName="DISPLAY_NAME" Caption="Имя" VisibleIndex="3" />
                    <dx:GridViewDataCheckColumn FieldName="ENABLED" Caption="Доступ" VisibleIndex="4">
                        <PropertiesCheckEdit ValueType="System.Int32" ValueChecked="1" ValueUnchecked="0" />
                    </dx:GridViewDataCheckColumn>
                    <dx:GridViewDataTextColumn FieldName="PASSWORD" Caption="Пароль" Visible="false">
                        <PropertiesTextEdit Password="true" />
                        <EditFormSettings Visible="True" />
                    </dx:GridViewDataTextColumn>
                </Columns>
            </dx:ASPxGridView>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
