<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="LoadPage.aspx.cs" Inherits="ArmSADIS.ModuleOper.LoadPage" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Загрузка файла</title></head>
<body>
    <form id="form1" runat="server">Файл не найден.</form>
</body>
</html>
