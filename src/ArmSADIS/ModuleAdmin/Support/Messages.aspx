<%@ Page Title="Поддержка" Language="C#" MasterPageFile="~/Site.Admin.Master" AutoEventWireup="true" CodeBehind="Messages.aspx.cs" Inherits="ArmSADIS.ModuleAdmin.Support.Messages" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:SqlDataSource ID="dsMessages" runat="server" ConnectionString="<%$ ConnectionStrings:ArmSupportConnectionString %>"
        SelectCommand="SELECT MESSAGE_ID, DATE_CREATE, PRODUCT_NAME, ORGANIZATION_NAME, SENDER_NAME, SENDER_MAIL, SENDER_PHONE, MESSAGE_TEXT, MESSAGE_TYPE, IS_ON_CONTROL, IS_COMPLETE, (SELECT COUNT(*) FROM D_MESSAGE_FILES F WHERE F.MESSAGE_ID = D_MESSAGES.MESSAGE_ID) AS FILES_COUNT FROM D_MESSAGES ORDER BY DATE_CREATE DESC" />
    <asp:SqlDataSource ID="dsStatuses" runat="server" ConnectionString="<%$ ConnectionStrings:ArmSupportConnectionString %>"
        SelectCommand="SELECT 0 AS MESSAGE_TYPE, N'Сообщение об ошибке' AS N_TYPE UNION ALL SELECT 1, N'Предложение'" />
    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
        <ContentTemplate>
            <asp:Table ID="instrumentTable" runat="server">
                <asp:TableRow>
                    <asp:TableCell>
                        <dx:ASPxButton ID="btnOnControl" runat="server" Text="Поставить на контроль" OnClick="btnOnControlClick" />
                        <dx:ASPxButton ID="ASPxButton1" runat="server" Text="Выполнено" OnClick="btnCompleteClick" />
                        <dx:ASPxButton runat="server" Text="Удалить выбранные" OnClick="btnDeleteClick" />
                    </asp:TableCell>
                    <asp:TableCell ID="tdMessages">
                        <dx:ASPxLabel ID="mLabel" runat="server" ForeColor="Red" Visible="false" />
                    </asp:TableCell>
                </asp:TableRow>
            </asp:Table>
            <dx:ASPxGridView ID="gridView" runat="server" DataSourceID="dsMessages" KeyFieldName="MESSAGE_ID" AutoGenerateColumns="False"
                OnHtmlRowPrepared="gridView_HtmlRowPrepared">
                <SettingsBehavior AllowMultiSelection="true" />
                <Columns>
                    <dx:GridViewCommandColumn Name="#" Caption="#" ShowSelectCheckbox="true" VisibleIndex="0" />
                    <dx:GridViewDataDateColumn FieldName="DATE_CREATE" Caption="Дата" VisibleIndex="1" />
                    <dx:GridViewDataComboBoxColumn FieldName="MESSAGE_TYPE" Caption="Тип" VisibleIndex="2">
                        <PropertiesComboBox DataSourceID="dsStatuses" ValueField="MESSAGE_TYPE" TextField="N_TYPE" ValueType="System.Int32" />
                    </dx:GridViewDataComboBoxColumn>
                    <dx:GridViewDataTextColumn FieldName="ORGANIZATION_NAME" Caption="Организация" VisibleIndex="3" />
                    <dx:GridViewDataTextColumn FieldName="SENDER_NAME" Caption="Отправитель" VisibleIndex="4" />
                    <dx:GridViewDataTextColumn FieldName="SENDER_MAIL" Caption="Почта" VisibleIndex="5" />
                    <dx:GridViewDataTextColumn FieldName="SENDER_PHONE" Caption="Телефон" VisibleIndex="6" />
                    <dx:GridViewDataTextColumn FieldName="MESSAGE_TEXT" Caption="Сообщение" VisibleIndex="7" />
                    <dx:GridViewDataTextColumn FieldName="FILES_COUNT" Caption="Файлы" VisibleIndex="8">
                        <DataItemTemplate><asp:HyperLink runat="server" Visible='<%# Convert.ToInt32(Eval("FILES_COUNT")) > 0 %>' NavigateUrl='<%# "~/HttpHandlers/ImageHandler.ashx?messageId=" + Eval("MESSAGE_ID") %>' Text="Вложение" /></DataItemTemplate>
                    </dx:GridViewDataTextColumn>
                    <dx:GridViewDataCheckColumn FieldName="IS_ON_CONTROL" Caption="На контроле" VisibleIndex="9" />
                    <dx:GridViewDataCheckColumn FieldName="IS_COMPLETE" Caption="Выполнено" VisibleIndex="10" />
                </Columns>
            </dx:ASPxGridView>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
