<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="../../../SaleOrderTrace.aspx.cs" Inherits="SA_Report_SaleOrderTraceTool_SaleOrderTrace" EnableEventValidation="false" %>

<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <div id="divTool" runat="server">
            <div id="toolbarContainer" runat="server"></div>
        </div>
    </form>
</body>
</html>
