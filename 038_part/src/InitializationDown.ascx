<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="InitializationDown.ascx.cs" Inherits="CommonPage_DTS_InitializationDown" %>
<span style="font-weight: bold; font-size: 14px;">
    <asp:Label ID="LabelTitle" runat="server" Text="<%$ Resources:Account, Account1126 %>"></asp:Label></span>
<table width="500" border="0" cellspacing="0" cellpadding="0">
    <tr>
        <td height="60" colspan="2">
            &nbsp;
        </td>
    </tr>
    <tr>
        <td width="317" style="font-size: 12px;">
            <asp:Label ID="LabelContent" runat="server" Text="<%$ Resources:Account, Account1127 %>"></asp:Label>
        </td>
        <td width="133">
            <asp:Button ID="ButtDown" runat="server" CssClass="btn_normal" Text="<%$ Resources:Account, Account1128 %>" OnClick="ButtDown_Click" />&nbsp;
        </td>
    </tr>
</table>
