<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TotalCopyBOM.aspx.cs" Inherits="BaseInfo_TotalCopyBOM" EnableEventValidation="false" ValidateRequest="false" %>

<%@ Register Assembly="Enterprise" Namespace="Ufida.T.EAP.Voucher.WebComponent" TagPrefix="cc1" %>

<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>
        <%= GetGlobalResourceObject("AA", "AA_TotalCopyBOM_Title") %></title>
</head>
<body style="background-color: #f9f9f9;">
    <form id="form1" runat="server">
    <div>
        <div id="card">
            <cc1:WebVoucher ID="WebVoucher1" runat="server" ShowPopToolBar="false" LabelAlignment="Right" ShowTable="false" ShowTitle="false" ShowFoot="false" ShowHead="true" />
        </div>
        <div id="tip" style="margin-bottom: 10px; position: absolute; top: 150px">
            <asp:Label ID="lblTipTitle" runat="server" ForeColor="#C13003"></asp:Label><br />
            <asp:Label ID="lblTipTitle2" runat="server" ForeColor="#C13003"></asp:Label><br />
            <asp:Button ID="CopyButton" runat="server" Style="margin-bottom: 10px; margin-left: 360px" Width="50px" Class="btn_normal" />
            <asp:Button ID="CancelButton" runat="server" Style="margin-bottom: 10px; margin-left: 8px" OnClientClick="javascript:return ClickCancel();" Width="50px" Class="btn_normal" />
        </div>
    </div>
    </form>
</body>
</html>
