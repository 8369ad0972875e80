using System.Collections.Generic;
using System.Net.Http;
using System.Reflection;
using System.Text;
using Ufida.T.EAP.SystemObject;
using Ufida.T.EAP.Voucher.WebComponent;
using Xunit;

namespace Enterprise.Tests.AA
{
    /// <summary>
    /// The partner batch update as the site serves it (services answered by the stand-in), and the
    /// check of the chosen update item's value before an update.
    /// </summary>
    [Collection("site")]
    public class PartnerBatchUpdateTests
    {
        private readonly Site site;

        public PartnerBatchUpdateTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void PartnerBatchUpdateShowsTheVoucherAndAnswersItsAjaxMethod()
        {
            string html = site.Get("050_part/src/PartnerBatchUpdate.aspx?from=aa1003");

            Assert.Contains("<div id=\"WebVoucher1\">", html);
            Assert.Contains(">PartnerBatchUpdateTipOnline2</span>", html);
            Assert.Contains("name=\"SimpleSearchButton\" value=\"AA_ExecuteBatchUpdate\"", html);

            HttpRequestMessage call = new HttpRequestMessage(HttpMethod.Post, "ajaxpro/BaseInfo_PartnerBatchUpdate,Enterprise.ashx")
            {
                Content = new StringContent("{\"ItemName\":\"priuserdefnvc1\"}", Encoding.UTF8, "text/plain")
            };
            call.Headers.Add("X-AjaxPro-Method", "GetUserDefineItemDataType");
            Assert.Equal("{\"value\":{}}", site.Client.SendAsync(call).Result.Content.ReadAsStringAsync().Result);
        }

        [Fact]
        public void PartnerTypeUpdateNeedsTheNewType()
        {
            using (AAPage.SignedIn())
            {
                BaseInfo_PartnerBatchUpdate page = AAPage.Prepare<BaseInfo_PartnerBatchUpdate>("");
                WebVoucher voucher = page.Get<WebVoucher>("WebVoucher1");
                voucher.Voucher = new VoucherInfo
                {
                    LabelControls = new List<LabelControlInfo>
                    {
                        new LabelControlInfo { ControlID = "UpdateItem", FieldType = "Enum" },
                        new LabelControlInfo { ControlID = "EnumPartnerType", FieldType = "Enum" }
                    }
                };
                MethodInfo check = typeof(BaseInfo_PartnerBatchUpdate).GetMethod("CheckParaCompleted", BindingFlags.Instance | BindingFlags.NonPublic);
                object[] args = { new Dictionary<string, string>() };

                // Nothing chosen, or the partner type item (691) without a type: incomplete.
                Assert.False((bool)check.Invoke(page, args));
                voucher.getLabelControlByID("UpdateItem").Value = "691";
                Assert.False((bool)check.Invoke(page, args));

                voucher.getLabelControlByID("EnumPartnerType").Value = "211";
                Assert.True((bool)check.Invoke(page, args));
                Assert.Equal("211", page.Get<string>("EnumItemId"));
                Assert.Equal(0, page.Get<int>("UpdateItemNum"));
            }
        }
    }
}
