<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Error404.aspx.cs" Inherits="ArmSADIS.Errors.Error404" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>АРМ САДИС: страница не найдена</title>
</head>
<body>
    <h2>Ошибка 404: страница не найдена</h2>
    <p>Запрошенной страницы нет на сервере. <a href="<%= ResolveUrl("~/Account/Login.aspx") %>">Вход в систему</a></p>
</body>
</html>
