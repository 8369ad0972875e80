<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="InsertNumber.aspx.cs" Inherits="FormReport_InsertNumber" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title></title>
    <script type="text/javascript" src="<%= windowbaseJsPath %>"></script>
    <script type="text/javascript">
        var flag = "<%= flag %>";
        var number = <%= number %>;
    </script>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
