<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ChangeBBrowser.aspx.cs" Inherits="ArmSADIS.Errors.ChangeBrowser" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>АРМ САДИС: смените браузер</title>
</head>
<body>
    <h2>Ваш браузер устарел</h2>
    <p>АРМ САДИС не работает в Internet Explorer 6 и 7. Откройте сайт в Internet Explorer 8 или новее, Firefox, Chrome или Opera.</p>
</body>
</html>
