<%@ Page Title="Ведомости по объектам" Language="C#" MasterPageFile="~/SiteOper.Master" AutoEventWireup="true" CodeBehind="OperReportByObjects.aspx.cs" Inherits="ArmSADIS.ModuleOper.Reports.OperReportByObjects" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:ScriptManager ID="ScriptManager_Main" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel_Main" runat="server">
        <ContentTemplate>
            <asp:SqlDataSource ID="DSExplCategory" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT C_EXPL_CATEGORY, NAME_EXPL_CATEGORY FROM S_EXPL_CATEGORY ORDER BY NAME_EXPL_CATEGORY" />
            <asp:SqlDataSource ID="DSTypeObject" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT C_TYPE_OBJECT, N_TYPE_OBJECT FROM S_TYPE_OBJECT ORDER BY C_TYPE_OBJECT" />
            <asp:SqlDataSource ID="DSStatusObject" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT C_STATUS_OBJECT, N_STATUS_OBJECT FROM S_STATUS_OBJECT ORDER BY N_STATUS_OBJECT" />
            <asp:SqlDataSource ID="DSLocalSmetas" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT DISTINCT CAST(M.YEAR AS nvarchar(4)) + N'|' + CAST(S.COEF_SALARY AS nvarchar(20)) AS C_LOCAL_SMETA, M.YEAR, S.COEF_SALARY, N'Локальная смета на ' + CAST(M.YEAR AS nvarchar(4)) + N' год, Кзп ' + CAST(S.COEF_SALARY AS nvarchar(20)) AS NAME_LOCAL_SMETA FROM TEMP_SELECTED_OBJECTS S JOIN D_MONTH M ON M.C_MONTH BETWEEN S.C_MONTH_BEGIN AND S.C_MONTH_END ORDER BY M.YEAR, S.COEF_SALARY" />
            <asp:SqlDataSource ID="DSSelectedObject" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT S.C_SELECTED_OBJECTS, O.CODE, O.N_OBJECT, R.N_REGION, X.NAME_EXPL_CATEGORY, C.N_CONTRACT, C.N_BLOCK FROM TEMP_SELECTED_OBJECTS S JOIN D_OBJECT O ON O.C_OBJECT = S.C_OBJECT JOIN S_REGION R ON R.C_REGION = S.C_REGION JOIN S_EXPL_CATEGORY X ON X.C_EXPL_CATEGORY = S.C_EXPL_CATEGORY JOIN D_CONTRACT C ON C.C_CONTRACT = S.C_CONTRACT ORDER BY O.CODE" />
            <asp:SqlDataSource ID="DSReports" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT D.C_REPORT_DETAIL, D.C_REPORT, D.DATE_REPORT, D.PARAMS_REPORT, D.REPORT_LINK FROM TABLES_REPORTS_DETAIL D WHERE D.C_USER = @C_USER AND D.C_APPLICATION = @C_APPLICATION AND D.C_REPORT IN (0, 2, 3, 4) ORDER BY D.C_REPORT_DETAIL DESC">
                <SelectParameters>
                    <asp:SessionParameter Name="C_USER" SessionField="CurrentUserIndex" Type="Int32" DefaultValue="0" />
                    <asp:SessionParameter Name="C_APPLICATION" SessionField="ApplicationId" Type="Int32" DefaultValue="0" />
                </SelectParameters>
            </asp:SqlDataSource>
            <asp:SqlDataSource ID="DSGenContracts" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT GC.C_GENERAL_CONTRACT, GC.N_GENERAL_CONTRACT + N' (' + ISNULL(GR.N_GENERAL_CONTRACTOR, N'') + N')' AS GENCONTRACT_NAME, ISNULL(GR.N_GENERAL_CONTRACTOR, N'') AS N_GENERAL_CONTRACTOR FROM D_GENERAL_CONTRACT GC LEFT JOIN D_GENERAL_CONTRACTOR GR ON GR.C_GENERAL_CONTRACTOR = GC.C_GENERAL_CONTRACTOR ORDER BY GC.N_GENERAL_CONTRACT" />
            <asp:SqlDataSource ID="DSContractors" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT C_CONTRACTOR, N_CONTRACTOR FROM D_CONTRACTOR ORDER BY N_CONTRACTOR" />
            <asp:SqlDataSource ID="DSSvodVed" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT DISTINCT M.YEAR, N'Сводная ведомость на ' + CAST(M.YEAR AS nvarchar(4)) + N' год' AS NAME_SVOD_VED FROM TEMP_SELECTED_OBJECTS S JOIN D_MONTH M ON M.C_MONTH BETWEEN S.C_MONTH_BEGIN AND S.C_MONTH_END ORDER BY M.YEAR" />
            <dx:ASPxLabel ID="Label_ExplCategory" runat="server" Text="Категория эксплуатации:" />
            <dx:ASPxComboBox ID="ComboBox_ExplCategory" runat="server" DataSourceID="DSExplCategory" ValueField="C_EXPL_CATEGORY" TextField="NAME_EXPL_CATEGORY" ValueType="System.Int32" />
            <dx:ASPxLabel ID="Label_TypeObject" runat="server" Text="Тип объекта:" />
            <dx:ASPxComboBox ID="ComboBox_TypeObject" runat="server" DataSourceID="DSTypeObject" ValueField="C_TYPE_OBJECT" TextField="N_TYPE_OBJECT" ValueType="System.Int32" />
            <dx:ASPxLabel ID="Label_StatusObject" runat="server" Text="Статус объекта:" />
            <dx:ASPxComboBox ID="ComboBox_StatusObject" runat="server" DataSourceID="DSStatusObject" ValueField="C_STATUS_OBJECT" TextField="N_STATUS_OBJECT" ValueType="System.Int32" />
            <dx:ASPxLabel ID="Label_GenContract" runat="server" Text="Генконтракт:" />
            <dx:ASPxComboBox ID="ComboBox_GenContract" runat="server" DataSourceID="DSGenContracts" ValueField="C_GENERAL_CONTRACT" TextField="GENCONTRACT_NAME" ValueType="System.Int32" />
            <dx:ASPxLabel ID="Label_Contractor" runat="server" Text="Подрядчик:" />
            <dx:ASPxComboBox ID="ComboBox_Contractor" runat="server" DataSourceID="DSContractors" ValueField="C_CONTRACTOR" TextField="N_CONTRACTOR" ValueType="System.Int32" />
            <dx:ASPxButton ID="Button_SelectObject" runat="server" Text="Выбрать объекты" OnClick="Button_SelectObject_Click" />
            <dx:ASPxGridView ID="GridView_SelectedObject" runat="server" DataSourceID="DSSelectedObject" KeyFieldName="C_SELECTED_OBJECTS" AutoGenerateColumns="False" Visible="false">
                <Columns>
                    <dx:GridViewDataTextColumn FieldName="CODE" Caption="Код" />
                    <dx:GridViewDataTextColumn FieldName="N_OBJECT" Caption="Объект" />
                    <dx:GridViewDataTextColumn FieldName="N_REGION" Caption="Район" />
                    <dx:GridViewDataTextColumn FieldName="NAME_EXPL_CATEGORY" Caption="Категория" />
                    <dx:GridViewDataTextColumn FieldName="N_CONTRACT" Caption="Контракт" />
                    <dx:GridViewDataTextColumn FieldName="N_BLOCK" Caption="Блок" />
                </Columns>
            </dx:ASPxGridView>
            <dx:ASPxLabel ID="Label_SelectReport" runat="server" Text="Выберите ведомость:" Visible="false" />
            <dx:ASPxListBox ID="ListBox_Reports" runat="server" AutoPostBack="true" ValueType="System.Int32" Rows="4" Visible="false" OnSelectedIndexChanged="ReportListSelectedIndexChanged">
                <Items>
                    <dx:ListEditItem Value="0" Text="Локальная смета" />
                    <dx:ListEditItem Value="2" Text="Сводный сметный расчет" />
                    <dx:ListEditItem Value="3" Text="График выполнения работ" />
                    <dx:ListEditItem Value="4" Text="Сводная ведомость" />
                </Items>
            </dx:ASPxListBox>
            <dx:ASPxLabel ID="Label_LocalSmetas" runat="server" Text="Локальная смета:" Visible="false" />
            <dx:ASPxComboBox ID="ComboBox_LocalSmetas" runat="server" DataSourceID="DSLocalSmetas" ValueField="C_LOCAL_SMETA" TextField="NAME_LOCAL_SMETA" Visible="false" />
            <dx:ASPxLabel ID="Label_SvodVed" runat="server" Text="Сводная ведомость:" Visible="false" />
            <dx:ASPxComboBox ID="ComboBox_SvodVed" runat="server" DataSourceID="DSSvodVed" ValueField="YEAR" TextField="NAME_SVOD_VED" ValueType="System.Int32" Visible="false" />
            <dx:ASPxButton ID="Button_RunReport" runat="server" Text="Сформировать" Visible="false" OnClick="Button_RunReport_Click" />
            <dx:ASPxLabel ID="Label_Process" runat="server" />
            <dx:ASPxGridView ID="gridReportInfo" runat="server" DataSourceID="DSReports" KeyFieldName="C_REPORT_DETAIL" AutoGenerateColumns="False" Visible="false">
                <Columns>
                    <dx:GridViewDataDateColumn FieldName="DATE_REPORT" Caption="Дата" />
                    <dx:GridViewDataTextColumn FieldName="PARAMS_REPORT" Caption="Параметры" />
                    <dx:GridViewDataTextColumn FieldName="REPORT_LINK" Caption="Файл">
                        <DataItemTemplate><a href="<%# ResolveUrl(Convert.ToString(Eval("REPORT_LINK")).Replace('\\', '/')) %>">Скачать</a></DataItemTemplate>
                    </dx:GridViewDataTextColumn>
                </Columns>
            </dx:ASPxGridView>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress2" runat="server" AssociatedUpdatePanelID="UpdatePanel_Main">
        <ProgressTemplate>Подождите...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
