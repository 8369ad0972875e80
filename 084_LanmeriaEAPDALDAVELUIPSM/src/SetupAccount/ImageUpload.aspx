<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ImageUpload.aspx.cs" Inherits="Lanmeria.EAP.DALDAVEL.UIP.SM.SetupAccount.ImageUpload" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form runat="server" enctype="multipart/form-data">
        <span>{Resources.Account.Account1437}</span>
        <span>{Resources.Account.Account1439}</span>
    </form>
    <script type="text/javascript">{strRunScript}</script>
</body>
</html>
