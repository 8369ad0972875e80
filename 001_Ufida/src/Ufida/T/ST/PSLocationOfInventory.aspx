<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PSLocationOfInventory.aspx.cs" Inherits="Ufida.T.ST.PSLocationOfInventory" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
