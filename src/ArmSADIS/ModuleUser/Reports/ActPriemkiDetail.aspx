<%@ Page Title="Детализация акта приемки" Language="C#" MasterPageFile="~/Site.User.Master" AutoEventWireup="true" CodeBehind="ActPriemkiDetail.aspx.cs" Inherits="ArmSADIS.ModuleUser.Reports.ActPriemkiDetail" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxRoundPanel ID="Panel_Info" runat="server" HeaderText="Детализация акта приемки">
        <PanelCollection>
            <dx:PanelContent ID="PanelContent1" runat="server">
                <dx:ASPxButton ID="Button_ExportToXLS" runat="server" Text="Экспорт в Excel" OnClick="Button_ExportToXLS_Click" />
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxRoundPanel>
    <dx:ASPxRoundPanel ID="Panel_Legend" runat="server" HeaderText="Выполнение, %">
        <PanelCollection>
            <dx:PanelContent ID="PanelContent2" runat="server">
                <span style="background:DarkOrange">до 25</span> <span style="background:Gold">25–50</span>
                <span style="background:Yellow">50–75</span> <span style="background:GreenYellow">от 75</span>
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxRoundPanel>
    <asp:ScriptManager ID="ScriptManager_ActPriemkiDetail" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel_ActPriemkiDetail" runat="server">
        <ContentTemplate>
            <asp:SqlDataSource ID="DSContracts" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
                SelectCommand="SELECT C.C_CONTRACT, ISNULL(C.N_BLOCK, C.N_CONTRACT) + N' (' + GC.N_GENERAL_CONTRACT + N')' AS N_CONTRACT, CR.N_CONTRACTOR, GC.N_GENERAL_CONTRACT, ISNULL(GR.N_GENERAL_CONTRACTOR, N'') AS N_GENERAL_CONTRACTOR, GC.NUMBER, GC.DATE_BEGIN FROM D_CONTRACT C JOIN D_CONTRACTOR CR ON CR.C_CONTRACTOR = C.C_CONTRACTOR JOIN D_GENERAL_CONTRACT GC ON GC.C_GENERAL_CONTRACT = C.C_GENERAL_CONTRACT LEFT JOIN D_GENERAL_CONTRACTOR GR ON GR.C_GENERAL_CONTRACTOR = GC.C_GENERAL_CONTRACTOR WHERE C.C_CONTRACTOR = @ContractorId ORDER BY C.C_CONTRACT">
                <SelectParameters>
                    <asp:SessionParameter Name="ContractorId" SessionField="ContractorId" Type="Int32" DefaultValue="-1" />
                </SelectParameters>
            </asp:SqlDataSource>
            Договор:
            <dx:ASPxComboBox ID="ComboBox_Contracts" runat="server" DataSourceID="DSContracts" ValueField="C_CONTRACT" TextField="N_CONTRACT"
                ValueType="System.Int32" AutoPostBack="true" Width="400px" OnSelectedIndexChanged="ComboBox_Contracts_SelectedIndexChanged" />
            <asp:SqlDataSource ID="DSActPriemki" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
                SelectCommand="SELECT A.C_ACT, N'Акт № ' + CAST(A.NUMBER AS nvarchar(10)) + N' ' + A.N_ACT + N' (' + M.N_MONTH + N' ' + CAST(M.YEAR AS nvarchar(4)) + N')' AS N_ACT, A.C_MONTH, M.YEAR FROM D_ACT A JOIN D_MONTH M ON M.C_MONTH = A.C_MONTH WHERE A.C_CONTRACT = @ContractId ORDER BY A.NUMBER">
                <SelectParameters>
                    <asp:ControlParameter Name="ContractId" ControlID="ComboBox_Contracts" PropertyName="Value" Type="Int32" DefaultValue="-1" />
                </SelectParameters>
            </asp:SqlDataSource>
            Акт:
            <dx:ASPxComboBox ID="ComboBox_Acts" runat="server" DataSourceID="DSActPriemki" ValueField="C_ACT" TextField="N_ACT" ValueType="System.Int32"
                AutoPostBack="true" Width="400px" OnSelectedIndexChanged="ComboBox_Acts_SelectedIndexChanged" />
            Работы:
            <dx:ASPxComboBox ID="ComboBox_UseOverwork" runat="server" ValueType="System.Int32" AutoPostBack="true">
                <Items>
                    <dx:ListEditItem Text="Все работы" Value="1" Selected="true" />
                    <dx:ListEditItem Text="Только плановые" Value="0" />
                </Items>
            </dx:ASPxComboBox>
            Тип объектов:
            <dx:ASPxComboBox ID="ComboBox_TypeObject" runat="server" ValueType="System.Int32" AutoPostBack="true">
                <Items>
                    <dx:ListEditItem Text="Все" Value="-1" Selected="true" />
                    <dx:ListEditItem Text="Дороги" Value="1" />
                    <dx:ListEditItem Text="Мосты" Value="2" />
                </Items>
            </dx:ASPxComboBox>
            <asp:SqlDataSource ID="DSActDetail" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
                SelectCommand="SELECT T.N_TYPE_OBJECT, O.CODE + N' ' + O.N_OBJECT AS KZP, E.N_ELEMENT, W.C_WORK AS NUM_PP, ISNULL(W.CODE, N'') AS CODE, W.N_WORK, U.N_UNIT,
  CAST(ISNULL(W.COST_MATERIAL_NOW, 0) + ISNULL(W.COST_EXPL_NOW, 0) + ISNULL(W.SALARY_MACHINE_NOW, 0) + ISNULL(W.GENERAL_SALARY_NOW, 0) AS float) AS COST_WORK_NOW,
  CAST(X.PLAN_VALUE AS float) AS VALUE_WORK_SMETA, CAST(X.FACT_VALUE AS float) AS VALUE_WORK_FACT,
  CAST(CASE WHEN X.PLAN_VALUE > 0 THEN X.FACT_VALUE * 100.0 / X.PLAN_VALUE ELSE NULL END AS float) AS VALUE_PERCENT,
  CAST(X.PLAN_VALUE * (ISNULL(W.COST_MATERIAL_NOW, 0) + ISNULL(W.COST_EXPL_NOW, 0) + ISNULL(W.SALARY_MACHINE_NOW, 0) + ISNULL(W.GENERAL_SALARY_NOW, 0)) AS float) AS SUM_WORK_SMETA,
  CAST(X.FACT_VALUE * (ISNULL(W.COST_MATERIAL_NOW, 0) + ISNULL(W.COST_EXPL_NOW, 0) + ISNULL(W.SALARY_MACHINE_NOW, 0) + ISNULL(W.GENERAL_SALARY_NOW, 0)) AS float) AS SUM_WORK_FACT
