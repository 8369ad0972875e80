<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MultiBatch.aspx.cs" Inherits="Ufida.T.UA.MultiBatch" %>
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
