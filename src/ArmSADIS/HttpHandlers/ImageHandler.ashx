<%@ WebHandler Language="C#" CodeBehind="ImageHandler.ashx.cs" Class="ArmSADIS.HttpHandlers.ImageHandler" %>
