<%@ Page Title="Настройки" Language="C#" MasterPageFile="~/Site.User.Master" AutoEventWireup="true" CodeBehind="Options.aspx.cs" Inherits="ArmSADIS.ModuleUser.Options" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxRoundPanel ID="Panel_Description" runat="server" HeaderText="Настройки">
        <PanelCollection>
            <dx:PanelContent ID="PanelContent1" runat="server">
                <dx:ASPxImage ID="Image_Description" runat="server" />
                <dx:ASPxLabel ID="Label_Description1" runat="server" Text="Настройки пользователя" />
                <dx:ASPxLabel ID="Label_Description2" runat="server" Text="Параметры работы подрядчика" />
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxRoundPanel>
    <asp:ScriptManager ID="ScriptManagerMain" runat="server" />
    <asp:SqlDataSource ID="TypeObjectDS" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
        SelectCommand="SELECT C_TYPE_OBJECT, N_TYPE_OBJECT FROM S_TYPE_OBJECT ORDER BY C_TYPE_OBJECT" />
    <asp:UpdatePanel ID="UpdatePanelMain" runat="server">
        <ContentTemplate>
            <dx:ASPxPopupControl ID="PopupControl_Notification" runat="server" HeaderText="Уведомление" Modal="true">
                <ContentCollection>
                    <dx:PopupControlContentControl ID="PopupControlContentControl1" runat="server">
                        <dx:ASPxLabel ID="Label_Notif_DialogText" runat="server" />
                        <dx:ASPxButton ID="Button_Notif_OK" runat="server" Text="OK" OnClick="Button_Notif_OK_Click" />
                    </dx:PopupControlContentControl>
                </ContentCollection>
            </dx:ASPxPopupControl>
            <dx:ASPxPageControl ID="PageControl_Options" runat="server" ActiveTabIndex="0">
                <TabPages>
                    <dx:TabPage Text="Общие">
                        <ContentCollection>
                            <dx:ContentControl ID="ContentControl1" runat="server">
                                <dx:ASPxRoundPanel ID="Panel_UserOptions" runat="server" HeaderText="Параметры пользователя">
                                    <PanelCollection>
                                        <dx:PanelContent runat="server">
                                            <dx:ASPxButton ID="Button_Save" runat="server" Text="Сохранить" OnClick="Button_Save_Click" />
                                        </dx:PanelContent>
                                    </PanelCollection>
                                </dx:ASPxRoundPanel>
                            </dx:ContentControl>
                        </ContentCollection>
                    </dx:TabPage>
                </TabPages>
            </dx:ASPxPageControl>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server">
        <ProgressTemplate>Подождите...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
