<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="DownLoadTemplate.aspx.cs" Inherits="DownLoadTemplate" EnableEventValidation="false" ValidateRequestMode="Disabled" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <base target="download" />
    <meta http-equiv="Pragma" content="no-cache" />
    <meta http-equiv="X-UA-Compatible" content="IE=edge" />
    <link rel="Stylesheet" type="text/css" href="../../BAPView/style/Ufida/Common.css" />
    <title>
        <%=Resources.Account.Account1131%>
    </title>
</head>
<body scroll="no" onkeydown="SetHotKey();" style="background-color: #f9f9f9;">
    <form id="form1" runat="server">
        <div style="top: 0px; left: 0px; right: 0px; height: 158px; overflow-x: auto; overflow-y: auto; position: absolute;">
            <table cellpadding="0" cellspacing="0" class="layout_table">
                <tr>
                    <td>
                        <p class="labTitle">&nbsp;<%=Resources.Account.Account1144%></p>
                    </td>
                </tr>
            </table>
        </div>
        <div style="position: absolute; left: 0px; right: 0px; bottom: 0px; height: 41px;" class="layout_foot">
            <asp:Button ID="ButtOk" runat="server" CssClass="btn_normal big" OnClientClick="return Check();"
                AccessKey="o" ToolTip="<%$ Resources:Common,CommonOK_Tip %>" Text="<%$ Resources:Common,CommonOK %>" />
            <asp:Button ID="ButtCancel" runat="server" CssClass="btn_normal big" OnClientClick="CancelWin(); return false;"
                AccessKey="c" Text="<%$ Resources:Common,CommonCancel %>" ToolTip="<%$ Resources:Common,CommonCancel_Tip %>"/>
        </div>
    </form>
    <iframe id="download" name="download" height="0px" width="0px" style="display:none;"></iframe>
   <script type='text/javascript' src='../../js/statistics/statistics.js'></script>
</body>
</html>
