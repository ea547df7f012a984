<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ReportHtml.aspx.cs" Inherits="ArmSADIS.ModuleOper.Reports.ReportHtml" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Журнал производства работ</title>
</head>
<body>
    <form id="form1" runat="server">
        <dx:ASPxGridView ID="gridView" runat="server" AutoGenerateColumns="False" />
    </form>
</body>
</html>
