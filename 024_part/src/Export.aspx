<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Export.aspx.cs" Inherits="FormReport_Export" EnableEventValidation="false" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title><%= pageTitle %></title>
    <script type="text/javascript" src="<%= windowbaseJsPath %>"></script>
</head>
<body>
    <form id="form1" runat="server">
        <textarea id="exportResult" readonly="readonly"><%= exportResult %></textarea>
        <asp:Button ID="ButtDownFile" runat="server" OnClick="ButtDownFile_Click" />
        <asp:Button ID="BtnClose" runat="server" />
    </form>
</body>
</html>
