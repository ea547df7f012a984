<%@ Page Title="Архив отчетов" Language="C#" MasterPageFile="~/Site.User.Master" AutoEventWireup="true" CodeBehind="ReportArchive.aspx.cs" Inherits="ArmWeb.ModuleUser.Report.ReportArchive" %>
<%@ Register Src="~/UserControls/PageSizer.ascx" TagPrefix="uc" TagName="PageSizer" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:SqlDataSource ID="DSReportsDetail" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
        SelectCommand="SELECT D.C_REPORT_DETAIL, D.DATE_REPORT, R.N_REPORT, D.PARAMS_REPORT, D.REPORT_LINK FROM TABLES_REPORTS_DETAIL D LEFT JOIN TABLES_REPORTS R ON R.C_REPORT = D.C_REPORT WHERE D.C_USER = @C_USER ORDER BY D.DATE_REPORT DESC"
        DeleteCommand="DELETE FROM TABLES_REPORTS_DETAIL WHERE C_REPORT_DETAIL = @C_REPORT_DETAIL">
        <SelectParameters>
            <asp:SessionParameter Name="C_USER" SessionField="CurrentUserIndex" Type="Int32" />
        </SelectParameters>
        <DeleteParameters>
            <asp:Parameter Name="C_REPORT_DETAIL" Type="Int32" />
        </DeleteParameters>
    </asp:SqlDataSource>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <uc:PageSizer ID="PageSizer1" runat="server" />
            <dx:ASPxGridView ID="gridReportsDetail" runat="server" DataSourceID="DSReportsDetail" KeyFieldName="C_REPORT_DETAIL" AutoGenerateColumns="False">
                <Columns>
                    <dx:GridViewCommandColumn VisibleIndex="0">
                        <DeleteButton Visible="true" Text="Удалить" />
                    </dx:GridViewCommandColumn>
                    <dx:GridViewDataDateColumn FieldName="DATE_REPORT" Caption="Дата" VisibleIndex="1" />
                    <dx:GridViewDataTextColumn FieldName="N_REPORT" Caption="Отчет" VisibleIndex="2" />
                    <dx:GridViewDataTextColumn FieldName="PARAMS_REPORT" Caption="Параметры" VisibleIndex="3" />
                    <dx:GridViewDataHyperLinkColumn FieldName="REPORT_LINK" Caption="Файл" VisibleIndex="4">
                        <PropertiesHyperLinkEdit NavigateUrlFormatString="{0}" Text="Скачать" />
                    </dx:GridViewDataHyperLinkColumn>
                </Columns>
            </dx:ASPxGridView>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
