<%@ Page Title="Дополнительные соглашения" Language="C#" MasterPageFile="~/SiteOper.Master" AutoEventWireup="true" CodeBehind="DopContract.aspx.cs" Inherits="ArmWeb.ModuleOper.PodrContr.DopContract" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="upDopContract" runat="server">
        <ContentTemplate>
            <asp:PlaceHolder ID="phTallaza1" runat="server" />
            <asp:SqlDataSource ID="DSContractors" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT C_CONTRACTOR, N_CONTRACTOR FROM D_CONTRACTOR ORDER BY N_CONTRACTOR" />
            <asp:SqlDataSource ID="DSDopContract" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT D.C_DOP_CONTRACT, D.N_DOP_CONTRACT, D.NUMBER, D.DATE_BEGIN, D.C_MONTH_BEGIN, D.C_MONTH_END, D.C_CONTRACT, C.N_CONTRACT FROM D_DOP_CONTRACT D LEFT JOIN D_CONTRACT C ON C.C_CONTRACT = D.C_CONTRACT ORDER BY D.DATE_BEGIN, D.C_DOP_CONTRACT"
                InsertCommand="INSERT INTO D_DOP_CONTRACT (N_DOP_CONTRACT, NUMBER, DATE_BEGIN, C_MONTH_BEGIN, C_MONTH_END, C_CONTRACT) VALUES (@N_DOP_CONTRACT, @NUMBER, @DATE_BEGIN, @C_MONTH_BEGIN, @C_MONTH_END, @C_CONTRACT)"
                UpdateCommand="UPDATE D_DOP_CONTRACT SET N_DOP_CONTRACT = @N_DOP_CONTRACT, NUMBER = @NUMBER WHERE C_DOP_CONTRACT = @C_DOP_CONTRACT"
                DeleteCommand="DELETE FROM D_DOP_CONTRACT_ADD WHERE C_DOP_CONTRACT = @C_DOP_CONTRACT; DELETE FROM D_DOP_CONTRACT_DEL WHERE C_DOP_CONTRACT = @C_DOP_CONTRACT; DELETE FROM D_DOP_CONTRACT_CHANGE WHERE C_DOP_CONTRACT = @C_DOP_CONTRACT; DELETE FROM D_DOP_CONTRACT WHERE C_DOP_CONTRACT = @C_DOP_CONTRACT">
                <InsertParameters>
                    <asp:Parameter Name="N_DOP_CONTRACT" Type="String" /><asp:Parameter Name="NUMBER" Type="String" /><asp:Parameter Name="DATE_BEGIN" Type="DateTime" />
                    <asp:Parameter Name="C_MONTH_BEGIN" Type="Int32" /><asp:Parameter Name="C_MONTH_END" Type="Int32" /><asp:Parameter Name="C_CONTRACT" Type="Int32" />
                </InsertParameters>
                <UpdateParameters>
                    <asp:Parameter Name="N_DOP_CONTRACT" Type="String" /><asp:Parameter Name="NUMBER" Type="String" /><asp:Parameter Name="C_DOP_CONTRACT" Type="Int32" />
                </UpdateParameters>
                <DeleteParameters><asp:Parameter Name="C_DOP_CONTRACT" Type="Int32" /></DeleteParameters>
            </asp:SqlDataSource>
            <asp:SqlDataSource ID="DSMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT C_MONTH, N_MONTH + N' ' + CAST(YEAR AS varchar(4)) AS N_MONTH FROM D_MONTH ORDER BY C_MONTH" />
            <asp:SqlDataSource ID="DSContract" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT C_CONTRACT, N_CONTRACT FROM D_CONTRACT ORDER BY N_CONTRACT" />
            <dx:ASPxGridView ID="gvDopContract" runat="server" DataSourceID="DSDopContract" KeyFieldName="C_DOP_CONTRACT" AutoGenerateColumns="False" Caption="Дополнительные соглашения"
                OnRowInserting="gvDopContract_RowInserting" OnRowValidating="gvDopContract_RowValidating" OnCellEditorInitialize="gvDopContract_CellEditorInitialize"
                OnCustomCallback="gvDopContract_CustomCallback" OnFocusedRowChanged="gvDopContract_FocusedRowChanged">
                <Columns>
                    <dx:GridViewCommandColumn VisibleIndex="0">
                        <EditButton Visible="true" Text="Изменить" />
                        <NewButton Visible="true" Text="Добавить" />
                        <CustomButtons>
                            <dx:GridViewCommandColumnCustomButton ID="gvDopContractDeleteButton" Text="Удалить" />
                        </CustomButtons>
                    </dx:GridViewCommandColumn>
                    <dx:GridViewDataTextColumn FieldName="NUMBER" Caption="Номер" VisibleIndex="1" />
                    <dx:GridViewDataTextColumn FieldName="N_DOP_CONTRACT" Caption="Наименование" VisibleIndex="2" />
                    <dx:GridViewDataDateColumn FieldName="DATE_BEGIN" Caption="Дата" VisibleIndex="3" ReadOnly="true" />
                    <dx:GridViewDataComboBoxColumn FieldName="C_CONTRACT" Caption="Контракт (блок)" VisibleIndex="4">
                        <PropertiesComboBox DataSourceID="DSContract" ValueField="C_CONTRACT" TextField="N_CONTRACT" ValueType="System.Int32" />
                    </dx:GridViewDataComboBoxColumn>
                    <dx:GridViewDataComboBoxColumn FieldName="C_MONTH_BEGIN" Caption="Месяц начала" VisibleIndex="5">
                        <PropertiesComboBox DataSourceID="DSMonth" ValueField="C_MONTH" TextField="N_MONTH" ValueType="System.Int32" />
                    </dx:GridViewDataComboBoxColumn>
                    <dx:GridViewDataComboBoxColumn FieldName="C_MONTH_END" Caption="Месяц окончания" VisibleIndex="6">
                        <PropertiesComboBox DataSourceID="DSMonth" ValueField="C_MONTH" TextField="N_MONTH" ValueType="System.Int32" />
                    </dx:GridViewDataComboBoxColumn>
                    <dx:GridViewDataTextColumn FieldName="N_CONTRACT" Visible="false" />
                </Columns>
                <SettingsBehavior AllowFocusedRow="true" ProcessFocusedRowChangedOnServer="true" />
            </dx:ASPxGridView>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdatePanel ID="upDopContractDetail" runat="server">
        <ContentTemplate>
            <dx:ASPxLabel ID="Label_DopContractName" runat="server" Visible="false" />
            <dx:ASPxPageControl ID="PageControl_DetailDopContract" runat="server" Visible="false">
                <TabPages>
                    <dx:TabPage Text="Добавляемые объекты">
                        <ContentCollection>
                            <dx:ContentControl ID="ContentControl_AddingObjects" runat="server">
                                <asp:PlaceHolder ID="phTallazaAdd" runat="server" />
                                <asp:SqlDataSource ID="DSAddingObjects" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                                    SelectCommand="SELECT A.C_DOP_CONTRACT_ADD, A.C_OBJECT, O.CODE, O.N_OBJECT, A.C_CONTRACTOR, P.N_CONTRACTOR FROM D_DOP_CONTRACT_ADD A JOIN D_OBJECT O ON O.C_OBJECT = A.C_OBJECT LEFT JOIN D_CONTRACTOR P ON P.C_CONTRACTOR = A.C_CONTRACTOR WHERE A.C_DOP_CONTRACT = @C_DOP_CONTRACT ORDER BY O.CODE"
                                    InsertCommand="INSERT INTO D_DOP_CONTRACT_ADD (C_DOP_CONTRACT, C_OBJECT, C_CONTRACTOR) VALUES (@C_DOP_CONTRACT, @C_OBJECT, @C_CONTRACTOR)"
                                    DeleteCommand="DELETE FROM D_DOP_CONTRACT_ADD WHERE C_DOP_CONTRACT_ADD = @C_DOP_CONTRACT_ADD">
                                    <SelectParameters><asp:SessionParameter Name="C_DOP_CONTRACT" SessionField="SESSION_DOP_CONTRACT_ID" Type="Int32" DefaultValue="-1" /></SelectParameters>
                                    <InsertParameters><asp:Parameter Name="C_DOP_CONTRACT" Type="Int32" /><asp:Parameter Name="C_OBJECT" Type="Int32" /><asp:Parameter Name="C_CONTRACTOR" Type="Int32" /></InsertParameters>
                                    <DeleteParameters><asp:Parameter Name="C_DOP_CONTRACT_ADD" Type="Int32" /></DeleteParameters>
                                </asp:SqlDataSource>
                                <dx:ASPxGridView ID="gvAddingObjects" runat="server" DataSourceID="DSAddingObjects" KeyFieldName="C_DOP_CONTRACT_ADD" AutoGenerateColumns="False"
                                    OnRowInserting="gvAddingObjects_RowInserting" OnRowValidating="gvAddingObjects_RowValidating" OnRowDeleting="gvAddingObjects_RowDeleting"
                                    OnHtmlEditFormCreated="gvAddingObjects_HtmlEditFormCreated" OnFocusedRowChanged="gvAddingObjects_FocusedRowChanged" OnDataBinding="gvAddingObjects_DataBinding">
                                    <Columns>
                                        <dx:GridViewCommandColumn>
                                            <NewButton Visible="true" Text="Добавить" />
                                            <DeleteButton Visible="true" Text="Удалить" />
                                        </dx:GridViewCommandColumn>
                                        <dx:GridViewDataTextColumn FieldName="CODE" Caption="Шифр" />
                                        <dx:GridViewDataTextColumn FieldName="N_OBJECT" Caption="Объект содержания" />
                                        <dx:GridViewDataTextColumn FieldName="N_CONTRACTOR" Caption="Подрядчик" />
                                    </Columns>
                                    <Templates>
                                        <EditForm>
                                            <asp:SqlDataSource ID="dsAddRegions" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                                                SelectCommand="SELECT C_REGION, N_REGION FROM S_REGION ORDER BY N_REGION" />
                                            <asp:SqlDataSource ID="dsAddObjects" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                                                SelectCommand="SELECT O.C_OBJECT, O.N_OBJECT FROM D_OBJECT O WHERE O.C_REGION = @C_REGION AND NOT EXISTS (SELECT 1 FROM D_OBJECT_CONTRACT OC WHERE OC.C_OBJECT = O.C_OBJECT) AND NOT EXISTS (SELECT 1 FROM D_DOP_CONTRACT_ADD A WHERE A.C_OBJECT = O.C_OBJECT) ORDER BY O.N_OBJECT">
                                                <SelectParameters><asp:SessionParameter Name="C_REGION" SessionField="SESSION_ADD_REGION_ID" Type="Int32" DefaultValue="-1" /></SelectParameters>
                                            </asp:SqlDataSource>
                                            Район: <dx:ASPxComboBox ID="ComboBox_AddRegion" runat="server" DataSourceID="dsAddRegions" ValueField="C_REGION" TextField="N_REGION" ValueType="System.Int32"
                                                AutoPostBack="true" OnSelectedIndexChanged="ComboBox_AddRegion_SelectedIndexChanged" />
                                            Объект содержания: <dx:ASPxComboBox ID="ComboBox_AddObject" runat="server" DataSourceID="dsAddObjects" ValueField="C_OBJECT" TextField="N_OBJECT" ValueType="System.Int32"
                                                AutoPostBack="true" OnSelectedIndexChanged="ComboBox_AddObject_SelectedIndexChanged" />
                                            Подрядчик: <dx:ASPxComboBox ID="ComboBox_AddContractor" runat="server" DataSourceID="DSContractors" ValueField="C_CONTRACTOR" TextField="N_CONTRACTOR" ValueType="System.Int32"
                                                AutoPostBack="true" OnSelectedIndexChanged="ComboBox_AddContractor_SelectedIndexChanged" />
                                            <a href="javascript:void(0)" onclick="<%# Container.UpdateAction %>">Сохранить</a>
                                            <a href="javascript:void(0)" onclick="<%# Container.CancelAction %>">Отмена</a>
                                        </EditForm>
                                    </Templates>
                                    <SettingsBehavior AllowFocusedRow="true" />
                                </dx:ASPxGridView>
                            </dx:ContentControl>
                        </ContentCollection>
                    </dx:TabPage>
                    <dx:TabPage Text="Исключаемые объекты">
                        <ContentCollection>
                            <dx:ContentControl ID="ContentControl_DeletingObjects" runat="server">
                                <asp:PlaceHolder ID="phTallazaDel" runat="server" />
                                <asp:SqlDataSource ID="DSDeletingObjects" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                                    SelectCommand="SELECT X.C_DOP_CONTRACT_DEL, X.C_OBJECT, O.CODE, O.N_OBJECT, X.C_CONTRACTOR, P.N_CONTRACTOR FROM D_DOP_CONTRACT_DEL X JOIN D_OBJECT O ON O.C_OBJECT = X.C_OBJECT LEFT JOIN D_CONTRACTOR P ON P.C_CONTRACTOR = X.C_CONTRACTOR WHERE X.C_DOP_CONTRACT = @C_DOP_CONTRACT ORDER BY O.CODE"
                                    InsertCommand="INSERT INTO D_DOP_CONTRACT_DEL (C_DOP_CONTRACT, C_OBJECT, C_CONTRACTOR) VALUES (@C_DOP_CONTRACT, @C_OBJECT, @C_CONTRACTOR)"
                                    DeleteCommand="DELETE FROM D_DOP_CONTRACT_DEL WHERE C_DOP_CONTRACT_DEL = @C_DOP_CONTRACT_DEL">
                                    <SelectParameters><asp:SessionParameter Name="C_DOP_CONTRACT" SessionField="SESSION_DOP_CONTRACT_ID" Type="Int32" DefaultValue="-1" /></SelectParameters>
                                    <InsertParameters><asp:Parameter Name="C_DOP_CONTRACT" Type="Int32" /><asp:Parameter Name="C_OBJECT" Type="Int32" /><asp:Parameter Name="C_CONTRACTOR" Type="Int32" /></InsertParameters>
                                    <DeleteParameters><asp:Parameter Name="C_DOP_CONTRACT_DEL" Type="Int32" /></DeleteParameters>
                                </asp:SqlDataSource>
                                <dx:ASPxGridView ID="gvDeletingObjects" runat="server" DataSourceID="DSDeletingObjects" KeyFieldName="C_DOP_CONTRACT_DEL" AutoGenerateColumns="False"
                                    OnRowInserting="gvDeletingObjects_RowInserting" OnRowValidating="gvDeletingObjects_RowValidating" OnRowDeleting="gvDeletingObjects_RowDeleting"
                                    OnHtmlEditFormCreated="gvDeletingObjects_HtmlEditFormCreated" OnFocusedRowChanged="gvDeletingObjects_FocusedRowChanged" OnDataBinding="gvDeletingObjects_DataBinding">
                                    <Columns>
                                        <dx:GridViewCommandColumn>
                                            <NewButton Visible="true" Text="Добавить" />
                                            <DeleteButton Visible="true" Text="Удалить" />
                                        </dx:GridViewCommandColumn>
                                        <dx:GridViewDataTextColumn FieldName="CODE" Caption="Шифр" />
                                        <dx:GridViewDataTextColumn FieldName="N_OBJECT" Caption="Объект содержания" />
                                        <dx:GridViewDataTextColumn FieldName="N_CONTRACTOR" Caption="Подрядчик" />
                                    </Columns>
                                    <Templates>
                                        <EditForm>
                                            <asp:SqlDataSource ID="dsDelRegions" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                                                SelectCommand="SELECT C_REGION, N_REGION FROM S_REGION ORDER BY N_REGION" />
                                            <asp:SqlDataSource ID="dsDelObjects" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                                                SelectCommand="SELECT O.C_OBJECT, O.N_OBJECT FROM D_OBJECT O JOIN D_OBJECT_CONTRACT OC ON OC.C_OBJECT = O.C_OBJECT WHERE O.C_REGION = @C_REGION AND OC.C_CONTRACT = @C_CONTRACT AND NOT EXISTS (SELECT 1 FROM D_DOP_CONTRACT_DEL X WHERE X.C_OBJECT = O.C_OBJECT AND X.C_DOP_CONTRACT = @C_DOP_CONTRACT) ORDER BY O.N_OBJECT">
                                                <SelectParameters>
                                                    <asp:SessionParameter Name="C_REGION" SessionField="SESSION_DEL_REGION_ID" Type="Int32" DefaultValue="-1" />
                                                    <asp:SessionParameter Name="C_CONTRACT" SessionField="SESSION_CONTRACT_ID" Type="Int32" DefaultValue="-1" />
                                                    <asp:SessionParameter Name="C_DOP_CONTRACT" SessionField="SESSION_DOP_CONTRACT_ID" Type="Int32" DefaultValue="-1" />
                                                </SelectParameters>
                                            </asp:SqlDataSource>
                                            Район: <dx:ASPxComboBox ID="ComboBox_DelRegion" runat="server" DataSourceID="dsDelRegions" ValueField="C_REGION" TextField="N_REGION" ValueType="System.Int32"
                                                AutoPostBack="true" OnSelectedIndexChanged="ComboBox_DelRegion_SelectedIndexChanged" />
                                            Объект содержания: <dx:ASPxComboBox ID="ComboBox_DelObject" runat="server" DataSourceID="dsDelObjects" ValueField="C_OBJECT" TextField="N_OBJECT" ValueType="System.Int32"
                                                AutoPostBack="true" OnSelectedIndexChanged="ComboBox_DelObject_SelectedIndexChanged" />
                                            Подрядчик: <dx:ASPxComboBox ID="ComboBox_DelContractor" runat="server" DataSourceID="DSContractors" ValueField="C_CONTRACTOR" TextField="N_CONTRACTOR" ValueType="System.Int32"
                                                AutoPostBack="true" OnSelectedIndexChanged="ComboBox_DelContractor_SelectedIndexChanged" />
                                            <a href="javascript:void(0)" onclick="<%# Container.UpdateAction %>">Сохранить</a>
                                            <a href="javascript:void(0)" onclick="<%# Container.CancelAction %>">Отмена</a>
                                        </EditForm>
                                    </Templates>
                                    <SettingsBehavior AllowFocusedRow="true" />
                                </dx:ASPxGridView>
                            </dx:ContentControl>
                        </ContentCollection>
                    </dx:TabPage>
                    <dx:TabPage Text="Изменение объемов">
                        <ContentCollection>
                            <dx:ContentControl ID="ContentControl_ChangingObjects" runat="server">
                                <asp:PlaceHolder ID="phTallazaChange" runat="server" />
                                <asp:SqlDataSource ID="DSChangingObjects" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                                    SelectCommand="SELECT CH.C_DOP_CONTRACT_CHANGE, CH.C_OBJECT_ELEMENT, O.C_OBJECT, O.N_OBJECT, E.C_ELEMENT, E.N_ELEMENT, OE.COUNT, CH.COUNT_NEW FROM D_DOP_CONTRACT_CHANGE CH JOIN D_OBJECT_ELEMENT OE ON OE.C_OBJECT_ELEMENT = CH.C_OBJECT_ELEMENT JOIN D_OBJECT O ON O.C_OBJECT = OE.C_OBJECT JOIN S_ELEMENT E ON E.C_ELEMENT = OE.C_ELEMENT WHERE CH.C_DOP_CONTRACT = @C_DOP_CONTRACT ORDER BY O.N_OBJECT, E.N_ELEMENT"
                                    DeleteCommand="DELETE FROM D_DOP_CONTRACT_CHANGE WHERE C_DOP_CONTRACT_CHANGE = @C_DOP_CONTRACT_CHANGE">
                                    <SelectParameters><asp:SessionParameter Name="C_DOP_CONTRACT" SessionField="SESSION_DOP_CONTRACT_ID" Type="Int32" DefaultValue="-1" /></SelectParameters>
                                    <DeleteParameters><asp:Parameter Name="C_DOP_CONTRACT_CHANGE" Type="Int32" /></DeleteParameters>
                                </asp:SqlDataSource>
                                <dx:ASPxGridView ID="gvChangingObjects" runat="server" DataSourceID="DSChangingObjects" KeyFieldName="C_DOP_CONTRACT_CHANGE" AutoGenerateColumns="False"
                                    OnRowDeleting="gvChangingObjects_RowDeleting" OnHtmlEditFormCreated="gvChangingObjects_HtmlEditFormCreated"
                                    OnFocusedRowChanged="gvChangingObjects_FocusedRowChanged" OnDataBinding="gvChangingObjects_DataBinding">
                                    <Columns>
                                        <dx:GridViewCommandColumn>
                                            <NewButton Visible="true" Text="Добавить" />
                                            <DeleteButton Visible="true" Text="Удалить" />
                                        </dx:GridViewCommandColumn>
                                        <dx:GridViewDataTextColumn FieldName="N_OBJECT" Caption="Объект содержания" />
                                        <dx:GridViewDataTextColumn FieldName="N_ELEMENT" Caption="Элемент" />
                                        <dx:GridViewDataTextColumn FieldName="COUNT" Caption="Количество" />
                                        <dx:GridViewDataTextColumn FieldName="COUNT_NEW" Caption="Новое количество" />
                                    </Columns>
                                    <Templates>
                                        <EditForm>
                                            <asp:SqlDataSource ID="dsChangingRegions" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                                                SelectCommand="SELECT C_REGION, N_REGION FROM S_REGION ORDER BY N_REGION" />
                                            <asp:SqlDataSource ID="dsChangingRoads" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                                                SelectCommand="SELECT DISTINCT R.C_ROAD, R.N_ROAD FROM D_ROAD R JOIN D_OBJECT O ON O.C_ROAD = R.C_ROAD WHERE O.C_REGION = @C_REGION ORDER BY R.N_ROAD">
                                                <SelectParameters><asp:ControlParameter Name="C_REGION" ControlID="ComboBox_ChangingRegions" PropertyName="Value" Type="Int32" DefaultValue="-1" /></SelectParameters>
                                            </asp:SqlDataSource>
                                            <asp:SqlDataSource ID="dsChangingObjects" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                                                SelectCommand="SELECT O.C_OBJECT, O.N_OBJECT FROM D_OBJECT O JOIN D_OBJECT_CONTRACT OC ON OC.C_OBJECT = O.C_OBJECT WHERE OC.C_CONTRACT = @C_CONTRACT AND O.C_REGION = @C_REGION AND O.C_ROAD = @C_ROAD ORDER BY O.N_OBJECT">
                                                <SelectParameters>
                                                    <asp:SessionParameter Name="C_CONTRACT" SessionField="SESSION_CONTRACT_ID" Type="Int32" DefaultValue="-1" />
                                                    <asp:ControlParameter Name="C_REGION" ControlID="ComboBox_ChangingRegions" PropertyName="Value" Type="Int32" DefaultValue="-1" />
                                                    <asp:ControlParameter Name="C_ROAD" ControlID="ComboBox_ChangingRoads" PropertyName="Value" Type="Int32" DefaultValue="-1" />
                                                </SelectParameters>
                                            </asp:SqlDataSource>
                                            <asp:SqlDataSource ID="DSChangeElement" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                                                SelectCommand="SELECT E.C_ELEMENT, E.N_ELEMENT, COUNT(*) AS ELEMENT_COUNT FROM D_OBJECT_ELEMENT OE JOIN S_ELEMENT E ON E.C_ELEMENT = OE.C_ELEMENT WHERE OE.C_OBJECT = @C_OBJECT GROUP BY E.C_ELEMENT, E.N_ELEMENT ORDER BY E.N_ELEMENT">
                                                <SelectParameters><asp:ControlParameter Name="C_OBJECT" ControlID="ComboBox_ChangingObjects" PropertyName="Value" Type="Int32" DefaultValue="-1" /></SelectParameters>
                                            </asp:SqlDataSource>
                                            <asp:SqlDataSource ID="DSChangeObjectElement" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                                                SelectCommand="SELECT OE.C_OBJECT_ELEMENT, OE.BEGKM, OE.ENDKM, OE.COUNT, OE.LENGTH, OE.LOCATION, CH.COUNT_NEW FROM D_OBJECT_ELEMENT OE LEFT JOIN D_DOP_CONTRACT_CHANGE CH ON CH.C_OBJECT_ELEMENT = OE.C_OBJECT_ELEMENT AND CH.C_DOP_CONTRACT = @C_DOP_CONTRACT WHERE OE.C_OBJECT = @C_OBJECT AND OE.C_ELEMENT = @C_ELEMENT ORDER BY OE.C_OBJECT_ELEMENT">
                                                <SelectParameters>
                                                    <asp:SessionParameter Name="C_DOP_CONTRACT" SessionField="SESSION_DOP_CONTRACT_ID" Type="Int32" DefaultValue="-1" />
                                                    <asp:SessionParameter Name="C_OBJECT" SessionField="SESSION_CHANGING_OBJECT" Type="Int32" DefaultValue="-1" />
                                                    <asp:SessionParameter Name="C_ELEMENT" SessionField="CURRENT_ELEMENT" Type="Int32" DefaultValue="-1" />
                                                </SelectParameters>
                                            </asp:SqlDataSource>
                                            Район: <dx:ASPxComboBox ID="ComboBox_ChangingRegions" runat="server" DataSourceID="dsChangingRegions" ValueField="C_REGION" TextField="N_REGION" ValueType="System.Int32"
                                                AutoPostBack="true" OnSelectedIndexChanged="ComboBox_ChangingRegions_SelectedIndexChanged" />
                                            Дорога: <dx:ASPxComboBox ID="ComboBox_ChangingRoads" runat="server" EnableViewState="false" DataSourceID="dsChangingRoads" ValueField="C_ROAD" TextField="N_ROAD" ValueType="System.Int32"
                                                AutoPostBack="true" OnSelectedIndexChanged="ComboBox_ChangingRoads_SelectedIndexChanged" />
                                            Объект содержания: <dx:ASPxComboBox ID="ComboBox_ChangingObjects" runat="server" EnableViewState="false" DataSourceID="dsChangingObjects" ValueField="C_OBJECT" TextField="N_OBJECT" ValueType="System.Int32"
                                                AutoPostBack="true" OnSelectedIndexChanged="ComboBox_ChangingObjects_SelectedIndexChanged" />
                                            <dx:ASPxGridView ID="gridElements" runat="server" DataSourceID="DSChangeElement" KeyFieldName="C_ELEMENT" AutoGenerateColumns="False"
                                                OnDetailRowExpandedChanged="gridElements_DetailRowExpandedChanged">
                                                <Columns>
                                                    <dx:GridViewDataTextColumn FieldName="N_ELEMENT" Caption="Элемент" />
                                                    <dx:GridViewDataTextColumn FieldName="ELEMENT_COUNT" Caption="Число элементов" />
                                                </Columns>
                                                <SettingsDetail ShowDetailRow="true" AllowOnlyOneMasterRowExpanded="true" />
                                                <Templates>
                                                    <DetailRow>
                                                        <dx:ASPxGridView ID="gridElementObjects" runat="server" DataSourceID="DSChangeObjectElement" KeyFieldName="C_OBJECT_ELEMENT" AutoGenerateColumns="False"
                                                            OnFocusedRowChanged="gridElementObjects_FocusedRowChanged">
                                                            <Columns>
                                                                <dx:GridViewDataTextColumn FieldName="C_OBJECT_ELEMENT" Caption="Код" />
                                                                <dx:GridViewDataTextColumn FieldName="BEGKM" Caption="Начало, км" />
                                                                <dx:GridViewDataTextColumn FieldName="ENDKM" Caption="Конец, км" />
                                                                <dx:GridViewDataTextColumn FieldName="COUNT" Caption="Количество" />
                                                                <dx:GridViewDataTextColumn FieldName="COUNT_NEW" Caption="Новое количество" />
                                                            </Columns>
                                                            <SettingsBehavior AllowFocusedRow="true" />
                                                        </dx:ASPxGridView>
                                                    </DetailRow>
                                                </Templates>
                                            </dx:ASPxGridView>
                                            <dx:ASPxRoundPanel ID="Panel_Description" runat="server" HeaderText="Новое количество выбранного элемента">
                                                <PanelCollection>
                                                    <dx:PanelContent runat="server">
                                                        <dx:ASPxSpinEdit ID="SpinEdit_CountNew" runat="server" Number="0" />
                                                        <asp:ImageButton ID="ImageButton_ChangingAdd" runat="server" AlternateText="Применить" OnClick="ImageButton_ChangingAdd_Click" />
                                                    </dx:PanelContent>
                                                </PanelCollection>
                                            </dx:ASPxRoundPanel>
                                            <a href="javascript:void(0)" onclick="<%# Container.CancelAction %>">Закрыть</a>
                                        </EditForm>
                                    </Templates>
                                    <SettingsBehavior AllowFocusedRow="true" />
                                </dx:ASPxGridView>
                            </dx:ContentControl>
                        </ContentCollection>
                    </dx:TabPage>
                </TabPages>
            </dx:ASPxPageControl>
            <dx:ASPxRoundPanel ID="ASPxRoundPanelDelInfo" runat="server" HeaderText="Сводка по исключаемым объектам">
                <PanelCollection>
                    <dx:PanelContent ID="PanelContentDelInfo" runat="server">
                        <dx:ASPxLabel ID="Label_DelInfoAll1" runat="server" Text="Всего исключается:" /> <dx:ASPxLabel ID="Label_DelInfoAll2" runat="server" /><br />
                        <dx:ASPxLabel ID="Label_DelInfoContract1" runat="server" Text="Из них входят в контракт:" /> <dx:ASPxLabel ID="Label_DelInfoContract2" runat="server" /><br />
                        <dx:ASPxLabel ID="Label_DelInfoAdding1" runat="server" Text="Добавляется:" /> <dx:ASPxLabel ID="Label_DelInfoAdding2" runat="server" />
                    </dx:PanelContent>
                </PanelCollection>
            </dx:ASPxRoundPanel>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
