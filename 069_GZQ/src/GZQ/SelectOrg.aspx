<%@ Page Language="C#" CodeBehind="SelectOrg.aspx.cs" Inherits="SelectOrg" validateRequest="false" EnableEventValidation="false" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <meta http-equiv="X-UA-Compatible" content="IE=edge" /> 
    <title></title>
    <link href="Style/Ufida/common.css" rel="stylesheet" />
    <link href="./css/selectOrg.css"  rel="stylesheet"/>
    <script type="text/javascript" src="../js/MessageBox.js"></script>
</head>
<body onload="pageLoad()" onbeforeunload="confirmUnLoad()" style="overflow-y:auto;">
    <form id="form1" runat="server">
        <input type="hidden" id="error"  runat="server" />
   </form>
   <script type='text/javascript' src='../js/statistics/statistics.js'></script>
   <script type="text/javascript" src="./js/selectOrg.js"></script> 
</body>
</html>
