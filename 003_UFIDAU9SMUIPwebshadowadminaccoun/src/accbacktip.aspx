<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="accbacktip.aspx.cs" Inherits="UFIDA.U9.SM.UIP.web.shadow.admin.account.AccBackTip" EnableEventValidation="false" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="Label2" runat="server" />
        <asp:TextBox ID="TextBox1" runat="server" />
        <asp:Button ID="BtnBrowser" runat="server" />
        <input type="button" id="btnOk" runat="server" />
        <input type="button" id="btnCancel" runat="server" />
    </form>
</body>
</html>
