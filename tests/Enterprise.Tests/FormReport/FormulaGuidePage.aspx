<%@ Page Language="C#" %>
<%@ Register TagPrefix="report" TagName="Guide" Src="~/078_Ufida/src/TUFO/FormReport/control/tfguide.ascx" %>
<%-- A page of the report tests holding the formula guide control (078) as a caller places it: its
     function list given, its function-type and verify handlers subscribed. --%>
<script runat="server">
    // Functions by type: type, id, name, title.
    private static readonly string[][] functions = { new[] { "cash", "1", "QC", "期初余额" }, new[] { "cash", "2", "FS", "发生额" }, new[] { "stat", "3", "SUM", "合计" } };

    private static string Xml(string type)
    {
        string xml = "<formulas>";
        foreach (string[] function in functions)
        {
            if (type == null || function[0] == type)
            {
                xml += "<formula id='" + function[1] + "' name='" + function[2] + "' code='" + function[2] + "' title='" + function[3] + "' func='" + function[3] + "' format='" + function[2] + "()' description='" + function[3] + "' select='" + (xml == "<formulas>" ? "1" : "") + "' referenceurl='' Example='' ></formula>";
            }
        }
        return xml + "</formulas>";
    }

    protected override void OnLoad(EventArgs e)
    {
        Guider.clickFuncTypeEventHandler += id => Xml((string)id);
        Guider.verifyFormulaEventHandler += formula => formula.Split('(').Length == formula.Split(')').Length ? string.Empty : "括号不配对: " + formula;
        Guider.FuncDefinitionXML = Xml(null);
        Guider.GetFuncDefinitionList();
        base.OnLoad(e);
    }
</script>
<html>
<head runat="server"><title></title></head>
<body>
    <form id="form1" runat="server">
        <report:Guide ID="Guider" runat="server" />
    </form>
</body>
</html>
