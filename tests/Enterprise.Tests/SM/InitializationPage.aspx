<%@ Page Language="C#" EnableEventValidation="false" %>
<%@ Register TagPrefix="dts" Namespace="ASP" Assembly="Enterprise" %>
<%@ Register TagPrefix="dts" TagName="Down" Src="~/038_part/src/InitializationDown.ascx" %>
<%-- A page of the import/export tests holding the opening-data controls (038's download, 039's
     import) for the member import, as the opening pages hold them. --%>
<html>
<head runat="server"><title>members</title></head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data">
        <dts:Down ID="down" runat="server" VoucherName="Member" />
        <dts:portal_init_initialization_initializationimport_ascx ID="import" runat="server" VoucherName="Member" />
    </form>
</body>
</html>
