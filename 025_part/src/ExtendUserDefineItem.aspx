<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ExtendUserDefineItem.aspx.cs" Inherits="CommonPage_CardDesigner_ExtendUserDefineItem" EnableEventValidation="false" %>
<%@ Register Assembly="Enterprise" Namespace="Ufida.T.EAP.WebControls" TagPrefix="cc" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title></title>
</head>
<body>
    <form id="frmMain" runat="server">
        <table>
            <tr id="ClassificationTr" runat="server"><td><asp:RadioButton ID="RadioPri" runat="server" GroupName="Classification" /><asp:RadioButton ID="RadioPub" runat="server" GroupName="Classification" /></td></tr>
            <tr id="RangeTr" runat="server"><td><asp:RadioButton ID="RadioNvc" runat="server" GroupName="Range" /><asp:RadioButton ID="RadioDecm" runat="server" GroupName="Range" /></td></tr>
            <tr><td><asp:TextBox ID="ctTitle" runat="server" /></td></tr>
            <tr><td><cc:RefComboBox ID="cctValueFrom" runat="server" /><cc:RefTextBox ID="cctValue" runat="server" /></td></tr>
            <tr><td><cc:RefComboBox ID="cctFieldType" runat="server" /></td></tr>
            <tr><td><asp:TextBox ID="ctMaxLength" runat="server" /><asp:TextBox ID="ctDecimalNumber" runat="server" /></td></tr>
            <tr><td><asp:CheckBox ID="ctAllowNone" runat="server" /><asp:CheckBox ID="ctVisible" runat="server" /></td></tr>
            <tr id="cctUseVoucherTr" runat="server"><td><cc:RefTextBox ID="cctUseVoucher" runat="server" /></td></tr>
        </table>
        <input type="hidden" id="isUADUsed" runat="server" />
    </form>
</body>
</html>
