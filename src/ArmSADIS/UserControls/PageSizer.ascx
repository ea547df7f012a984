<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="PageSizer.ascx.cs" Inherits="ArmSADIS.UserControls.PageSizer" %>
<asp:Table ID="Table1" runat="server" CssClass="<%# PagerClass %>">
    <asp:TableRow>
        <asp:TableCell>Записей на странице:</asp:TableCell>
        <asp:TableCell>
            <dx:ASPxComboBox ID="cbPageSettings" runat="server" AutoPostBack="true" ValueType="System.Int32" Width="80px"
                OnInit="cbPageSettingsInit" OnSelectedIndexChanged="cbPageSettingsChanged">
                <Items>
                    <dx:ListEditItem Text="10" Value="10" />
                    <dx:ListEditItem Text="20" Value="20" />
                    <dx:ListEditItem Text="50" Value="50" />
                    <dx:ListEditItem Text="100" Value="100" />
                    <dx:ListEditItem Text="Все" Value="-1" />
                </Items>
            </dx:ASPxComboBox>
        </asp:TableCell>
    </asp:TableRow>
</asp:Table>
