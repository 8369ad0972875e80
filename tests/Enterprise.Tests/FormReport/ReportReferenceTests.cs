using Enterprise.Tests.Privilege;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Enterprise.Tests.FormReport
{
    /// <summary>
    /// The report reference dialog (045's tree, 047's main pane) on the site; the report service is
    /// the stand-in's, so there are no templates or reports.
    /// </summary>
    [Collection("site")]
    public class ReportReferenceTests
    {
        private const string Template = "4b7c3d2a-1111-2222-3333-444455556666";
        private readonly Site site;

        public ReportReferenceTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void TheTreeIsTitledByTheModeAndLoadsTheLevelsOfTheReportService()
        {
            string page = site.Get("045_part/src/left.aspx?OperatorType=RemoteQuery&formulaName=a%22b");
            Assert.Contains("FP0117", page);
            Assert.Contains("var formulaName = \"a\\\"b\";", page);
            Assert.Contains("FP0150", site.Get("045_part/src/left.aspx?OperatorType=Template"));
            Assert.Equal(new JArray(), site.Call("FormReport_Ref_left", "LoadTreeNodes", "{\"value\":\"root\",\"level\":0,\"valueType\":\"Type\",\"CurrentOperatorType\":\"RemoteQuery\"}")["value"]);
        }

        [Fact]
        public void TheMainPaneLoadsTheChosenTemplateOrReportThroughDownload()
        {
            Assert.Contains("Refmain.Download('" + Template + "', 'Template')", site.Get("047_part/src/main.aspx?OperatorType=Template&InfoId=" + Template));
            Assert.Contains("Refmain.Download('" + Template + "', 'ReportData')", site.Get("047_part/src/main.aspx?OperatorType=ReportData&InfoId=" + Template));
            Assert.DoesNotContain("Refmain.Download", site.Get("047_part/src/main.aspx?OperatorType=Template&InfoId=x"));
            Assert.Equal("", (string)site.Call("FormReport_Refmain", "Download", "{\"ID\":\"" + Template + "\",\"OperatorType\":\"Template\"}")["value"]);
        }
    }
}
