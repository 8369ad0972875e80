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
        private const string SelectVoucher = "070_UfidaTBAPUI/src/SelectVoucher.aspx";
        private readonly Site site;

        public MelverelPageTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void CommonListIsSetUpByTheControllerItNames()
        {
            string html = site.Get(CommonList + "?controller=Ufida.T.AA.DR.UIP.MemberListController");
            Assert.Contains("src=\"/tplus/BaseInfo/DR/Member/Js/MemberList.js\"", html);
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

        [Fact]
        public void SelectVoucherLaysTheSearchOutAndHandsItsGridsToTheController()
        {
            string html = site.Get(SelectVoucher + "?searchLayoutColumns=3&isContinueSelectVisible=TRUE&controller=Ufida.T.AA.DR.UIP.MemberListController");
            Assert.Contains("<div id=\"SimpleSearchControl1\" LayoutColumns=\"3\"", html);
            Assert.Contains("id=\"btnContinueSelect\"", html);
            Assert.Contains("window.voucherSelectView = new Ufida.T.AA.DR.Client.MemberListController({\"searchControl\":\"SimpleSearchControl1\"", html);
            Assert.Contains("\"grid2\":\"grid2_div\"", html);
        }

        [Fact]
        public void SelectVoucherShowsContinueSelectOnlyWhenAskedAndNeedsItsLayout()
        {
            Assert.DoesNotContain("btnContinueSelect", site.Get(SelectVoucher + "?searchLayoutColumns=2&isContinueSelectVisible=0"));
            Assert.DoesNotContain("btnContinueSelect", site.Get(SelectVoucher + "?searchLayoutColumns=2"));
            Assert.Equal(500, (int)site.Client.GetAsync(SelectVoucher).Result.StatusCode);
        }

        [Fact]
        public void ArapCancelSearchShowsTheFirstOfItsThreeTabbedSearches()
        {
            string html = site.Get("006_UfidaTBAPUI/src/ArapCancelSetSearch.aspx");
            Assert.Contains("multiPageID=\"RadMultiPage1\"", html);
            Assert.Contains("<span id=\"tabTableHeader\" class=\"tab selected\" onclick=\"EapTabStrip_Select(this)\"", html);
            Assert.Contains("<span id=\"tabTableBody\" class=\"tab\"", html);
            Assert.Contains("<div id=\"Pageview1\" style=\"height:98%;width:98%;\">", html);
            Assert.Contains("<div id=\"Pageview3\" style=\"height:98%;width:98%;display:none;\">", html);
            Assert.Contains("id=\"CommonSearchControl3\"", html);
        }
    }
}
