<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ImportFormula.aspx.cs" Inherits="FormReport_ImportFormula" EnableEventValidation="false" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
    <base target="_self" />
     <style type="text/css">
        @import "css/base.css";
    </style>
    <script language="javascript" type="text/javascript" src="../../js/MessageBox.js"></script>
    

</head>
<body style="background-color: #F9F9F9">
    <form id="form1" runat="server">
    <div>
        <asp:FileUpload ID="UploadTemplate" runat="server" onkeydown="event.returnValue=false;" AccessKey="U" Height="22px" Width="280px" />
                           
    </div>
    <div style="margin:50 0 0 260;">
     <asp:Button ID="Button1" runat="server" OnClientClick="return checkForm()" CssClass="btn_normal" Text="导入" OnClick="Button1_Click" />

    <input id="btnCancel" type="button" value="<%= GetResourceName("FP0160") %>" tooltip="<%= GetResourceName("FP0160") %>" />
    </div>
    </form>
    <script type="text/javascript">
        function checkForm() {
            return document.getElementById("<%= UploadTemplate.ClientID %>").value != "";
        }
<% if (stepNext) { %>
        window.returnValue = "<%= HttpUtility.JavaScriptStringEncode(uploadpath) %>";
        window.close();
<% } %>
    </script>
   <script type='text/javascript' src='../../js/statistics/statistics.js'></script>
</body>
</html>
