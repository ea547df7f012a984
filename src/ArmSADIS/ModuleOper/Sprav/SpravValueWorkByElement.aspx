<%@ Page Title="Объемы работ по элементам" Language="C#" MasterPageFile="~/SiteOper.Master" AutoEventWireup="true" CodeBehind="SpravValueWorkByElement.aspx.cs" Inherits="ArmSADIS.ModuleOper.Sprav.SpravValueWorkByElement" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxRoundPanel ID="Panel_Info" runat="server" HeaderText="Элементы, к которым относятся работы группы">
        <PanelCollection>
            <dx:PanelContent ID="PanelContent1" runat="server">
                <dx:ASPxButton ID="Button_ExportToXLS" runat="server" Text="Экспорт в Excel" OnClick="Button_ExportToXLS_Click" />
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxRoundPanel>
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:EntityDataSource ID="DSWorkGroups" runat="server" ConnectionString="name=ArmActiveEntities" DefaultContainerName="ArmActiveEntities"
                EntitySetName="S_WORK_GROUP" OrderBy="it.N_WORK_GROUP" />
            Группа работ: <dx:ASPxComboBox ID="ComboBox_Group" runat="server" DataSourceID="DSWorkGroups" ValueField="C_WORK_GROUP" TextField="N_WORK_GROUP"
                ValueType="System.Int32" AutoPostBack="true" />
            <asp:EntityDataSource ID="DSWorks" runat="server" ConnectionString="name=ArmActiveEntities" DefaultContainerName="ArmActiveEntities"
                EntitySetName="S_WORK" OrderBy="it.N_WORK"
                Where="EXISTS(SELECT VALUE d FROM ArmActiveEntities.S_WORK_DETAIL AS d WHERE d.C_WORK = it.C_WORK AND d.C_WORK_GROUP = @C_WORK_GROUP)">
                <WhereParameters>
                    <asp:ControlParameter Name="C_WORK_GROUP" ControlID="ComboBox_Group" PropertyName="Value" Type="Int32" DefaultValue="-1" />
                </WhereParameters>
            </asp:EntityDataSource>
            Работы группы: <dx:ASPxComboBox ID="ComboBox_Works" runat="server" DataSourceID="DSWorks" ValueField="C_WORK" TextField="N_WORK" ValueType="System.Int32" />
            <asp:EntityDataSource ID="DSElementsByWork" runat="server" ConnectionString="name=ArmActiveEntities" DefaultContainerName="ArmActiveEntities"
                EntitySetName="S_ELEMENT" OrderBy="it.N_ELEMENT" />
            <asp:SqlDataSource ID="SqlDSValueWork" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT C_WORK_ELEMENT, C_ELEMENT, C_WORK_GROUP FROM D_WORK_ELEMENT WHERE C_WORK_GROUP = @C_WORK_GROUP"
                InsertCommand="INSERT INTO D_WORK_ELEMENT (C_ELEMENT, C_WORK_GROUP) VALUES (@C_ELEMENT, @C_WORK_GROUP)"
                UpdateCommand="UPDATE D_WORK_ELEMENT SET C_ELEMENT = @C_ELEMENT WHERE C_WORK_ELEMENT = @C_WORK_ELEMENT"
                DeleteCommand="DELETE FROM D_WORK_ELEMENT WHERE C_WORK_ELEMENT = @C_WORK_ELEMENT">
                <SelectParameters>
                    <asp:ControlParameter Name="C_WORK_GROUP" ControlID="ComboBox_Group" PropertyName="Value" Type="Int32" DefaultValue="-1" />
                </SelectParameters>
                <InsertParameters>
                    <asp:Parameter Name="C_ELEMENT" Type="Int32" />
                    <asp:ControlParameter Name="C_WORK_GROUP" ControlID="ComboBox_Group" PropertyName="Value" Type="Int32" />
                </InsertParameters>
                <UpdateParameters>
                    <asp:Parameter Name="C_ELEMENT" Type="Int32" />
                    <asp:Parameter Name="C_WORK_ELEMENT" Type="Int32" />
                </UpdateParameters>
                <DeleteParameters>
                    <asp:Parameter Name="C_WORK_ELEMENT" Type="Int32" />
                </DeleteParameters>
            </asp:SqlDataSource>
            <dx:ASPxGridView ID="gridValueWork" runat="server" DataSourceID="SqlDSValueWork" KeyFieldName="C_WORK_ELEMENT" AutoGenerateColumns="False">
                <Columns>
                    <dx:GridViewCommandColumn VisibleIndex="0">
                        <EditButton Visible="true" Text="Изменить" />
                        <NewButton Visible="true" Text="Добавить" />
                        <DeleteButton Visible="true" Text="Удалить" />
                    </dx:GridViewCommandColumn>
                    <dx:GridViewDataComboBoxColumn FieldName="C_ELEMENT" Caption="Элемент" VisibleIndex="1">
                        <PropertiesComboBox DataSourceID="DSElementsByWork" ValueField="C_ELEMENT" TextField="N_ELEMENT" ValueType="System.Int32" />
                    </dx:GridViewDataComboBoxColumn>
                </Columns>
            </dx:ASPxGridView>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress3" runat="server"><ProgressTemplate>Загрузка...</ProgressTemplate></asp:UpdateProgress>
</asp:Content>
