<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="sendemail.aspx.cs" Inherits="FormReport_SendEmail" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript">
        var reportId = "<%= HttpUtility.JavaScriptStringEncode(reportId) %>";
    </script>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
