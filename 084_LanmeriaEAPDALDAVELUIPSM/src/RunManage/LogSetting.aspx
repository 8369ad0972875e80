<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="LogSetting.aspx.cs" Inherits="Lanmeria.EAP.DALDAVEL.UIP.SM.RunManage.LogSetting" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript">
        var pSkinPath = "{pSkinPath}";
    </script>
</head>
<body>
    <form runat="server">
    </form>
</body>
</html>
