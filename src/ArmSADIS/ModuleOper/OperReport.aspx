<%@ Page Title="Ведомости" Language="C#" MasterPageFile="~/SiteOper.Master" AutoEventWireup="true" CodeBehind="OperReport.aspx.cs" Inherits="ArmSADIS.ModuleOper.OperReport" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:SqlDataSource ID="dsMonthBegin" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
        SelectCommand="SELECT C_MONTH, N_MONTH + N' ' + CAST(YEAR AS nvarchar(4)) AS N_MONTH, YEAR FROM D_MONTH ORDER BY C_MONTH" />
    <asp:SqlDataSource ID="dsMonthEnd" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
        SelectCommand="SELECT C_MONTH, N_MONTH + N' ' + CAST(YEAR AS nvarchar(4)) AS N_MONTH, YEAR FROM D_MONTH ORDER BY C_MONTH" />
    <asp:SqlDataSource ID="DSGenContracts" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
        SelectCommand="SELECT GC.C_GENERAL_CONTRACT, GC.N_GENERAL_CONTRACT + N' (' + ISNULL(GR.N_GENERAL_CONTRACTOR, N'') + N')' AS GENCONTRACT_NAME, ISNULL(GR.N_GENERAL_CONTRACTOR, N'') AS N_GENERAL_CONTRACTOR, GC.NUMBER, GC.DATE_BEGIN FROM D_GENERAL_CONTRACT GC LEFT JOIN D_GENERAL_CONTRACTOR GR ON GR.C_GENERAL_CONTRACTOR = GC.C_GENERAL_CONTRACTOR ORDER BY GC.N_GENERAL_CONTRACT" />
    <asp:SqlDataSource ID="DSLocalSmetas" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
        SelectCommand="SELECT DISTINCT CAST(M.YEAR AS nvarchar(4)) + N'|' + CAST(O.C_TYPE_OBJECT AS nvarchar(10)) + N'|' + CAST(R.COEF_SALARY AS nvarchar(20)) AS C_LOCAL_SMETA, M.YEAR, O.C_TYPE_OBJECT, R.COEF_SALARY, N'Локальная смета на ' + CAST(M.YEAR AS nvarchar(4)) + N' год: ' + T.N_TYPE_OBJECT + N', Кзп ' + CAST(R.COEF_SALARY AS nvarchar(20)) AS NAME_LOCAL_SMETA FROM D_OBJECT_CONTRACT OC JOIN D_CONTRACT C ON C.C_CONTRACT = OC.C_CONTRACT JOIN D_OBJECT O ON O.C_OBJECT = OC.C_OBJECT JOIN S_TYPE_OBJECT T ON T.C_TYPE_OBJECT = O.C_TYPE_OBJECT JOIN S_REGION R ON R.C_REGION = O.C_REGION JOIN D_MONTH M ON M.C_MONTH BETWEEN OC.MONTH_BEG AND OC.MONTH_END WHERE C.C_GENERAL_CONTRACT = @GENERAL_CONTRACT_ID ORDER BY M.YEAR, O.C_TYPE_OBJECT, R.COEF_SALARY">
        <SelectParameters>
            <asp:ControlParameter Name="GENERAL_CONTRACT_ID" ControlID="ComboBox_GenContract1" PropertyName="Value" Type="Int32" DefaultValue="-1" />
        </SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="DSPlanWorks" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
        SelectCommand="SELECT DISTINCT CAST(M.YEAR AS nvarchar(4)) + N'|' + CAST(O.C_TYPE_OBJECT AS nvarchar(10)) + N'|' + CAST(R.COEF_SALARY AS nvarchar(20)) AS C_PLAN_WORKS, M.YEAR, O.C_TYPE_OBJECT, R.COEF_SALARY, N'Плановые объемы работ на ' + CAST(M.YEAR AS nvarchar(4)) + N' год: ' + T.N_TYPE_OBJECT + N', Кзп ' + CAST(R.COEF_SALARY AS nvarchar(20)) AS NAME_PLAN_WORKS FROM D_OBJECT_CONTRACT OC JOIN D_CONTRACT C ON C.C_CONTRACT = OC.C_CONTRACT JOIN D_OBJECT O ON O.C_OBJECT = OC.C_OBJECT JOIN S_TYPE_OBJECT T ON T.C_TYPE_OBJECT = O.C_TYPE_OBJECT JOIN S_REGION R ON R.C_REGION = O.C_REGION JOIN D_MONTH M ON M.C_MONTH BETWEEN OC.MONTH_BEG AND OC.MONTH_END WHERE C.C_GENERAL_CONTRACT = @GENERAL_CONTRACT_ID ORDER BY M.YEAR, O.C_TYPE_OBJECT, R.COEF_SALARY">
        <SelectParameters>
            <asp:ControlParameter Name="GENERAL_CONTRACT_ID" ControlID="ComboBox_GenContract19" PropertyName="Value" Type="Int32" DefaultValue="-1" />
        </SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="DSTechTasks" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
        SelectCommand="SELECT DISTINCT CAST(M.YEAR AS nvarchar(4)) + N'|' + CAST(O.C_TYPE_OBJECT AS nvarchar(10)) AS C_TECH_TASK, M.YEAR, O.C_TYPE_OBJECT, N'Техническое задание на ' + CAST(M.YEAR AS nvarchar(4)) + N' год: ' + T.N_TYPE_OBJECT AS NAME_TECH_TASK FROM D_OBJECT_CONTRACT OC JOIN D_CONTRACT C ON C.C_CONTRACT = OC.C_CONTRACT JOIN D_OBJECT O ON O.C_OBJECT = OC.C_OBJECT JOIN S_TYPE_OBJECT T ON T.C_TYPE_OBJECT = O.C_TYPE_OBJECT JOIN D_MONTH M ON M.C_MONTH BETWEEN OC.MONTH_BEG AND OC.MONTH_END WHERE C.C_GENERAL_CONTRACT = @GENERAL_CONTRACT_ID ORDER BY M.YEAR, O.C_TYPE_OBJECT">
        <SelectParameters>
            <asp:ControlParameter Name="GENERAL_CONTRACT_ID" ControlID="ComboBox_GenContracts1" PropertyName="Value" Type="Int32" DefaultValue="-1" />
        </SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="DSSvodVed" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
        SelectCommand="SELECT DISTINCT CAST(M.YEAR AS nvarchar(4)) + N'|' + CAST(O.C_TYPE_OBJECT AS nvarchar(10)) AS C_SVOD_VED, M.YEAR, O.C_TYPE_OBJECT, N'Сводная ведомость на ' + CAST(M.YEAR AS nvarchar(4)) + N' год: ' + T.N_TYPE_OBJECT AS NAME_SVOD_VED FROM D_OBJECT_CONTRACT OC JOIN D_CONTRACT C ON C.C_CONTRACT = OC.C_CONTRACT JOIN D_OBJECT O ON O.C_OBJECT = OC.C_OBJECT JOIN S_TYPE_OBJECT T ON T.C_TYPE_OBJECT = O.C_TYPE_OBJECT JOIN D_MONTH M ON M.C_MONTH BETWEEN OC.MONTH_BEG AND OC.MONTH_END WHERE C.C_GENERAL_CONTRACT = @GENERAL_CONTRACT_ID ORDER BY M.YEAR, O.C_TYPE_OBJECT">
        <SelectParameters>
            <asp:ControlParameter Name="GENERAL_CONTRACT_ID" ControlID="ComboBox_GenContract4" PropertyName="Value" Type="Int32" DefaultValue="-1" />
        </SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="DSFilterGenContracts" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
        SelectCommand="SELECT GC.C_GENERAL_CONTRACT, GC.N_GENERAL_CONTRACT + N' (' + ISNULL(GR.N_GENERAL_CONTRACTOR, N'') + N')' AS GENCONTRACT_NAME, ISNULL(GR.N_GENERAL_CONTRACTOR, N'') AS N_GENERAL_CONTRACTOR FROM D_GENERAL_CONTRACT GC LEFT JOIN D_GENERAL_CONTRACTOR GR ON GR.C_GENERAL_CONTRACTOR = GC.C_GENERAL_CONTRACTOR WHERE EXISTS (SELECT 1 FROM D_CONTRACT C WHERE C.C_GENERAL_CONTRACT = GC.C_GENERAL_CONTRACT) ORDER BY GC.N_GENERAL_CONTRACT" />
    <asp:SqlDataSource ID="DSBlocks" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
        SelectCommand="SELECT -1 AS C_CONTRACT, N'(все блоки)' AS N_BLOCK, 0 AS SORT UNION ALL SELECT C.C_CONTRACT, ISNULL(C.N_BLOCK, N'') + N' (' + CR.N_CONTRACTOR + N')', 1 FROM D_CONTRACT C JOIN D_CONTRACTOR CR ON CR.C_CONTRACTOR = C.C_CONTRACTOR WHERE C.C_GENERAL_CONTRACT = @GENERAL_CONTRACT_ID ORDER BY SORT, N_BLOCK">
        <SelectParameters>
            <asp:ControlParameter Name="GENERAL_CONTRACT_ID" ControlID="ComboBox_GenContract5" PropertyName="Value" Type="Int32" DefaultValue="-1" />
        </SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="DSGenContractors" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
        SelectCommand="SELECT -1 AS C_GENERAL_CONTRACTOR, N'(все генподрядчики)' AS N_GENERAL_CONTRACTOR, 0 AS SORT UNION ALL SELECT C_GENERAL_CONTRACTOR, N_GENERAL_CONTRACTOR, 1 FROM D_GENERAL_CONTRACTOR ORDER BY SORT, N_GENERAL_CONTRACTOR" />
    <asp:SqlDataSource ID="DSContractors" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
        SelectCommand="SELECT -1 AS C_CONTRACTOR, N'(все подрядчики)' AS N_CONTRACTOR, 0 AS SORT UNION ALL SELECT CR.C_CONTRACTOR, CR.N_CONTRACTOR, 1 FROM D_CONTRACTOR CR WHERE @GENERAL_CONTRACTOR_ID = -1 OR EXISTS (SELECT 1 FROM D_CONTRACT C JOIN D_GENERAL_CONTRACT GC ON GC.C_GENERAL_CONTRACT = C.C_GENERAL_CONTRACT WHERE C.C_CONTRACTOR = CR.C_CONTRACTOR AND GC.C_GENERAL_CONTRACTOR = @GENERAL_CONTRACTOR_ID) ORDER BY SORT, N_CONTRACTOR">
        <SelectParameters>
            <asp:ControlParameter Name="GENERAL_CONTRACTOR_ID" ControlID="ComboBox_GenContractor6" PropertyName="Value" Type="Int32" DefaultValue="-1" />
        </SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="dsContracts" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
        SelectCommand="SELECT C.C_CONTRACT, C.N_CONTRACT, C.N_BLOCK, C.C_GENERAL_CONTRACT FROM D_CONTRACT C ORDER BY C.N_CONTRACT" />
    <asp:SqlDataSource ID="DSReports" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
        SelectCommand="SELECT D.C_REPORT_DETAIL, D.C_REPORT, D.DATE_REPORT, D.PARAMS_REPORT, D.REPORT_LINK FROM TABLES_REPORTS_DETAIL D WHERE D.C_USER = @C_USER AND D.C_APPLICATION = @C_APPLICATION AND D.C_REPORT IN (0, 1, 2, 3, 4, 5, 6, 19) ORDER BY D.C_REPORT_DETAIL DESC">
        <SelectParameters>
            <asp:SessionParameter Name="C_USER" SessionField="CurrentUserIndex" Type="Int32" DefaultValue="0" />
            <asp:SessionParameter Name="C_APPLICATION" SessionField="ApplicationId" Type="Int32" DefaultValue="0" />
        </SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="DSRoadsByBlock" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
        SelectCommand="SELECT O.C_OBJECT, O.CODE, O.N_OBJECT FROM D_OBJECT O JOIN D_OBJECT_CONTRACT OC ON OC.C_OBJECT = O.C_OBJECT WHERE OC.C_CONTRACT = @CONTRACT_ID ORDER BY O.CODE">
        <SelectParameters>
            <asp:ControlParameter Name="CONTRACT_ID" ControlID="ComboBox_Block5" PropertyName="Value" Type="Int32" DefaultValue="-1" />
        </SelectParameters>
    </asp:SqlDataSource>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <dx:ASPxPopupControl ID="PopupControl_Notification" runat="server" HeaderText="Уведомление" Modal="true">
                <ContentCollection>
                    <dx:PopupControlContentControl ID="PopupControlContentControl1" runat="server">
                        <dx:ASPxLabel ID="Label_Notif_DialogText" runat="server" />
                        <dx:ASPxButton ID="Button_Notif_OK" runat="server" Text="OK" OnClick="Button_Notif_OK_Click" />
                    </dx:PopupControlContentControl>
                </ContentCollection>
            </dx:ASPxPopupControl>
            <dx:ASPxLabel ID="Label_SelectReport" runat="server" Text="Выберите ведомость:" />
            <dx:ASPxListBox ID="ListBox_Reports" runat="server" AutoPostBack="true" ValueType="System.Int32" Rows="8" OnSelectedIndexChanged="ReportListSelectedIndexChanged">
                <Items>
                    <dx:ListEditItem Value="0" Text="Локальная смета" />
                    <dx:ListEditItem Value="1" Text="Техническое задание (многолетний контракт)" />
                    <dx:ListEditItem Value="2" Text="Сводный сметный расчет" />
                    <dx:ListEditItem Value="3" Text="График выполнения работ" />
                    <dx:ListEditItem Value="4" Text="Сводная ведомость" />
                    <dx:ListEditItem Value="5" Text="Перечень дорог по блокам" />
                    <dx:ListEditItem Value="6" Text="Распределение объемов элементов по подрядчикам" />
                    <dx:ListEditItem Value="19" Text="План работ" />
                </Items>
            </dx:ASPxListBox>
            <asp:MultiView ID="MultiView" runat="server">
                <asp:View ID="View_0" runat="server">
                    <dx:ASPxLabel ID="Label_Contract1" runat="server" Text="Генконтракт:" />
                    <dx:ASPxComboBox ID="ComboBox_GenContract1" runat="server" DataSourceID="DSGenContracts" ValueField="C_GENERAL_CONTRACT" TextField="GENCONTRACT_NAME" ValueType="System.Int32" AutoPostBack="true" />
                    <dx:ASPxLabel ID="Label_LocalSmetas" runat="server" Text="Локальная смета:" />
                    <dx:ASPxComboBox ID="ComboBox_LocalSmetas" runat="server" DataSourceID="DSLocalSmetas" ValueField="C_LOCAL_SMETA" TextField="NAME_LOCAL_SMETA" />
                    <dx:ASPxLabel ID="Label_UseOverwork0" runat="server" Text="Сверхнормативные работы:" />
                    <dx:ASPxComboBox ID="ComboBox_UseOverwork0" runat="server" ValueType="System.Int32">
                        <Items>
                            <dx:ListEditItem Value="0" Text="без учёта сверхнормативных работ" />
                            <dx:ListEditItem Value="1" Text="с учётом сверхнормативных работ" />
                        </Items>
                    </dx:ASPxComboBox>
                </asp:View>
                <asp:View ID="View_19" runat="server">
                    <dx:ASPxLabel ID="Label_Contract19" runat="server" Text="Генконтракт:" />
                    <dx:ASPxComboBox ID="ComboBox_GenContract19" runat="server" DataSourceID="DSGenContracts" ValueField="C_GENERAL_CONTRACT" TextField="GENCONTRACT_NAME" ValueType="System.Int32" AutoPostBack="true" />
                    <dx:ASPxLabel ID="Label_PlanWorks" runat="server" Text="Ведомость:" />
                    <dx:ASPxComboBox ID="ComboBox_PlanWorks" runat="server" DataSourceID="DSPlanWorks" ValueField="C_PLAN_WORKS" TextField="NAME_PLAN_WORKS" />
                    <dx:ASPxLabel ID="Label_UseOverwork19" runat="server" Text="Сверхнормативные работы:" />
                    <dx:ASPxComboBox ID="ComboBox_UseOverwork19" runat="server" ValueType="System.Int32">
                        <Items>
                            <dx:ListEditItem Value="0" Text="без учёта сверхнормативных работ" />
                            <dx:ListEditItem Value="1" Text="с учётом сверхнормативных работ" />
                        </Items>
                    </dx:ASPxComboBox>
                </asp:View>
                <asp:View ID="View_1" runat="server">
                    <dx:ASPxLabel ID="Label_GenContract1" runat="server" Text="Генконтракт:" />
                    <dx:ASPxComboBox ID="ComboBox_GenContracts1" runat="server" DataSourceID="DSGenContracts" ValueField="C_GENERAL_CONTRACT" TextField="GENCONTRACT_NAME" ValueType="System.Int32" AutoPostBack="true" />
                    <dx:ASPxLabel ID="Label_TechTask1" runat="server" Text="Техническое задание:" />
                    <dx:ASPxComboBox ID="ComboBox_TechTask1" runat="server" DataSourceID="DSTechTasks" ValueField="C_TECH_TASK" TextField="NAME_TECH_TASK" />
                    <dx:ASPxLabel ID="Label_UseOverwork1" runat="server" Text="Сверхнормативные работы:" />
                    <dx:ASPxComboBox ID="ComboBox_UseOverwork1" runat="server" ValueType="System.Int32">
                        <Items>
                            <dx:ListEditItem Value="0" Text="без учёта сверхнормативных работ" />
                            <dx:ListEditItem Value="1" Text="с учётом сверхнормативных работ" />
                        </Items>
                    </dx:ASPxComboBox>
                </asp:View>
                <asp:View ID="View_2" runat="server">
                    <dx:ASPxLabel ID="Label_GenContract2" runat="server" Text="Генконтракт:" />
                    <dx:ASPxComboBox ID="ComboBox_GenContract2" runat="server" DataSourceID="DSGenContracts" ValueField="C_GENERAL_CONTRACT" TextField="GENCONTRACT_NAME" ValueType="System.Int32" />
                    <dx:ASPxLabel ID="Label_UseOverwork2" runat="server" Text="Сверхнормативные работы:" />
                    <dx:ASPxComboBox ID="ComboBox_UseOverwork2" runat="server" ValueType="System.Int32">
                        <Items>
                            <dx:ListEditItem Value="0" Text="без учёта сверхнормативных работ" />
                            <dx:ListEditItem Value="1" Text="с учётом сверхнормативных работ" />
                        </Items>
                    </dx:ASPxComboBox>
                </asp:View>
                <asp:View ID="View_3" runat="server">
                    <dx:ASPxLabel ID="Label_GenContract3" runat="server" Text="Генконтракт:" />
                    <dx:ASPxComboBox ID="ComboBox_GenContract3" runat="server" DataSourceID="DSGenContracts" ValueField="C_GENERAL_CONTRACT" TextField="GENCONTRACT_NAME" ValueType="System.Int32" />
                    <dx:ASPxLabel ID="Label_UseOverwork3" runat="server" Text="Сверхнормативные работы:" />
                    <dx:ASPxComboBox ID="ComboBox_UseOverwork3" runat="server" ValueType="System.Int32">
                        <Items>
                            <dx:ListEditItem Value="0" Text="без учёта сверхнормативных работ" />
                            <dx:ListEditItem Value="1" Text="с учётом сверхнормативных работ" />
                        </Items>
                    </dx:ASPxComboBox>
                </asp:View>
                <asp:View ID="View_4" runat="server">
                    <dx:ASPxLabel ID="Label_GenContract4" runat="server" Text="Генконтракт:" />
                    <dx:ASPxComboBox ID="ComboBox_GenContract4" runat="server" DataSourceID="DSGenContracts" ValueField="C_GENERAL_CONTRACT" TextField="GENCONTRACT_NAME" ValueType="System.Int32" AutoPostBack="true" />
                    <dx:ASPxLabel ID="Label_SvodVed4" runat="server" Text="Сводная ведомость:" />
                    <dx:ASPxComboBox ID="ComboBox_SvodVed4" runat="server" DataSourceID="DSSvodVed" ValueField="C_SVOD_VED" TextField="NAME_SVOD_VED" />
                    <dx:ASPxLabel ID="Label_UseOverwork4" runat="server" Text="Сверхнормативные работы:" />
                    <dx:ASPxComboBox ID="ComboBox_UseOverwork4" runat="server" ValueType="System.Int32">
                        <Items>
                            <dx:ListEditItem Value="0" Text="без учёта сверхнормативных работ" />
                            <dx:ListEditItem Value="1" Text="с учётом сверхнормативных работ" />
                        </Items>
                    </dx:ASPxComboBox>
                </asp:View>
                <asp:View ID="View_5" runat="server">
                    <dx:ASPxLabel ID="Label_GenContract5" runat="server" Text="Генконтракт:" />
                    <dx:ASPxComboBox ID="ComboBox_GenContract5" runat="server" DataSourceID="DSFilterGenContracts" ValueField="C_GENERAL_CONTRACT" TextField="GENCONTRACT_NAME" ValueType="System.Int32" AutoPostBack="true" />
                    <dx:ASPxLabel ID="Label_Block5" runat="server" Text="Блок (контракт):" />
                    <dx:ASPxComboBox ID="ComboBox_Block5" runat="server" DataSourceID="DSBlocks" ValueField="C_CONTRACT" TextField="N_BLOCK" ValueType="System.Int32" />
                </asp:View>
                <asp:View ID="View_6" runat="server">
                    <dx:ASPxLabel ID="Label_GenContractor6" runat="server" Text="Генподрядчик:" />
                    <dx:ASPxComboBox ID="ComboBox_GenContractor6" runat="server" DataSourceID="DSGenContractors" ValueField="C_GENERAL_CONTRACTOR" TextField="N_GENERAL_CONTRACTOR" ValueType="System.Int32" AutoPostBack="true" />
                    <dx:ASPxLabel ID="Label_Contractor6" runat="server" Text="Подрядчик:" />
                    <dx:ASPxComboBox ID="ComboBox_Contractor6" runat="server" DataSourceID="DSContractors" ValueField="C_CONTRACTOR" TextField="N_CONTRACTOR" ValueType="System.Int32" />
                </asp:View>
            </asp:MultiView>
            <dx:ASPxButton ID="Button_RunReport" runat="server" Text="Сформировать" Enabled="false" OnClick="RunReportOnClick" />
            <dx:ASPxLabel ID="LabelRun" runat="server" />
            <dx:ASPxGridView ID="gridReportInfo" runat="server" DataSourceID="DSReports" KeyFieldName="C_REPORT_DETAIL" AutoGenerateColumns="False">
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
    <asp:UpdateProgress ID="UpdateProgress2" runat="server" AssociatedUpdatePanelID="UpdatePanel1">
        <ProgressTemplate>Подождите...</ProgressTemplate>
    </asp:UpdateProgress>
    <dx:ASPxLabel ID="Label_ActualReport" runat="server" />
</asp:Content>
