<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SetKeyWords.aspx.cs" Inherits="FormReport_SetKeyWords" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title><%= pageTitle %></title>
    <script type="text/javascript" src="<%= windowbaseJsPath %>"></script>
    <script type="text/javascript">
        var templateId = "<%= templateId %>";
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <table id="keyWordsTable"><%= keyWordsTable %></table>
    </form>
</body>
</html>
