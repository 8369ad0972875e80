using Xunit;

namespace Enterprise.Tests.GL
{
    [Collection("site")]
    public class ManualFiveTests
    {
        private readonly Site site;

        public ManualFiveTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void TheGeneratedManualFivePageServesItsFormAndScript()
        {
            string html = site.Get("048_ASP/src/ManualFive.aspx");
            Assert.Contains("<form method=\"post\" action=\"ManualFive.aspx\" id=\"form1\">", html);
            Assert.Contains("<script type=\"text/javascript\" src=\"js/ManualFive.js\"></script>", html);
        }
    }
}
