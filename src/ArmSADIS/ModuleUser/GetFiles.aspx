<%@ Page Title="Файлы дорог" Language="C#" MasterPageFile="~/Site.User.Master" AutoEventWireup="true" CodeBehind="GetFiles.aspx.cs" Inherits="ArmSADIS.ModuleUser.GetFiles" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <dx:ASPxLabel ID="ASPxLabel1" runat="server" Text="Файлы дорог подрядчика" />
            <dx:ASPxGridView ID="grid" runat="server" KeyFieldName="Id" AutoGenerateColumns="False">
                <Columns>
                    <dx:GridViewDataTextColumn Caption="Скачать" VisibleIndex="0">
                        <DataItemTemplate><a href="javascript:void(0)" onclick="cbDownload.PerformCallback('<%# Container.VisibleIndex %>')">Скачать</a></DataItemTemplate>
                    </dx:GridViewDataTextColumn>
                    <dx:GridViewDataTextColumn FieldName="RoadTitle" Caption="Дорога" VisibleIndex="1" />
                    <dx:GridViewDataTextColumn FieldName="Year" Caption="Год" VisibleIndex="2" />
                    <dx:GridViewDataTextColumn FieldName="Filename" Caption="Файл" VisibleIndex="3" />
                    <dx:GridViewDataTextColumn FieldName="BegKm" Caption="Начало, км" VisibleIndex="4" />
                    <dx:GridViewDataTextColumn FieldName="EndKm" Caption="Конец, км" VisibleIndex="5" />
                    <dx:GridViewDataTextColumn FieldName="Link" Visible="false" />
                </Columns>
            </dx:ASPxGridView>
            <dx:ASPxCallback ID="ASPxCallback1" runat="server" ClientInstanceName="cbDownload" OnCallback="OnDownloadClick" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
