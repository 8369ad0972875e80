<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GetData.aspx.cs" Inherits="FormReport_GetData" EnableEventValidation="false" %>
<%@ Register Assembly="Enterprise" Namespace="Ufida.T.EAP.WebControls" TagPrefix="cc" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript" src="<%= windowbaseJsPath %>"></script>
</head>
<body>
    <form id="form1" runat="server">
        <cc:RefComboBox ID="reportType" runat="server" />
        <cc:RefComboBox ID="reportName" runat="server" />
        <asp:TextBox ID="reportCell" runat="server" />
        <cc:DropDownComboList ID="DropDownComboList1" runat="server" />
    </form>
</body>
</html>
