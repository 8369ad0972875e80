using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using Enterprise.Tests.WL;
using Ufida.T.EAP.SystemObject;
using Xunit;

namespace Enterprise.Tests.AA
{
    /// <summary>
    /// The inventory batch update as the site serves it (services answered by the stand-in), and its
    /// user-defined item lookup.
    /// </summary>
    [Collection("site")]
    public class BatchUpdateTests
    {
        private readonly Site site;

        public BatchUpdateTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void InventoryBatchUpdateShowsTheVoucherAndAnswersItsAjaxMethod()
        {
            string html = site.Get("043_part/src/InventoryBatchUpdate.aspx");

            Assert.Contains("<div id=\"WebVoucher1\">", html);
            Assert.Contains("name=\"SimpleSearchButton\" value=\"AA_ExecuteBatchUpdate\"", html);
            Assert.Contains("/ajaxpro/core.ashx", html);

            // No user-defined item of that name (the stand-in knows none): the empty object.
            HttpRequestMessage call = new HttpRequestMessage(HttpMethod.Post, "ajaxpro/BaseInfo_InventoryBatchUpdate,Enterprise.ashx")
            {
                Content = new StringContent("{\"ItemName\":\"priuserdefnvc1\"}", Encoding.UTF8, "text/plain")
            };
            call.Headers.Add("X-AjaxPro-Method", "GetUserDefineItemDataType");
            Assert.Equal("{\"value\":{}}", site.Client.SendAsync(call).Result.Content.ReadAsStringAsync().Result);
        }

        [Fact]
        public void UserDefineItemIsFoundByItsLowerCaseFieldName()
        {
            WLServices.Answers["IUserDefineService.GetUserDefineItems"] = args => new List<UserDefineItemInfo>
            {
                new UserDefineItemInfo { FieldName = "priuserdefnvc1", FieldType = "String" },
                new UserDefineItemInfo { FieldName = "PriuserdefDecm1", FieldType = "Decimal" }
            };
            try
            {
                using (AAPage.SignedIn())
                {
                    BaseInfo_InventoryBatchUpdate page = AAPage.Prepare<BaseInfo_InventoryBatchUpdate>("");

                    Assert.Equal("Decimal", ((UserDefineItemInfo)page.GetUserDefineItemDataType("priuserdefdecm1")).FieldType);
                    // The script hands the name back in lower case: another case finds nothing.
                    Assert.IsNotType<UserDefineItemInfo>(page.GetUserDefineItemDataType("PriuserdefDecm1"));
                }
            }
            finally
            {
                WLServices.Answers.Clear();
            }
        }
    }
}
