<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="import.aspx.cs" Inherits="FormReport_Import" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title><%= pageTitle %></title>
    <script type="text/javascript" src="<%= pageCommonJsPath %>"></script>
    <script type="text/javascript" src="<%= windowbaseJsPath %>"></script>
    <script type="text/javascript" src="<%= importJsPath %>"></script>
    <script type="text/javascript" src="<%= billOneJsPath %>"></script>
    <script type="text/javascript" src="<%= billOneHelperJsPath %>"></script>
    <script type="text/javascript" src="<%= onload %>"></script>
    <script type="text/javascript">
        var cellTOBillOne = null, GBill = null, objCell = null;
        var templateTypeId = "<%= HttpUtility.JavaScriptStringEncode(templateTypeId) %>", opFlag = "<%= HttpUtility.JavaScriptStringEncode(opFlag) %>", UpdateId = "<%= UpdateId %>";
        var curYear = "<%= curYear %>", curMonth = "<%= curMonth %>", enableYear = <%= enableYear %>, enableMonth = <%= enableMonth %>;
        var companyName = "<%= HttpUtility.JavaScriptStringEncode(companyName) %>";
        <%= clientScript %>
    </script>
</head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data">
        <asp:Label ID="lbltip" runat="server" />
        <div style="<%= showPeriod %>"><input id="year" name="year" value="<%= curYear %>" /><input id="month" name="month" value="<%= curMonth %>" /><input id="deptname" name="deptname" value="<%= HttpUtility.HtmlAttributeEncode(companyName) %>" /></div>
        <div id="upFileRow" style="display:<%= isNoneTplusBrowser %>"><input type="file" id="Filedata" name="Filedata" /></div>
        <input type="button" id="Button1" value="Excel" <%= IsShowExcel %> /><input type="button" id="Button2" value="XML" <%= IsShowXml %> />
        <input type="button" id="submit" /><input type="button" id="next" />
    </form>
</body>
</html>
