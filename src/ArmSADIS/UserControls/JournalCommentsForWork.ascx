<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="JournalCommentsForWork.ascx.cs" Inherits="ArmSADIS.UserControls.JournalCommentsForWork" %>
<asp:SqlDataSource ID="dsJornalComments" runat="server" ConnectionString="<%$ ConnectionStrings:SmetaWorkedConnectionString %>"
    SelectCommand="SELECT C.C_COMMENT, C.C_JOURNAL, J.DATE, W.N_WORK, C.COMMENT_KURATOR, C.COMMENT_USER, C.DATE_UPDATE FROM D_COMMENT C JOIN D_JOURNAL J ON J.C_JOURNAL = C.C_JOURNAL JOIN S_WORK W ON W.C_WORK = J.C_WORK WHERE C.C_JOURNAL = @C_JOURNAL OR ',' + @JOURNAL_IDS + ',' LIKE '%,' + CAST(C.C_JOURNAL AS varchar(20)) + ',%' ORDER BY J.DATE">
    <SelectParameters>
        <asp:SessionParameter Name="C_JOURNAL" SessionField="C_COMMENT_JOURNAL_ID" Type="Int32" DefaultValue="-1" />
        <asp:SessionParameter Name="JOURNAL_IDS" SessionField="JOURNAL_IDS" Type="String" DefaultValue="-" ConvertEmptyStringToNull="false" />
    </SelectParameters>
</asp:SqlDataSource>
<dx:ASPxGridView ID="gridViewJornalComments" runat="server" DataSourceID="dsJornalComments" KeyFieldName="C_COMMENT" AutoGenerateColumns="False">
    <Columns>
        <dx:GridViewDataDateColumn FieldName="DATE" Caption="Дата работы" />
        <dx:GridViewDataTextColumn FieldName="N_WORK" Caption="Работа" />
        <dx:GridViewDataTextColumn FieldName="COMMENT_KURATOR" Caption="Комментарий куратора" />
        <dx:GridViewDataTextColumn FieldName="COMMENT_USER" Caption="Комментарий подрядчика" />
        <dx:GridViewDataDateColumn FieldName="DATE_UPDATE" Caption="Изменён" />
    </Columns>
</dx:ASPxGridView>
