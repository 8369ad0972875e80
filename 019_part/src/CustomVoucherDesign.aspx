<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CustomVoucherDesign.aspx.cs" Inherits="DragDesign_CustomVoucherDesign" EnableEventValidation="false" %>
<%@ Register Assembly="Enterprise" Namespace="Ufida.T.EAP.WebControls" TagPrefix="cc" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <div id="isVoucherTitleDiv" runat="server" visible="false"><input type="checkbox" id="ckVoucherTitle" runat="server" /></div>
        <div id="displaySolution" runat="server" visible="false"><asp:DropDownList ID="dpDisplaySolution" runat="server" /></div>
        <div id="isGLDocClassDiv" runat="server">
            <input type="checkbox" id="ckDockStyle" runat="server" /><asp:Label ID="lbDockStyle" runat="server" /><input type="hidden" id="hfckDockStyle" runat="server" />
            <input type="checkbox" id="ckLineDisplay" runat="server" /><input type="hidden" id="hfckLineDisplay" runat="server" />
        </div>
        <div id="plhMove" runat="server"></div>
        <div id="sumSelectTip" runat="server" visible="false"></div>
        <cc:TabStrip ID="TabStrip1" runat="server" MultiPageID="MultiPage1" />
        <cc:MultiPage ID="MultiPage1" runat="server" />
        <input type="button" id="btnAdvanceSet" runat="server" />
        <input type="button" id="btnAuxAccountingSet" runat="server" />
        <asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" />
    </form>
</body>
</html>
