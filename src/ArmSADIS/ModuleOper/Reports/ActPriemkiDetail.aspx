<%@ Page Title="Детализация актов приёмки" Language="C#" MasterPageFile="~/SiteOper.Master" AutoEventWireup="true" CodeBehind="ActPriemkiDetail.aspx.cs" Inherits="ArmSADIS.ModuleOper.Reports.ActPriemkiDetail" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxRoundPanel ID="Panel_Tools" runat="server" HeaderText="Действия">
        <PanelCollection>
            <dx:PanelContent ID="PanelContent2" runat="server">
                <dx:ASPxButton ID="Button_RunReport" runat="server" Text="Сформировать" OnClick="Button_RunReport_Click" />
                <dx:ASPxButton ID="Button_ExportToXLS" runat="server" Text="Экспорт в XLSX" OnClick="Button_ExportToXLS_Click" />
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxRoundPanel>
    <dx:ASPxRoundPanel ID="Panel_Detail" runat="server" HeaderText="Детализация">
        <PanelCollection>
            <dx:PanelContent ID="PanelContent6" runat="server">
                <dx:ASPxRadioButton ID="RadioButton_Detail_Work" runat="server" GroupName="Detail" Text="по работам" Checked="true" />
                <dx:ASPxRadioButton ID="RadioButton_Detail_Contractor" runat="server" GroupName="Detail" Text="по подрядчикам" />
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxRoundPanel>
    <dx:ASPxRoundPanel ID="Panel_Params" runat="server" HeaderText="Параметры">
        <PanelCollection>
            <dx:PanelContent ID="PanelContent1" runat="server">
                <dx:ASPxComboBox ID="ComboBox_UseOverwork" runat="server" ValueType="System.Int32" AutoPostBack="true" OnSelectedIndexChanged="ComboBox_UseOverwork_SelectedIndexChanged">
                    <Items>
                        <dx:ListEditItem Value="0" Text="Без учёта сверхнормативных работ" Selected="true" />
                        <dx:ListEditItem Value="1" Text="С учётом сверхнормативных работ" />
                    </Items>
                </dx:ASPxComboBox>
                <dx:ASPxComboBox ID="ComboBox_TypeObject" runat="server" ValueType="System.Int32" AutoPostBack="true" OnSelectedIndexChanged="ComboBox_TypeObject_SelectedIndexChanged">
                    <Items>
                        <dx:ListEditItem Value="-1" Text="Все типы объектов" Selected="true" />
                        <dx:ListEditItem Value="1" Text="Автомобильные дороги" />
                        <dx:ListEditItem Value="2" Text="Мостовые сооружения" />
                    </Items>
                </dx:ASPxComboBox>
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxRoundPanel>
    <dx:ASPxRoundPanel ID="Panel_Info" runat="server" HeaderText="Информация">
        <PanelCollection>
            <dx:PanelContent ID="PanelContent3" runat="server">
                <dx:ASPxLabel ID="ASPxLabel_Info" runat="server" EncodeHtml="false" />
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxRoundPanel>
    <asp:ScriptManager ID="ScriptManager_ActPriemkiDetail" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel_ActPriemkiDetail" runat="server">
        <ContentTemplate>
            <asp:SqlDataSource ID="DSGenContracts" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT GC.C_GENERAL_CONTRACT, GC.N_GENERAL_CONTRACT + N' (' + ISNULL(GR.N_GENERAL_CONTRACTOR, N'') + N')' AS GENCONTRACT_NAME FROM D_GENERAL_CONTRACT GC LEFT JOIN D_GENERAL_CONTRACTOR GR ON GR.C_GENERAL_CONTRACTOR = GC.C_GENERAL_CONTRACTOR ORDER BY GC.N_GENERAL_CONTRACT" />
            Генконтракт: <dx:ASPxComboBox ID="ComboBox_GenContracts" runat="server" DataSourceID="DSGenContracts" ValueField="C_GENERAL_CONTRACT" TextField="GENCONTRACT_NAME" ValueType="System.Int32" AutoPostBack="true" OnSelectedIndexChanged="ComboBox_GenContracts_SelectedIndexChanged" />
            <asp:SqlDataSource ID="DSContracts" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT C.C_CONTRACT, ISNULL(C.N_CONTRACT, N'') + N' (' + CR.N_CONTRACTOR + N')' AS N_CONTRACT, CR.N_CONTRACTOR, GC.N_GENERAL_CONTRACT, ISNULL(GR.N_GENERAL_CONTRACTOR, N'') AS N_GENERAL_CONTRACTOR, GC.NUMBER, GC.DATE_BEGIN FROM D_CONTRACT C JOIN D_CONTRACTOR CR ON CR.C_CONTRACTOR = C.C_CONTRACTOR JOIN D_GENERAL_CONTRACT GC ON GC.C_GENERAL_CONTRACT = C.C_GENERAL_CONTRACT LEFT JOIN D_GENERAL_CONTRACTOR GR ON GR.C_GENERAL_CONTRACTOR = GC.C_GENERAL_CONTRACTOR WHERE C.C_GENERAL_CONTRACT = @GENERAL_CONTRACT_ID ORDER BY C.N_CONTRACT">
                <SelectParameters>
                    <asp:ControlParameter Name="GENERAL_CONTRACT_ID" ControlID="ComboBox_GenContracts" PropertyName="Value" Type="Int32" DefaultValue="-1" />
                </SelectParameters>
            </asp:SqlDataSource>
            Контракт: <dx:ASPxComboBox ID="ComboBox_Contracts" runat="server" DataSourceID="DSContracts" ValueField="C_CONTRACT" TextField="N_CONTRACT" ValueType="System.Int32" AutoPostBack="true" OnSelectedIndexChanged="ComboBox_Contracts_SelectedIndexChanged" />
            <asp:SqlDataSource ID="DSActPriemki" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT -1 AS C_ACT, N'Все месяцы' AS N_ACT, NULL AS C_MONTH, NULL AS YEAR, -3 AS SORT UNION ALL SELECT -2, N'Отдельный месяц', NULL, NULL, -2 UNION ALL SELECT -3, N'Диапазон месяцев', NULL, NULL, -1 UNION ALL SELECT A.C_ACT, A.N_ACT + N' (' + M.N_MONTH + N' ' + CAST(M.YEAR AS nvarchar(4)) + N')', A.C_MONTH, M.YEAR, A.C_ACT FROM D_ACT A JOIN D_MONTH M ON M.C_MONTH = A.C_MONTH WHERE A.C_CONTRACT = @CONTRACT_ID ORDER BY SORT">
                <SelectParameters>
                    <asp:ControlParameter Name="CONTRACT_ID" ControlID="ComboBox_Contracts" PropertyName="Value" Type="Int32" DefaultValue="-1" />
                </SelectParameters>
            </asp:SqlDataSource>
            Акты приёмки: <dx:ASPxComboBox ID="ComboBox_Acts" runat="server" DataSourceID="DSActPriemki" ValueField="C_ACT" TextField="N_ACT" ValueType="System.Int32" AutoPostBack="true" OnSelectedIndexChanged="ComboBox_Acts_SelectedIndexChanged" />
            <dx:ASPxRoundPanel ID="RoundPanel_Period" runat="server" HeaderText="Диапазон месяцев" Visible="false">
                <PanelCollection>
                    <dx:PanelContent ID="PanelContent4" runat="server">
                        <asp:SqlDataSource ID="DSMonth1" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                            SelectCommand="SELECT C_MONTH, N_MONTH + N' ' + CAST(YEAR AS nvarchar(4)) AS N_MONTH FROM D_MONTH ORDER BY C_MONTH" />
                        <asp:SqlDataSource ID="DSMonth2" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                            SelectCommand="SELECT C_MONTH, N_MONTH + N' ' + CAST(YEAR AS nvarchar(4)) AS N_MONTH FROM D_MONTH WHERE C_MONTH &gt;= @MONTH_BEGIN_ID ORDER BY C_MONTH">
                            <SelectParameters>
                                <asp:ControlParameter Name="MONTH_BEGIN_ID" ControlID="ComboBox_Month1" PropertyName="Value" Type="Int32" DefaultValue="0" />
                            </SelectParameters>
                        </asp:SqlDataSource>
                        <dx:ASPxLabel ID="ASPxLabel1" runat="server" Text="С месяца:" />
                        <dx:ASPxComboBox ID="ComboBox_Month1" runat="server" DataSourceID="DSMonth1" ValueField="C_MONTH" TextField="N_MONTH" ValueType="System.Int32" AutoPostBack="true" OnSelectedIndexChanged="ComboBox_Month1_SelectedIndexChanged" />
                        <dx:ASPxLabel ID="ASPxLabel2" runat="server" Text="По месяц:" />
                        <dx:ASPxComboBox ID="ComboBox_Month2" runat="server" DataSourceID="DSMonth2" ValueField="C_MONTH" TextField="N_MONTH" ValueType="System.Int32" />
                    </dx:PanelContent>
                </PanelCollection>
            </dx:ASPxRoundPanel>
            <dx:ASPxRoundPanel ID="RoundPanel_Month" runat="server" HeaderText="Месяц" Visible="false">
                <PanelCollection>
                    <dx:PanelContent ID="PanelContent5" runat="server">
                        <asp:SqlDataSource ID="DSMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                            SelectCommand="SELECT C_MONTH, N_MONTH + N' ' + CAST(YEAR AS nvarchar(4)) AS N_MONTH FROM D_MONTH ORDER BY C_MONTH" />
                        <dx:ASPxLabel ID="ASPxLabel3" runat="server" Text="Месяц:" />
                        <dx:ASPxComboBox ID="ComboBox_Month" runat="server" DataSourceID="DSMonth" ValueField="C_MONTH" TextField="N_MONTH" ValueType="System.Int32" />
                    </dx:PanelContent>
                </PanelCollection>
            </dx:ASPxRoundPanel>
            <asp:SqlDataSource ID="DSActDetailWork" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT T.N_TYPE_OBJECT, N'Кзп = ' + CAST(X.COEF_SALARY AS nvarchar(20)) AS KZP, E.N_ELEMENT, CAST(W.C_WORK AS nvarchar(10)) AS NUM_PP, ISNULL(W.CODE, N'') AS CODE, W.N_WORK, U.N_UNIT,
  CAST(ISNULL(W.COST_MATERIAL_NOW, 0) + ISNULL(W.COST_EXPL_NOW, 0) + ISNULL(W.SALARY_MACHINE_NOW, 0) + ISNULL(W.GENERAL_SALARY_NOW, 0) AS float) AS COST_WORK_NOW,
  CAST(SUM(X.V_PLAN) AS float) AS VALUE_WORK_SMETA, CAST(SUM(X.V_FACT) AS float) AS VALUE_WORK_FACT,
  CAST(CASE WHEN SUM(X.V_PLAN) &gt; 0 THEN SUM(X.V_FACT) * 100 / SUM(X.V_PLAN) ELSE NULL END AS float) AS VALUE_PERCENT,
  CAST(SUM(X.V_PLAN) * (ISNULL(W.COST_MATERIAL_NOW, 0) + ISNULL(W.COST_EXPL_NOW, 0) + ISNULL(W.SALARY_MACHINE_NOW, 0) + ISNULL(W.GENERAL_SALARY_NOW, 0)) AS float) AS SUM_WORK_SMETA,
  CAST(SUM(X.V_FACT) * (ISNULL(W.COST_MATERIAL_NOW, 0) + ISNULL(W.COST_EXPL_NOW, 0) + ISNULL(W.SALARY_MACHINE_NOW, 0) + ISNULL(W.GENERAL_SALARY_NOW, 0)) AS float) AS SUM_WORK_FACT
