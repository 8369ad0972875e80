<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="main.aspx.cs" Inherits="FormReport_Refmain" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title></title>
    <script type="text/javascript" src="<%= refWindowbaseJsPath %>"></script>
    <script type="text/javascript" src="<%= mainJsPath %>"></script>
    <script type="text/javascript">
        var InfoId = "<%= HttpUtility.JavaScriptStringEncode(InfoId) %>", Code = "<%= HttpUtility.JavaScriptStringEncode(Code) %>";
        var formulaName = "<%= HttpUtility.JavaScriptStringEncode(formulaName) %>";
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <div id="DivHelp" style="<%= style %>"></div>
        <script type="text/javascript">
            <%= clientScript %>
        </script>
    </form>
</body>
</html>
