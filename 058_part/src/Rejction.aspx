<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Rejction.aspx.cs" Inherits="FormReport_Rejction" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript" src="<%= rejctionJsPath %>"></script>
    <script type="text/javascript">
        var startRow = "<%= HttpUtility.JavaScriptStringEncode(startRow) %>", startCol = "<%= HttpUtility.JavaScriptStringEncode(startCol) %>";
        var endRow = "<%= HttpUtility.JavaScriptStringEncode(endRow) %>", endCol = "<%= HttpUtility.JavaScriptStringEncode(endCol) %>";
        var startColText = "<%= HttpUtility.JavaScriptStringEncode(startColText) %>", endColText = "<%= HttpUtility.JavaScriptStringEncode(endColText) %>";
        function login() { <%= loginJS %> }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
