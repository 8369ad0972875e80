using Xunit;

namespace Enterprise.Tests.SM
{
    [Collection("site")]
    public class AccountExtendRuleTests
    {
        private readonly Site site;

        public AccountExtendRuleTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void TheRulePageIsSetUpByItsController()
        {
            string html = site.Get("004_UfidaTSMFC/src/AccountExtendRulePage.aspx");
            // The controller names the option and extract buttons from the FC resources and puts
            // its AjaxPro proxy on the page; save and exit keep the markup's texts.
            Assert.Contains("value=\"FC_AccountExtendRulePage_btnSetOption\"", html);
            Assert.Contains("value=\"FC_AccountExtendRulePage_btnExtraData\"", html);
            Assert.Contains("ajaxpro/Ufida.T.SM.FC.UIP.AccountExtendRuleController,Enterprise.ashx", html);
            Assert.Contains("id=\"btnok\" type=\"button\" onclick=\"controller.save()\" value=\"保存\"", html);
        }
    }
}
