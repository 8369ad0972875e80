<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ReportPage.aspx.cs" Inherits="FormReport_ReportPage" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript" src="<%= pageCommonJsPath %>"></script>
    <script type="text/javascript" src="<%= windowbaseJsPath %>"></script>
    <script type="text/javascript" src="<%= reportPageBaseJsPath %>"></script>
    <script type="text/javascript" src="<%= reportPageJsPath %>"></script>
    <script type="text/javascript" src="<%= reportPageExtendJsPath %>"></script>
    <script type="text/javascript" src="<%= reportPage_New_1_JsPath %>"></script>
    <script type="text/javascript" src="<%= reportPage_New_2_JsPath %>"></script>
    <script type="text/javascript" src="<%= billOneJsPath %>"></script>
    <script type="text/javascript" src="<%= billOneHelperJsPath %>"></script>
    <script type="text/javascript" src="<%= onload %>"></script>
    <script type="text/javascript">
        var cellTOBillOne = null, GBill = null;
        var clientPageId = "<%= HttpUtility.JavaScriptStringEncode(clientPageId) %>", templateId = "<%= HttpUtility.JavaScriptStringEncode(templateId) %>";
        var updateId = "<%= updateId %>", searchPlanID = "<%= searchPlanID %>", taskId = "<%= HttpUtility.JavaScriptStringEncode(taskId) %>";
        var keyWordsString = "<%= HttpUtility.JavaScriptStringEncode(keyWordsString) %>", keyWordsStringLinkQuery = "<%= HttpUtility.JavaScriptStringEncode(keyWordsStringLinkQuery) %>";
        function InitPopMenu() { <%= tablePopMenuString %>; <%= rowPopMenuString %>; <%= colPopMenuString %>; }
        <%= checkFormulaJs %>
        <%= clientScript %>
        <%= close_left %> async function ReportPageLoad() { <%= calcReportjs %>; <%= mergersave_new %> <%= printString_New %> } <%= close_right %>
        <%= close_left_old %> function ReportPageLoad() { <%= calcReportjs %>; <%= mergersave %> <%= printString %> } <%= close_right_old %>
    </script>
    <%= eventRegString %>
</head>
<body>
    <form id="TPForm1" runat="server">
        <div id="toolbarContainer"></div>
        <ul id="generalToolBar"><%= generalToolBar %></ul>
        <ul id="formatToolBar"><%= formatToolBar %></ul>
        <ul id="designToolBar"><%= designToolBar %></ul>
        <div id="DivHelp" runat="server"></div>
        <div id="DivHelp2" runat="server"></div>
        <input id="formulaText" type="text" <%= formulsTextVisible %> <%= formulaDisabled %> />
        <div id="cellContainer" style="<%= style %>"></div>
    </form>
</body>
</html>
