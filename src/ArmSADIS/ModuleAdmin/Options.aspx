<%@ Page Title="Настройки" Language="C#" MasterPageFile="~/Site.Admin.Master" AutoEventWireup="true" CodeBehind="Options.aspx.cs" Inherits="ArmSADIS.ModuleAdmin.Options" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:ScriptManager ID="ScriptManagerMain" runat="server" />
    <asp:UpdatePanel ID="UpdatePanelMain" runat="server">
        <ContentTemplate>
            <dx:ASPxPopupControl ID="pcNotification" runat="server" HeaderText="Уведомление" Modal="true">
                <ContentCollection>
                    <dx:PopupControlContentControl ID="PopupControlContentControl1" runat="server">
                        <dx:ASPxLabel ID="DialogText" runat="server" /><br />
                        <dx:ASPxButton ID="btnOK" runat="server" Text="OK" OnClick="btnOkClick" />
                    </dx:PopupControlContentControl>
                </ContentCollection>
            </dx:ASPxPopupControl>
            <dx:ASPxPageControl ID="PageControl_Options" runat="server" OnActiveTabChanged="PageControl_Options_ActiveTabChanged">
                <TabPages>
                    <dx:TabPage Name="View" Text="Общие">
                        <ContentCollection>
                            <dx:ContentControl runat="server">Настройки администратора.</dx:ContentControl>
                        </ContentCollection>
                    </dx:TabPage>
                    <dx:TabPage Name="Names" Text="Заказчик">
                        <ContentCollection>
                            <dx:ContentControl ID="ContentControl1" runat="server">
                                <dx:ASPxLabel ID="ASPxLabel1" runat="server" Text="Наименование заказчика:" />
                                <dx:ASPxTextBox ID="tbCustomer" runat="server" Width="400px" OnInit="tbCustomer_Init" />
                                <dx:ASPxButton ID="btnNameTool" runat="server" Text="Сохранить" OnClick="btnNameTool_Click" />
                            </dx:ContentControl>
                        </ContentCollection>
                    </dx:TabPage>
                </TabPages>
            </dx:ASPxPageControl>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanelMain">
        <ProgressTemplate>Подождите...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