FROM (SELECT C_OBJECT_ELEMENT, C_WORK, SUM(PLAN_VALUE) AS PLAN_VALUE, SUM(FACT_VALUE) AS FACT_VALUE FROM (
  SELECT OE.C_OBJECT_ELEMENT, CI.C_WORK, ISNULL(OE.COUNT, 0) * CD.CICLIC_VALUE * ISNULL(CI.COEF_VALUE_WORK, 1) AS PLAN_VALUE, 0 AS FACT_VALUE
  FROM D_ACT A JOIN D_OBJECT_CONTRACT OC ON OC.C_CONTRACT = A.C_CONTRACT JOIN D_OBJECT O ON O.C_OBJECT = OC.C_OBJECT JOIN S_REGION R ON R.C_REGION = O.C_REGION
  JOIN D_OBJECT_ELEMENT OE ON OE.C_OBJECT = O.C_OBJECT JOIN D_WORK_ELEMENT WE ON WE.C_ELEMENT = OE.C_ELEMENT
  JOIN S_CICLIC CI ON CI.C_WORK_GROUP = WE.C_WORK_GROUP AND CI.C_EXPL_CATEGORY = O.C_EXPL_CATEGORY AND CI.C_CLIMAT_ZONE = R.C_CLIMAT_ZONE
  JOIN S_CICLIC_DETAIL CD ON CD.C_CICLIC = CI.C_CICLIC AND CD.C_MONTH = A.C_MONTH
  WHERE A.C_ACT = @ActId
  UNION ALL
  SELECT J.C_OBJECT_ELEMENT, J.C_WORK, 0, J.VALUE FROM D_JOURNAL J WHERE J.C_ACT = @ActId) Y GROUP BY C_OBJECT_ELEMENT, C_WORK) X
