<%@ Page Title="Акты санкций" Language="C#" MasterPageFile="~/KuratorJournalMasterPage.master" AutoEventWireup="true" CodeBehind="ActSanctionKurator.aspx.cs" Inherits="ArmSADIS.ModuleKurator.ActSanctionKurator" %>
<%@ Register Src="~/UserControls/PageSizer.ascx" TagPrefix="uc" TagName="PageSizer" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxRoundPanel ID="Panel_Info" runat="server" HeaderText="Опись штрафных санкций">
        <PanelCollection>
            <dx:PanelContent ID="PanelContent1" runat="server">
                <dx:ASPxButton ID="Button_AddSanction" runat="server" Text="Добавить санкцию" OnClick="Button_AddSanction_Click" />
                <dx:ASPxLabel ID="Label_AddSanction" runat="server" Text="Выберите договор, акт проверки и объект" />
                <dx:ASPxButton ID="Button_Expand" runat="server" Text="Развернуть" OnClick="Button_Expand_Click" />
                <dx:ASPxButton ID="Button_Collapse" runat="server" Text="Свернуть" OnClick="Button_Collapse_Click" />
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxRoundPanel>
    <asp:ScriptManager ID="ScriptManager_ObjectElements" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel_ActSanctions" runat="server">
        <ContentTemplate>
            <asp:ObjectDataSource ID="dsContracts" runat="server" TypeName="ArmSADIS.ModuleKurator.ActSanctionKurator" SelectMethod="GetContracts" />
            Договор:
            <dx:ASPxComboBox ID="ComboBox_Contract" runat="server" DataSourceID="dsContracts" ValueField="ContractId" TextFormatString="{0} ({1})"
                ValueType="System.Int32" AutoPostBack="true" Width="400px">
                <Columns>
                    <dx:ListBoxColumn FieldName="BlockName" />
                    <dx:ListBoxColumn FieldName="ContractorName" />
                </Columns>
            </dx:ASPxComboBox>
            <asp:SqlDataSource ID="dsActs" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
                SelectCommand="SELECT S.C_ACT_SANCTION, S.N_ACT_SANCTION + N' (акт № ' + CAST(A.NUMBER AS nvarchar(10)) + N', ' + M.N_MONTH + N' ' + CAST(M.YEAR AS nvarchar(4)) + N')' AS N_ACT_SANCTION FROM D_ACT_SANCTION S JOIN D_ACT A ON A.C_ACT = S.C_ACT JOIN D_MONTH M ON M.C_MONTH = A.C_MONTH WHERE A.C_CONTRACT = @ContractId ORDER BY A.NUMBER, S.C_ACT_SANCTION">
                <SelectParameters>
                    <asp:ControlParameter Name="ContractId" ControlID="ComboBox_Contract" PropertyName="Value" Type="Int32" DefaultValue="-1" />
                </SelectParameters>
            </asp:SqlDataSource>
            Акт проверки:
            <dx:ASPxComboBox ID="ComboBox_ActSanction" runat="server" DataSourceID="dsActs" ValueField="C_ACT_SANCTION" TextField="N_ACT_SANCTION"
                ValueType="System.Int32" AutoPostBack="true" Width="400px" OnSelectedIndexChanged="ComboBox_Act_SelectedIndexChanged" />
            <asp:SqlDataSource ID="dsObjects" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
                SelectCommand="SELECT O.C_OBJECT, O.CODE + N' ' + O.N_OBJECT AS N_OBJECT FROM D_ACT_SANCTION S JOIN D_ACT A ON A.C_ACT = S.C_ACT JOIN D_OBJECT_CONTRACT OC ON OC.C_CONTRACT = A.C_CONTRACT JOIN D_OBJECT O ON O.C_OBJECT = OC.C_OBJECT WHERE S.C_ACT_SANCTION = @ActSanctionId AND ',' + @Expression + ',' LIKE '%,' + CAST(O.UNIQUE_VALUE AS varchar(36)) + ',%' ORDER BY O.CODE">
                <SelectParameters>
                    <asp:SessionParameter Name="ActSanctionId" SessionField="Kurator-ActSanctionId" Type="Int32" DefaultValue="-1" />
                    <asp:SessionParameter Name="Expression" SessionField="KURATOR_EXPRESSION" Type="String" DefaultValue="-" />
                </SelectParameters>
            </asp:SqlDataSource>
            Объект:
            <dx:ASPxComboBox ID="ComboBox_Object" runat="server" DataSourceID="dsObjects" ValueField="C_OBJECT" TextField="N_OBJECT"
                ValueType="System.Int32" AutoPostBack="true" Width="400px" OnSelectedIndexChanged="ComboBox_Object_SelectedIndexChanged" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:SqlDataSource ID="dsSanctions" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
        SelectCommand="SELECT C_SANCTION, CODE + N' ' + N_SANCTION AS N_SANCTION, PENALTY FROM S_SANCTION ORDER BY CODE" />
    <asp:SqlDataSource ID="dsObjectElements" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
        SelectCommand="SELECT OE.C_OBJECT_ELEMENT, O.CODE + N' ' + E.N_ELEMENT + N' ' + ISNULL(OE.LOCATION, N'') AS N_OBJECT_ELEMENT FROM D_ACT_SANCTION S JOIN D_ACT A ON A.C_ACT = S.C_ACT JOIN D_OBJECT_CONTRACT OC ON OC.C_CONTRACT = A.C_CONTRACT JOIN D_OBJECT O ON O.C_OBJECT = OC.C_OBJECT JOIN D_OBJECT_ELEMENT OE ON OE.C_OBJECT = O.C_OBJECT JOIN S_ELEMENT E ON E.C_ELEMENT = OE.C_ELEMENT WHERE S.C_ACT_SANCTION = @ActSanctionId ORDER BY O.CODE, E.N_ELEMENT">
        <SelectParameters>
            <asp:SessionParameter Name="ActSanctionId" SessionField="Kurator-ActSanctionId" Type="Int32" DefaultValue="-1" />
        </SelectParameters>
    </asp:SqlDataSource>
    <asp:UpdatePanel ID="UpdatePanel_EditSanctions" runat="server">
        <ContentTemplate>
            <asp:SqlDataSource ID="DSActSanctionsDetail" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
                SelectCommand="SELECT D.C_DETAIL, D.C_ACT_SANCTION, D.C_OBJECT, O.CODE + N' ' + O.N_OBJECT AS NAME_OBJECT, D.C_SANCTION, SN.CODE + N' ' + SN.N_SANCTION AS N_SANCTION, SN.PENALTY, D.SANCTION_VALUE, CAST(SN.PENALTY * D.SANCTION_VALUE AS float) AS SANCTION_SUM, D.C_OBJECT_ELEMENT, ISNULL(E.N_ELEMENT + N' ' + ISNULL(OE.LOCATION, N''), D.SANCTION_COMMENTS) AS PLACE, D.SANCTION_COMMENTS FROM D_ACT_SANCTION_DETAIL D JOIN D_OBJECT O ON O.C_OBJECT = D.C_OBJECT JOIN S_SANCTION SN ON SN.C_SANCTION = D.C_SANCTION LEFT JOIN D_OBJECT_ELEMENT OE ON OE.C_OBJECT_ELEMENT = D.C_OBJECT_ELEMENT LEFT JOIN S_ELEMENT E ON E.C_ELEMENT = OE.C_ELEMENT WHERE D.C_ACT_SANCTION = @ActSanctionId ORDER BY O.CODE, D.C_DETAIL"
                InsertCommand="INSERT INTO D_ACT_SANCTION_DETAIL (C_ACT_SANCTION, C_OBJECT, C_SANCTION, SANCTION_VALUE, C_OBJECT_ELEMENT, SANCTION_COMMENTS, DATE_CREATE, DATE_UPDATE) VALUES (@C_ACT_SANCTION, @C_OBJECT, @C_SANCTION, @SANCTION_VALUE, @C_OBJECT_ELEMENT, @SANCTION_COMMENTS, GETDATE(), GETDATE())">
                <SelectParameters>
                    <asp:SessionParameter Name="ActSanctionId" SessionField="Kurator-ActSanctionId" Type="Int32" DefaultValue="-1" />
                </SelectParameters>
                <InsertParameters>
                    <asp:Parameter Name="C_ACT_SANCTION" Type="Int32" />
                    <asp:Parameter Name="C_OBJECT" Type="Int32" />
                    <asp:Parameter Name="C_SANCTION" Type="Int32" />
                    <asp:Parameter Name="SANCTION_VALUE" Type="Double" />
                    <asp:Parameter Name="C_OBJECT_ELEMENT" Type="Int32" />
                    <asp:Parameter Name="SANCTION_COMMENTS" Type="String" />
                </InsertParameters>
            </asp:SqlDataSource>
            <uc:PageSizer ID="PageSizer1" runat="server" />
            <dx:ASPxGridView ID="gridView" runat="server" ClientInstanceName="gridView" DataSourceID="DSActSanctionsDetail" KeyFieldName="C_DETAIL" AutoGenerateColumns="False"
                OnRowValidating="gridView_RowValidating" OnRowInserting="gridView_RowInserting">
                <Settings ShowGroupPanel="true" />
                <Columns>
                    <dx:GridViewDataTextColumn FieldName="NAME_OBJECT" Caption="Объект содержания" />
                    <dx:GridViewDataTextColumn FieldName="N_SANCTION" Caption="Санкция" />
                    <dx:GridViewDataTextColumn FieldName="PLACE" Caption="Местоположение" />
                    <dx:GridViewDataTextColumn FieldName="SANCTION_VALUE" Caption="Объём" />
                    <dx:GridViewDataTextColumn FieldName="PENALTY" Caption="Штраф, руб." />
                    <dx:GridViewDataTextColumn FieldName="SANCTION_SUM" Caption="Сумма, руб." />
                </Columns>
                <Templates>
                    <EditForm>
                        Объект содержания:
                        <dx:ASPxComboBox ID="ComboBox_SelectObject" runat="server" DataSourceID="dsObjects" ValueField="C_OBJECT" TextField="N_OBJECT" ValueType="System.Int32" />
                        Выбор штрафной санкции:
                        <dx:ASPxComboBox ID="ComboBox_SelectSanction" runat="server" DataSourceID="dsSanctions" ValueField="C_SANCTION" TextField="N_SANCTION" ValueType="System.Int32"
                            AutoPostBack="true" OnSelectedIndexChanged="ComboBox_SelectSanction_SelectedIndexChanged" />
                        <dx:ASPxRoundPanel ID="Panel_SelectSanctionValue" runat="server" HeaderText="Нарушение">
                            <PanelCollection>
                                <dx:PanelContent runat="server">
                                    Объём санкций:
                                    <dx:ASPxSpinEdit ID="SpinEdit_SanctionValue" runat="server" Number="1" MinValue="0" AutoPostBack="true" OnNumberChanged="SpinEdit_SanctionValue_NumberChanged" />
                                    Сумма: <dx:ASPxLabel ID="Label_SanctionSum2" runat="server" Text="0 руб." /><br />
                                    Элементы объекта:
                                    <dx:ASPxComboBox ID="ComboBox_SelectObjectElement" runat="server" DataSourceID="dsObjectElements" ValueField="C_OBJECT_ELEMENT" TextField="N_OBJECT_ELEMENT" ValueType="System.Int32" />
                                    Произвольное местоположение:
                                    <dx:ASPxTextBox ID="TextBox_SelectLocation" runat="server" Width="300px" />
                                </dx:PanelContent>
                            </PanelCollection>
                        </dx:ASPxRoundPanel>
                        <dx:ASPxGridViewTemplateReplacement ID="UpdateButton" runat="server" ReplacementType="EditFormUpdateButton" />
                        <dx:ASPxGridViewTemplateReplacement ID="CancelButton" runat="server" ReplacementType="EditFormCancelButton" />
                    </EditForm>
                </Templates>
            </dx:ASPxGridView>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
