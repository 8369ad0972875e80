<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CarryForward.aspx.cs" Inherits="CommonPage_CarryForward_CarryForward" EnableEventValidation="false" %>
<%@ Register Assembly="Enterprise" Namespace="Ufida.T.EAP.WebControls" TagPrefix="cc" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="lbAccountCode" runat="server" />
        <cc:RefComboBox ID="ddlAccountCode" runat="server" />
        <asp:Label ID="lbAccountName" runat="server" />
        <asp:TextBox ID="tbAccountName" runat="server" />
        <cc:RefComboBox ID="ddllbAccountCarryForwardPeriod" runat="server" />
        <asp:Label ID="lbNewAccountPeriod" runat="server" />
        <asp:TextBox ID="tdllbNewAccountPeriod" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="tbNewAccountCode" />
        <asp:TextBox ID="tbNewAccountCode" runat="server" />
        <asp:TextBox ID="tbNewAccountName" runat="server" />
        <table>
            <tr id="trGL" runat="server">
                <td>
                    <input type="hidden" id="HiddenCarryForwardDetailGL" runat="server" />
                    <asp:Label ID="lblCarryForwardGL" runat="server" />
                    <asp:RadioButtonList ID="rbtnCarryForwardGL" runat="server" />
                </td>
            </tr>
        </table>
        <input type="hidden" id="HiddenCarryForwardDetailArap" runat="server" />
        <input type="hidden" id="HiddenIsLM" runat="server" />
        <asp:Label ID="lblCarryForwardArap" runat="server" />
        <asp:RadioButtonList ID="rbtnCarryForwardArap" runat="server">
            <asp:ListItem Value="0" />
            <asp:ListItem Value="1" />
        </asp:RadioButtonList>
        <input type="hidden" id="HiddenSale" runat="server" />
        <asp:CheckBox ID="CheckBoxSale" runat="server" />
        <input type="hidden" id="HiddenStock" runat="server" />
        <asp:CheckBox ID="CheckBoxStock" runat="server" />
        <asp:TextBox ID="TextBoxMsg" runat="server" TextMode="MultiLine" />
        <asp:Label ID="lab2" runat="server" />
        <div id="ProcessPanel" runat="server"></div>
        <asp:Button ID="ButtCancelCarryForward" runat="server" />
        <asp:Button ID="btnSave" runat="server" />
        <asp:Button ID="btnCancel" runat="server" />
        <cc:DropDownComboList ID="DropDownComboList1" runat="server" />
    </form>
</body>
</html>
