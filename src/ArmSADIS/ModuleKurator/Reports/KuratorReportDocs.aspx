<%@ Page Title="Документы" Language="C#" MasterPageFile="~/Site.Curator.Master" AutoEventWireup="true" CodeBehind="KuratorReportDocs.aspx.cs" Inherits="ArmSADIS.ModuleKurator.Reports.KuratorReportDocs" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:ScriptManager ID="ScriptManager_Main" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel_Main" runat="server">
        <ContentTemplate>
            <asp:SqlDataSource ID="DSGenContracts" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
                SelectCommand="SELECT -1 AS C_GENERAL_CONTRACT, N'(все генконтракты)' AS GENCONTRACT_NAME, N'(все генподрядчики)' AS N_GENERAL_CONTRACTOR, N'' AS NUMBER, NULL AS DATE_BEGIN, N'' AS SORT UNION ALL SELECT GC.C_GENERAL_CONTRACT, GC.N_GENERAL_CONTRACT + N' (' + ISNULL(GR.N_GENERAL_CONTRACTOR, N'') + N')', ISNULL(GR.N_GENERAL_CONTRACTOR, N''), GC.NUMBER, GC.DATE_BEGIN, GC.N_GENERAL_CONTRACT FROM D_GENERAL_CONTRACT GC LEFT JOIN D_GENERAL_CONTRACTOR GR ON GR.C_GENERAL_CONTRACTOR = GC.C_GENERAL_CONTRACTOR ORDER BY SORT" />
            <asp:SqlDataSource ID="DSActPriemki" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
                SelectCommand="SELECT A.C_ACT, A.N_ACT + N' от ' + CONVERT(nvarchar(10), A.DATE_ACT, 104) + N' (' + CR.N_CONTRACTOR + N')' AS N_ACT, A.C_MONTH, A.DATE_ACT, A.DATE_BEGIN, A.DATE_END, C.C_CONTRACTOR, CR.N_CONTRACTOR, GC.C_GENERAL_CONTRACT, GC.N_GENERAL_CONTRACT, ISNULL(GR.N_GENERAL_CONTRACTOR, N'') AS N_GENERAL_CONTRACTOR, GC.NUMBER FROM D_ACT A JOIN D_CONTRACT C ON C.C_CONTRACT = A.C_CONTRACT JOIN D_CONTRACTOR CR ON CR.C_CONTRACTOR = C.C_CONTRACTOR JOIN D_GENERAL_CONTRACT GC ON GC.C_GENERAL_CONTRACT = C.C_GENERAL_CONTRACT LEFT JOIN D_GENERAL_CONTRACTOR GR ON GR.C_GENERAL_CONTRACTOR = GC.C_GENERAL_CONTRACTOR JOIN D_MONTH M ON M.C_MONTH = A.C_MONTH WHERE (@YEAR = -1 OR M.YEAR = @YEAR) AND EXISTS (SELECT 1 FROM D_OBJECT_CONTRACT OC JOIN D_OBJECT O ON O.C_OBJECT = OC.C_OBJECT WHERE OC.C_CONTRACT = C.C_CONTRACT AND ',' + @EXPRESSION + ',' LIKE '%,' + CAST(O.UNIQUE_VALUE AS varchar(36)) + ',%') ORDER BY A.DATE_ACT, A.C_ACT">
                <SelectParameters>
                    <asp:ControlParameter Name="YEAR" ControlID="ComboBox_CalcPeriod" PropertyName="Value" Type="Int32" DefaultValue="-1" />
                    <asp:SessionParameter Name="EXPRESSION" SessionField="KURATOR_EXPRESSION" Type="String" DefaultValue="-" />
                </SelectParameters>
            </asp:SqlDataSource>
            <asp:SqlDataSource ID="DSActSanction" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
                SelectCommand="SELECT S.C_ACT_SANCTION, S.N_ACT_SANCTION + N' (' + CR.N_CONTRACTOR + N')' AS N_ACT_SANCTION, A.DATE_ACT, A.C_MONTH, C.C_CONTRACTOR, CR.N_CONTRACTOR, GC.C_GENERAL_CONTRACT, GC.N_GENERAL_CONTRACT, GC.NUMBER, S.USER_DISPLAY_NAME, ISNULL((SELECT MAX(MK.DISPLAY_NAME) FROM D_MAKER MK WHERE MK.C_CONTRACTOR = C.C_CONTRACTOR AND MK.IS_ACTIVE = 1), N'') AS MAKER_DISPLAY_NAME FROM D_ACT_SANCTION S JOIN D_ACT A ON A.C_ACT = S.C_ACT JOIN D_CONTRACT C ON C.C_CONTRACT = A.C_CONTRACT JOIN D_CONTRACTOR CR ON CR.C_CONTRACTOR = C.C_CONTRACTOR JOIN D_GENERAL_CONTRACT GC ON GC.C_GENERAL_CONTRACT = C.C_GENERAL_CONTRACT JOIN D_MONTH M ON M.C_MONTH = A.C_MONTH WHERE (@YEAR = -1 OR M.YEAR = @YEAR) AND EXISTS (SELECT 1 FROM D_OBJECT_CONTRACT OC JOIN D_OBJECT O ON O.C_OBJECT = OC.C_OBJECT WHERE OC.C_CONTRACT = C.C_CONTRACT AND ',' + @EXPRESSION + ',' LIKE '%,' + CAST(O.UNIQUE_VALUE AS varchar(36)) + ',%') ORDER BY A.DATE_ACT, S.C_ACT_SANCTION">
                <SelectParameters>
                    <asp:ControlParameter Name="YEAR" ControlID="ComboBox_CalcPeriod" PropertyName="Value" Type="Int32" DefaultValue="-1" />
                    <asp:SessionParameter Name="EXPRESSION" SessionField="KURATOR_EXPRESSION" Type="String" DefaultValue="-" />
                </SelectParameters>
            </asp:SqlDataSource>
            <asp:SqlDataSource ID="DSCalcPeriod" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
                SelectCommand="SELECT -1 AS YEAR, N'(не выбран)' AS N_YEAR UNION SELECT DISTINCT YEAR, CAST(YEAR AS nvarchar(4)) FROM D_MONTH ORDER BY YEAR" />
            <asp:SqlDataSource ID="DSCalcMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
                SelectCommand="SELECT -1 AS C_MONTH, N'(не выбран)' AS N_MONTH UNION ALL SELECT C_MONTH, N_MONTH FROM D_MONTH WHERE YEAR = @YEAR ORDER BY C_MONTH">
                <SelectParameters>
                    <asp:ControlParameter Name="YEAR" ControlID="ComboBox_CalcPeriod" PropertyName="Value" Type="Int32" DefaultValue="-1" />
                </SelectParameters>
            </asp:SqlDataSource>
            <asp:SqlDataSource ID="DSReports" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT D.C_REPORT_DETAIL, D.C_REPORT, D.DATE_REPORT, D.PARAMS_REPORT, D.REPORT_LINK FROM TABLES_REPORTS_DETAIL D WHERE D.C_USER = @C_USER AND D.C_APPLICATION = @C_APPLICATION AND D.C_REPORT BETWEEN 207 AND 216 ORDER BY D.C_REPORT_DETAIL DESC">
                <SelectParameters>
                    <asp:SessionParameter Name="C_USER" SessionField="CurrentUserIndex" Type="Int32" DefaultValue="0" />
                    <asp:SessionParameter Name="C_APPLICATION" SessionField="ApplicationId" Type="Int32" DefaultValue="0" />
                </SelectParameters>
            </asp:SqlDataSource>
            Выберите документ:
            <dx:ASPxRadioButtonList ID="RadioButton_TypeObject" runat="server" ValueType="System.Int32" RepeatDirection="Horizontal">
                <Items>
                    <dx:ListEditItem Value="1" Text="Автомобильные дороги" Selected="true" />
                    <dx:ListEditItem Value="2" Text="Мостовые сооружения" />
                </Items>
            </dx:ASPxRadioButtonList>
            <dx:ASPxListBox ID="ListBox_Reports" runat="server" AutoPostBack="true" ValueType="System.Int32" Rows="7" OnSelectedIndexChanged="ReportListSelectedIndexChanged">
                <Items>
                    <dx:ListEditItem Value="207" Text="Ведомость объёмов работ по ресурсной смете (план)" />
                    <dx:ListEditItem Value="208" Text="Ведомость объёмов работ по ресурсной смете (факт)" />
                    <dx:ListEditItem Value="209" Text="Акт выполненных работ по смете КС-2" />
                    <dx:ListEditItem Value="210" Text="Акт выполненных работ КС-2 (приёмка)" />
                    <dx:ListEditItem Value="213" Text="Акт о стоимости выполненных работ и затрат КС-3" />
                    <dx:ListEditItem Value="214" Text="Акт оценки выполнения работ" />
                    <dx:ListEditItem Value="216" Text="Объём выполненных работ (факт)" />
                </Items>
            </dx:ASPxListBox>
            Параметры:
            <dx:ASPxLabel ID="Label_CalcPeriod" runat="server" Text="Период действия (год):" Visible="false" />
            <dx:ASPxComboBox ID="ComboBox_CalcPeriod" runat="server" DataSourceID="DSCalcPeriod" ValueField="YEAR" TextField="N_YEAR" ValueType="System.Int32" AutoPostBack="true" OnSelectedIndexChanged="ComboBox_CalcPeriod_SelectedIndexChanged" />
            <dx:ASPxLabel ID="Label_Contractor" runat="server" Text="Подрядчик:" Visible="false" />
            <dx:ASPxComboBox ID="ComboBox_Contractor" runat="server" ValueType="System.Int32" />
            <dx:ASPxLabel ID="Label_GenContract" runat="server" Text="Генконтракт:" Visible="false" />
            <dx:ASPxComboBox ID="ComboBox_GenContract" runat="server" DataSourceID="DSGenContracts" ValueField="C_GENERAL_CONTRACT" TextField="GENCONTRACT_NAME" ValueType="System.Int32" />
            <dx:ASPxLabel ID="Label_ActPriemki" runat="server" Text="Акты приёмки:" Visible="false" />
            <dx:ASPxComboBox ID="ComboBox_ActPriemki" runat="server" DataSourceID="DSActPriemki" ValueField="C_ACT" TextField="N_ACT" ValueType="System.Int32" />
            <dx:ASPxLabel ID="Label_ActSanction" runat="server" Text="Акты оценки:" Visible="false" />
            <dx:ASPxComboBox ID="ComboBox_ActSanction" runat="server" DataSourceID="DSActSanction" ValueField="C_ACT_SANCTION" TextField="N_ACT_SANCTION" ValueType="System.Int32" />
            <dx:ASPxLabel ID="Label_CalcMonth" runat="server" Text="Период действия (месяц):" Visible="false" />
            <dx:ASPxComboBox ID="ComboBox_CalcMonth" runat="server" DataSourceID="DSCalcMonth" ValueField="C_MONTH" TextField="N_MONTH" ValueType="System.Int32" />
            <dx:ASPxPopupControl ID="PopupControl_Notification" runat="server" HeaderText="Уведомление" Modal="true">
                <ContentCollection>
                    <dx:PopupControlContentControl ID="PopupControlContentControl1" runat="server">
                        <dx:ASPxLabel ID="Label_Notif_DialogText" runat="server" />
                        <dx:ASPxButton ID="Button_Notif_OK" runat="server" Text="OK" OnClick="Button_Notif_OK_Click" />
                    </dx:PopupControlContentControl>
                </ContentCollection>
            </dx:ASPxPopupControl>
            <dx:ASPxButton ID="btnRunReport" runat="server" Text="Сформировать" OnClick="btnRunReport_Click" />
            <dx:ASPxLabel ID="Label_Process" runat="server" />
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
    <asp:UpdateProgress ID="UpdateProgress2" runat="server" AssociatedUpdatePanelID="UpdatePanel_Main">
        <ProgressTemplate>Подождите...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
