<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="BusiDiagrame.aspx.cs" Inherits="Portal_Modules_BusiDiagrame" EnableEventValidation="false" ValidateRequest="false" %>
<%@ Register Assembly="Enterprise" Namespace="Ufida.T.SM.SMWebControls.UFMelverel.BusinessDiagram" TagPrefix="cc1" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
    <cc1:BusinessDiagram ID="bus1" runat="server" ConfigPath="~/portal/XML/MainPageBusiDiagrame.xml" />

    </form>
    <script type="text/javascript" src="../js/Portal.js"></script>
   <script type='text/javascript' src='../../js/statistics/statistics.js'></script>
</body>
</html>
