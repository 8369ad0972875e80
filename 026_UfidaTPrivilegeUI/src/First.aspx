<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="First.aspx.cs" Inherits="Ufida.T.Privilege.UI.First" EnableEventValidation="false" ValidateRequest="false" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <title>无标题</title>
    <meta charset="utf-8" />
</head>
<body>
    <form id="form1" runat="server">
    <div id="divInfo" runat="server">
        <asp:Label ID="lblIntroduction" runat="server"></asp:Label>
    </div>
    </form>
</body>
</html>
