<%@ Page Language="C#" AutoEventWireup="true" CodeFile="BusiDiagrame.aspx.cs" Inherits="Portal_Modules_BusiDiagrame" EnableEventValidation="false" ValidateRequestMode="Disabled" %>
<%@ Register Assembly="SMWebControls" Namespace="Ufida.T.SM.SMWebControls.UFMelverel.BusinessDiagram" TagPrefix="cc1" %>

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
