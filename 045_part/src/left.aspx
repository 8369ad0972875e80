<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="left.aspx.cs" Inherits="FormReport_Ref_left" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title><%= leftTitle %></title>
    <script type="text/javascript" src="<%= billOneJsPath %>"></script>
    <script type="text/javascript" src="<%= billOneHelperJsPath %>"></script>
    <script type="text/javascript" src="<%= onload %>"></script>
    <script type="text/javascript">
        var formulaName = "<%= HttpUtility.JavaScriptStringEncode(formulaName) %>";
    </script>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
