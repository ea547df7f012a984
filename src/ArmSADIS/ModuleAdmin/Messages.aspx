<%@ Page Title="Сообщения" Language="C#" MasterPageFile="~/Site.Admin.Master" AutoEventWireup="true" CodeBehind="Messages.aspx.cs" Inherits="ArmSADIS.ModuleAdmin.Messages" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:SqlDataSource ID="dsUser" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaDBConnectionString %>"
        SelectCommand="SELECT C_USER, DISPLAY_NAME FROM D_USER WHERE ENABLED = 1 UNION ALL SELECT @SUPER_USER, N'Супер Администратор' ORDER BY DISPLAY_NAME">
        <SelectParameters><asp:Parameter Name="SUPER_USER" Type="Int32" DefaultValue="-1987" /></SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="dsInbox" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaDBConnectionString %>"
        SelectCommand="SELECT M.C_MESSAGE, M.C_SENDER, ISNULL(S.DISPLAY_NAME, N'Супер Администратор') AS SENDER, M.C_RECEIVER, ISNULL(R.DISPLAY_NAME, N'Супер Администратор') AS RECEIVER, M.C_PARENT, M.N_SUBJECT, M.N_MESSAGE, M.DATE_CREATE, M.DATE_SENT, M.DATE_LATEST_EDIT, M.UNREAD, M.MARK_FAVORITE, M.MARK_ARCHIVE FROM D_MESSAGE M LEFT JOIN D_USER S ON S.C_USER = M.C_SENDER LEFT JOIN D_USER R ON R.C_USER = M.C_RECEIVER WHERE M.DATE_SENT IS NOT NULL AND M.MARK_ARCHIVE = 0 AND M.C_RECEIVER = @C_USER ORDER BY M.DATE_SENT DESC">
        <SelectParameters><asp:SessionParameter Name="C_USER" SessionField="CurrentUserIndex" Type="Int32" /></SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="dsOutBox" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaDBConnectionString %>"
        SelectCommand="SELECT M.C_MESSAGE, M.C_SENDER, ISNULL(S.DISPLAY_NAME, N'Супер Администратор') AS SENDER, M.C_RECEIVER, ISNULL(R.DISPLAY_NAME, N'Супер Администратор') AS RECEIVER, M.C_PARENT, M.N_SUBJECT, M.N_MESSAGE, M.DATE_CREATE, M.DATE_SENT, M.DATE_LATEST_EDIT, M.UNREAD, M.MARK_FAVORITE, M.MARK_ARCHIVE FROM D_MESSAGE M LEFT JOIN D_USER S ON S.C_USER = M.C_SENDER LEFT JOIN D_USER R ON R.C_USER = M.C_RECEIVER WHERE M.DATE_SENT IS NOT NULL AND M.MARK_ARCHIVE = 0 AND M.C_SENDER = @C_USER ORDER BY M.DATE_SENT DESC">
        <SelectParameters><asp:SessionParameter Name="C_USER" SessionField="CurrentUserIndex" Type="Int32" /></SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="dsDraft" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaDBConnectionString %>"
        SelectCommand="SELECT M.C_MESSAGE, M.C_SENDER, ISNULL(S.DISPLAY_NAME, N'Супер Администратор') AS SENDER, M.C_RECEIVER, CASE WHEN M.C_RECEIVER IS NULL THEN NULL ELSE ISNULL(R.DISPLAY_NAME, N'Супер Администратор') END AS RECEIVER, M.C_PARENT, M.N_SUBJECT, M.N_MESSAGE, M.DATE_CREATE, M.DATE_SENT, M.DATE_LATEST_EDIT, M.UNREAD, M.MARK_FAVORITE, M.MARK_ARCHIVE FROM D_MESSAGE M LEFT JOIN D_USER S ON S.C_USER = M.C_SENDER LEFT JOIN D_USER R ON R.C_USER = M.C_RECEIVER WHERE M.DATE_SENT IS NULL AND M.C_SENDER = @C_USER ORDER BY M.DATE_LATEST_EDIT DESC">
        <SelectParameters><asp:SessionParameter Name="C_USER" SessionField="CurrentUserIndex" Type="Int32" /></SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="dsArchive" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaDBConnectionString %>"
        SelectCommand="SELECT M.C_MESSAGE, M.C_SENDER, ISNULL(S.DISPLAY_NAME, N'Супер Администратор') AS SENDER, M.C_RECEIVER, ISNULL(R.DISPLAY_NAME, N'Супер Администратор') AS RECEIVER, M.C_PARENT, M.N_SUBJECT, M.N_MESSAGE, M.DATE_CREATE, M.DATE_SENT, M.DATE_LATEST_EDIT, M.UNREAD, M.MARK_FAVORITE, M.MARK_ARCHIVE FROM D_MESSAGE M LEFT JOIN D_USER S ON S.C_USER = M.C_SENDER LEFT JOIN D_USER R ON R.C_USER = M.C_RECEIVER WHERE M.DATE_SENT IS NOT NULL AND M.MARK_ARCHIVE = 1 AND (M.C_RECEIVER = @C_USER OR M.C_SENDER = @C_USER) ORDER BY M.DATE_SENT DESC">
        <SelectParameters><asp:SessionParameter Name="C_USER" SessionField="CurrentUserIndex" Type="Int32" /></SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="dsFavorite" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaDBConnectionString %>"
        SelectCommand="SELECT M.C_MESSAGE, M.C_SENDER, ISNULL(S.DISPLAY_NAME, N'Супер Администратор') AS SENDER, M.C_RECEIVER, ISNULL(R.DISPLAY_NAME, N'Супер Администратор') AS RECEIVER, M.C_PARENT, M.N_SUBJECT, M.N_MESSAGE, M.DATE_CREATE, M.DATE_SENT, M.DATE_LATEST_EDIT, M.UNREAD, M.MARK_FAVORITE, M.MARK_ARCHIVE FROM D_MESSAGE M LEFT JOIN D_USER S ON S.C_USER = M.C_SENDER LEFT JOIN D_USER R ON R.C_USER = M.C_RECEIVER WHERE M.DATE_SENT IS NOT NULL AND M.MARK_FAVORITE = 1 AND M.MARK_ARCHIVE = 0 AND (M.C_RECEIVER = @C_USER OR M.C_SENDER = @C_USER) ORDER BY M.DATE_SENT DESC">
        <SelectParameters><asp:SessionParameter Name="C_USER" SessionField="CurrentUserIndex" Type="Int32" /></SelectParameters>
    </asp:SqlDataSource>
    <dx:ASPxCallback ID="ASPxCallback1" runat="server" OnCallback="asPxCallback1Callback" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <dx:ASPxPopupControl ID="pcNewMessage" runat="server" HeaderText="Новое письмо" Modal="true">
                <ContentCollection>
                    <dx:PopupControlContentControl runat="server">
                        <dx:ASPxLabel ID="LbFrom" runat="server" Text="Кому:" />
                        <dx:ASPxComboBox ID="cbReceiver" runat="server" DataSourceID="dsUser" TextField="DISPLAY_NAME" ValueField="C_USER" ValueType="System.Int32" /><br />
                        <dx:ASPxLabel ID="LbSubject" runat="server" Text="Тема:" />
                        <dx:ASPxTextBox ID="tbSubject" runat="server" Width="400px" /><br />
                        <dx:ASPxLabel ID="LbMessage" runat="server" Text="Сообщение:" />
                        <dx:ASPxMemo ID="tbMessage" runat="server" Rows="6" Width="400px" /><br />
                        <dx:ASPxButton ID="btnSaveMessage" runat="server" Text="Сохранить в черновиках" OnClick="btnSaveMessageClick" />
                        <dx:ASPxButton ID="btnSendMessage" runat="server" Text="Отправить" OnClick="btnSendMessageOnClick" />
                    </dx:PopupControlContentControl>
                </ContentCollection>
            </dx:ASPxPopupControl>
            <dx:ASPxPopupControl ID="pcReadMessage" runat="server" HeaderText="Письмо" Modal="true">
                <ContentCollection>
                    <dx:PopupControlContentControl ID="PopupControlContentControl3" runat="server">
                        <dx:ASPxLabel ID="ASPxLabel1" runat="server" Text="От кого:" />
                        <dx:ASPxTextBox ID="tbSender" runat="server" ReadOnly="true" />
                        <dx:ASPxButton ID="btnSenderInfo" runat="server" Text="Сведения" OnClick="btnSenderInfoClick" /><br />
                        <dx:ASPxLabel ID="ASPxLabel2" runat="server" Text="Тема:" />
                        <dx:ASPxTextBox ID="tbSubject2" runat="server" ReadOnly="true" Width="400px" /><br />
                        <dx:ASPxLabel ID="ASPxLabel3" runat="server" Text="Сообщение:" />
                        <dx:ASPxMemo ID="tbMessage2" runat="server" ReadOnly="true" Rows="6" Width="400px" /><br />
                        <dx:ASPxButton ID="btnMoveToFavorite" runat="server" Text="Отметить как Избранное" OnClick="btnMoveToFavoriteOnClick" />
                        <dx:ASPxButton ID="btnMoveToArchive" runat="server" Text="Переместить в Архив" OnClick="btnMoveToArchiveOnClick" />
                        <dx:ASPxButton ID="btnMessageReply" runat="server" Text="Ответить" OnClick="btnMessageReply_Click" />
                        <dx:ASPxButton ID="btnMessageClose" runat="server" Text="Закрыть" OnClick="asPxButton2Click" />
                    </dx:PopupControlContentControl>
                </ContentCollection>
            </dx:ASPxPopupControl>
            <dx:ASPxPopupControl ID="pcUserInfo" runat="server" ClientInstanceName="pcUserInfo" HeaderText="Отправитель">
                <ContentCollection>
                    <dx:PopupControlContentControl ID="PopupControlContentControl4" runat="server">
                        <dx:ASPxLabel ID="ASPxLabel10" runat="server" Text="Фамилия:" /> <dx:ASPxLabel ID="lUserInfoSecondName" runat="server" /><br />
                        <dx:ASPxLabel ID="ASPxLabel4" runat="server" Text="Имя:" /> <dx:ASPxLabel ID="lUserInfoFirstName" runat="server" /><br />
                        <dx:ASPxLabel ID="ASPxLabel5" runat="server" Text="Отчество:" /> <dx:ASPxLabel ID="lUserInfoFatherName" runat="server" /><br />
                        <dx:ASPxLabel ID="ASPxLabel6" runat="server" Text="Подразделение:" /> <dx:ASPxLabel ID="lUserInfoDepartmentName" runat="server" /><br />
                        <dx:ASPxLabel ID="ASPxLabel7" runat="server" Text="Должность:" /> <dx:ASPxLabel ID="lUserInfoPostName" runat="server" /><br />
                        <dx:ASPxButton ID="ASPxButton4" runat="server" Text="Закрыть" AutoPostBack="false">
                            <ClientSideEvents Click="function(s, e) { pcUserInfo.Hide(); }" />
                        </dx:ASPxButton>
                    </dx:PopupControlContentControl>
                </ContentCollection>
            </dx:ASPxPopupControl>
            <dx:ASPxPopupControl ID="pcConformation" runat="server" HeaderText="Подтверждение" Modal="true">
                <ContentCollection>
                    <dx:PopupControlContentControl ID="PopupControlContentControl2" runat="server">
                        <dx:ASPxLabel ID="ASPxLabel9" runat="server" Text="Получатель не выбран. Сохранить письмо в черновиках?" /><br />
                        <dx:ASPxButton ID="btnConfirmAccept" runat="server" Text="Сохранить" OnClick="btnSaveMessageClick" />
                        <dx:ASPxButton ID="btnConfirmCancel" runat="server" Text="Отмена" OnClick="btnConfirmCancelClick" />
                    </dx:PopupControlContentControl>
                </ContentCollection>
            </dx:ASPxPopupControl>
            <dx:ASPxPopupControl ID="pcNotification" runat="server" HeaderText="Уведомление" Modal="true">
                <ContentCollection>
                    <dx:PopupControlContentControl ID="PopupControlContentControl1" runat="server">
                        <dx:ASPxLabel ID="DialogText" runat="server" /><br />
                        <dx:ASPxButton ID="btnOK" runat="server" Text="OK" OnClick="btnOkClick" />
                    </dx:PopupControlContentControl>
                </ContentCollection>
            </dx:ASPxPopupControl>
            <dx:ASPxLabel ID="lMainTitle" runat="server" Text="Обмен сообщениями (Входящие)" />
            <dx:ASPxMenu ID="ASPxMenu2" runat="server" OnItemClick="asPxMenu2ItemClick">
                <Items>
                    <dx:MenuItem Name="Inbox" Text="Входящие" />
                    <dx:MenuItem Name="Outbox" Text="Исходящие" />
                    <dx:MenuItem Name="Draft" Text="Черновики" />
                    <dx:MenuItem Name="Archive" Text="Архив" />
                    <dx:MenuItem Name="Favorite" Text="Избранное" />
                    <dx:MenuItem Name="New" Text="Написать" />
                </Items>
            </dx:ASPxMenu>
            <dx:ASPxPanel ID="ASPxPanel1" runat="server">
                <PanelCollection>
                    <dx:PanelContent ID="PanelContent1" runat="server">
                        <asp:Image ID="Image1" runat="server" Visible="false" />
                        <dx:ASPxTextBox ID="ASPxTextBox1" runat="server" NullText="Поиск" Visible="false" />
                    </dx:PanelContent>
                </PanelCollection>
            </dx:ASPxPanel>
            <asp:MultiView ID="mvMain" runat="server" ActiveViewIndex="0">
                <asp:View ID="mvInbox" runat="server">
                    <dx:ASPxButton runat="server" Text="Открыть" OnClick="btnOpenMailOnClick" />
                    <dx:ASPxGridView ID="gvInbox" runat="server" DataSourceID="dsInbox" KeyFieldName="C_MESSAGE" AutoGenerateColumns="False" OnCustomColumnDisplayText="gvInboxCustomColumnDisplayText" OnHtmlRowPrepared="gvInboxHtmlRowPrepared">
                        <SettingsBehavior AllowFocusedRow="true" />
                        <Columns>
                            <dx:GridViewDataTextColumn Caption="★" VisibleIndex="0">
                                <DataItemTemplate><dx:ASPxImage ID="imageFavorite" runat="server" AlternateText="★" OnInit="imageFavoriteOnInit" /></DataItemTemplate>
                            </dx:GridViewDataTextColumn>
                            <dx:GridViewDataTextColumn FieldName="SENDER" Caption="От кого" VisibleIndex="1" />
                            <dx:GridViewDataTextColumn Name="TITLE" FieldName="N_SUBJECT" Caption="Тема" VisibleIndex="2">
                                <PropertiesTextEdit EncodeHtml="false" />
                            </dx:GridViewDataTextColumn>
                            <dx:GridViewDataDateColumn FieldName="DATE_SENT" Caption="Дата" VisibleIndex="3">
                                <PropertiesDateEdit DisplayFormatString="dd.MM.yyyy HH:mm" />
                            </dx:GridViewDataDateColumn>
                        </Columns>
                    </dx:ASPxGridView>
                </asp:View>
                <asp:View ID="mvOutbox" runat="server">
                    <dx:ASPxButton runat="server" Text="Открыть" OnClick="btnReadOnlyMailOnClick" />
                    <dx:ASPxGridView ID="gvOutbox" runat="server" DataSourceID="dsOutBox" KeyFieldName="C_MESSAGE" AutoGenerateColumns="False" OnCustomColumnDisplayText="gvOutboxCustomColumnDisplayText">
                        <SettingsBehavior AllowFocusedRow="true" />
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="RECEIVER" Caption="Кому" VisibleIndex="1" />
                            <dx:GridViewDataTextColumn Name="TITLE" FieldName="N_SUBJECT" Caption="Тема" VisibleIndex="2">
                                <PropertiesTextEdit EncodeHtml="false" />
                            </dx:GridViewDataTextColumn>
                            <dx:GridViewDataDateColumn FieldName="DATE_SENT" Caption="Дата" VisibleIndex="3">
                                <PropertiesDateEdit DisplayFormatString="dd.MM.yyyy HH:mm" />
                            </dx:GridViewDataDateColumn>
                        </Columns>
                    </dx:ASPxGridView>
                </asp:View>
                <asp:View ID="mvDraft" runat="server">
                    <dx:ASPxButton runat="server" Text="Изменить" OnClick="btnEditDraftOnClick" />
                    <dx:ASPxButton runat="server" Text="Удалить" OnClick="btnRemoveDraftOnClick" />
                    <dx:ASPxGridView ID="gvDraft" runat="server" DataSourceID="dsDraft" KeyFieldName="C_MESSAGE" AutoGenerateColumns="False" OnCustomColumnDisplayText="gvDraftCustomColumnDisplayText">
                        <SettingsBehavior AllowFocusedRow="true" />
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="RECEIVER" Caption="Кому" VisibleIndex="1" />
                            <dx:GridViewDataTextColumn Name="TITLE" FieldName="N_SUBJECT" Caption="Тема" VisibleIndex="2" />
                            <dx:GridViewDataDateColumn FieldName="DATE_LATEST_EDIT" Caption="Дата" VisibleIndex="3">
                                <PropertiesDateEdit DisplayFormatString="dd.MM.yyyy HH:mm" />
                            </dx:GridViewDataDateColumn>
                        </Columns>
                    </dx:ASPxGridView>
                </asp:View>
                <asp:View ID="mvArchive" runat="server">
                    <dx:ASPxButton runat="server" Text="Открыть" OnClick="btnOpenMailFromArchiveOnClick" />
                    <dx:ASPxGridView ID="gvArchive" runat="server" DataSourceID="dsArchive" KeyFieldName="C_MESSAGE" AutoGenerateColumns="False" OnCustomColumnDisplayText="gvArchiveCustomColumnDisplayText">
                        <SettingsBehavior AllowFocusedRow="true" />
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="SENDER" Caption="От кого" VisibleIndex="1" />
                            <dx:GridViewDataTextColumn Name="TITLE" FieldName="N_SUBJECT" Caption="Тема" VisibleIndex="2">
                                <PropertiesTextEdit EncodeHtml="false" />
                            </dx:GridViewDataTextColumn>
                            <dx:GridViewDataDateColumn FieldName="DATE_SENT" Caption="Дата" VisibleIndex="3">
                                <PropertiesDateEdit DisplayFormatString="dd.MM.yyyy HH:mm" />
                            </dx:GridViewDataDateColumn>
                        </Columns>
                    </dx:ASPxGridView>
                </asp:View>
                <asp:View ID="mvFavorite" runat="server">
                    <dx:ASPxButton runat="server" Text="Открыть" OnClick="btnOpenMailFromFavoriteOnClick" />
                    <dx:ASPxGridView ID="gvFavorite" runat="server" DataSourceID="dsFavorite" KeyFieldName="C_MESSAGE" AutoGenerateColumns="False" OnCustomColumnDisplayText="gvFavoriteCustomColumnDisplayText">
                        <SettingsBehavior AllowFocusedRow="true" />
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="SENDER" Caption="От кого" VisibleIndex="1" />
                            <dx:GridViewDataTextColumn Name="TITLE" FieldName="N_SUBJECT" Caption="Тема" VisibleIndex="2">
                                <PropertiesTextEdit EncodeHtml="false" />
                            </dx:GridViewDataTextColumn>
                            <dx:GridViewDataDateColumn FieldName="DATE_SENT" Caption="Дата" VisibleIndex="3">
                                <PropertiesDateEdit DisplayFormatString="dd.MM.yyyy HH:mm" />
                            </dx:GridViewDataDateColumn>
                        </Columns>
                    </dx:ASPxGridView>
                </asp:View>
            </asp:MultiView>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
