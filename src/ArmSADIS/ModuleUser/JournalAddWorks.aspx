<%@ Page Title="Добавление работ в журнал" Language="C#" MasterPageFile="~/UserJournalMasterPage.Master" AutoEventWireup="true" CodeBehind="JournalAddWorks.aspx.cs" Inherits="ArmSADIS.ModuleUser.JournalAddWorks" %>
<%@ Register Src="~/UserControls/PageSizer.ascx" TagPrefix="uc" TagName="PageSizer" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:SqlDataSource ID="DSWorksByDate" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
        SelectCommand="SELECT DISTINCT CAST(W.C_WORK AS nvarchar(20)) + N'_' + CAST(E.C_ELEMENT AS nvarchar(20)) AS ID, W.C_WORK, W.N_WORK, E.C_ELEMENT, E.N_ELEMENT, U.N_UNIT FROM D_OBJECT_CONTRACT OC JOIN D_OBJECT_ELEMENT OE ON OE.C_OBJECT = OC.C_OBJECT JOIN S_ELEMENT E ON E.C_ELEMENT = OE.C_ELEMENT JOIN D_WORK_ELEMENT WE ON WE.C_ELEMENT = E.C_ELEMENT JOIN S_WORK_DETAIL WD ON WD.C_WORK_GROUP = WE.C_WORK_GROUP JOIN S_WORK W ON W.C_WORK = WD.C_WORK JOIN S_UNIT U ON U.C_UNIT = W.C_UNIT WHERE OC.C_CONTRACT = @ContractId ORDER BY E.N_ELEMENT, W.N_WORK">
        <SelectParameters>
            <asp:SessionParameter Name="ContractId" SessionField="CONTRACT_ID" Type="Int32" DefaultValue="-1" />
        </SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="DSObjectsByContract" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
        SelectCommand="SELECT DISTINCT O.C_OBJECT, O.CODE, O.N_OBJECT, R.N_ROAD FROM D_OBJECT_CONTRACT OC JOIN D_OBJECT O ON O.C_OBJECT = OC.C_OBJECT JOIN D_ROAD R ON R.C_ROAD = O.C_ROAD JOIN D_OBJECT_ELEMENT OE ON OE.C_OBJECT = O.C_OBJECT WHERE OC.C_CONTRACT = @ContractId AND OE.C_ELEMENT = @ElementId ORDER BY O.CODE">
        <SelectParameters>
            <asp:SessionParameter Name="ContractId" SessionField="CONTRACT_ID" Type="Int32" DefaultValue="-1" />
            <asp:SessionParameter Name="ElementId" SessionField="JournalAddWorks-ElementId" Type="Int32" DefaultValue="-1" />
        </SelectParameters>
    </asp:SqlDataSource>
    <asp:EntityDataSource ID="DSMakers" runat="server" ConnectionString="name=ArmActiveEntities" DefaultContainerName="ArmActiveEntities"
        EntitySetName="D_MAKER" Where="it.C_CONTRACTOR = @ContractorId AND it.IS_ACTIVE = 1" OrderBy="it.DISPLAY_NAME">
        <WhereParameters>
            <asp:SessionParameter Name="ContractorId" SessionField="JournalAddWorks-ContractorId" Type="Int32" />
        </WhereParameters>
    </asp:EntityDataSource>
    <asp:UpdateProgress ID="UpdateProgress2" runat="server">
        <ProgressTemplate>Загрузка...</ProgressTemplate>
    </asp:UpdateProgress>
    <asp:Table ID="tableDateAndMaker" runat="server">
        <asp:TableRow>
            <asp:TableCell><dx:ASPxLabel ID="Label_DateWork" runat="server" Text="Дата производства работ:" /></asp:TableCell>
            <asp:TableCell><dx:ASPxDateEdit ID="DateEdit_DateWork" runat="server" /></asp:TableCell>
            <asp:TableCell><dx:ASPxImage ID="Image_DateWork" runat="server" AlternateText="" /><dx:ASPxLabel ID="ASPxLabel1" runat="server" Text="Работы записываются на эту дату" /></asp:TableCell>
        </asp:TableRow>
        <asp:TableRow>
            <asp:TableCell><dx:ASPxLabel ID="Label_Maker" runat="server" Text="Производитель работ:" /></asp:TableCell>
            <asp:TableCell><dx:ASPxComboBox ID="ComboBox_Maker" runat="server" DataSourceID="DSMakers" ValueField="C_MAKER" TextField="DISPLAY_NAME" ValueType="System.Int32"
                AutoPostBack="true" OnValueChanged="ComboBox_Maker_ValueChanged" /></asp:TableCell>
            <asp:TableCell><dx:ASPxImage ID="Image_Maker" runat="server" AlternateText="" /><dx:ASPxLabel ID="Label_InfoMaker" runat="server" Text="Бригада или подразделение, выполнившее работы" /></asp:TableCell>
        </asp:TableRow>
    </asp:Table>
    <dx:ASPxLabel ID="errorText" runat="server" ForeColor="Red" />
    <dx:ASPxPageControl ID="PageControl_WorksObjects" runat="server" ActiveTabIndex="0">
        <TabPages>
            <dx:TabPage Name="tabWorks" Text="1. Работа">
                <ContentCollection>
                    <dx:ContentControl ID="ContentControl1" runat="server">
                        <asp:UpdatePanel ID="updateWorks" runat="server">
                            <ContentTemplate>
                                <dx:ASPxGridView ID="gridWorks" runat="server" DataSourceID="DSWorksByDate" KeyFieldName="ID" AutoGenerateColumns="False">
                                    <SettingsBehavior AllowSelectSingleRowOnly="true" />
                                    <Columns>
                                        <dx:GridViewCommandColumn ShowSelectCheckbox="true" Caption="Выбор" />
                                        <dx:GridViewDataTextColumn FieldName="N_ELEMENT" Caption="Сооружение" />
                                        <dx:GridViewDataTextColumn FieldName="N_WORK" Caption="Работа" />
                                        <dx:GridViewDataTextColumn FieldName="N_UNIT" Caption="Ед. изм." />
                                    </Columns>
                                </dx:ASPxGridView>
                                <uc:PageSizer ID="PageSizer1" runat="server" />
                            </ContentTemplate>
                        </asp:UpdatePanel>
                    </dx:ContentControl>
                </ContentCollection>
            </dx:TabPage>
            <dx:TabPage Name="tabObjects" Text="2. Объекты">
                <ContentCollection>
                    <dx:ContentControl ID="ContentControl2" runat="server">
                        <asp:UpdatePanel ID="updateObjects" runat="server">
                            <ContentTemplate>
                                <dx:ASPxGridView ID="gridObjects" runat="server" DataSourceID="DSObjectsByContract" KeyFieldName="C_OBJECT" AutoGenerateColumns="False">
                                    <SettingsBehavior AllowMultiSelection="true" />
                                    <Columns>
                                        <dx:GridViewCommandColumn ShowSelectCheckbox="true" Caption="Выбор" />
                                        <dx:GridViewDataTextColumn FieldName="CODE" Caption="Код" />
                                        <dx:GridViewDataTextColumn FieldName="N_OBJECT" Caption="Объект" />
                                        <dx:GridViewDataTextColumn FieldName="N_ROAD" Caption="Дорога" />
                                    </Columns>
                                </dx:ASPxGridView>
                                <uc:PageSizer ID="PageSizer2" runat="server" />
                            </ContentTemplate>
                        </asp:UpdatePanel>
                    </dx:ContentControl>
                </ContentCollection>
            </dx:TabPage>
            <dx:TabPage Name="tabWorkObjects" Text="3. Элементы объектов">
                <ContentCollection>
                    <dx:ContentControl ID="ContentControl3" runat="server">
                        <asp:UpdatePanel ID="updateWorkObjects" runat="server">
                            <ContentTemplate>
                                <dx:ASPxGridView ID="gridWorkObjects" runat="server" KeyFieldName="C_OBJECT_ELEMENT" AutoGenerateColumns="False"
                                    OnPageIndexChanged="gridWorkObjects_PageIndexChanged">
                                    <SettingsBehavior AllowMultiSelection="true" />
                                    <Columns>
                                        <dx:GridViewCommandColumn ShowSelectCheckbox="true" Caption="Выбор" />
                                        <dx:GridViewDataTextColumn FieldName="OBJECT_CODE" Caption="Код" />
                                        <dx:GridViewDataTextColumn FieldName="NAME_OBJECT" Caption="Объект" />
                                        <dx:GridViewDataTextColumn FieldName="LOCATION" Caption="Расположение" />
                                        <dx:GridViewDataTextColumn FieldName="WORK_NAME" Caption="Работа" />
                                        <dx:GridViewDataTextColumn Name="colValue" FieldName="WORK_VALUE" Caption="Объем">
                                            <DataItemTemplate><dx:ASPxTextBox ID="tbValue" runat="server" Text='<%# Eval("WORK_VALUE") %>' Width="80px" /></DataItemTemplate>
                                        </dx:GridViewDataTextColumn>
                                        <dx:GridViewDataTextColumn FieldName="N_UNIT" Caption="Ед. изм." />
                                        <dx:GridViewDataTextColumn Name="colBegKm" FieldName="BEGKM" Caption="Адрес с, км">
                                            <DataItemTemplate><dx:ASPxSpinEdit ID="seBegKm" runat="server" Value='<%# Eval("BEGKM") is DBNull ? null : (object)Convert.ToDecimal(Eval("BEGKM")) %>' Width="80px" /></DataItemTemplate>
                                        </dx:GridViewDataTextColumn>
                                        <dx:GridViewDataTextColumn Name="colEndKm" FieldName="ENDKM" Caption="Адрес по, км">
                                            <DataItemTemplate><dx:ASPxSpinEdit ID="seEndKm" runat="server" Value='<%# Eval("ENDKM") is DBNull ? null : (object)Convert.ToDecimal(Eval("ENDKM")) %>' Width="80px" /></DataItemTemplate>
                                        </dx:GridViewDataTextColumn>
                                        <dx:GridViewDataTextColumn FieldName="MESSAGES" Caption="Проверка АИС ЦУП" />
                                    </Columns>
                                </dx:ASPxGridView>
                                <uc:PageSizer ID="PageSizer3" runat="server" />
                            </ContentTemplate>
                        </asp:UpdatePanel>
                    </dx:ContentControl>
                </ContentCollection>
            </dx:TabPage>
            <dx:TabPage Name="tavValidationErrors" Text="Ошибки проверки">
                <ContentCollection>
                    <dx:ContentControl ID="ContentControl4" runat="server">
                        <asp:UpdatePanel ID="validationErrorsUP" runat="server">
                            <ContentTemplate>
                                <dx:ASPxGridView ID="gridValidationErrors" runat="server" AutoGenerateColumns="True" />
                            </ContentTemplate>
                        </asp:UpdatePanel>
                    </dx:ContentControl>
                </ContentCollection>
            </dx:TabPage>
        </TabPages>
    </dx:ASPxPageControl>
    <dx:ASPxButton ID="Button_Prev" runat="server" Text="Назад" Visible="false" OnClick="Button_Prev_Click" />
    <dx:ASPxButton ID="Button_Next" runat="server" Text="Далее" OnClick="Button_Next_Click" />
    <asp:ImageButton ID="Button_Add" runat="server" AlternateText="Добавить в журнал" Visible="false" OnClick="Button_Add_Click" />
</asp:Content>
