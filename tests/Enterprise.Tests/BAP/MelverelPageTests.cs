using Xunit;

namespace Enterprise.Tests.BAP
{
    /// <summary>
    /// The generic pages driven by a controller, as the site serves them.
    /// </summary>
    [Collection("site")]
    public class MelverelPageTests
    {
        private const string CommonList = "014_UfidaTBAPUI/src/CommonList.aspx";
        private readonly Site site;

        public MelverelPageTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void CommonListIsSetUpByTheControllerItNames()
        {
            string html = site.Get(CommonList + "?controller=Ufida.T.AA.DR.UIP.MemberListController");
            Assert.Contains("src=\"/BaseInfo/DR/Member/Js/MemberList.js\"", html);
            Assert.Contains("/ajaxpro/Ufida.T.AA.DR.UIP.MemberListController,Enterprise.ashx", html);
            Assert.Contains("window.commonList = new Ufida.T.AA.DR.Client.MemberListController({\"gridContainer\":\"gridContainer\",\"grid-bottom\":\"gridBottom\"", html);
        }

        [Fact]
        public void CommonListWithoutAControllerTypeShowsOnlyItsRegions()
        {
            Assert.DoesNotContain("window.commonList", site.Get(CommonList));
            string html = site.Get(CommonList + "?controller=System.Text.StringBuilder");
            Assert.Contains("id=\"SimpleSearchControl1\"", html);
            Assert.DoesNotContain("window.commonList", html);
        }
    }
}
