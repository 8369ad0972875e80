using System.Net.Http;
using System.Text;
using Xunit;

namespace Enterprise.Tests.AADR
{
    /// <summary>
    /// The member, member type, price balance, service, store and associate pages' controllers as
    /// the AjaxPro handler serves them (services answered by the stand-in).
    /// </summary>
    [Collection("site")]
    public class AADRSiteTests
    {
        private readonly Site site;

        public AADRSiteTests(Site site)
        {
            this.site = site;
        }

        private string Call(string controller, string method, string json)
        {
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, "ajaxpro/Ufida.T.AA.DR.UIP." + controller + ",Enterprise.ashx") { Content = new StringContent(json, Encoding.UTF8, "text/plain") };
            request.Headers.Add("X-AjaxPro-Method", method);
            return site.Client.SendAsync(request).Result.Content.ReadAsStringAsync().Result;
        }

        private string Action(string controller, string action, string data)
        {
            return Call(controller, "ExecuteAjaxActionInternal", "{\"action\":\"" + action + "\",\"data\":" + data + "}");
        }

        [Fact]
        public void MemberListChangesTheStatesOfTheSelectedMembers()
        {
            string rows = "{\"data\":\"[{\\\"ID\\\":5,\\\"SequenceNumber\\\":0},{\\\"ID\\\":6,\\\"SequenceNumber\\\":1}]\"";
            Assert.Equal("{\"value\":{\"Data\":[\"2\"],\"Script\":[],\"Tip\":null}}", Action("MemberListController", "Enabled", rows + "}"));
            Assert.StartsWith("{\"error\":{\"Message\":\"AADR_Member_Error_00017", Action("MemberListController", "LogoutBalanceStorage", rows + ",\"IncomeItem\":\"\"}"));
            Assert.Equal("{\"value\":false}", Call("MemberEditController", "IsAutoEncoding", "{}"));
        }

        [Fact]
        public void MemberBatchAddClosesItsWindowOnceSaved()
        {
            // The record shown after the save is the member service's (the stand-in's empty one).
            Assert.EndsWith("},\"Script\":[\"window.close();\"],\"Tip\":null}}",
                Action("MemberBatchAddController", "Save", "{\"dto\":{\"Status\":1,\"Code\":\"M001\"}}"));
        }

        [Fact]
        public void MemberTypeStorageCheckCountsTheOverlapsOfSavedRulesOfOneAmount()
        {
            string rule = "{{\"Status\":{0},\"FullAmount\":{1},\"StorageType\":{{\"Id\":\"{2}\"}},\"EffectiveDate\":\"2024-05-{3}T00:00:00\",\"ExpirationDate\":\"2024-05-{4}T00:00:00\"}}";
            string rules = string.Join(",", string.Format(rule, 2, 100, "2099", "01", "10"), string.Format(rule, 2, 100, "2099", "05", "20"),
                string.Format(rule, 2, 50, "2100", "01", "31"), string.Format(rule, 1, 50, "2100", "01", "31"));

            // 1-10 May against 5-20 May: the end of the first and the start of the second each fall
            // in the other range; the new 2100 rule is compared too, and its range is the same as
            // the saved one's (start, end and start each fall in the other).
            Assert.Equal("{\"value\":{\"Disposable\":2,\"Cumulative\":3}}", Call("MemberTypeEdit", "StorageCheck", "{\"dto\":{\"StorageRuleDetails\":[" + rules + "]}}"));
        }

        [Fact]
        public void MemberTypeStorageCheckComparesEachRangeWithTheLaterOnes()
        {
            string rule = "{{\"Status\":2,\"FullAmount\":100,\"StorageType\":{{\"Id\":\"2099\"}},\"EffectiveDate\":\"2024-05-{0}T00:00:00\",\"ExpirationDate\":\"2024-05-{1}T00:00:00\"}}";
            string rules = string.Join(",", string.Format(rule, "01", "05"), string.Format(rule, "10", "20"), string.Format(rule, "15", "25"));

            // Only 10-20 May and 15-25 May overlap: the end of the one and the start of the other.
            Assert.Equal("{\"value\":{\"Disposable\":2}}", Call("MemberTypeEdit", "StorageCheck", "{\"dto\":{\"StorageRuleDetails\":[" + rules + "]}}"));
        }

        [Fact]
        public void PriceBalanceReadsAnInventoryOnlyForANumericId()
        {
            Assert.Equal("{\"value\":null}", Call("PriceBalEdit", "GetInventoryDTO", "{\"id\":\"x\"}"));
            Assert.Equal("{\"value\":\"\"}", Call("PriceBalEdit", "GetAccinformation", "{\"sysID\":\"RE\",\"name\":\"Retail\"}"));
        }

        [Fact]
        public void ServiceProjectReportsAFailedMutexClearAsFalse()
        {
            Assert.Equal("{\"value\":true}", Call("ServiceProjectController", "ClearMutex", "{\"taskID\":\"T1\",\"functionCode\":\"AA106501\"}"));
            Assert.Equal("{\"value\":false}", Call("ServiceProjectController", "ClearMutex", "{\"functionCode\":\"AA106501\"}"));
        }

        [Fact]
        public void ServicePackageLooksProjectsUpOnlyForASelection()
        {
            Assert.Equal("{\"value\":null}", Call("ServiceProjectPackageEditController", "GetMultiProject", "{\"sendDTOArray\":[]}"));
            Assert.Equal("{\"value\":[]}", Call("ServiceProjectPackageEditController", "GetMultiProject", "{\"sendDTOArray\":[{\"ID\":1}]}"));
        }

        [Fact]
        public void StoreMarksNewNearbyStoresAdded()
        {
            Assert.Equal("{\"value\":[{\"ID\":7,\"Code\":\"S01\",\"Status\":2},{\"Code\":\"S02\",\"Status\":1}]}",
                Call("StoreEdit", "RoundStoreChangedExt", "{\"sendDTOS\":[{\"Code\":\"S01\",\"Status\":2,\"ID\":7},{\"Code\":\"S02\"}]}"));
        }

        [Fact]
        public void AssociateTrackingNeedsASourceVoucher()
        {
            Assert.Equal("{\"error\":{\"Message\":\"来源单据类型ID为空\",\"Type\":\"System.Exception\"}}",
                Action("MemberDefaultAssociateTrackingController", "Load", "{\"SourceVoucherID\":\"\",\"SourceVoucherType\":\"AA1060_2\"}"));
            Assert.Equal("{\"value\":null}", Call("MemberDefaultAssociateTrackingController", "GetVoucherID", "{\"voucherCode\":\"R'001\"}"));
        }

        [Fact]
        public void WeChatMarketingIsClosedWithoutACloudUserAndBuysThroughTheMemberService()
        {
            Assert.Equal("{\"value\":false}", Call("UMember", "GetWXYXOpenStatus", "{}"));
            Assert.Equal("{\"value\":{\"isSuccess\":true,\"responseMessage\":\"\",\"linkUrl\":\"\"}}", Call("UMember", "GetProductBuyInfoForWXYX", "{\"orgId\":\"o1\"}"));
        }
    }
}