JOIN D_OBJECT_ELEMENT OE ON OE.C_OBJECT_ELEMENT = X.C_OBJECT_ELEMENT JOIN D_OBJECT O ON O.C_OBJECT = OE.C_OBJECT JOIN S_TYPE_OBJECT T ON T.C_TYPE_OBJECT = O.C_TYPE_OBJECT
JOIN S_ELEMENT E ON E.C_ELEMENT = OE.C_ELEMENT JOIN S_WORK W ON W.C_WORK = X.C_WORK JOIN S_UNIT U ON U.C_UNIT = W.C_UNIT
WHERE (@TypeObject &lt;= 0 OR O.C_TYPE_OBJECT = @TypeObject) AND (@UseOverwork = 1 OR X.PLAN_VALUE &gt; 0)
ORDER BY T.N_TYPE_OBJECT, O.CODE, E.N_ELEMENT, W.N_WORK">
                <SelectParameters>
                    <asp:ControlParameter Name="ActId" ControlID="ComboBox_Acts" PropertyName="Value" Type="Int32" DefaultValue="-1" />
                    <asp:ControlParameter Name="TypeObject" ControlID="ComboBox_TypeObject" PropertyName="Value" Type="Int32" DefaultValue="-1" />
                    <asp:ControlParameter Name="UseOverwork" ControlID="ComboBox_UseOverwork" PropertyName="Value" Type="Int32" DefaultValue="1" />
                </SelectParameters>
            </asp:SqlDataSource>
            <dx:ASPxGridView ID="gridView" runat="server" DataSourceID="DSActDetail" AutoGenerateColumns="False" OnHtmlRowPrepared="gridView_HtmlRowPrepared">
                <SettingsPager Mode="ShowAllRecords" />
                <Columns>
                    <dx:GridViewDataTextColumn FieldName="N_TYPE_OBJECT" Caption="Тип объекта" />
                    <dx:GridViewDataTextColumn FieldName="KZP" Caption="Объект" />
                    <dx:GridViewDataTextColumn FieldName="N_ELEMENT" Caption="Сооружение" />
                    <dx:GridViewDataTextColumn FieldName="CODE" Caption="Шифр" />
                    <dx:GridViewDataTextColumn FieldName="N_WORK" Caption="Работа" />
                    <dx:GridViewDataTextColumn FieldName="N_UNIT" Caption="Ед. изм." />
                    <dx:GridViewDataTextColumn FieldName="COST_WORK_NOW" Caption="Цена" />
                    <dx:GridViewDataTextColumn FieldName="VALUE_WORK_SMETA" Caption="Объем по смете" />
                    <dx:GridViewDataTextColumn FieldName="VALUE_WORK_FACT" Caption="Объем факт" />
                    <dx:GridViewDataTextColumn FieldName="VALUE_PERCENT" Caption="%" />
                    <dx:GridViewDataTextColumn FieldName="SUM_WORK_SMETA" Caption="Сумма по смете" />
                    <dx:GridViewDataTextColumn FieldName="SUM_WORK_FACT" Caption="Сумма факт" />
                </Columns>
            </dx:ASPxGridView>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress2" runat="server">
        <ProgressTemplate>Загрузка...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
