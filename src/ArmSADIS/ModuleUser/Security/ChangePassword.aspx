<%@ Page Title="Смена пароля" Language="C#" MasterPageFile="~/Site.User.Master" AutoEventWireup="true" CodeBehind="ChangePassword.aspx.cs" Inherits="ArmSADIS.ModuleUser.Security.ChangePassword" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:EntityDataSource ID="DSSmetaDB" runat="server" ConnectionString="name=SmetaDBEntities" DefaultContainerName="SmetaDBEntities" EntitySetName="D_USER" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <dx:ASPxPopupControl ID="PopupControl_Notification" runat="server" HeaderText="Уведомление" Modal="true">
                <ContentCollection>
                    <dx:PopupControlContentControl ID="PopupControlContentControl1" runat="server">
                        <dx:ASPxLabel ID="Label_Notif_DialogText" runat="server" />
                        <dx:ASPxButton ID="Button_Notif_OK" runat="server" Text="OK" OnClick="Button_Notif_OK_Click" />
                    </dx:PopupControlContentControl>
                </ContentCollection>
            </dx:ASPxPopupControl>
            <dx:ASPxLabel ID="ASPxLabel9" runat="server" Text="Смена пароля пользователя" />
            <dx:ASPxLabel ID="Label_ChangeSuccess" runat="server" Text="Пароль изменён" Visible="false" />
            <dx:ASPxPanel ID="Panel_ChangePass" runat="server">
                <PanelCollection>
                    <dx:PanelContent runat="server">
                        <asp:Image ID="Image2" runat="server" Visible="false" />
                        Логин: <dx:ASPxLabel ID="Label_Login" runat="server" /><br />
                        <dx:ASPxLabel ID="ASPxLabel8" runat="server" Text="Старый пароль:" />
                        <dx:ASPxTextBox ID="TextBox_OldPass" runat="server" Password="true" /><br />
                        <dx:ASPxLabel ID="ASPxLabel7" runat="server" Text="Новый пароль:" />
                        <dx:ASPxTextBox ID="TextBox_NewPass" runat="server" Password="true" />
                        Повтор: <dx:ASPxTextBox ID="TextBox_RepeatPass" runat="server" Password="true" /><br />
                        <dx:ASPxLabel ID="LabelError" runat="server" ForeColor="Red" Visible="false" />
                        <dx:ASPxButton ID="Button_ChangePassword" runat="server" Text="Сменить пароль" OnClick="Button_ChangePassword_Click" />
                    </dx:PanelContent>
                </PanelCollection>
            </dx:ASPxPanel>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress2" runat="server">
        <ProgressTemplate>Подождите...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
