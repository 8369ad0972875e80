<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PartnerBatchUpdate.aspx.cs" Inherits="BaseInfo_PartnerBatchUpdate" EnableEventValidation="false" ValidateRequest="false" %>

<%@ Register Assembly="Enterprise" Namespace="Ufida.T.EAP.Voucher.WebComponent" TagPrefix="cc1" %>

<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title><%= GetGlobalResourceObject("AA", "AA_PartnerBatchUpdate_Title") %></title>
    <base target="_self" />
</head>
<body style="background-color: #f9f9f9; overflow: auto;">
    <form id="form1" runat="server">
    <div id="allElement">
        <div>
            <div id="card">
                <cc1:WebVoucher ID="WebVoucher1" runat="server" ShowPopToolBar="false" LabelAlignment="Right" ShowTable="false" ShowTitle="false" ShowFoot="false" ShowHead="true" />
                <asp:Label ID="lblTipTitle" runat="server" ForeColor="#C13003"></asp:Label>
                <asp:Label ID="lblTipTitle2" runat="server" ForeColor="#C13003"></asp:Label>
            </div>
            <asp:Button ID="SimpleSearchButton" runat="server" Style="margin-bottom: 10px; margin-left: 250px; margin-top: 25px;" OnClientClick="javascript:LoadingGIF();" Width="50px" CssClass="btn_normal" />
            <asp:Button ID="CancelButton" runat="server" Style="margin-bottom: 10px; margin-left: 8px" OnClientClick="javascript:return ClickCancel();" Width="50px" CssClass="btn_normal" />
        </div>
    </div>
    <div id="divLoding" style="text-align: left; width: 400px; height: 400px; background-color: Gray; display: none;">
        <asp:Image ID="Image2" runat="server" Style="margin: 130px 0 0 130px;" AlternateText="Loading..." ImageUrl="~/UA/image/loading_big.gif" />
    </div>
    </form>
</body>
</html>