FROM (SELECT O.C_TYPE_OBJECT, R.COEF_SALARY, OE.C_ELEMENT, WD.C_WORK, CAST(ISNULL(OE.COUNT, 0) * CD.CICLIC_VALUE * ISNULL(CI.COEF_VALUE_WORK, 1) AS float) AS V_PLAN, CAST(0 AS float) AS V_FACT
    FROM D_OBJECT_CONTRACT OC JOIN D_OBJECT O ON O.C_OBJECT = OC.C_OBJECT JOIN S_REGION R ON R.C_REGION = O.C_REGION JOIN D_OBJECT_ELEMENT OE ON OE.C_OBJECT = O.C_OBJECT
    JOIN D_WORK_ELEMENT WE ON WE.C_ELEMENT = OE.C_ELEMENT JOIN S_WORK_DETAIL WD ON WD.C_WORK_GROUP = WE.C_WORK_GROUP
    JOIN S_CICLIC CI ON CI.C_WORK_GROUP = WD.C_WORK_GROUP AND CI.C_WORK = WD.C_WORK AND CI.C_EXPL_CATEGORY = O.C_EXPL_CATEGORY AND CI.C_CLIMAT_ZONE = R.C_CLIMAT_ZONE
    JOIN S_CICLIC_DETAIL CD ON CD.C_CICLIC = CI.C_CICLIC
    WHERE OC.C_CONTRACT = @CONTRACT_ID AND CD.C_MONTH BETWEEN OC.MONTH_BEG AND OC.MONTH_END AND CD.C_MONTH BETWEEN @MONTH_BEGIN_ID AND @MONTH_END_ID
  UNION ALL
  SELECT O.C_TYPE_OBJECT, R.COEF_SALARY, OE.C_ELEMENT, J.C_WORK, CAST(0 AS float), CAST(J.VALUE AS float)
    FROM D_JOURNAL J JOIN D_MAKER MK ON MK.C_MAKER = J.C_MAKER JOIN D_OBJECT_ELEMENT OE ON OE.C_OBJECT_ELEMENT = J.C_OBJECT_ELEMENT JOIN D_OBJECT O ON O.C_OBJECT = OE.C_OBJECT
    JOIN S_REGION R ON R.C_REGION = O.C_REGION JOIN D_OBJECT_CONTRACT OC ON OC.C_OBJECT = O.C_OBJECT JOIN D_CONTRACT C ON C.C_CONTRACT = OC.C_CONTRACT AND C.C_CONTRACTOR = MK.C_CONTRACTOR
    JOIN D_MONTH M ON M.YEAR = DATEPART(year, J.DATE) AND M.MONTH_NUM = DATEPART(month, J.DATE)
    WHERE OC.C_CONTRACT = @CONTRACT_ID AND M.C_MONTH BETWEEN @MONTH_BEGIN_ID AND @MONTH_END_ID
      AND (@USE_OVERWORKS = 1 OR NOT EXISTS (SELECT 1 FROM D_OVERWORK OW WHERE OW.C_WORK = J.C_WORK AND OW.C_OBJECT_ELEMENT = J.C_OBJECT_ELEMENT))) X
