<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="VersionUpgrade.aspx.cs" Inherits="Lanmeria.EAP.DALDAVEL.UIP.SM.SetupAccount.VersionUpdate.VersionUpgrade" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form runat="server">
    </form>
</body>
</html>
