<%@ Page Language="C#" %>
<%@ Register TagPrefix="print" Namespace="ASP" Assembly="Enterprise" %>
<%-- A page of the print tests holding the double-select list control, its left list filled. --%>
<script runat="server">
    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        if (!IsPostBack)
        {
            ListBox left = (ListBox)list.FindControl("leftList");
            left.Items.Add(new ListItem("Code", "c"));
            left.Items.Add(new ListItem("Name", "n"));
            left.Items.Add(new ListItem("Date", "d"));
        }
    }
</script>
<html>
<body>
    <form id="form1" runat="server">
        <print:commonpage_localprintservices_doubleselectlist_ascx ID="list" runat="server" />
    </form>
</body>
</html>
