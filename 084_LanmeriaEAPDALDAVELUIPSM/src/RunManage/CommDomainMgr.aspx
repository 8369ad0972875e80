<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CommDomainMgr.aspx.cs" Inherits="Lanmeria.EAP.DALDAVEL.UIP.SM.RunManage.CommDomainMgr" %>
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
