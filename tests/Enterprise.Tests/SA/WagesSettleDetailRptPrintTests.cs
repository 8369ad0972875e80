using Xunit;

namespace Enterprise.Tests.SA
{
    /// <summary>
    /// The print list of the wage settlement details (082) as the site serves it (the person
    /// service answered by the stand-in).
    /// </summary>
    [Collection("site")]
    public class WagesSettleDetailRptPrintTests
    {
        private const string Page = "082_part/src/WagesSettleDetailRptPrint.aspx";
        private readonly Site site;

        public WagesSettleDetailRptPrintTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void ListsThePersonsGivenWithRowCheckBoxes()
        {
            string html = site.Get(Page + "?idPersons=A1,B2");

            Assert.DoesNotContain("top.alert", html);
            Assert.Contains("id=\"gridItem\"", html);
            Assert.Contains("showRowCheckBox=\"true\"", html);
            Assert.Contains("frozenMultiSelect=\"true\"", html);
        }

        [Fact]
        public void WithoutPersonsWarnsAndStillShowsTheGrid()
        {
            string html = site.Get(Page);

            Assert.Contains("top.alert('请勾选需要打印的员工！')", html);
            Assert.Contains("id=\"gridItem\"", html);
        }
    }
}
