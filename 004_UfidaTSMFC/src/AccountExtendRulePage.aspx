<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AccountExtendRulePage.aspx.cs" Inherits="Ufida.T.SM.FC.AccountExtendRulePage" EnableEventValidation="false" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <base target="_self" />
    <title id="pageTitle" runat="server"></title>
</head>
<body style="background-color: #F9F9F9; overflow: hidden;" onload="setButtonName();">
    <form id="form1" runat="server">
    <table style="width: 850px; margin-left: 5px; margin-top: 5px;">
        <tr>
            <td style="padding-right: 0px; margin-top: 5px;" colspan="2">
                <asp:Panel ID="gridContainer" runat="server" Height="377px" Width="850px">
                </asp:Panel>
            </td>           
        </tr>
        <tr>
            <td height="30">
                <div id="divCompagesCue" runat="server" style=" font-size: 12px; color: Red;
                    margin-top:5px">
                    <%= GetGlobalResourceObject("FC", "FC_AccountExtend_CompagesCue") %>
                </div>
            </td>
        </tr>
        <tr>
           <td style="float: left;">
                <input type="button" value="选项" id="btnSetOption" runat="server" class="btn_normal" onclick="controller.showExtractRulePage()" />
                <input type="button" value="提取" id="btnExtraData" runat="server" class="btn_normal" onclick="controller.extractData()" />
            </td>
            <td style="float:right;" align="right">
                <input type="button" id="btnok" runat="server" value="保存" class="btn_normal" onclick="controller.save()" />
                <input type="button" id="btnCancel" runat="server" value="退出" class="btn_normal" onclick="controller.cancel()" />
            </td>
        </tr>
    </table>
    </form>
   <script type='text/javascript' src='../../../js/statistics/statistics.js'></script>
</body>
</html>
