<%@ Page Title="Обмен файлами" Language="C#" MasterPageFile="~/Site.User.Master" AutoEventWireup="true" CodeBehind="exchangefiles.aspx.cs" Inherits="ArmSADIS.ModuleUser.ExchangeFiles" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:SqlDataSource ID="dsUser" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaDBConnectionString %>"
        SelectCommand="SELECT C_USER, DISPLAY_NAME FROM D_USER WHERE ENABLED = 1 AND C_USER <> @C_USER ORDER BY DISPLAY_NAME">
        <SelectParameters>
            <asp:SessionParameter Name="C_USER" SessionField="CurrentUserIndex" Type="Int32" />
        </SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="dsAvailableDocument" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaDBConnectionString %>"
        SelectCommand="SELECT F.C_EXCHANGE, F.C_SENDER, ISNULL(S.DISPLAY_NAME, N'Супер Администратор') AS SENDER, F.C_RECEIVER, ISNULL(R.DISPLAY_NAME, N'Супер Администратор') AS RECEIVER, F.N_COMMENT, F.N_FILENAME, F.N_ALIAS, F.DATE_UPLOAD FROM D_EXCHANGE F LEFT JOIN D_USER S ON S.C_USER = F.C_SENDER LEFT JOIN D_USER R ON R.C_USER = F.C_RECEIVER WHERE F.C_RECEIVER = @C_USER OR F.C_SENDER = @C_USER ORDER BY F.DATE_UPLOAD DESC">
        <SelectParameters>
            <asp:SessionParameter Name="C_USER" SessionField="CurrentUserIndex" Type="Int32" />
        </SelectParameters>
    </asp:SqlDataSource>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <dx:ASPxPopupControl ID="pcNotification" runat="server" HeaderText="Уведомление" Modal="true">
                <ContentCollection>
                    <dx:PopupControlContentControl ID="PopupControlContentControl1" runat="server">
                        <dx:ASPxLabel ID="DialogText" runat="server" /><br />
                        <dx:ASPxButton ID="btnOK" runat="server" Text="OK" OnClick="pcNotificationOnClick" />
                    </dx:PopupControlContentControl>
                </ContentCollection>
            </dx:ASPxPopupControl>
            <dx:ASPxPopupControl ID="ASPxPopupControl1" runat="server" ClientInstanceName="pcProgress" HeaderText="Загрузка файла" Modal="true">
                <ContentCollection>
                    <dx:PopupControlContentControl ID="PopupControlContentControl2" runat="server">
                        <dx:ASPxProgressBar ID="pbProgressing" runat="server" />
                        <dx:ASPxButton ID="btnCancel" runat="server" Text="Скрыть" AutoPostBack="false">
                            <ClientSideEvents Click="function(s, e) { pcProgress.Hide(); }" />
                        </dx:ASPxButton>
                    </dx:PopupControlContentControl>
                </ContentCollection>
            </dx:ASPxPopupControl>
            <dx:ASPxPanel ID="pnlProgressingInfo" runat="server">
                <PanelCollection>
                    <dx:PanelContent ID="PanelContent1" runat="server">
                        <dx:ASPxLabel ID="ASPxLabel1" runat="server" Text="Отправка файла" />
                        <asp:MultiView ID="MultiView1" runat="server" ActiveViewIndex="0">
                            <asp:View ID="View1" runat="server">
                                <dx:ASPxLabel ID="ASPxLabel2" runat="server" Text="1. Получатель:" />
                                <dx:ASPxComboBox ID="cbReceiver" runat="server" DataSourceID="dsUser" TextField="DISPLAY_NAME" ValueField="C_USER" ValueType="System.Int32" />
                                <dx:ASPxButton ID="ASPxButton1" runat="server" Text="Далее" OnClick="ASPxButton1_Click" />
                            </asp:View>
                            <asp:View ID="View2" runat="server">
                                <dx:ASPxLabel ID="ASPxLabel5" runat="server" Text="2. Описание:" />
                                <dx:ASPxMemo ID="memoDescription" runat="server" Rows="4" Width="400px" />
                                <dx:ASPxButton ID="ASPxButton2" runat="server" Text="Далее" OnClick="ASPxButton2_Click" />
                            </asp:View>
                            <asp:View ID="View3" runat="server">
                                <dx:ASPxLabel ID="ASPxLabel3" runat="server" Text="3. Файл:" />
                                <dx:ASPxUploadControl ID="UploadControl" runat="server" ShowUploadButton="true" UploadButtonText="Отправить"
                                    OnFilesUploadComplete="UploadControl_FilesUploadComplete">
                                    <ClientSideEvents FileUploadStart="function(s, e) { pcProgress.Show(); }" FilesUploadComplete="function(s, e) { pcProgress.Hide(); if (e.errorText) alert(e.errorText); gvAvailableDocuments.Refresh(); }" />
                                </dx:ASPxUploadControl>
                                <dx:ASPxButton ID="ASPxButton3" runat="server" Text="Отправить еще" OnClick="ASPxButton3_Click" />
                            </asp:View>
                        </asp:MultiView>
                    </dx:PanelContent>
                </PanelCollection>
            </dx:ASPxPanel>
            <dx:ASPxLabel ID="ASPxLabel4" runat="server" Text="Доступные файлы" />
            <dx:ASPxButton ID="btnRefresh" runat="server" Text="Обновить" OnClick="btnRefreshOnClick" />
            <dx:ASPxGridView ID="gvAvailableDocuments" runat="server" ClientInstanceName="gvAvailableDocuments" DataSourceID="dsAvailableDocument" KeyFieldName="C_EXCHANGE" AutoGenerateColumns="False">
                <Columns>
                    <dx:GridViewDataTextColumn Caption="Скачать" VisibleIndex="0">
                        <DataItemTemplate><a href="javascript:void(0)" onclick="cbDownload.PerformCallback('<%# Container.VisibleIndex %>')">Скачать</a></DataItemTemplate>
                    </dx:GridViewDataTextColumn>
                    <dx:GridViewDataTextColumn FieldName="N_FILENAME" Caption="Файл" VisibleIndex="1" />
                    <dx:GridViewDataTextColumn FieldName="N_COMMENT" Caption="Описание" VisibleIndex="2" />
                    <dx:GridViewDataTextColumn FieldName="SENDER" Caption="Отправитель" VisibleIndex="3" />
                    <dx:GridViewDataTextColumn FieldName="RECEIVER" Caption="Получатель" VisibleIndex="4" />
                    <dx:GridViewDataDateColumn FieldName="DATE_UPLOAD" Caption="Дата" VisibleIndex="5" />
                    <dx:GridViewDataTextColumn FieldName="N_ALIAS" Visible="false" />
                </Columns>
            </dx:ASPxGridView>
            <dx:ASPxCallback ID="ASPxCallback1" runat="server" ClientInstanceName="cbDownload" OnCallback="ASPxCallback1_Callback">
                <ClientSideEvents CallbackComplete="function(s, e) { if (e.result) alert(e.result); }" />
            </dx:ASPxCallback>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
