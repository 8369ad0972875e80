<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="BatchCreate_Step2.aspx.cs" Inherits="TUFO_FormReport_BatchCreate_Step2" EnableEventValidation="false" %>
<%@ Register Assembly="Enterprise" Namespace="Ufida.T.EAP.SearchControl" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript" src="<%= billOneJsPath %>"></script>
    <script type="text/javascript" src="<%= billOneHelperJsPath %>"></script>
    <script type="text/javascript" src="<%= onload %>"></script>
</head>
<body>
    <form id="form1" runat="server">
        <uc:SimpleSearchControl ID="searchctrl" runat="server" />
        <asp:Button ID="btnBack" runat="server" />
        <asp:Button ID="btnCreate" runat="server" />
    </form>
</body>
</html>