JOIN S_TYPE_OBJECT T ON T.C_TYPE_OBJECT = X.C_TYPE_OBJECT JOIN S_ELEMENT E ON E.C_ELEMENT = X.C_ELEMENT JOIN S_WORK W ON W.C_WORK = X.C_WORK JOIN S_UNIT U ON U.C_UNIT = W.C_UNIT
WHERE @TYPE_OBJECT_ID = -1 OR X.C_TYPE_OBJECT = @TYPE_OBJECT_ID
GROUP BY T.N_TYPE_OBJECT, X.COEF_SALARY, E.N_ELEMENT, W.C_WORK, W.CODE, W.N_WORK, U.N_UNIT, W.COST_MATERIAL_NOW, W.COST_EXPL_NOW, W.SALARY_MACHINE_NOW, W.GENERAL_SALARY_NOW
ORDER BY T.N_TYPE_OBJECT, X.COEF_SALARY, E.N_ELEMENT, W.N_WORK">
                <SelectParameters>
                    <asp:ControlParameter Name="CONTRACT_ID" ControlID="ComboBox_Contracts" PropertyName="Value" Type="Int32" DefaultValue="-1" />
                    <asp:SessionParameter Name="MONTH_BEGIN_ID" SessionField="ACTPRIEMKIDETAIL_MONTH_BEGIN_ID" Type="Int32" DefaultValue="0" />
                    <asp:SessionParameter Name="MONTH_END_ID" SessionField="ACTPRIEMKIDETAIL_MONTH_END_ID" Type="Int32" DefaultValue="0" />
                    <asp:SessionParameter Name="USE_OVERWORKS" SessionField="ACTPRIEMKIDETAIL_USE_OVERWORKS" Type="Int32" DefaultValue="0" />
                    <asp:SessionParameter Name="TYPE_OBJECT_ID" SessionField="ACTPRIEMKIDETAIL_TYPEOBJECT_ID" Type="Int32" DefaultValue="-1" />
                </SelectParameters>
            </asp:SqlDataSource>
            <dx:ASPxGridView ID="gridViewWork" runat="server" AutoGenerateColumns="False" Visible="false">
                <Columns>
                    <dx:GridViewDataTextColumn FieldName="N_TYPE_OBJECT" Caption="Тип объекта" />
                    <dx:GridViewDataTextColumn FieldName="KZP" Caption="Кзп" />
                    <dx:GridViewDataTextColumn FieldName="N_ELEMENT" Caption="Элемент" />
                    <dx:GridViewDataTextColumn FieldName="CODE" Caption="Шифр" />
                    <dx:GridViewDataTextColumn FieldName="N_WORK" Caption="Работа" />
                    <dx:GridViewDataTextColumn FieldName="N_UNIT" Caption="Ед. изм." />
                    <dx:GridViewDataTextColumn FieldName="COST_WORK_NOW" Caption="Стоимость ед." />
                    <dx:GridViewDataTextColumn FieldName="VALUE_WORK_SMETA" Caption="Объем по смете" />
                    <dx:GridViewDataTextColumn FieldName="VALUE_WORK_FACT" Caption="Объем фактический" />
                    <dx:GridViewDataTextColumn FieldName="VALUE_PERCENT" Caption="Выполнение, %" />
                    <dx:GridViewDataTextColumn FieldName="SUM_WORK_SMETA" Caption="Стоимость по смете" />
                    <dx:GridViewDataTextColumn FieldName="SUM_WORK_FACT" Caption="Стоимость фактическая" />
                </Columns>
            </dx:ASPxGridView>
            <asp:SqlDataSource ID="DSActDetailContractor" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>" OnSelecting="DSActDetailContractor_Selecting"
                SelectCommand="SELECT T.N_TYPE_OBJECT, X.NUMBER, X.N_CONTRACTOR, CAST(SUM(X.V_PLAN * X.COST) AS float) AS SUM_WORK_SMETA, CAST(SUM(X.V_FACT * X.COST) AS float) AS SUM_WORK_FACT,
  CAST(CASE WHEN SUM(X.V_PLAN * X.COST) &gt; 0 THEN SUM(X.V_FACT * X.COST) * 100 / SUM(X.V_PLAN * X.COST) ELSE NULL END AS float) AS VALUE_PERCENT
