<%@ Page Language="C#" %>
<%-- A page of the AjaxPro tests: it publishes a class of the site's own with [AjaxMethod]s, as
     the project's pages publish theirs. --%>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        AjaxPro.Utility.RegisterTypeForAjax(typeof(Ufida.T.EAP.UIP.Tools.ExportTableDataToSQL));
    }
</script>
<html>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
