<%@ Page Title="Цикличность работ" Language="C#" MasterPageFile="~/SiteOper.Master" AutoEventWireup="true" CodeBehind="SpravCicle.aspx.cs" Inherits="ArmSADIS.ModuleOper.Sprav.SpravCicle" %>
<%-- DSWorks and DSCiclic are a SqlDataSource and an ObjectDataSource, as the page class declares them (the grid shows Ciclic objects of GetCiclics);
     the class's DSWorks_Selected / DSCiclic_Selected take EntityDataSourceSelectedEventArgs, so no event of these controls can name them. --%>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxRoundPanel ID="Panel_Info" runat="server" HeaderText="Цикличность работ">
        <PanelCollection>
            <dx:PanelContent runat="server">
                <dx:ASPxLabel ID="Label_ExportToXLS" runat="server" Text="Год для экспорта:" />
                <dx:ASPxComboBox ID="ComboBox_ExportMode" runat="server" OnSelectedIndexChanged="ComboBox_ExportMode_SelectedIndexChanged" />
                <dx:ASPxButton ID="Button_ExportToXLS" runat="server" Text="Экспорт в Excel" OnClick="Button_ExportToXLS_Click" />
                <dx:ASPxLabel ID="Label_InfoProcess" runat="server" />
                <dx:ASPxLabel ID="Label_InfoActual2" runat="server" />
                <dx:ASPxLabel ID="Label_InfoTypeObject1" runat="server" />
                <dx:ASPxLabel ID="Label_InfoTypeObject2" runat="server" />
                <dx:ASPxLabel ID="Label_InfoPriceLevel1" runat="server" />
                <dx:ASPxLabel ID="Label_InfoPriceLevel2" runat="server" />
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxRoundPanel>
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel" runat="server">
        <ContentTemplate>
            <dx:ASPxRoundPanel ID="Panel_CopyRow" runat="server" HeaderText="Копирование строки">
                <PanelCollection>
                    <dx:PanelContent runat="server">
                        <dx:ASPxLabel ID="ASPxLabel1" runat="server" Text="Скопировать значения выбранной строки в:" />
                        <dx:ASPxButton ID="ButtonCopyUp" runat="server" Text="строку выше" OnClick="ButtonCopyUp_Click" />
                        <dx:ASPxButton ID="ButtonCopyDown" runat="server" Text="строку ниже" OnClick="ButtonCopyDown_Click" />
                        <dx:ASPxButton ID="ButtonCopyUpAll" runat="server" Text="все строки выше" OnClick="ButtonCopyUpAll_Click" />
                        <dx:ASPxButton ID="ButtonCopyDownAll" runat="server" Text="все строки ниже" OnClick="ButtonCopyDownAll_Click" />
                        <dx:ASPxButton ID="Button_CopyRow" runat="server" Text="Копировать строку" OnClick="Button_CopyRow_Click" />
                        <dx:ASPxButton ID="Button_PasteRow" runat="server" Text="Вставить в строку" OnClick="Button_PasteRow_Click" />
                    </dx:PanelContent>
                </PanelCollection>
            </dx:ASPxRoundPanel>
            <dx:ASPxRoundPanel ID="Panel_CopyTable" runat="server" HeaderText="Копирование таблицы">
                <PanelCollection>
                    <dx:PanelContent runat="server">
                        <dx:ASPxButton ID="ButtonCopyYearPrior" runat="server" Text="В предыдущий год" OnClick="ButtonCopyYearPrior_Click" />
                        <dx:ASPxButton ID="ButtonCopyYearNext" runat="server" Text="В следующий год" OnClick="ButtonCopyYearNext_Click" />
                    </dx:PanelContent>
                </PanelCollection>
            </dx:ASPxRoundPanel>
            <asp:SqlDataSource ID="DSWorkGroups" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT C_WORK_GROUP, N_WORK_GROUP FROM S_WORK_GROUP ORDER BY N_WORK_GROUP" />
            Группа работ: <dx:ASPxComboBox ID="ComboBox_Group" runat="server" DataSourceID="DSWorkGroups" ValueField="C_WORK_GROUP" TextField="N_WORK_GROUP" ValueType="System.Int32"
                AutoPostBack="true" OnSelectedIndexChanged="ComboBox_Group_SelectedIndexChanged" />
            <asp:SqlDataSource ID="DSWorks" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT W.C_WORK, W.N_WORK, D.C_WORK_GROUP FROM S_WORK_DETAIL D JOIN S_WORK W ON W.C_WORK = D.C_WORK WHERE D.C_WORK_GROUP = @C_WORK_GROUP ORDER BY W.N_WORK">
                <SelectParameters><asp:ControlParameter Name="C_WORK_GROUP" ControlID="ComboBox_Group" PropertyName="Value" Type="Int32" DefaultValue="-1" /></SelectParameters>
            </asp:SqlDataSource>
            Работа: <dx:ASPxComboBox ID="ComboBox_Works" runat="server" DataSourceID="DSWorks" ValueField="C_WORK" TextField="N_WORK" ValueType="System.Int32"
                AutoPostBack="true" OnSelectedIndexChanged="ComboBox_Works_SelectedIndexChanged" />
            <asp:ObjectDataSource ID="DSCiclic" runat="server" TypeName="ArmSADIS.ModuleOper.Sprav.SpravCicle" DataObjectTypeName="ArmSADIS.ModuleOper.Sprav.Ciclic"
                SelectMethod="GetCiclics" UpdateMethod="UpdateCiclic" />
            <dx:ASPxLabel ID="Label_Year" runat="server" Text="Год:" />
            <dx:ASPxSpinEdit ID="SpinEdit_Year" runat="server" NumberType="Integer" AutoPostBack="true" OnValueChanged="SpinEdit_Year_ValueChanged" />
            <br />
            <dx:ASPxLabel ID="Label_Month1" runat="server" Text="Январь" /> <dx:ASPxSpinEdit ID="SpinEdit_Month_1" runat="server" Number="0" />
            <dx:ASPxLabel ID="Label_Month2" runat="server" Text="Февраль" /> <dx:ASPxSpinEdit ID="SpinEdit_Month_2" runat="server" Number="0" />
            <dx:ASPxLabel ID="Label_Month3" runat="server" Text="Март" /> <dx:ASPxSpinEdit ID="SpinEdit_Month_3" runat="server" Number="0" />
            <dx:ASPxLabel ID="Label_Month4" runat="server" Text="Апрель" /> <dx:ASPxSpinEdit ID="SpinEdit_Month_4" runat="server" Number="0" />
            <dx:ASPxLabel ID="Label_Month5" runat="server" Text="Май" /> <dx:ASPxSpinEdit ID="SpinEdit_Month_5" runat="server" Number="0" />
            <dx:ASPxLabel ID="Label_Month6" runat="server" Text="Июнь" /> <dx:ASPxSpinEdit ID="SpinEdit_Month_6" runat="server" Number="0" />
            <dx:ASPxLabel ID="Label_Month7" runat="server" Text="Июль" /> <dx:ASPxSpinEdit ID="SpinEdit_Month_7" runat="server" Number="0" />
            <dx:ASPxLabel ID="Label_Month8" runat="server" Text="Август" /> <dx:ASPxSpinEdit ID="SpinEdit_Month_8" runat="server" Number="0" />
            <dx:ASPxLabel ID="Label_Month9" runat="server" Text="Сентябрь" /> <dx:ASPxSpinEdit ID="SpinEdit_Month_9" runat="server" Number="0" />
            <dx:ASPxLabel ID="Label_Month10" runat="server" Text="Октябрь" /> <dx:ASPxSpinEdit ID="SpinEdit_Month_10" runat="server" Number="0" />
            <dx:ASPxLabel ID="Label_Month11" runat="server" Text="Ноябрь" /> <dx:ASPxSpinEdit ID="SpinEdit_Month_11" runat="server" Number="0" />
            <dx:ASPxLabel ID="Label_Month12" runat="server" Text="Декабрь" /> <dx:ASPxSpinEdit ID="SpinEdit_Month_12" runat="server" Number="0" />
            <dx:ASPxGridView ID="gridCiclic" runat="server" DataSourceID="DSCiclic" KeyFieldName="CiclicId" AutoGenerateColumns="False" OnDataBound="gridCiclic_DataBound">
                <Columns>
                    <dx:GridViewCommandColumn>
                        <EditButton Visible="true" Text="Изменить" />
                    </dx:GridViewCommandColumn>
                    <dx:GridViewDataTextColumn FieldName="CiclicId" Visible="false" ReadOnly="true" />
                    <dx:GridViewDataTextColumn FieldName="ClimatZone" Caption="Климатическая зона" ReadOnly="true" />
                    <dx:GridViewDataTextColumn FieldName="Category" Caption="Категория" ReadOnly="true" />
                    <dx:GridViewDataTextColumn FieldName="CoefValueWork" Caption="Коэффициент" />
                    <dx:GridViewDataTextColumn Name="Month_1" FieldName="Month_1" Caption="Янв" />
                    <dx:GridViewDataTextColumn Name="Month_2" FieldName="Month_2" Caption="Фев" />
                    <dx:GridViewDataTextColumn Name="Month_3" FieldName="Month_3" Caption="Мар" />
                    <dx:GridViewDataTextColumn Name="Month_4" FieldName="Month_4" Caption="Апр" />
                    <dx:GridViewDataTextColumn Name="Month_5" FieldName="Month_5" Caption="Май" />
                    <dx:GridViewDataTextColumn Name="Month_6" FieldName="Month_6" Caption="Июн" />
                    <dx:GridViewDataTextColumn Name="Month_7" FieldName="Month_7" Caption="Июл" />
                    <dx:GridViewDataTextColumn Name="Month_8" FieldName="Month_8" Caption="Авг" />
                    <dx:GridViewDataTextColumn Name="Month_9" FieldName="Month_9" Caption="Сен" />
                    <dx:GridViewDataTextColumn Name="Month_10" FieldName="Month_10" Caption="Окт" />
                    <dx:GridViewDataTextColumn Name="Month_11" FieldName="Month_11" Caption="Ноя" />
                    <dx:GridViewDataTextColumn Name="Month_12" FieldName="Month_12" Caption="Дек" />
                    <dx:GridViewDataTextColumn FieldName="MonthSum" Caption="Сумма" ReadOnly="true" />
                </Columns>
                <SettingsBehavior AllowFocusedRow="true" />
                <SettingsPager Mode="ShowAllRecords" />
            </dx:ASPxGridView>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress3" runat="server" AssociatedUpdatePanelID="UpdatePanel">
        <ProgressTemplate>Загрузка...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
