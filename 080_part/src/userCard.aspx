<%@ Page Language="C#" AutoEventWireup="true" EnableEventValidation="false" ValidateRequest="false" CodeBehind="userCard.aspx.cs" Inherits="SM_Privilege_UserCard" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <title>无标题</title>
    <meta charset="utf-8" />
</head>
<body>
    <form id="form1" runat="server">
    <div id="toolbarContainer"></div>
    <div id="divInfo" runat="server"></div>
    <div id="card" runat="server"></div>
    <input type="hidden" id="hidGroupIsWebIsMobile" runat="server" />
    </form>
</body>
</html>
