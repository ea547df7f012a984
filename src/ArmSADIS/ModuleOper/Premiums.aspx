<%@ Page Title="Премии" Language="C#" MasterPageFile="~/SiteOper.Master" AutoEventWireup="true" CodeBehind="Premiums.aspx.cs" Inherits="ArmSADIS.ModuleOper.Premiums" %>
<%-- The premium groups and premiums (C_PREMIUM_GROUP) have no entity set in any model and no table in any database script, so the data sources name none and the grids stay empty. --%>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:EntityDataSource ID="DSPremiumGroup" runat="server" ConnectionString="name=ArmActiveEntities" DefaultContainerName="ArmActiveEntities" />
            <asp:EntityDataSource ID="DSPremium" runat="server" ConnectionString="name=ArmActiveEntities" DefaultContainerName="ArmActiveEntities" />
            <dx:ASPxGridView ID="gridPremiumGroup" runat="server" KeyFieldName="C_PREMIUM_GROUP" AutoGenerateColumns="False" Caption="Группы премий"
                OnDetailRowExpandedChanged="gridPremiumGroup_DetailRowExpandedChanged">
                <Columns>
                    <dx:GridViewDataTextColumn FieldName="C_PREMIUM_GROUP" Caption="Код" />
                </Columns>
                <SettingsDetail ShowDetailRow="true" AllowOnlyOneMasterRowExpanded="true" />
            </dx:ASPxGridView>
            <dx:ASPxGridView ID="gridPremium" runat="server" AutoGenerateColumns="False" Caption="Премии">
                <Columns>
                    <dx:GridViewDataTextColumn FieldName="C_PREMIUM_GROUP" Caption="Группа" />
                </Columns>
            </dx:ASPxGridView>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
