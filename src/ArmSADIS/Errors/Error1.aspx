<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Error1.aspx.cs" Inherits="ArmSADIS.Errors.Error1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>АРМ САДИС: ошибка</title>
</head>
<body>
    <h2>Произошла ошибка</h2>
    <pre><asp:Label ID="lbInnerException" runat="server" /></pre>
    <p><a href="<%= ResolveUrl("~/Account/Login.aspx") %>">Вход в систему</a></p>
</body>
</html>
