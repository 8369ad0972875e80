<%@ Page Language="C#" CodeBehind="CommonList.aspx.cs" Inherits="Ufida.T.BAP.UI.CommonList" EnableEventValidation="false" ValidateRequest="false" %>
<%@ Register Assembly="Enterprise" Namespace="Ufida.T.EAP.SearchControl" TagPrefix="cc1" %>

<!DOCTYPE html>
<html lang="zh-cn">
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body >
    <form id="form1" runat="server">
        <div>
            <div>
                <div id="searchContainer" runat="server">
                    <table>
                        <tr>
                            <td>
                                <cc1:SimpleSearchControl ID="SimpleSearchControl1" runat="server" ControlWidth="270px" IsAutoValidation="true" SearchStyle="1" LayoutColumns="2" LayoutStyle="1" />
                            </td>
                            <td>
                                <asp:Button ID="Search" runat="server" Text="查询" OnClientClick="" TabIndex="100" />
                                <asp:Button ID="FilterSet" runat="server" Text="滤设" UseSubmitBehavior="false" OnClientClick="" TabIndex="0" />
                            </td>
                        </tr>
                    </table>
                </div>
                <div id="grid-header">
                    <asp:PlaceHolder ID="gridHeader" runat="server"></asp:PlaceHolder>
                </div>
                <div id="gridContainer" runat="server">
                </div>
                <div id="grid-bottom">
                    <asp:PlaceHolder ID="gridBottom" runat="server"></asp:PlaceHolder>
                </div>
                <div id="operation-zone" style="height:32px;">
                    <asp:PlaceHolder ID="operationZone" runat="server"></asp:PlaceHolder>
                </div>
            </div>
        </div>
    </form>
</body>
</html>
