<%@ Page Title="Единицы измерения" Language="C#" MasterPageFile="~/Site.User.Master" AutoEventWireup="true" CodeBehind="SpravUnits.aspx.cs" Inherits="ArmWeb.ModuleUser.Sprav.SpravUnits" %>
<%@ Register Src="~/UserControls/PageSizer.ascx" TagPrefix="uc" TagName="PageSizer" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxRoundPanel ID="Panel_Info" runat="server" HeaderText="Справочник единиц измерения">
        <PanelCollection>
            <dx:PanelContent runat="server">
                <dx:ASPxButton ID="Button_ExportToXLS" runat="server" Text="Экспорт в Excel" OnClick="Button_ExportToXLS_Click" />
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxRoundPanel>
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:PlaceHolder ID="phTallaza" runat="server" />
            <uc:PageSizer ID="PageSizer1" runat="server" />
            <dx:ASPxGridView ID="gvUnit" runat="server" DataSourceID="dsUnit" KeyFieldName="C_UNIT" AutoGenerateColumns="False">
                <Columns>
                    <dx:GridViewCommandColumn VisibleIndex="0">
                        <EditButton Visible="true" Text="Изменить" />
                        <NewButton Visible="true" Text="Добавить" />
                        <CustomButtons>
                            <dx:GridViewCommandColumnCustomButton ID="del" Text="Удалить" />
                        </CustomButtons>
                    </dx:GridViewCommandColumn>
                    <dx:GridViewDataTextColumn FieldName="N_UNIT" Caption="Обозначение" VisibleIndex="1">
                        <PropertiesTextEdit><ValidationSettings><RequiredField IsRequired="true" ErrorText="Введите обозначение" /></ValidationSettings></PropertiesTextEdit>
                    </dx:GridViewDataTextColumn>
                    <dx:GridViewDataTextColumn FieldName="NAME_UNIT" Caption="Наименование" VisibleIndex="2" />
                    <dx:GridViewDataSpinEditColumn FieldName="COMMA" Caption="Знаков после запятой" VisibleIndex="3">
                        <PropertiesSpinEdit NumberType="Integer" MinValue="0" MaxValue="6" />
                    </dx:GridViewDataSpinEditColumn>
                </Columns>
            </dx:ASPxGridView>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1">
        <ProgressTemplate>Загрузка...</ProgressTemplate>
    </asp:UpdateProgress>
    <asp:SqlDataSource ID="dsUnit" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
        SelectCommand="SELECT C_UNIT, N_UNIT, NAME_UNIT, COMMA FROM S_UNIT ORDER BY N_UNIT"
        InsertCommand="INSERT INTO S_UNIT (N_UNIT, NAME_UNIT, COMMA) VALUES (@N_UNIT, @NAME_UNIT, @COMMA)"
        UpdateCommand="UPDATE S_UNIT SET N_UNIT = @N_UNIT, NAME_UNIT = @NAME_UNIT, COMMA = @COMMA WHERE C_UNIT = @C_UNIT"
        DeleteCommand="DELETE FROM S_UNIT WHERE C_UNIT = @C_UNIT">
        <InsertParameters>
            <asp:Parameter Name="N_UNIT" Type="String" />
            <asp:Parameter Name="NAME_UNIT" Type="String" />
            <asp:Parameter Name="COMMA" Type="Int32" DefaultValue="0" />
        </InsertParameters>
        <UpdateParameters>
            <asp:Parameter Name="N_UNIT" Type="String" />
            <asp:Parameter Name="NAME_UNIT" Type="String" />
            <asp:Parameter Name="COMMA" Type="Int32" DefaultValue="0" />
            <asp:Parameter Name="C_UNIT" Type="Int32" />
        </UpdateParameters>
        <DeleteParameters>
            <asp:Parameter Name="C_UNIT" Type="Int32" />
        </DeleteParameters>
    </asp:SqlDataSource>
    <dx:ASPxGridViewExporter ID="gridExport" runat="server" GridViewID="gvUnit" FileName="Единицы измерения" />
</asp:Content>
