<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="../QM_QualityInspect_Page_InspectProjectDetail.cs" Inherits="QM_QualityInspect_Page_InspectProjectDetail" EnableEventValidation="false" ValidateRequest="false" %>

<%@ Register Assembly="Enterprise" Namespace="Ufida.T.EAP.Voucher.WebComponent" TagPrefix="cc1" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <meta http-equiv="X-UA-Compatible" content="IE=edge,chrome=1" />
    <meta http-equiv="pragma" content="no-cache" />
    <meta http-equiv="Cache-Control" content="no-cache, must-revalidate" />
    <meta http-equiv="expires" content="-1" />
    <base target="_self" />
    <title>检验项目明细录入</title>
    <script type="text/javascript" src="../../../js/tp.js.ashx"></script>
    <script type="text/javascript" src="../../../js/MessageBox.js"></script>
    <script src="../Js/InspectProjectDetail.js" type="text/javascript"></script>
</head>
<body>
    <form id="frmMain" runat="server" style="margin: 0px; padding: 0px;">
        <cc1:WebVoucher ID="WebVoucher1" runat="server" EnableGridViewState="true" AutoDataCheck="false" SkipHeight="100" NoHeightStyle="true" />
        <br />
        <table border="0" cellspacing="0" cellpadding="0" style="width: 100%; height: 25px; position: absolute; bottom: 2px;">
            <tr>
                <td align="right" style="width: 100%;">
                    <asp:Button ID="btnSaveData" runat="server" CssClass="btn_normal big" AccessKey="o" OnClientClick="btOK();" Text="<%$ Resources:Common, CommonOK %>" ToolTip="<%$ Resources:Common, CommonOK_Tip %>" />
                    <asp:Button ID="btCancel" runat="server" CssClass="btn_normal big" AccessKey="c" OnClientClick="ClosePage();return false;" Text="<%$ Resources:Common, CommonCancel %>" ToolTip="<%$ Resources:Common, CommonCancel_Tip %>" />
                </td>
            </tr>

        </table>
    </form>
    <script type='text/javascript' src='../../../js/statistics/statistics.js'></script>
</body>
</html>
