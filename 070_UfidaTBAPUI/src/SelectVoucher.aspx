<%@ Page Language="C#" CodeBehind="SelectVoucher.aspx.cs" Inherits="Ufida.T.BAP.UI.SelectVoucher" EnableEventValidation="false" ValidateRequest="false" %>
<%@ Register Assembly="Enterprise" Namespace="Ufida.T.EAP.SearchControl" TagPrefix="search" %>
<%@ Register Assembly="Enterprise" Namespace="Ufida.T.EAP.WebControls.Grid" TagPrefix="grid" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <div id="pageContainer" runat="server">
            <div id="searchContainer" runat="server">
                <search:SimpleSearchControl ID="SimpleSearchControl1" runat="server" />
                <asp:Button ID="Search" runat="server" />
                <asp:Button ID="SetFilter" runat="server" />
                <asp:LinkButton ID="SetFilterBtn" runat="server" />
            </div>
            <grid:MelverelGrid ID="grid" runat="server" />
            <div id="bodyList" runat="server">
                <grid:MelverelGrid ID="grid2" runat="server" />
            </div>
            <asp:PlaceHolder ID="placeHolder" runat="server" />
            <asp:Button ID="ColumnSet" runat="server" />
            <asp:Button ID="ColumnSet1" runat="server" />
            <asp:Button ID="btnContinueSelect" runat="server" />
            <asp:Button ID="Ok" runat="server" />
            <asp:Button ID="Cancel" runat="server" />
        </div>
    </form>
</body>
</html>
