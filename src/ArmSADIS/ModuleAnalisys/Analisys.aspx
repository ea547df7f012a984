<%@ Page Title="Анализ содержания" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Analisys.aspx.cs" Inherits="ArmSADIS.ModuleAnalisys.Analisys" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxRoundPanel ID="Panel_Description" runat="server" HeaderText="Анализ содержания">
        <PanelCollection>
            <dx:PanelContent runat="server">
                <dx:ASPxImage ID="Image_Description" runat="server" Visible="false" />
                <dx:ASPxLabel ID="Label_Description" runat="server" Text="Выберите период, уровень детализации, данные, строку данных и группировку, затем сформируйте книгу Excel." />
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxRoundPanel>
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <dx:ASPxRoundPanel ID="Panel_LevelPeriod" runat="server" HeaderText="Расчётный период">
                <PanelCollection>
                    <dx:PanelContent runat="server">
                        <asp:SqlDataSource ID="DSYears" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                            SelectCommand="SELECT DISTINCT YEAR, N'Расчётный период за ' + CAST(YEAR AS nvarchar(4)) + N' год' AS N_YEAR FROM D_MONTH ORDER BY YEAR" />
                        <asp:SqlDataSource ID="DSMonths" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                            SelectCommand="SELECT C_MONTH, N_MONTH FROM D_MONTH WHERE YEAR = @YEAR ORDER BY MONTH_NUM">
                            <SelectParameters>
                                <asp:ControlParameter Name="YEAR" ControlID="ComboBox_LevelYear" PropertyName="Value" Type="Int32" DefaultValue="-1" />
                            </SelectParameters>
                        </asp:SqlDataSource>
                        <dx:ASPxLabel ID="Label_LevelYear" runat="server" Text="Год:" />
                        <dx:ASPxComboBox ID="ComboBox_LevelYear" runat="server" DataSourceID="DSYears" ValueField="YEAR" TextField="N_YEAR" ValueType="System.Int32" AutoPostBack="true" />
                        <dx:ASPxLabel ID="Label_LevelMonthBegin" runat="server" Text="с месяца:" />
                        <dx:ASPxComboBox ID="ComboBox_LevelMonthBegin" runat="server" DataSourceID="DSMonths" ValueField="C_MONTH" TextField="N_MONTH" ValueType="System.Int32" />
                        <dx:ASPxLabel ID="Label_LevelMonthEnd" runat="server" Text="по месяц:" />
                        <dx:ASPxComboBox ID="ComboBox_LevelMonthEnd" runat="server" DataSourceID="DSMonths" ValueField="C_MONTH" TextField="N_MONTH" ValueType="System.Int32" />
                    </dx:PanelContent>
                </PanelCollection>
            </dx:ASPxRoundPanel>
            <dx:ASPxRoundPanel ID="Panel_LevelDetail" runat="server" HeaderText="Уровень детализации">
                <PanelCollection>
                    <dx:PanelContent runat="server">
                        <dx:ASPxRadioButton ID="RadioButton_LevelWork" runat="server" GroupName="Level" Text="Работы" Checked="true" AutoPostBack="true" OnCheckedChanged="RadioButton_LevelWork_CheckedChanged" />
                        <dx:ASPxRadioButton ID="RadioButton_LevelAct" runat="server" GroupName="Level" Text="Акты" AutoPostBack="true" OnCheckedChanged="RadioButton_LevelWork_CheckedChanged" />
                    </dx:PanelContent>
                </PanelCollection>
            </dx:ASPxRoundPanel>
            <dx:ASPxRoundPanel ID="Panel_SelectData" runat="server" HeaderText="Данные">
                <PanelCollection>
                    <dx:PanelContent runat="server">
                        <dx:ASPxRadioButton ID="RadioButton_SelectPlan" runat="server" GroupName="Data" Text="План" Checked="true" AutoPostBack="true" OnCheckedChanged="RadioButton_SelectPlan_CheckedChanged" />
                        <dx:ASPxRadioButton ID="RadioButton_SelectFact" runat="server" GroupName="Data" Text="Факт" AutoPostBack="true" OnCheckedChanged="RadioButton_SelectPlan_CheckedChanged" />
                        <dx:ASPxRadioButton ID="RadioButton_SelectSanction" runat="server" GroupName="Data" Text="Санкции" AutoPostBack="true" OnCheckedChanged="RadioButton_SelectPlan_CheckedChanged" />
                        <dx:ASPxRadioButton ID="RadioButton_SelectPlanFact" runat="server" GroupName="Data" Text="План-факт" AutoPostBack="true" OnCheckedChanged="RadioButton_SelectPlan_CheckedChanged" />
                        <dx:ASPxRadioButton ID="RadioButton_SelectFactPlan" runat="server" GroupName="Data" Text="Факт-план" AutoPostBack="true" OnCheckedChanged="RadioButton_SelectPlan_CheckedChanged" />
                    </dx:PanelContent>
                </PanelCollection>
            </dx:ASPxRoundPanel>
            <table>
                <tr>
                    <td><asp:CheckBox ID="CheckBox_GeneralContractor" runat="server" Text="Генподрядчик" AutoPostBack="true" OnCheckedChanged="CheckBox_GeneralContractor_CheckedChanged" /></td>
                    <td>
                        <asp:SqlDataSource ID="DSGeneralContractors" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                            SelectCommand="SELECT -1 AS ID, N'(все)' AS NAME, 0 AS SORT UNION ALL SELECT C_GENERAL_CONTRACTOR, N_GENERAL_CONTRACTOR, 1 FROM D_GENERAL_CONTRACTOR ORDER BY SORT, NAME" />
                        <dx:ASPxComboBox ID="ComboBox_GeneralContractor" runat="server" DataSourceID="DSGeneralContractors" ValueField="ID" TextField="NAME" ValueType="System.Int32" Width="300px"
                            AutoPostBack="true" OnSelectedIndexChanged="ComboBox_GeneralContractor_SelectedIndexChanged" />
                    </td>
                </tr>
                <tr>
                    <td><asp:CheckBox ID="CheckBox_GeneralContract" runat="server" Text="Генконтракт" AutoPostBack="true" OnCheckedChanged="CheckBox_GeneralContractor_CheckedChanged" /></td>
                    <td>
                        <asp:SqlDataSource ID="DSGeneralContracts" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                            SelectCommand="SELECT -1 AS ID, N'(все)' AS NAME, 0 AS SORT UNION ALL SELECT C_GENERAL_CONTRACT, N_GENERAL_CONTRACT, 1 FROM D_GENERAL_CONTRACT ORDER BY SORT, NAME" />
                        <dx:ASPxComboBox ID="ComboBox_GeneralContract" runat="server" DataSourceID="DSGeneralContracts" ValueField="ID" TextField="NAME" ValueType="System.Int32" Width="300px"
                            AutoPostBack="true" OnSelectedIndexChanged="ComboBox_GeneralContractor_SelectedIndexChanged" />
                    </td>
                </tr>
                <tr>
                    <td><asp:CheckBox ID="CheckBox_Contractor" runat="server" Text="Подрядчик" AutoPostBack="true" OnCheckedChanged="CheckBox_GeneralContractor_CheckedChanged" /></td>
                    <td>
                        <asp:SqlDataSource ID="DSContractors" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                            SelectCommand="SELECT -1 AS ID, N'(все)' AS NAME, 0 AS SORT UNION ALL SELECT C_CONTRACTOR, N_CONTRACTOR, 1 FROM D_CONTRACTOR ORDER BY SORT, NAME" />
                        <dx:ASPxComboBox ID="ComboBox_Contractor" runat="server" DataSourceID="DSContractors" ValueField="ID" TextField="NAME" ValueType="System.Int32" Width="300px"
                            AutoPostBack="true" OnSelectedIndexChanged="ComboBox_GeneralContractor_SelectedIndexChanged" />
                    </td>
                </tr>
                <tr>
                    <td><asp:CheckBox ID="CheckBox_Region" runat="server" Text="Район" AutoPostBack="true" OnCheckedChanged="CheckBox_GeneralContractor_CheckedChanged" /></td>
                    <td>
                        <asp:SqlDataSource ID="DSRegions" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                            SelectCommand="SELECT -1 AS ID, N'(все)' AS NAME, 0 AS SORT UNION ALL SELECT C_REGION, N_REGION, 1 FROM S_REGION ORDER BY SORT, NAME" />
                        <dx:ASPxComboBox ID="ComboBox_Region" runat="server" DataSourceID="DSRegions" ValueField="ID" TextField="NAME" ValueType="System.Int32" Width="300px"
                            AutoPostBack="true" OnSelectedIndexChanged="ComboBox_GeneralContractor_SelectedIndexChanged" />
                    </td>
                </tr>
                <tr>
                    <td><asp:CheckBox ID="CheckBox_Object" runat="server" Text="Объект" AutoPostBack="true" OnCheckedChanged="CheckBox_GeneralContractor_CheckedChanged" /></td>
                    <td>
                        <asp:SqlDataSource ID="DSObjects" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                            SelectCommand="SELECT -1 AS ID, N'(все)' AS NAME, 0 AS SORT UNION ALL SELECT C_OBJECT, N_OBJECT, 1 FROM D_OBJECT ORDER BY SORT, NAME" />
                        <dx:ASPxComboBox ID="ComboBox_Object" runat="server" DataSourceID="DSObjects" ValueField="ID" TextField="NAME" ValueType="System.Int32" Width="300px"
                            AutoPostBack="true" OnSelectedIndexChanged="ComboBox_GeneralContractor_SelectedIndexChanged" />
                    </td>
                </tr>
                <tr>
                    <td><asp:CheckBox ID="CheckBox_TypeObject" runat="server" Text="Тип объекта содержания" AutoPostBack="true" OnCheckedChanged="CheckBox_GeneralContractor_CheckedChanged" /></td>
                    <td>
                        <asp:SqlDataSource ID="DSTypeObjects" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                            SelectCommand="SELECT -1 AS ID, N'(все)' AS NAME, 0 AS SORT UNION ALL SELECT C_TYPE_OBJECT, N_TYPE_OBJECT, 1 FROM S_TYPE_OBJECT ORDER BY SORT, NAME" />
                        <dx:ASPxComboBox ID="ComboBox_TypeObject" runat="server" DataSourceID="DSTypeObjects" ValueField="ID" TextField="NAME" ValueType="System.Int32" Width="300px"
                            AutoPostBack="true" OnSelectedIndexChanged="ComboBox_GeneralContractor_SelectedIndexChanged" />
                    </td>
                </tr>
                <tr>
                    <td><asp:CheckBox ID="CheckBox_Element" runat="server" Text="Элемент" AutoPostBack="true" OnCheckedChanged="CheckBox_GeneralContractor_CheckedChanged" /></td>
                    <td>
                        <asp:SqlDataSource ID="DSElements" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                            SelectCommand="SELECT -1 AS ID, N'(все)' AS NAME, 0 AS SORT UNION ALL SELECT C_ELEMENT, N_ELEMENT, 1 FROM S_ELEMENT ORDER BY SORT, NAME" />
                        <dx:ASPxComboBox ID="ComboBox_Element" runat="server" DataSourceID="DSElements" ValueField="ID" TextField="NAME" ValueType="System.Int32" Width="300px"
                            AutoPostBack="true" OnSelectedIndexChanged="ComboBox_GeneralContractor_SelectedIndexChanged" />
                    </td>
                </tr>
                <tr>
                    <td><asp:CheckBox ID="CheckBox_KindWork" runat="server" Text="Тип работы" AutoPostBack="true" OnCheckedChanged="CheckBox_GeneralContractor_CheckedChanged" /></td>
                    <td>
                        <asp:SqlDataSource ID="DSKindWorks" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                            SelectCommand="SELECT -1 AS ID, N'(все)' AS NAME, 0 AS SORT UNION ALL SELECT C_WORK_GROUP, N_WORK_GROUP, 1 FROM S_WORK_GROUP ORDER BY SORT, NAME" />
                        <dx:ASPxComboBox ID="ComboBox_KindWork" runat="server" DataSourceID="DSKindWorks" ValueField="ID" TextField="NAME" ValueType="System.Int32" Width="300px"
                            AutoPostBack="true" OnSelectedIndexChanged="ComboBox_GeneralContractor_SelectedIndexChanged" />
                    </td>
                </tr>
                <tr>
                    <td><asp:CheckBox ID="CheckBox_Work" runat="server" Text="Работа" AutoPostBack="true" OnCheckedChanged="CheckBox_GeneralContractor_CheckedChanged" /></td>
                    <td>
                        <asp:SqlDataSource ID="DSWorks" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                            SelectCommand="SELECT -1 AS ID, N'(все)' AS NAME, 0 AS SORT UNION ALL SELECT C_WORK, N_WORK, 1 FROM S_WORK ORDER BY SORT, NAME" />
                        <dx:ASPxComboBox ID="ComboBox_Work" runat="server" DataSourceID="DSWorks" ValueField="ID" TextField="NAME" ValueType="System.Int32" Width="300px"
                            AutoPostBack="true" OnSelectedIndexChanged="ComboBox_GeneralContractor_SelectedIndexChanged" />
                    </td>
                </tr>
                <tr>
                    <td><asp:CheckBox ID="CheckBox_ClimatZone" runat="server" Text="Климатическая зона" AutoPostBack="true" OnCheckedChanged="CheckBox_GeneralContractor_CheckedChanged" /></td>
                    <td>
                        <asp:SqlDataSource ID="DSClimatZones" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                            SelectCommand="SELECT -1 AS ID, N'(все)' AS NAME, 0 AS SORT UNION ALL SELECT C_CLIMAT_ZONE, N_CLIMAT_ZONE, 1 FROM S_CLIMAT_ZONE ORDER BY SORT, NAME" />
                        <dx:ASPxComboBox ID="ComboBox_ClimatZone" runat="server" DataSourceID="DSClimatZones" ValueField="ID" TextField="NAME" ValueType="System.Int32" Width="300px"
                            AutoPostBack="true" OnSelectedIndexChanged="ComboBox_GeneralContractor_SelectedIndexChanged" />
                    </td>
                </tr>
                <tr>
                    <td><asp:CheckBox ID="CheckBox_ExplCategory" runat="server" Text="Эксплуатационная категория" AutoPostBack="true" OnCheckedChanged="CheckBox_GeneralContractor_CheckedChanged" /></td>
                    <td>
                        <asp:SqlDataSource ID="DSExplCategories" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                            SelectCommand="SELECT -1 AS ID, N'(все)' AS NAME, 0 AS SORT UNION ALL SELECT C_EXPL_CATEGORY, N_EXPL_CATEGORY, 1 FROM S_EXPL_CATEGORY ORDER BY SORT, NAME" />
                        <dx:ASPxComboBox ID="ComboBox_ExplCategory" runat="server" DataSourceID="DSExplCategories" ValueField="ID" TextField="NAME" ValueType="System.Int32" Width="300px"
                            AutoPostBack="true" OnSelectedIndexChanged="ComboBox_GeneralContractor_SelectedIndexChanged" />
                    </td>
                </tr>
                <tr>
                    <td><asp:CheckBox ID="CheckBox_Sanction" runat="server" Text="Санкция" AutoPostBack="true" OnCheckedChanged="CheckBox_GeneralContractor_CheckedChanged" /></td>
                    <td>
                        <asp:SqlDataSource ID="DSSanctions" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                            SelectCommand="SELECT -1 AS ID, N'(все)' AS NAME, 0 AS SORT UNION ALL SELECT C_SANCTION, N_SANCTION, 1 FROM S_SANCTION ORDER BY SORT, NAME" />
                        <dx:ASPxComboBox ID="ComboBox_Sanction" runat="server" DataSourceID="DSSanctions" ValueField="ID" TextField="NAME" ValueType="System.Int32" Width="300px"
                            AutoPostBack="true" OnSelectedIndexChanged="ComboBox_GeneralContractor_SelectedIndexChanged" />
                    </td>
                </tr>
                <tr>
                    <td><asp:CheckBox ID="CheckBox_Itogo" runat="server" Text="Итого" /></td>
                    <td>
                        <dx:ASPxButton ID="Button_CancelSelection" runat="server" Text="Сбросить" OnClick="Button_CancelSelection_Click" />
                        <dx:ASPxButton ID="Button_RunReport" runat="server" Text="Сформировать" OnClick="Button_RunReport_Click" />
                    </td>
                </tr>
            </table>
            <dx:ASPxRoundPanel ID="Panel_Options" runat="server" HeaderText="Параметры">
                <PanelCollection>
                    <dx:PanelContent runat="server">
                        <dx:ASPxLabel ID="Label_PriceLevel" runat="server" Text="Уровень цен:" />
                        <asp:SqlDataSource ID="DSPriceLevels" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                            SelectCommand="SELECT C_SETTINGS, PRICE_LEVEL FROM TABLES_SETTINGS ORDER BY C_SETTINGS" />
                        <dx:ASPxComboBox ID="ComboBox_PriceLevel" runat="server" DataSourceID="DSPriceLevels" ValueField="C_SETTINGS" TextField="PRICE_LEVEL" ValueType="System.Int32" />
                        <dx:ASPxCheckBox ID="CheckBox_Options_UseOverPlan" runat="server" Text="Учитывать сверхплановые работы" AutoPostBack="true" OnCheckedChanged="CheckBox_Options_UseOverPlan_CheckedChanged" />
                        <dx:ASPxCheckBox ID="CheckBox_Options_OnlyItog" runat="server" Text="Только итоги" />
                        <dx:ASPxCheckBox ID="CheckBox_Options_UseSanction" runat="server" Text="Учитывать санкции" />
                        <dx:ASPxCheckBox ID="CheckBox_Options_FactSanction" runat="server" Text="Факт с учётом санкций" />
                        <dx:ASPxCheckBox ID="CheckBox_Options_OnlySanction" runat="server" Text="Только санкции" />
                        <dx:ASPxImage ID="Image_Info1" runat="server" Visible="false" />
                        <dx:ASPxLabel ID="Label_Info1" runat="server" Text="Группировка (уровни):" />
                        <dx:ASPxLabel ID="Label_Level1" runat="server" Text="1:" />
                        <dx:ASPxComboBox ID="ComboBox_Level1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ComboBox_Level1_SelectedIndexChanged" />
                        <dx:ASPxLabel ID="Label_Level2" runat="server" Text="2:" />
                        <dx:ASPxComboBox ID="ComboBox_Level2" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ComboBox_Level1_SelectedIndexChanged" />
                        <dx:ASPxLabel ID="Label_Level3" runat="server" Text="3:" />
                        <dx:ASPxComboBox ID="ComboBox_Level3" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ComboBox_Level1_SelectedIndexChanged" />
                        <dx:ASPxLabel ID="Label_Level4" runat="server" Text="4:" />
                        <dx:ASPxComboBox ID="ComboBox_Level4" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ComboBox_Level1_SelectedIndexChanged" />
                        Строка: <dx:ASPxLabel ID="Label_LevelInfo" runat="server" Text="Строка данных" />
                    </dx:PanelContent>
                </PanelCollection>
            </dx:ASPxRoundPanel>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress2" runat="server" AssociatedUpdatePanelID="UpdatePanel1">
        <ProgressTemplate>Подождите...</ProgressTemplate>
    </asp:UpdateProgress>
    <dx:ASPxLabel ID="LabelRun" runat="server" />
    <asp:SqlDataSource ID="DSReports" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
        SelectCommand="SELECT C_REPORT_DETAIL, DATE_REPORT, REPORT_LINK FROM TABLES_REPORTS_DETAIL WHERE C_REPORT = 90 AND C_USER = @C_USER ORDER BY C_REPORT_DETAIL DESC">
        <SelectParameters>
            <asp:SessionParameter Name="C_USER" SessionField="CurrentUserIndex" Type="Int32" DefaultValue="0" />
        </SelectParameters>
    </asp:SqlDataSource>
    <dx:ASPxGridView ID="gridReportInfo" runat="server" DataSourceID="DSReports" KeyFieldName="C_REPORT_DETAIL" AutoGenerateColumns="False">
        <Columns>
            <dx:GridViewDataDateColumn FieldName="DATE_REPORT" Caption="Дата" />
            <dx:GridViewDataTextColumn FieldName="REPORT_LINK" Caption="Файл">
                <DataItemTemplate><a href="<%# ResolveUrl(Convert.ToString(Eval("REPORT_LINK")).Replace('\\', '/')) %>">Скачать</a></DataItemTemplate>
            </dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
</asp:Content>
