using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace Enterprise.Tests.Print
{
    /// <summary>
    /// The print services' pages and controls as the site serves them: 066's save-as dialog, and
    /// 020's double-select list in a page of the tests.
    /// </summary>
    [Collection("site")]
    public class PrintServicesTests
    {
        private const string Path = "tests/Enterprise.Tests/Print/DoubleSelectListPage.aspx";
        private readonly Site site;

        public PrintServicesTests(Site site)
        {
            this.site = site;
        }

        private string Post(string page, params string[] fields)
        {
            List<KeyValuePair<string, string>> form = new List<KeyValuePair<string, string>>();
            foreach (string name in new[] { "__VIEWSTATE", "__EVENTVALIDATION" })
            {
                form.Add(new KeyValuePair<string, string>(name, Regex.Match(page, "id=\"" + name + "\" value=\"([^\"]*)\"").Groups[1].Value));
            }
            for (int i = 0; i < fields.Length; i += 2)
            {
                form.Add(new KeyValuePair<string, string>(fields[i], fields[i + 1]));
            }
            return site.Client.PostAsync(Path, new FormUrlEncodedContent(form)).Result.Content.ReadAsStringAsync().Result;
        }

        private static string Items(string page, string list)
        {
            string select = Regex.Match(page, "<select[^>]*id=\"list_" + list + "\"[^>]*>(.*?)</select>", RegexOptions.Singleline).Groups[1].Value;
            return string.Join(",", Regex.Matches(select, "value=\"([^\"]*)\"").Cast<Match>().Select(m => m.Groups[1].Value));
        }

        [Fact]
        public void SaveAsDialogAsksForTheTemplateOfTheVoucherNamed()
        {
            string page = site.Get("066_ASP/src/SaveAsDialog.aspx?vouchername=%3Cb%3E%27");
            Assert.Contains("模板另存为", page);
            Assert.Contains("id=\"title_txt\"", page);
            Assert.Contains("id=\"name_txt\"", page);
            // The name is written once for the markup and once for the script, each encoded.
            Assert.Contains("&lt;b&gt;&#39;", page);
            Assert.Contains("\\u003cb\\u003e\\u0027", page);
            Assert.DoesNotContain("<b>'", page);
        }

        [Fact]
        public void ButtonsMoveTheSelectedOrAllItemsBetweenTheLists()
        {
            string page = Post(site.Get(Path), "list$leftList", "n", "list$toRight", " >");
            Assert.Equal("c,d", Items(page, "leftList"));
            Assert.Equal("n", Items(page, "rightList"));

            // Nothing selected: the move of one item leaves both lists as they are.
            page = Post(page, "list$toLeft", " <");
            Assert.Equal("n", Items(page, "rightList"));

            page = Post(page, "list$toRightAll", ">>");
            Assert.Equal("", Items(page, "leftList"));
            Assert.Equal("n,c,d", Items(page, "rightList"));

            page = Post(page, "list$toLeftAll", "<<");
            Assert.Equal("n,c,d", Items(page, "leftList"));
            Assert.Equal("", Items(page, "rightList"));
        }
    }
}
