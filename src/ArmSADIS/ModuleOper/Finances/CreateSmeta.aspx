<%@ Page Title="Смета" Language="C#" MasterPageFile="~/SiteOper.Master" AutoEventWireup="true" CodeBehind="CreateSmeta.aspx.cs" Inherits="ArmSADIS.ModuleOper.Finances.CreateSmeta" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <dx:ASPxButton ID="Button_CreateSmeta" runat="server" Text="Рассчитать смету" OnClick="Button_CreateSmeta_Click" />
            <dx:ASPxLabel ID="Label_Error" runat="server" ForeColor="Red" />
            <dx:ASPxPanel ID="Panel_SmetaEdit" runat="server">
                <PanelCollection>
                    <dx:PanelContent runat="server">
                        <asp:SqlDataSource ID="DSObjects" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                            SelectCommand="SELECT C_OBJECT, N_OBJECT, CODE FROM D_OBJECT ORDER BY N_OBJECT" />
                        Объект: <dx:ASPxComboBox ID="ComboBox_Objects" runat="server" DataSourceID="DSObjects" ValueField="C_OBJECT" TextField="N_OBJECT"
                            ValueType="System.Int32" AutoPostBack="true" />
                        <asp:EntityDataSource ID="DSObjElements" runat="server" ConnectionString="name=ArmActiveEntities" DefaultContainerName="ArmActiveEntities"
                            EntitySetName="D_OBJECT_ELEMENT" Where="it.C_OBJECT = @C_OBJECT" OrderBy="it.C_OBJECT_ELEMENT">
                            <WhereParameters>
                                <asp:ControlParameter Name="C_OBJECT" ControlID="ComboBox_Objects" PropertyName="Value" Type="Int32" DefaultValue="-1" />
                            </WhereParameters>
                        </asp:EntityDataSource>
                        Элементы объекта: <dx:ASPxListBox ID="ListBox_ObjElements" runat="server" DataSourceID="DSObjElements" ValueField="C_OBJECT_ELEMENT"
                            TextField="LOCATION" ValueType="System.Int32" AutoPostBack="true" OnSelectedIndexChanged="ListBox_ObjElements_SelectedIndexChanged" />
                        <asp:SqlDataSource ID="DSSmeta" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                            SelectCommand="SELECT CAST(M.YEAR AS nvarchar(4)) + N'.' + RIGHT(N'0' + CAST(M.MONTH_NUM AS nvarchar(2)), 2) + N' ' + M.N_MONTH AS MONTH_NAME, W.N_WORK, T.COSTONEWORK_NOW * CD.CICLIC_VALUE * T.COUNT_VALUE AS COST_MONTH_NOW, T.COSTONEWORK * CD.CICLIC_VALUE * T.COUNT_VALUE AS COST_MONTH, CD.CICLIC_VALUE AS CICLIC_MONTH FROM TEMP_SMETA T INNER JOIN S_WORK W ON W.C_WORK = T.C_WORK INNER JOIN S_CICLIC_DETAIL CD ON CD.C_CICLIC = T.C_CICLIC INNER JOIN D_MONTH M ON M.C_MONTH = CD.C_MONTH WHERE T.C_OBJECT_ELEMENT = @C_OBJECT_ELEMENT">
                            <SelectParameters>
                                <asp:ControlParameter Name="C_OBJECT_ELEMENT" ControlID="ListBox_ObjElements" PropertyName="Value" Type="Int32" DefaultValue="-1" />
                            </SelectParameters>
                        </asp:SqlDataSource>
                        <dx:ASPxPivotGrid ID="pivotSmeta" runat="server" DataSourceID="DSSmeta">
                            <Fields>
                                <dx:PivotGridField ID="fieldMONTH_NAME" FieldName="MONTH_NAME" Caption="Месяц" Area="ColumnArea" AreaIndex="0" />
                                <dx:PivotGridField ID="fieldN_WORK" FieldName="N_WORK" Caption="Работа" Area="RowArea" AreaIndex="0" />
                                <dx:PivotGridField ID="fieldCOST_MONTH_NOW" FieldName="COST_MONTH_NOW" Caption="Стоимость (тек.)" Area="DataArea" AreaIndex="0" />
                                <dx:PivotGridField ID="fieldCOST_MONTH" FieldName="COST_MONTH" Caption="Стоимость (баз.)" Area="DataArea" AreaIndex="1" />
                                <dx:PivotGridField ID="fieldCICLIC_MONTH" FieldName="CICLIC_MONTH" Caption="Цикличность" Area="DataArea" AreaIndex="2" />
                            </Fields>
                        </dx:ASPxPivotGrid>
                        <dx:ASPxGridView ID="gridPremiumGroup" runat="server" AutoGenerateColumns="False" Caption="Премии">
                            <Columns>
                                <dx:GridViewDataTextColumn FieldName="N_PREMIUM_GROUP" Caption="Группа премий" />
                            </Columns>
                        </dx:ASPxGridView>
                    </dx:PanelContent>
                </PanelCollection>
            </dx:ASPxPanel>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server"><ProgressTemplate>Загрузка...</ProgressTemplate></asp:UpdateProgress>
</asp:Content>
