<%@ Page Language="C#" Inherits="Ufida.T.BAP.Web.Base.MelverelPage" EnableEventValidation="false" ValidateRequest="false" %>
<%@ Register Assembly="Enterprise" Namespace="Lanmeria.EAP.TSystem.Web.UI.WebControls" TagPrefix="ui" %>
<%@ Import Namespace="System.Collections.Generic" %>
<%@ Import Namespace="Ufida.T.BAP.Web.Base" %>
<script runat="server">
    // The approval progress list of a document: its grid and tips, under the keys its controller reads.
    protected override Dictionary<string, Control> CollectControls()
    {
        return new Dictionary<string, Control> { { "grid", grid }, { "tips", tips } };
    }

    protected override IController GetController(ControllerContext ctx)
    {
        return new Ufida.T.EAP.WF.UIP.WFProgressListController();
    }
</script>

<!DOCTYPE html>
<html lang="zh-cn">
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <ui:PlaceHolder ID="tips" runat="server" />
        <MelverelGrid:MelverelGrid ID="grid" runat="server" />
    </form>
</body>
</html>
