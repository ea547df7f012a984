<%@ Page Title="История операций" Language="C#" MasterPageFile="~/Site.Admin.Master" AutoEventWireup="true" CodeBehind="AdminSecurityHistory.aspx.cs" Inherits="ArmSADIS.ModuleAdmin.Security.AdminSecurityHistory" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxRoundPanel ID="Panel_Info" runat="server" HeaderText="История операций">
        <PanelCollection>
            <dx:PanelContent ID="PanelContent1" runat="server">
                <dx:ASPxButton ID="Button_ExportToXLS" runat="server" Text="Экспорт в Excel" OnClick="Button_ExportToXLS_Click" />
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxRoundPanel>
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:SqlDataSource ID="dsApplication" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaDBConnectionString %>"
        SelectCommand="SELECT C_APPLICATION, N_APPLICATION FROM D_APPLICATION ORDER BY C_APPLICATION" />
    <asp:SqlDataSource ID="dsUser" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaDBConnectionString %>"
        SelectCommand="SELECT C_USER, DISPLAY_NAME FROM D_USER ORDER BY DISPLAY_NAME" />
    <asp:SqlDataSource ID="dsModelType" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
        SelectCommand="SELECT C_TYPE, T_NAME FROM TABLES_TYPE ORDER BY C_TYPE" />
    <asp:SqlDataSource ID="dsActiveType" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
        SelectCommand="SELECT C_TYPE, T_NAME FROM TABLES_TYPE ORDER BY C_TYPE" />
    <asp:SqlDataSource ID="dsWorkType" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
        SelectCommand="SELECT C_TYPE, T_NAME FROM TABLES_TYPE ORDER BY C_TYPE" />
    <asp:SqlDataSource ID="dsLogModel" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaDBConnectionString %>"
        SelectCommand="SELECT C_LOG, C_APPLICATION, C_USER, C_TYPE, N_MESSAGE, N_URL, DATE_CREATE, C_TABLE, C_OBJECT FROM TABLES_LOG ORDER BY DATE_CREATE DESC, C_LOG DESC" />
    <asp:SqlDataSource ID="dsLogActive" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
        SelectCommand="SELECT C_LOG, C_APPLICATION, C_USER, C_TYPE, N_MESSAGE, N_URL, DATE_CREATE, C_TABLE, C_OBJECT FROM TABLES_LOG ORDER BY DATE_CREATE DESC, C_LOG DESC" />
    <asp:SqlDataSource ID="dsActiveTableList" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
        SelectCommand="SELECT C_TABLE, N_TABLE FROM TABLES_LIST ORDER BY C_TABLE" />
    <asp:SqlDataSource ID="dsModelTableList" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaActiveConnectionString %>"
        SelectCommand="SELECT C_TABLE, N_TABLE FROM TABLES_LIST ORDER BY C_TABLE" />
    <asp:SqlDataSource ID="dsWorkTableList" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
        SelectCommand="SELECT C_TABLE, N_TABLE FROM TABLES_LIST ORDER BY C_TABLE" />
    <asp:SqlDataSource ID="dtLogWork" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
        SelectCommand="SELECT C_LOG, C_APPLICATION, C_USER, C_TYPE, N_MESSAGE, N_URL, DATE_CREATE, C_TABLE, C_OBJECT FROM TABLES_LOG ORDER BY DATE_CREATE DESC, C_LOG DESC" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <dx:ASPxLabel ID="lMainTitle" runat="server" Text="История операций ПМ АРМ &quot;САДиС&quot; (Модель)" />
            <dx:ASPxMenu ID="MainMenu" runat="server" OnItemClick="MainMenuOnItemClick">
                <Items>
                    <dx:MenuItem Name="Model" Text="Модель" />
                    <dx:MenuItem Name="Active" Text="Активная смета" />
                    <dx:MenuItem Name="Work" Text="Рабочая смета" />
                </Items>
            </dx:ASPxMenu>
            <asp:MultiView ID="mvMain" runat="server" ActiveViewIndex="0">
                <asp:View ID="View1" runat="server">
                    <dx:ASPxGridView ID="gvModel" runat="server" DataSourceID="dsLogModel" KeyFieldName="C_LOG" AutoGenerateColumns="False" OnCustomColumnDisplayText="gvModel_CustomColumnDisplayText">
                        <Columns>
                            <dx:GridViewDataDateColumn FieldName="DATE_CREATE" Caption="Дата" VisibleIndex="0">
                                <PropertiesDateEdit DisplayFormatString="dd.MM.yyyy HH:mm:ss" />
                            </dx:GridViewDataDateColumn>
                            <dx:GridViewDataComboBoxColumn FieldName="C_APPLICATION" Caption="Приложение" VisibleIndex="1">
                                <PropertiesComboBox DataSourceID="dsApplication" ValueField="C_APPLICATION" TextField="N_APPLICATION" ValueType="System.Int32" />
                            </dx:GridViewDataComboBoxColumn>
                            <dx:GridViewDataComboBoxColumn Name="fieldUserName" FieldName="C_USER" Caption="Пользователь" VisibleIndex="2">
                                <PropertiesComboBox DataSourceID="dsUser" ValueField="C_USER" TextField="DISPLAY_NAME" ValueType="System.Int32" />
                            </dx:GridViewDataComboBoxColumn>
                            <dx:GridViewDataComboBoxColumn FieldName="C_TYPE" Caption="Тип" VisibleIndex="3">
                                <PropertiesComboBox DataSourceID="dsModelType" ValueField="C_TYPE" TextField="T_NAME" ValueType="System.Int32" />
                            </dx:GridViewDataComboBoxColumn>
                            <dx:GridViewDataTextColumn FieldName="N_MESSAGE" Caption="Сообщение" VisibleIndex="4" />
                            <dx:GridViewDataComboBoxColumn FieldName="C_TABLE" Caption="Таблица" VisibleIndex="5">
                                <PropertiesComboBox DataSourceID="dsModelTableList" ValueField="C_TABLE" TextField="N_TABLE" ValueType="System.Int32" />
                            </dx:GridViewDataComboBoxColumn>
                            <dx:GridViewDataTextColumn FieldName="C_OBJECT" Caption="Запись" VisibleIndex="6" />
                            <dx:GridViewDataTextColumn FieldName="N_URL" Caption="Страница" VisibleIndex="7" />
                        </Columns>
                    </dx:ASPxGridView>
                </asp:View>
                <asp:View ID="View2" runat="server">
                    <dx:ASPxGridView ID="gvActive" runat="server" DataSourceID="dsLogActive" KeyFieldName="C_LOG" AutoGenerateColumns="False" OnCustomColumnDisplayText="gvModel_CustomColumnDisplayText">
                        <Columns>
                            <dx:GridViewDataDateColumn FieldName="DATE_CREATE" Caption="Дата" VisibleIndex="0">
                                <PropertiesDateEdit DisplayFormatString="dd.MM.yyyy HH:mm:ss" />
                            </dx:GridViewDataDateColumn>
                            <dx:GridViewDataComboBoxColumn FieldName="C_APPLICATION" Caption="Приложение" VisibleIndex="1">
                                <PropertiesComboBox DataSourceID="dsApplication" ValueField="C_APPLICATION" TextField="N_APPLICATION" ValueType="System.Int32" />
                            </dx:GridViewDataComboBoxColumn>
                            <dx:GridViewDataComboBoxColumn Name="fieldUserName" FieldName="C_USER" Caption="Пользователь" VisibleIndex="2">
                                <PropertiesComboBox DataSourceID="dsUser" ValueField="C_USER" TextField="DISPLAY_NAME" ValueType="System.Int32" />
                            </dx:GridViewDataComboBoxColumn>
                            <dx:GridViewDataComboBoxColumn FieldName="C_TYPE" Caption="Тип" VisibleIndex="3">
                                <PropertiesComboBox DataSourceID="dsActiveType" ValueField="C_TYPE" TextField="T_NAME" ValueType="System.Int32" />
                            </dx:GridViewDataComboBoxColumn>
                            <dx:GridViewDataTextColumn FieldName="N_MESSAGE" Caption="Сообщение" VisibleIndex="4" />
                            <dx:GridViewDataComboBoxColumn FieldName="C_TABLE" Caption="Таблица" VisibleIndex="5">
                                <PropertiesComboBox DataSourceID="dsActiveTableList" ValueField="C_TABLE" TextField="N_TABLE" ValueType="System.Int32" />
                            </dx:GridViewDataComboBoxColumn>
                            <dx:GridViewDataTextColumn FieldName="C_OBJECT" Caption="Запись" VisibleIndex="6" />
                            <dx:GridViewDataTextColumn FieldName="N_URL" Caption="Страница" VisibleIndex="7" />
                        </Columns>
                    </dx:ASPxGridView>
                </asp:View>
                <asp:View ID="View3" runat="server">
                    <dx:ASPxGridView ID="gvWork" runat="server" DataSourceID="dtLogWork" KeyFieldName="C_LOG" AutoGenerateColumns="False" OnCustomColumnDisplayText="gvModel_CustomColumnDisplayText">
                        <Columns>
                            <dx:GridViewDataDateColumn FieldName="DATE_CREATE" Caption="Дата" VisibleIndex="0">
                                <PropertiesDateEdit DisplayFormatString="dd.MM.yyyy HH:mm:ss" />
                            </dx:GridViewDataDateColumn>
                            <dx:GridViewDataComboBoxColumn FieldName="C_APPLICATION" Caption="Приложение" VisibleIndex="1">
                                <PropertiesComboBox DataSourceID="dsApplication" ValueField="C_APPLICATION" TextField="N_APPLICATION" ValueType="System.Int32" />
                            </dx:GridViewDataComboBoxColumn>
                            <dx:GridViewDataComboBoxColumn Name="fieldUserName" FieldName="C_USER" Caption="Пользователь" VisibleIndex="2">
                                <PropertiesComboBox DataSourceID="dsUser" ValueField="C_USER" TextField="DISPLAY_NAME" ValueType="System.Int32" />
                            </dx:GridViewDataComboBoxColumn>
                            <dx:GridViewDataComboBoxColumn FieldName="C_TYPE" Caption="Тип" VisibleIndex="3">
                                <PropertiesComboBox DataSourceID="dsWorkType" ValueField="C_TYPE" TextField="T_NAME" ValueType="System.Int32" />
                            </dx:GridViewDataComboBoxColumn>
                            <dx:GridViewDataTextColumn FieldName="N_MESSAGE" Caption="Сообщение" VisibleIndex="4" />
                            <dx:GridViewDataComboBoxColumn FieldName="C_TABLE" Caption="Таблица" VisibleIndex="5">
                                <PropertiesComboBox DataSourceID="dsWorkTableList" ValueField="C_TABLE" TextField="N_TABLE" ValueType="System.Int32" />
                            </dx:GridViewDataComboBoxColumn>
                            <dx:GridViewDataTextColumn FieldName="C_OBJECT" Caption="Запись" VisibleIndex="6" />
                            <dx:GridViewDataTextColumn FieldName="N_URL" Caption="Страница" VisibleIndex="7" />
                        </Columns>
                    </dx:ASPxGridView>
                </asp:View>
            </asp:MultiView>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