FROM (SELECT O.C_TYPE_OBJECT, ISNULL(C.N_CONTRACT, N'') AS NUMBER, CR.N_CONTRACTOR, CAST(ISNULL(OE.COUNT, 0) * CD.CICLIC_VALUE * ISNULL(CI.COEF_VALUE_WORK, 1) AS float) AS V_PLAN, CAST(0 AS float) AS V_FACT,
      CAST(ISNULL(W.COST_MATERIAL_NOW, 0) + ISNULL(W.COST_EXPL_NOW, 0) + ISNULL(W.SALARY_MACHINE_NOW, 0) + ISNULL(W.GENERAL_SALARY_NOW, 0) AS float) AS COST
    FROM D_OBJECT_CONTRACT OC JOIN D_CONTRACT C ON C.C_CONTRACT = OC.C_CONTRACT JOIN D_CONTRACTOR CR ON CR.C_CONTRACTOR = C.C_CONTRACTOR JOIN D_OBJECT O ON O.C_OBJECT = OC.C_OBJECT
    JOIN S_REGION R ON R.C_REGION = O.C_REGION JOIN D_OBJECT_ELEMENT OE ON OE.C_OBJECT = O.C_OBJECT
    JOIN D_WORK_ELEMENT WE ON WE.C_ELEMENT = OE.C_ELEMENT JOIN S_WORK_DETAIL WD ON WD.C_WORK_GROUP = WE.C_WORK_GROUP JOIN S_WORK W ON W.C_WORK = WD.C_WORK
    JOIN S_CICLIC CI ON CI.C_WORK_GROUP = WD.C_WORK_GROUP AND CI.C_WORK = WD.C_WORK AND CI.C_EXPL_CATEGORY = O.C_EXPL_CATEGORY AND CI.C_CLIMAT_ZONE = R.C_CLIMAT_ZONE
    JOIN S_CICLIC_DETAIL CD ON CD.C_CICLIC = CI.C_CICLIC
    WHERE C.C_GENERAL_CONTRACT = @GENERAL_CONTRACT_ID AND CD.C_MONTH BETWEEN OC.MONTH_BEG AND OC.MONTH_END AND CD.C_MONTH BETWEEN @MONTH_BEGIN_ID AND @MONTH_END_ID
  UNION ALL
  SELECT O.C_TYPE_OBJECT, ISNULL(C.N_CONTRACT, N''), CR.N_CONTRACTOR, CAST(0 AS float), CAST(J.VALUE AS float),
      CAST(ISNULL(W.COST_MATERIAL_NOW, 0) + ISNULL(W.COST_EXPL_NOW, 0) + ISNULL(W.SALARY_MACHINE_NOW, 0) + ISNULL(W.GENERAL_SALARY_NOW, 0) AS float)
    FROM D_JOURNAL J JOIN D_MAKER MK ON MK.C_MAKER = J.C_MAKER JOIN S_WORK W ON W.C_WORK = J.C_WORK JOIN D_OBJECT_ELEMENT OE ON OE.C_OBJECT_ELEMENT = J.C_OBJECT_ELEMENT
    JOIN D_OBJECT O ON O.C_OBJECT = OE.C_OBJECT JOIN D_OBJECT_CONTRACT OC ON OC.C_OBJECT = O.C_OBJECT
    JOIN D_CONTRACT C ON C.C_CONTRACT = OC.C_CONTRACT AND C.C_CONTRACTOR = MK.C_CONTRACTOR JOIN D_CONTRACTOR CR ON CR.C_CONTRACTOR = C.C_CONTRACTOR
    JOIN D_MONTH M ON M.YEAR = DATEPART(year, J.DATE) AND M.MONTH_NUM = DATEPART(month, J.DATE)
    WHERE C.C_GENERAL_CONTRACT = @GENERAL_CONTRACT_ID AND M.C_MONTH BETWEEN @MONTH_BEGIN_ID AND @MONTH_END_ID
      AND (@USE_OVERWORKS = 1 OR NOT EXISTS (SELECT 1 FROM D_OVERWORK OW WHERE OW.C_WORK = J.C_WORK AND OW.C_OBJECT_ELEMENT = J.C_OBJECT_ELEMENT))) X
