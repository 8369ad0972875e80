<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="RefVoucherList.aspx.cs" Inherits="DragDesign_RefVoucherList" EnableEventValidation="false" %>
<%@ Register Assembly="Enterprise" Namespace="Ufida.T.EAP.WebControls.Grid" TagPrefix="grid" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="frmEnumFiles" runat="server">
        <grid:MelverelGrid ID="sgRefSelect" runat="server" />
        <asp:Button ID="btnOK" runat="server" />
        <asp:Button ID="btnCancel" runat="server" />
    </form>
</body>
</html>
