<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="cloudimport.aspx.cs" Inherits="FormReport_CloudImport" %>
<%@ Register Assembly="Enterprise" Namespace="Ufida.T.EAP.WebControls.Grid" TagPrefix="grid" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript" src="<%= pageCommonJsPath %>"></script>
    <script type="text/javascript" src="<%= windowbaseJsPath %>"></script>
    <script type="text/javascript" src="<%= importJsPath %>"></script>
    <script type="text/javascript" src="<%= cloudImportJsPath %>"></script>
    <script type="text/javascript" src="<%= billOneJsPath %>"></script>
    <script type="text/javascript" src="<%= billOneHelperJsPath %>"></script>
    <script type="text/javascript" src="<%= onload %>"></script>
    <script type="text/javascript">
        var templateTypeId = "<%= HttpUtility.JavaScriptStringEncode(templateTypeId) %>", UpdateId = "<%= UpdateId %>";
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="Label1" runat="server" />
        <asp:DropDownList ID="drpIndustryType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drpIndustryType_SelectedIndexChanged" />
        <grid:MelverelGrid ID="templateList" runat="server" />
        <asp:Label ID="lblMsg" runat="server" />
    </form>
</body>
</html>
