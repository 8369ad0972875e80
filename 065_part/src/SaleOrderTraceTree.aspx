<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SaleOrderTraceTree.aspx.cs" Inherits="SA_Report_SaleOrderTraceTool_SaleOrderTraceTree" EnableEventValidation="false" ValidateRequest="false" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
        <base target="_self" /> 
    <link type="text/css" rel="Stylesheet" href="TreeView/TreeView.css" />  
    <style type="text/css" media="screen">
	    * {
	        margin:0;
	        padding:0;
            font-size:12px;
            font-family: "Microsoft Yahei"; 
        }
        
    </style>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
