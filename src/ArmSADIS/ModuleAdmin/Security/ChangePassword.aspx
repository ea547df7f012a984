<%@ Page Title="Смена пароля" Language="C#" MasterPageFile="~/Site.Admin.Master" AutoEventWireup="true" CodeBehind="ChangePassword.aspx.cs" Inherits="ArmSADIS.ModuleAdmin.Security.ChangePassword" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:LinkButton ID="LinkButton6" runat="server" Text="Информация" PostBackUrl="~/ModuleAdmin/AdminInfo.aspx" />
    <asp:LinkButton ID="FastLinkButton8" runat="server" Text="Администраторы" PostBackUrl="~/ModuleAdmin/Sprav/SpravAdmin.aspx" />
    <asp:LinkButton ID="LinkButton1" runat="server" Text="История операций" PostBackUrl="~/ModuleAdmin/Security/AdminSecurityHistory.aspx" />
    <asp:LinkButton ID="FastLinkButton9" runat="server" Text="Настройки" PostBackUrl="~/ModuleAdmin/Options.aspx" />
    <asp:EntityDataSource ID="DSSmetaDB" runat="server" ConnectionString="name=SmetaDBEntities" DefaultContainerName="SmetaDBEntities" EntitySetName="D_USER" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <dx:ASPxLabel ID="ASPxLabel9" runat="server" Text="Смена пароля супер администратора" />
            <dx:ASPxLabel ID="Label_ChangeSuccess" runat="server" Text="Пароль успешно изменен." />
            <dx:ASPxPanel ID="Panel_ChangePass" runat="server">
                <PanelCollection>
                    <dx:PanelContent runat="server">
                        <asp:Image ID="Image2" runat="server" Visible="false" />
                        <dx:ASPxLabel ID="ASPxLabel8" runat="server" Text="Пользователь:" /> <dx:ASPxLabel ID="Label_Login" runat="server" /><br />
                        <dx:ASPxLabel ID="ASPxLabel7" runat="server" Text="Старый пароль:" />
                        <dx:ASPxTextBox ID="TextBox_OldPass" runat="server" Password="true" /><br />
                        Новый пароль: <dx:ASPxTextBox ID="TextBox_NewPass" runat="server" Password="true" /><br />
                        Подтверждение: <dx:ASPxTextBox ID="TextBox_RepeatPass" runat="server" Password="true" /><br />
                        <dx:ASPxLabel ID="LabelError" runat="server" ForeColor="Red" />
                        <dx:ASPxButton ID="Button_ChangePassword" runat="server" Text="Сменить пароль" OnClick="Button_ChangePassword_Click" />
                    </dx:PanelContent>
                </PanelCollection>
            </dx:ASPxPanel>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress2" runat="server" AssociatedUpdatePanelID="UpdatePanel1">
        <ProgressTemplate>Подождите...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
