<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UserDialog.aspx.cs" Inherits="Ufida.T.Privilege.UI.UserDialog" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript">
        var UserId = "<%= UserId %>";
        var Action = "<%= Action %>";
        var IsGroup = "<%= IsGroup %>";
        var Code = "<%= Code %>";
        var Name = "<%= Name %>";
        var Id = "<%= Id %>";
    </script>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
