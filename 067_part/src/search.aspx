<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="search.aspx.cs" Inherits="FormReport_search" EnableEventValidation="false" %>
<%@ Register Assembly="Enterprise" Namespace="Ufida.T.EAP.WebControls" TagPrefix="eap" %>
<%@ Register Assembly="Enterprise" Namespace="Ufida.T.EAP.SearchControl" TagPrefix="search" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title><%= pageTitle %></title>
    <script type="text/javascript" src="<%= windowbaseJsPath %>"></script>
    <script type="text/javascript" src="<%= billOneJsPath %>"></script>
    <script type="text/javascript" src="<%= billOneHelperJsPath %>"></script>
    <script type="text/javascript" src="<%= onload %>"></script>
    <script type="text/javascript">
        var templateId = "<%= HttpUtility.JavaScriptStringEncode(templateId) %>";
        var typeName = "<%= HttpUtility.JavaScriptStringEncode(typeName) %>";
        var pageFlag = "<%= pageFlag %>";
        var mode = <%= mode %>;
<%= keyStr %>
<%= findkeyStr %>
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <eap:TabStrip ID="FormRptTab" runat="server" MultiPageID="RadMultiPage1">
            <Tabs>
                <eap:Tab ID="Tab1" runat="server" PageViewID="PageView1" />
                <eap:Tab ID="Tab2" runat="server" PageViewID="PageView2" />
            </Tabs>
        </eap:TabStrip>
        <eap:MultiPage ID="RadMultiPage1" runat="server">
            <eap:PageView ID="PageView1" runat="server">
                <search:SimpleSearchControl ID="searchctrl" runat="server" />
                <table><%= KeyWordsTable %></table>
            </eap:PageView>
            <eap:PageView ID="PageView2" runat="server">
                <search:SimpleSearchControl ID="searchctr2" runat="server" />
            </eap:PageView>
        </eap:MultiPage>
        <asp:Button ID="btnBack" runat="server" OnClick="btnBack_Click" />
    </form>
</body>
</html>
