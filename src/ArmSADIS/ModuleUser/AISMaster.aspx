<%@ Page Title="Импорт работ из АИС ЦУП" Language="C#" MasterPageFile="~/UserJournalMasterPage.Master" AutoEventWireup="true" CodeBehind="AISMaster.aspx.cs" Inherits="ArmSADIS.ModuleUser.AISMaster" %>
<%@ Register Src="~/UserControls/AisWorkGrid.ascx" TagPrefix="uc" TagName="AisWorkGrid" %>
<%@ Register Src="~/UserControls/PageSizer.ascx" TagPrefix="uc" TagName="PageSizer" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:EntityDataSource ID="DSMakers" runat="server" ConnectionString="name=ArmActiveEntities" DefaultContainerName="ArmActiveEntities"
        EntitySetName="D_MAKER" Where="it.C_CONTRACTOR = @ContractorId AND it.IS_ACTIVE = 1" OrderBy="it.DISPLAY_NAME">
        <WhereParameters>
            <asp:SessionParameter Name="ContractorId" SessionField="JournalAddWorks-ContractorId" Type="Int32" />
        </WhereParameters>
    </asp:EntityDataSource>
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel0" runat="server">
        <ContentTemplate>
            <dx:ASPxLabel ID="lbError" runat="server" ForeColor="Red" />
            <dx:ASPxLoadingPanel ID="ASPxLoadingPanel1" runat="server" ClientInstanceName="loadingPanel" Text="Запрос к АИС ЦУП..." />
            <dx:ASPxButton ID="btnPrev" runat="server" Text="Назад" ClientVisible="false" OnClick="btnPrevClick" />
            <dx:ASPxButton ID="btnNext" runat="server" Text="Далее" OnClick="btnNextClick" />
            <dx:ASPxButton ID="btnAdd" runat="server" Text="Добавить в журнал" ClientVisible="false" OnClick="btnAddClick" />
            <dx:ASPxButton ID="btnCancel" runat="server" Text="Отмена" AutoPostBack="false">
                <ClientSideEvents Click="function(s, e) { window.location = 'Journal.aspx'; }" />
            </dx:ASPxButton>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:SqlDataSource ID="DSObjectsByContract" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
                SelectCommand="SELECT DISTINCT O.C_OBJECT, O.CODE, O.N_OBJECT, R.N_ROAD FROM D_OBJECT_CONTRACT OC JOIN D_OBJECT O ON O.C_OBJECT = OC.C_OBJECT JOIN D_ROAD R ON R.C_ROAD = O.C_ROAD WHERE OC.C_CONTRACT = @ContractId ORDER BY O.CODE">
                <SelectParameters>
                    <asp:SessionParameter Name="ContractId" SessionField="CONTRACT_ID" Type="Int32" DefaultValue="-1" />
                </SelectParameters>
            </asp:SqlDataSource>
            <dx:ASPxPageControl ID="PageControl" runat="server" ActiveTabIndex="0">
                <TabPages>
                    <dx:TabPage Name="objectsTab" Text="Участки">
                        <ContentCollection>
                            <dx:ContentControl ID="ContentControl0" runat="server">
                                <asp:UpdatePanel ID="UpdatePanel2" runat="server">
                                    <ContentTemplate>
                                        <dx:ASPxLabel ID="lbDate" runat="server" Text="Дата работ:" />
                                        <dx:ASPxDateEdit ID="deDate" runat="server" AutoPostBack="true" OnDateChanged="deDateInitDateChanged" />
                                        <dx:ASPxLabel ID="cbMakerLabel" runat="server" Text="Производитель работ:" />
                                        <dx:ASPxComboBox ID="cbMaker" runat="server" DataSourceID="DSMakers" ValueField="C_MAKER" TextField="DISPLAY_NAME" ValueType="System.Int32"
                                            AutoPostBack="true" OnValueChanged="cbMakerValueChanged" />
                                        <dx:ASPxGridView ID="gvObjects" runat="server" DataSourceID="DSObjectsByContract" KeyFieldName="CODE" AutoGenerateColumns="False">
                                            <SettingsBehavior AllowMultiSelection="true" />
                                            <Columns>
                                                <dx:GridViewCommandColumn ShowSelectCheckbox="true" Caption="Выбор" />
                                                <dx:GridViewDataTextColumn FieldName="CODE" Caption="Код участка" />
                                                <dx:GridViewDataTextColumn FieldName="N_OBJECT" Caption="Объект" />
                                                <dx:GridViewDataTextColumn FieldName="N_ROAD" Caption="Дорога" />
                                            </Columns>
                                        </dx:ASPxGridView>
                                        <uc:PageSizer ID="PageSizer1" runat="server" />
                                    </ContentTemplate>
                                </asp:UpdatePanel>
                            </dx:ContentControl>
                        </ContentCollection>
                    </dx:TabPage>
                    <dx:TabPage Name="placerTab" Text="Распределение ПСМ" ClientVisible="false">
                        <ContentCollection>
                            <dx:ContentControl ID="ContentControl1" runat="server">
                                <uc:AisWorkGrid ID="gvPlacer" runat="server" AisWorkType="Placer" IsRedact="true" />
                            </dx:ContentControl>
                        </ContentCollection>
                    </dx:TabPage>
                    <dx:TabPage Name="cleaningTab" Text="Механизированная уборка" ClientVisible="false">
                        <ContentCollection>
                            <dx:ContentControl ID="ContentControl2" runat="server">
                                <uc:AisWorkGrid ID="gvCleaning" runat="server" AisWorkType="Cleaning" IsRedact="true" />
                            </dx:ContentControl>
                        </ContentCollection>
                    </dx:TabPage>
                    <dx:TabPage Name="stonecropTab" Text="Очистка обочин" ClientVisible="false">
                        <ContentCollection>
                            <dx:ContentControl ID="ContentControl3" runat="server">
                                <uc:AisWorkGrid ID="gvStonecropVerge" runat="server" AisWorkType="StonecropVerge" IsRedact="true" />
                            </dx:ContentControl>
                        </ContentCollection>
                    </dx:TabPage>
                    <dx:TabPage Name="snowplowTab" Text="Уборка снежных валов" ClientVisible="false">
                        <ContentCollection>
                            <dx:ContentControl ID="ContentControl4" runat="server">
                                <uc:AisWorkGrid ID="gvCleaningSnowBanks" runat="server" AisWorkType="Snowplow" IsRedact="true" />
                            </dx:ContentControl>
                        </ContentCollection>
                    </dx:TabPage>
                    <dx:TabPage Name="patrolsTab" Text="Патрулирование" ClientVisible="false">
                        <ContentCollection>
                            <dx:ContentControl ID="ContentControl5" runat="server">
                                АИС ЦУП не передает работ патрулирования для записи в журнал.
                            </dx:ContentControl>
                        </ContentCollection>
                    </dx:TabPage>
                    <dx:TabPage Name="aisResultsTab" Text="Итог" ClientVisible="false">
                        <ContentCollection>
                            <dx:ContentControl ID="ContentControl6" runat="server">
                                <uc:AisWorkGrid ID="gvAll" runat="server" IsRedact="false" />
                            </dx:ContentControl>
                        </ContentCollection>
                    </dx:TabPage>
                </TabPages>
            </dx:ASPxPageControl>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
