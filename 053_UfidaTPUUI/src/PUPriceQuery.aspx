<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PUPriceQuery.aspx.cs" Inherits="Ufida.T.PU.UI.PUPriceQuery" EnableEventValidation="false" ValidateRequest="false" %>
<%@ Register Assembly="Enterprise" Namespace="Ufida.T.EAP.WebControls.Grid" TagPrefix="cc1" %>

<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <script type ="text/javascript" src="../../js/Challenger.js"></script>
    <title></title>
    <base target="_self" />
    <meta http-equiv="Expires" content="0" /><meta http-equiv="Cache-Control" content="no-cache" /><meta http-equiv="Pragma" content="no-cache" />
    <style type="text/css">
        #foot
        {
            margin-right: 8px;
        }
    </style>
</head>
<body>
    <form id="form1" runat="server" style="background-color: #f9f9f9; overflow: hidden;">
    <div id="list" style="padding: 5px 5px 0 5px;">
          <cc1:MelverelGrid ID="GridDoc1" runat="server" ColumnSizeable="true" Height="300px" Width="100%" ClientPath="..\..\UFControls" OnRowDblClicked="onRowDblClick" />
    </div>
    <div style="padding: 5px 5px 0 5px;">
        <table width="100%" border="0" cellspacing="0" cellpadding="0">
            <tr>
                <td >
                    <asp:Label ID="Label1" runat="server">最高价：</asp:Label>
                    <asp:Label ID="lblHighestPrice" runat="server" style="color:#FF00FF;"></asp:Label>
                </td>
                <td >
                    <asp:Label ID="Label2" runat="server">最低价：</asp:Label>
                    <asp:Label ID="lblLowestPrice" runat="server" style="color:blue;"></asp:Label>
                </td>
                <td >
                    <asp:Label ID="Label3" runat="server">平均价：</asp:Label>
                    <asp:Label ID="lblAvgPrice" runat="server"></asp:Label>
                </td>
                <td >
                    <asp:Label ID="Label4" runat="server">交易最多单价：</asp:Label>
                    <asp:Label ID="lblMostPrice" runat="server" style="color:red;"></asp:Label>
                </td>
            </tr>
        </table>
        <asp:HiddenField ID="hdnIsMergeByTaxPrice" runat="server" />
        <asp:HiddenField ID="hdnCanLookPrice" runat="server" />
    </div>
    <div id="operation">
        <div  style="float: left;padding: 5px 5px 5px 5px;">
            <asp:Label ID="Label5" runat="server" style="color:red; font-weight:bold;">说明：</asp:Label>
            <asp:Label ID="TipMessage" runat="server"></asp:Label>
        </div>
        <div style="float: right; padding: 10px 5px 5px 0;">
            <asp:Button ID="btnCancel" runat="server" OnClientClick="return cancelClick();" AccessKey="c" ToolTip="取消(Alt+C)" />
        </div>
        <div style="float: right; padding: 10px 8px 5px 0;">
            <asp:Button ID="btnOk" runat="server" OnClientClick="return okClick();" AccessKey="o" ToolTip="确定(Alt+O)" />
        </div>
    </div>
    </form>
   <script type='text/javascript' src='../../js/statistics/statistics.js'></script>
</body>
</html>
