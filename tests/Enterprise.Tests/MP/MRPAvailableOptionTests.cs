using System.Net.Http;
using Xunit;

namespace Enterprise.Tests.MP
{
    [Collection("site")]
    public class MRPAvailableOptionTests
    {
        private readonly Site site;

        public MRPAvailableOptionTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void TheOptionPageServesItsButtonsForANamedAction()
        {
            string html = site.Get("049_ASP/src/MRPAvailableOption.aspx?Action=Plan.Option&VoucherCode=MP0501");
            Assert.Contains("id=\"availIframe\"", html);
            Assert.Contains("onclick=\"return BtnOKClick();\"", html);
            Assert.Contains("onclick=\"BtnExitClick();return false;\"", html);
        }

        [Theory]
        [InlineData("")]
        [InlineData("?Action=Plan.Option%2CSystem")]
        [InlineData("?Action=Plan..Option")]
        [InlineData("?Action=1Plan")]
        public void AnActionThatIsNoDottedTypeNameIsRefused(string query)
        {
            HttpResponseMessage response = site.Client.GetAsync("049_ASP/src/MRPAvailableOption.aspx" + query).Result;
            Assert.False(response.IsSuccessStatusCode);
            Assert.Contains("Invalid action.", response.Content.ReadAsStringAsync().Result);
        }
    }
}
