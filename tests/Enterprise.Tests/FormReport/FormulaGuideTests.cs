using System.Collections.Generic;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace Enterprise.Tests.FormReport
{
    /// <summary>
    /// The report formula guide control (078, its own assembly) on a page of the tests, as the site
    /// serves it: its function list, and its callbacks as the control's script sends them.
    /// </summary>
    [Collection("site")]
    public class FormulaGuideTests
    {
        private const string Path = "tests/Enterprise.Tests/FormReport/FormulaGuidePage.aspx";
        private readonly Site site;

        public FormulaGuideTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void GuideListsTheFunctionsAndAnswersTypeAndVerifyCallbacks()
        {
            string page = site.Get(Path);
            Assert.Matches("<select[^>]*id=\"Guider_funcDefinitionList\"[^>]*>\\s*<option selected=\"selected\" value=\"1\">期初余额\\[QC\\]</option>\\s*<option value=\"2\">发生额\\[FS\\]</option>\\s*<option value=\"3\">合计\\[SUM\\]</option>", page);
            Assert.Contains("var list={\"formula\":[", page);

            // The script's requests: "1:<type id>" (objCallType._Type), "3:<formula>" (_Verify).
            string type = Callback(page, "1:cash");
            Assert.Contains("\"name\":\"QC\"", type);
            Assert.Contains("\"name\":\"FS\"", type);
            Assert.DoesNotContain("SUM", type);
            Assert.EndsWith("true", Callback(page, "3:SUM(QC(1))"));
            Assert.EndsWith("括号不配对: SUM(QC(1)", Callback(page, "3:SUM(QC(1)"));
        }

        private string Callback(string page, string argument)
        {
            Dictionary<string, string> form = new Dictionary<string, string>
            {
                { "__VIEWSTATE", Regex.Match(page, "id=\"__VIEWSTATE\" value=\"([^\"]*)\"").Groups[1].Value },
                { "__CALLBACKID", "Guider" },
                { "__CALLBACKPARAM", argument },
            };
            return site.Client.PostAsync(Path, new FormUrlEncodedContent(form)).Result.Content.ReadAsStringAsync().Result;
        }
    }
}
