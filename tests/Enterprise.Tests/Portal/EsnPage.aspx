<%@ Page Language="C#" Inherits="Ufida.T.SM.Esn.UIP.BaseESNPage" %>
<%-- A page of the portal tests on the ESN page base: its start script. --%>
<script runat="server">
    public override void InitControls() { }

    public override void LoadControls() { }

    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        RegisterStartScript("Saved", "code");
        RegisterStartJS("later();");
    }
</script>
<html>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