JOIN S_TYPE_OBJECT T ON T.C_TYPE_OBJECT = X.C_TYPE_OBJECT
WHERE @TYPE_OBJECT_ID = -1 OR X.C_TYPE_OBJECT = @TYPE_OBJECT_ID
GROUP BY T.N_TYPE_OBJECT, X.NUMBER, X.N_CONTRACTOR
ORDER BY T.N_TYPE_OBJECT, X.NUMBER, X.N_CONTRACTOR">
                <SelectParameters>
                    <asp:ControlParameter Name="GENERAL_CONTRACT_ID" ControlID="ComboBox_GenContracts" PropertyName="Value" Type="Int32" DefaultValue="-1" />
                    <asp:SessionParameter Name="MONTH_BEGIN_ID" SessionField="ACTPRIEMKIDETAIL_MONTH_BEGIN_ID" Type="Int32" DefaultValue="0" />
                    <asp:SessionParameter Name="MONTH_END_ID" SessionField="ACTPRIEMKIDETAIL_MONTH_END_ID" Type="Int32" DefaultValue="0" />
                    <asp:SessionParameter Name="USE_OVERWORKS" SessionField="ACTPRIEMKIDETAIL_USE_OVERWORKS" Type="Int32" DefaultValue="0" />
                    <asp:SessionParameter Name="TYPE_OBJECT_ID" SessionField="ACTPRIEMKIDETAIL_TYPEOBJECT_ID" Type="Int32" DefaultValue="-1" />
                </SelectParameters>
            </asp:SqlDataSource>
            <dx:ASPxGridView ID="gridViewContractor" runat="server" AutoGenerateColumns="False" Visible="false">
                <Columns>
                    <dx:GridViewDataTextColumn FieldName="N_TYPE_OBJECT" Caption="Тип объекта" />
                    <dx:GridViewDataTextColumn FieldName="NUMBER" Caption="Контракт" />
                    <dx:GridViewDataTextColumn FieldName="N_CONTRACTOR" Caption="Подрядчик" />
                    <dx:GridViewDataTextColumn FieldName="SUM_WORK_SMETA" Caption="Стоимость по смете" />
                    <dx:GridViewDataTextColumn FieldName="SUM_WORK_FACT" Caption="Стоимость фактическая" />
                    <dx:GridViewDataTextColumn FieldName="VALUE_PERCENT" Caption="Выполнение, %" />
                </Columns>
            </dx:ASPxGridView>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel_ActPriemkiDetail">
        <ProgressTemplate>Подождите...</ProgressTemplate>
    </asp:UpdateProgress>
    <dx:ASPxPopupControl ID="PopupControl_Notification" runat="server" HeaderText="Уведомление" Modal="true">
        <ContentCollection>
            <dx:PopupControlContentControl ID="PopupControlContentControl1" runat="server">
                <dx:ASPxLabel ID="Label_Notif_DialogText" runat="server" />
                <dx:ASPxButton ID="Button_Notif_OK" runat="server" Text="OK" OnClick="Button_Notif_OK_Click" />
            </dx:PopupControlContentControl>
        </ContentCollection>
    </dx:ASPxPopupControl>
    <dx:ASPxLoadingPanel ID="LoadingPanel_Report" runat="server" Text="Формирование..." />
</asp:Content>
