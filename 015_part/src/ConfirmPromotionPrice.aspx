<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ConfirmPromotionPrice.aspx.cs" Inherits="UA_CommonPage_ConfirmPromotionPrice" EnableEventValidation="false" ValidateRequest="false" %>

<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title></title>
    <meta http-equiv="Expires" content="0" />
    <meta http-equiv="Cache-Control" content="no-cache" />
    <meta http-equiv="Pragma" content="no-cache" />
</head>
<body style="background-color: #F9F9F9;">
    <form id="form1" runat="server">
        <script>
            function btnColumnSetClick() {
                if (window.showModalDialog) {
                    window.showModalDialog('../../CommonPage/GridColumnSet/GridColumnSetList.aspx?ColumnSetName=' + encodeURI('<%=Ufida.T.EAP.Utils.Security.HttpInterceptor.HtmlEncode(ColumnSetName)%>') + "&BussCode=" + encodeURI('<%=Ufida.T.EAP.Utils.Security.HttpInterceptor.HtmlEncode(BusinessCode)%>'), window, "dialogWidth:403px;center:yes;scroll:no;dialogHeight:573px;status:no");
                    return;
                }
                window.open('../../CommonPage/GridColumnSet/GridColumnSetList.aspx?ColumnSetName=' + encodeURI('<%=Ufida.T.EAP.Utils.Security.HttpInterceptor.HtmlEncode(ColumnSetName)%>') + "&BussCode=" + encodeURI('<%=Ufida.T.EAP.Utils.Security.HttpInterceptor.HtmlEncode(BusinessCode)%>'), "ShowModalDialog", "dialogWidth:403px;center:yes;scroll:no;dialogHeight:573px;status:no");
                return;
            }
            function btnYesClick()
            {
                window.returnValue = 'yes';
                window.close();
                return;
            }
            function btnNoClick()
            {
                window.returnValue = 'No';
                window.close();
                return;
            }
        </script>
        <div style="margin-left: 5px;padding-top:5px;">
            <asp:Label ID="lblTitle" runat="server" Text="以下存货重新执行了促销方案，是否按新方案保存？"></asp:Label>
        </div>
        <div style="margin-left: 5px; margin-top: 5px; margin-right: 5px;">
            <MelverelGrid:MelverelGrid ID="MelverelGrid" runat="server" Height="415px" 
                Width="98%">
            </MelverelGrid:MelverelGrid>
        </div>
        <div style="padding: 5px 5px 0 5px;color:#ff8282;">
            注: 浅红色行因单价、含税单价为空或0，将不覆盖原来的价格
        </div>
        <div style="text-align: right; margin-top: 5px;">
            <asp:Button ID="btnColumnSet" runat="server" OnClientClick="return btnColumnSetClick()" />
            <asp:Button ID="btnYes" runat="server" UseSubmitBehavior="false" OnClientClick="return btnYesClick()" />
            <asp:Button ID="btnNo" runat="server" OnClientClick="return btnNoClick()" />
        </div>
    </form>
   <script type='text/javascript' src='../../js/statistics/statistics.js'></script>
</body>
</html>
