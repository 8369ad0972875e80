<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="WagesSettleDetailRptPrint.aspx.cs" Inherits="DragDesign_WagesSettleDetailRptPrint" EnableEventValidation="false" ValidateRequest="false" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <MelverelGrid:MelverelGrid ID="gridItem" runat="server" Width="100%" Height="300px" />
        <input type="button" id="cancel_btn" runat="server" value="取消" />
    </form>
</body>
</html>
