<%@ Page Language="C#" %>
<%@ Register TagPrefix="ref" TagName="DataSelect" Src="~/054_part/src/RefDataSelect.ascx" %>
<%@ Register TagPrefix="ref" TagName="TreeSelect" Src="~/056_part/src/RefTreeSelect.ascx" %>
<%-- A page of the common page tests holding the reference select controls (054, 056). --%>
<html>
<head runat="server"><title></title></head>
<body>
    <form id="form1" runat="server">
        <ref:DataSelect ID="dataSelect" runat="server" />
        <ref:TreeSelect ID="treeSelect" runat="server" />
    </form>
</body>
</html>
