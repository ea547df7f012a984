<%@ Page Title="Подрядчики" Language="C#" MasterPageFile="~/Site.User.Master" AutoEventWireup="true" CodeBehind="Contractors.aspx.cs" Inherits="ArmWeb.ModuleUser.PodrContr.Contractors" %>
<%@ Register Src="~/UserControls/PageSizer.ascx" TagPrefix="uc" TagName="PageSizer" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxRoundPanel ID="Panel_Info" runat="server" HeaderText="Справочник подрядчиков">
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
            <dx:ASPxGridView ID="gvContractor" runat="server" DataSourceID="dsContractor" KeyFieldName="C_CONTRACTOR" AutoGenerateColumns="False">
                <Columns>
                    <dx:GridViewCommandColumn VisibleIndex="0">
                        <EditButton Visible="true" Text="Изменить" />
                        <NewButton Visible="true" Text="Добавить" />
                        <CustomButtons>
                            <dx:GridViewCommandColumnCustomButton ID="del" Text="Удалить" />
                        </CustomButtons>
                    </dx:GridViewCommandColumn>
                    <dx:GridViewDataTextColumn FieldName="N_CONTRACTOR" Caption="Подрядчик" VisibleIndex="1">
                        <PropertiesTextEdit><ValidationSettings><RequiredField IsRequired="true" ErrorText="Введите название" /></ValidationSettings></PropertiesTextEdit>
                    </dx:GridViewDataTextColumn>
                    <dx:GridViewDataSpinEditColumn FieldName="COEF" Caption="Коэффициент" VisibleIndex="2"><PropertiesSpinEdit DecimalPlaces="3" NumberType="Float" /></dx:GridViewDataSpinEditColumn>
                    <dx:GridViewDataSpinEditColumn FieldName="NDS" Caption="НДС" VisibleIndex="3"><PropertiesSpinEdit DecimalPlaces="2" NumberType="Float" /></dx:GridViewDataSpinEditColumn>
                    <dx:GridViewDataTextColumn FieldName="SURNAME" Caption="Фамилия" VisibleIndex="4" />
                    <dx:GridViewDataTextColumn FieldName="NAME" Caption="Имя" VisibleIndex="5" />
                    <dx:GridViewDataTextColumn FieldName="PATRONYMIC" Caption="Отчество" VisibleIndex="6" />
                    <dx:GridViewDataTextColumn FieldName="POST" Caption="Должность" VisibleIndex="7" />
                    <dx:GridViewDataTextColumn FieldName="DEPARTMENT" Caption="Подразделение" VisibleIndex="8" />
                    <dx:GridViewDataTextColumn FieldName="PHONE" Caption="Телефон" VisibleIndex="9" />
                </Columns>
            </dx:ASPxGridView>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:SqlDataSource ID="dsContractor" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
        SelectCommand="SELECT C_CONTRACTOR, N_CONTRACTOR, COEF, NDS, SURNAME, NAME, PATRONYMIC, POST, DEPARTMENT, PHONE FROM D_CONTRACTOR ORDER BY N_CONTRACTOR"
        InsertCommand="INSERT INTO D_CONTRACTOR (N_CONTRACTOR, COEF, NDS, SURNAME, NAME, PATRONYMIC, POST, DEPARTMENT, PHONE, UNIQUE_VALUE, GENERATED_USER_ID) VALUES (@N_CONTRACTOR, @COEF, @NDS, @SURNAME, @NAME, @PATRONYMIC, @POST, @DEPARTMENT, @PHONE, NEWID(), 0)"
        UpdateCommand="UPDATE D_CONTRACTOR SET N_CONTRACTOR = @N_CONTRACTOR, COEF = @COEF, NDS = @NDS, SURNAME = @SURNAME, NAME = @NAME, PATRONYMIC = @PATRONYMIC, POST = @POST, DEPARTMENT = @DEPARTMENT, PHONE = @PHONE WHERE C_CONTRACTOR = @C_CONTRACTOR"
        DeleteCommand="DELETE FROM D_CONTRACTOR WHERE C_CONTRACTOR = @C_CONTRACTOR">
        <InsertParameters>
            <asp:Parameter Name="N_CONTRACTOR" Type="String" />
            <asp:Parameter Name="COEF" Type="Double" />
            <asp:Parameter Name="NDS" Type="Double" />
            <asp:Parameter Name="SURNAME" Type="String" />
            <asp:Parameter Name="NAME" Type="String" />
            <asp:Parameter Name="PATRONYMIC" Type="String" />
            <asp:Parameter Name="POST" Type="String" />
            <asp:Parameter Name="DEPARTMENT" Type="String" />
            <asp:Parameter Name="PHONE" Type="String" />
        </InsertParameters>
        <UpdateParameters>
            <asp:Parameter Name="N_CONTRACTOR" Type="String" />
            <asp:Parameter Name="COEF" Type="Double" />
            <asp:Parameter Name="NDS" Type="Double" />
            <asp:Parameter Name="SURNAME" Type="String" />
            <asp:Parameter Name="NAME" Type="String" />
            <asp:Parameter Name="PATRONYMIC" Type="String" />
            <asp:Parameter Name="POST" Type="String" />
            <asp:Parameter Name="DEPARTMENT" Type="String" />
            <asp:Parameter Name="PHONE" Type="String" />
            <asp:Parameter Name="C_CONTRACTOR" Type="Int32" />
        </UpdateParameters>
        <DeleteParameters>
            <asp:Parameter Name="C_CONTRACTOR" Type="Int32" />
        </DeleteParameters>
    </asp:SqlDataSource>
</asp:Content>
