<%@ Page Title="Настройки" Language="C#" MasterPageFile="~/SiteOper.Master" AutoEventWireup="true" CodeBehind="Options.aspx.cs" Inherits="ArmSADIS.ModuleOper.Options" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxRoundPanel ID="Panel_Description" runat="server" HeaderText="Настройки">
        <PanelCollection>
            <dx:PanelContent ID="PanelContent1" runat="server">
                <dx:ASPxImage ID="Image_Description" runat="server" />
                <dx:ASPxLabel ID="Label_Description1" runat="server" Text="Тип объектов по умолчанию и уровень цен сметы." />
                <dx:ASPxLabel ID="Label_Description2" runat="server" Text="Изменения вступают в силу после сохранения." />
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxRoundPanel>
    <asp:ScriptManager ID="ScriptManagerMain" runat="server" />
    <asp:UpdatePanel ID="UpdatePanelMain" runat="server">
        <ContentTemplate>
            <asp:SqlDataSource ID="TypeObjectDS" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
                SelectCommand="SELECT -1 AS C_TYPE_OBJECT, N'Все типы объектов' AS N_TYPE_OBJECT UNION ALL SELECT C_TYPE_OBJECT, N_TYPE_OBJECT FROM S_TYPE_OBJECT" />
            <dx:ASPxPopupControl ID="PopupControl_Notification" runat="server" HeaderText="Уведомление" Modal="true">
                <ContentCollection>
                    <dx:PopupControlContentControl ID="PopupControlContentControl1" runat="server">
                        <dx:ASPxLabel ID="Label_Notif_DialogText" runat="server" />
                        <dx:ASPxButton ID="Button_Notif_OK" runat="server" Text="ОК" OnClick="Button_Notif_OK_Click" />
                    </dx:PopupControlContentControl>
                </ContentCollection>
            </dx:ASPxPopupControl>
            <dx:ASPxPageControl ID="PageControl_Options" runat="server">
                <TabPages>
                    <dx:TabPage Text="Настройки">
                        <ContentCollection>
                            <dx:ContentControl ID="ContentControl1" runat="server">
                                <dx:ASPxRoundPanel ID="Panel_SmetaOptions" runat="server" HeaderText="Смета">
                                    <PanelCollection>
                                        <dx:PanelContent runat="server">
                                            Уровень цен: <dx:ASPxTextBox ID="TextBox_PriceLevel" runat="server" />
                                            Актуальность отчетов: <dx:ASPxTextBox ID="TextBox_ActualReport" runat="server" ReadOnly="true" />
                                        </dx:PanelContent>
                                    </PanelCollection>
                                </dx:ASPxRoundPanel>
                                <dx:ASPxRoundPanel ID="Panel_UserOptions" runat="server" HeaderText="Тип объектов">
                                    <PanelCollection>
                                        <dx:PanelContent runat="server">
                                            <dx:ASPxListBox ID="ListBox_TypeObject" runat="server" DataSourceID="TypeObjectDS" ValueField="C_TYPE_OBJECT"
                                                TextField="N_TYPE_OBJECT" ValueType="System.Int32" OnDataBound="ListBoxOptions_DataBound" />
                                        </dx:PanelContent>
                                    </PanelCollection>
                                </dx:ASPxRoundPanel>
                                <dx:ASPxButton ID="Button_Save" runat="server" Text="Сохранить" OnClick="Button_Save_Click" />
                            </dx:ContentControl>
                        </ContentCollection>
                    </dx:TabPage>
                </TabPages>
            </dx:ASPxPageControl>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server"><ProgressTemplate>Сохранение...</ProgressTemplate></asp:UpdateProgress>
</asp:Content>
