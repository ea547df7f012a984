<%@ Page Title="Санкции" Language="C#" MasterPageFile="~/SiteOper.Master" AutoEventWireup="true" CodeBehind="Sanctions.aspx.cs" Inherits="ArmSADIS.ModuleOper.Sanctions" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:PlaceHolder ID="phTitul1" runat="server" />
            <asp:PlaceHolder ID="phTitul2" runat="server" />
            <asp:ObjectDataSource ID="dsSeason" runat="server" TypeName="ArmSADIS.Classes.StaticList.StaticSeason" SelectMethod="GetSeasonList" />
            <asp:SqlDataSource ID="dsSanctionGroup" runat="server" CancelSelectOnNullParameter="false" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT C_SANCTION_GROUP, C_SEASON, N_SANCTION_GROUP, CLAIM FROM S_SANCTION_GROUP WHERE (@C_SEASON IS NULL OR C_SEASON = @C_SEASON) ORDER BY N_SANCTION_GROUP"
                InsertCommand="INSERT INTO S_SANCTION_GROUP (C_SEASON, N_SANCTION_GROUP, CLAIM) VALUES (@C_SEASON, @N_SANCTION_GROUP, ISNULL(@CLAIM, N''))"
                UpdateCommand="UPDATE S_SANCTION_GROUP SET C_SEASON = @C_SEASON, N_SANCTION_GROUP = @N_SANCTION_GROUP, CLAIM = ISNULL(@CLAIM, N'') WHERE C_SANCTION_GROUP = @C_SANCTION_GROUP"
                DeleteCommand="DELETE FROM S_SANCTION WHERE C_SANCTION_GROUP = @C_SANCTION_GROUP; DELETE FROM S_SANCTION_GROUP WHERE C_SANCTION_GROUP = @C_SANCTION_GROUP">
                <SelectParameters>
                    <asp:ControlParameter Name="C_SEASON" ControlID="ComboBox_Season" PropertyName="Value" Type="Int32" />
                </SelectParameters>
                <InsertParameters>
                    <asp:Parameter Name="C_SEASON" Type="Int32" />
                    <asp:Parameter Name="N_SANCTION_GROUP" Type="String" />
                    <asp:Parameter Name="CLAIM" Type="String" />
                </InsertParameters>
                <UpdateParameters>
                    <asp:Parameter Name="C_SEASON" Type="Int32" />
                    <asp:Parameter Name="N_SANCTION_GROUP" Type="String" />
                    <asp:Parameter Name="CLAIM" Type="String" />
                    <asp:Parameter Name="C_SANCTION_GROUP" Type="Int32" />
                </UpdateParameters>
                <DeleteParameters>
                    <asp:Parameter Name="C_SANCTION_GROUP" Type="Int32" />
                </DeleteParameters>
            </asp:SqlDataSource>
            <asp:SqlDataSource ID="dsSanction" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT C_SANCTION, C_SANCTION_GROUP, CODE, N_SANCTION, PENALTY FROM S_SANCTION WHERE C_SANCTION_GROUP = @C_SANCTION_GROUP ORDER BY CODE"
                InsertCommand="INSERT INTO S_SANCTION (C_SANCTION_GROUP, CODE, N_SANCTION, PENALTY) VALUES (@C_SANCTION_GROUP, @CODE, @N_SANCTION, @PENALTY)"
                UpdateCommand="UPDATE S_SANCTION SET CODE = @CODE, N_SANCTION = @N_SANCTION, PENALTY = @PENALTY WHERE C_SANCTION = @C_SANCTION"
                DeleteCommand="DELETE FROM S_SANCTION WHERE C_SANCTION = @C_SANCTION">
                <SelectParameters>
                    <asp:SessionParameter Name="C_SANCTION_GROUP" SessionField="SESSION_SANCTION_GROUP_INDEX" Type="Int32" DefaultValue="-1" />
                </SelectParameters>
                <InsertParameters>
                    <asp:SessionParameter Name="C_SANCTION_GROUP" SessionField="SESSION_SANCTION_GROUP_INDEX" Type="Int32" />
                    <asp:Parameter Name="CODE" Type="String" />
                    <asp:Parameter Name="N_SANCTION" Type="String" />
                    <asp:Parameter Name="PENALTY" Type="Double" />
                </InsertParameters>
                <UpdateParameters>
                    <asp:Parameter Name="CODE" Type="String" />
                    <asp:Parameter Name="N_SANCTION" Type="String" />
                    <asp:Parameter Name="PENALTY" Type="Double" />
                    <asp:Parameter Name="C_SANCTION" Type="Int32" />
                </UpdateParameters>
                <DeleteParameters>
                    <asp:Parameter Name="C_SANCTION" Type="Int32" />
                </DeleteParameters>
            </asp:SqlDataSource>
            <dx:ASPxHiddenField ID="Hide" runat="server" />
            <asp:HiddenField ID="hfSanctionGroupIndex" runat="server" />
            <dx:ASPxLabel ID="ASPxLabel1" runat="server" Text="Сезон:" />
            <dx:ASPxComboBox ID="ComboBox_Season" runat="server" DataSourceID="dsSeason" ValueField="Index" TextField="Title" ValueType="System.Int32" AutoPostBack="true" />
            <dx:ASPxButton ID="btnRefresh" runat="server" Text="Обновить" OnClick="btnRefresh_Click" />
            <dx:ASPxGridView ID="gvSanctionGroup" runat="server" DataSourceID="dsSanctionGroup" KeyFieldName="C_SANCTION_GROUP" AutoGenerateColumns="False"
                OnDetailRowExpandedChanged="gvSanctionGroup_DetailRowExpandedChanged">
                <Columns>
                    <dx:GridViewCommandColumn VisibleIndex="0">
                        <EditButton Visible="true" Text="Изменить" />
                        <NewButton Visible="true" Text="Добавить" />
                        <CustomButtons>
                            <dx:GridViewCommandColumnCustomButton ID="del" Text="Удалить" />
                        </CustomButtons>
                    </dx:GridViewCommandColumn>
                    <dx:GridViewDataComboBoxColumn FieldName="C_SEASON" Caption="Сезон" VisibleIndex="1">
                        <PropertiesComboBox DataSourceID="dsSeason" ValueField="Index" TextField="Title" ValueType="System.Int32" />
                    </dx:GridViewDataComboBoxColumn>
                    <dx:GridViewDataTextColumn FieldName="N_SANCTION_GROUP" Caption="Группа санкций" VisibleIndex="2" />
                    <dx:GridViewDataMemoColumn FieldName="CLAIM" Caption="Требование" VisibleIndex="3" />
                </Columns>
                <SettingsDetail ShowDetailRow="true" AllowOnlyOneMasterRowExpanded="true" />
                <Templates>
                    <DetailRow>
                        <dx:ASPxGridView ID="gvSanction" runat="server" DataSourceID="dsSanction" KeyFieldName="C_SANCTION" AutoGenerateColumns="False">
                            <Columns>
                                <dx:GridViewCommandColumn VisibleIndex="0">
                                    <EditButton Visible="true" Text="Изменить" />
                                    <NewButton Visible="true" Text="Добавить" />
                                    <DeleteButton Visible="true" Text="Удалить" />
                                </dx:GridViewCommandColumn>
                                <dx:GridViewDataTextColumn FieldName="CODE" Caption="Код" VisibleIndex="1" />
                                <dx:GridViewDataTextColumn FieldName="N_SANCTION" Caption="Санкция" VisibleIndex="2" />
                                <dx:GridViewDataSpinEditColumn FieldName="PENALTY" Caption="Штраф" VisibleIndex="3">
                                    <PropertiesSpinEdit NumberType="Float" />
                                </dx:GridViewDataSpinEditColumn>
                            </Columns>
                        </dx:ASPxGridView>
                    </DetailRow>
                </Templates>
            </dx:ASPxGridView>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
