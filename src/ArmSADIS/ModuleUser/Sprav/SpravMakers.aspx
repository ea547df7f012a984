<%@ Page Title="Производители работ" Language="C#" MasterPageFile="~/Site.User.Master" AutoEventWireup="true" CodeFile="SpravMakers.aspx.cs" Inherits="ArmSADIS.ModuleUser.Sprav.SpravMaker" %>
<%@ Register Src="~/UserControls/PageSizer.ascx" TagPrefix="uc" TagName="PageSizer" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Производители работ (мастера)</h2>
    <asp:SqlDataSource ID="dsMaker" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
        SelectCommand="SELECT C_MAKER, DISPLAY_NAME, SURNAME, NAME, PATRONYMIC, POST, DEPARTMENT, PHONE, IS_ACTIVE FROM D_MAKER WHERE C_CONTRACTOR = @C_CONTRACTOR ORDER BY DISPLAY_NAME"
        InsertCommand="INSERT INTO D_MAKER (C_CONTRACTOR, DISPLAY_NAME, SURNAME, NAME, PATRONYMIC, POST, DEPARTMENT, PHONE, IS_ACTIVE, DATE_CREATE, DATE_UPDATE) VALUES (@C_CONTRACTOR, @DISPLAY_NAME, @SURNAME, @NAME, @PATRONYMIC, @POST, @DEPARTMENT, @PHONE, 1, GETDATE(), GETDATE())"
        UpdateCommand="UPDATE D_MAKER SET DISPLAY_NAME = @DISPLAY_NAME, SURNAME = @SURNAME, NAME = @NAME, PATRONYMIC = @PATRONYMIC, POST = @POST, DEPARTMENT = @DEPARTMENT, PHONE = @PHONE, DATE_UPDATE = GETDATE() WHERE C_MAKER = @C_MAKER"
        DeleteCommand="DELETE FROM D_MAKER WHERE C_MAKER = @C_MAKER">
        <SelectParameters>
            <asp:SessionParameter Name="C_CONTRACTOR" SessionField="ContractorId" Type="Int32" />
        </SelectParameters>
        <InsertParameters>
            <asp:SessionParameter Name="C_CONTRACTOR" SessionField="ContractorId" Type="Int32" />
            <asp:Parameter Name="DISPLAY_NAME" Type="String" />
            <asp:Parameter Name="SURNAME" Type="String" />
            <asp:Parameter Name="NAME" Type="String" />
            <asp:Parameter Name="PATRONYMIC" Type="String" />
            <asp:Parameter Name="POST" Type="String" />
            <asp:Parameter Name="DEPARTMENT" Type="String" />
            <asp:Parameter Name="PHONE" Type="String" />
        </InsertParameters>
        <UpdateParameters>
            <asp:Parameter Name="DISPLAY_NAME" Type="String" />
            <asp:Parameter Name="SURNAME" Type="String" />
            <asp:Parameter Name="NAME" Type="String" />
            <asp:Parameter Name="PATRONYMIC" Type="String" />
            <asp:Parameter Name="POST" Type="String" />
            <asp:Parameter Name="DEPARTMENT" Type="String" />
            <asp:Parameter Name="PHONE" Type="String" />
            <asp:Parameter Name="C_MAKER" Type="Int32" />
        </UpdateParameters>
        <DeleteParameters>
            <asp:Parameter Name="C_MAKER" Type="Int32" />
        </DeleteParameters>
    </asp:SqlDataSource>
    <dx:ASPxButton ID="Button_ExportToXLS" runat="server" Text="Экспорт в Excel" OnClick="Button_ExportToXLS_Click" />
    <uc:PageSizer ID="PageSizer1" runat="server" />
    <dx:ASPxGridView ID="gridMaker" runat="server" DataSourceID="dsMaker" KeyFieldName="C_MAKER" AutoGenerateColumns="False" OnRowDeleting="gridMakerOnRowDeleting">
        <Columns>
            <dx:GridViewCommandColumn VisibleIndex="0">
                <EditButton Visible="true" Text="Изменить" />
                <NewButton Visible="true" Text="Добавить" />
                <DeleteButton Visible="true" Text="Удалить" />
            </dx:GridViewCommandColumn>
            <dx:GridViewDataTextColumn FieldName="DISPLAY_NAME" Caption="Производитель работ" VisibleIndex="1">
                <PropertiesTextEdit><ValidationSettings><RequiredField IsRequired="true" ErrorText="Введите имя" /></ValidationSettings></PropertiesTextEdit>
            </dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn FieldName="SURNAME" Caption="Фамилия" VisibleIndex="2" />
            <dx:GridViewDataTextColumn FieldName="NAME" Caption="Имя" VisibleIndex="3" />
            <dx:GridViewDataTextColumn FieldName="PATRONYMIC" Caption="Отчество" VisibleIndex="4" />
            <dx:GridViewDataTextColumn FieldName="POST" Caption="Должность" VisibleIndex="5" />
            <dx:GridViewDataTextColumn FieldName="DEPARTMENT" Caption="Подразделение" VisibleIndex="6" />
            <dx:GridViewDataTextColumn FieldName="PHONE" Caption="Телефон" VisibleIndex="7" />
            <dx:GridViewDataTextColumn FieldName="IS_ACTIVE" Caption="Актуальность" VisibleIndex="8">
                <EditFormSettings Visible="False" />
                <DataItemTemplate>
                    <dx:ASPxCheckBox ID="cbMakerActive" runat="server" AutoPostBack="true" Checked='<%# Convert.ToInt32(Eval("IS_ACTIVE")) == 1 %>'
                        Text='<%# Convert.ToInt32(Eval("IS_ACTIVE")) == 1 ? "Актуальный" : "Устаревший" %>' OnCheckedChanged="cbMakerActive_CheckedChanged" />
                </DataItemTemplate>
            </dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
</asp:Content>
