using System.Collections.Generic;
using System.Net.Http;
using System.Reflection;
using System.Text;
using Ufida.T.AA.DTO;
using Ufida.T.EAP.SystemObject;
using Ufida.T.EAP.Voucher.WebComponent;
using Ufida.T.EAP.WebController;
using Xunit;

namespace Enterprise.Tests.AA
{
    /// <summary>
    /// The BOM batch copy: its Ajax methods as the site serves them (services answered by the
    /// stand-in), and the new version number it proposes for the copies.
    /// </summary>
    [Collection("site")]
    public class TotalCopyBOMTests
    {
        private readonly Site site;

        public TotalCopyBOMTests(Site site)
        {
            this.site = site;
        }

        private string Call(string method, string body)
        {
            HttpRequestMessage call = new HttpRequestMessage(HttpMethod.Post, "ajaxpro/BaseInfo_TotalCopyBOM,Enterprise.ashx")
            {
                Content = new StringContent(body, Encoding.UTF8, "text/plain")
            };
            call.Headers.Add("X-AjaxPro-Method", method);
            return site.Client.SendAsync(call).Result.Content.ReadAsStringAsync().Result;
        }

        [Fact]
        public void TotalCopyBOMAnswersItsAjaxMethods()
        {
            // No BOM is the inventory's default (the stand-in's empty table): the page's own new
            // BOM; the BOM of an ID is the stand-in's empty one, its strings empty.
            Assert.Contains("\"Version\":null", Call("getBOMInfo", "{\"invID\":\"5\"}"));
            Assert.Contains("\"Version\":\"\"", Call("getBOMInfoByID", "{\"BOMID\":\"5\"}"));
        }

        [Fact]
        public void NewVersionCountsUpTheOldOnesLastNumber()
        {
            using (AAPage.SignedIn())
            {
                BaseInfo_TotalCopyBOM page = AAPage.Prepare<BaseInfo_TotalCopyBOM>("");
                WebVoucher voucher = page.Get<WebVoucher>("WebVoucher1");
                VoucherHelper vh = new VoucherHelper(voucher, typeof(TotalCopyBOMDTO));
                typeof(BaseInfo_TotalCopyBOM).GetField("vh", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page, vh);
                voucher.Voucher = new VoucherInfo { LabelControls = new List<LabelControlInfo> { new LabelControlInfo { ControlID = "NewVersion", MaxLength = 6 } } };

                Assert.Equal("000010", page.createNewVersion("000009"));
                Assert.Equal("V10", page.createNewVersion("V09"));
                Assert.Equal("V002", page.createNewVersion("V001"));
                Assert.Equal("ABC_1", page.createNewVersion("ABC"));
                Assert.Equal(string.Empty, page.createNewVersion(string.Empty));
                // Longer than the template's field: no version proposed.
                Assert.Equal(string.Empty, page.createNewVersion("ABCDE"));
            }
        }
    }
}
