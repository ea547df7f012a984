<%@ Application Codebehind="Global.asax.cs" Inherits="ArmSADIS.Global" Language="C#" %>
