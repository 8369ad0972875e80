using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Enterprise.Tests.MiniProgram
{
    /// <summary>
    /// The mini-program Web API (089) as the site serves it, routed by controller code, over the
    /// site's account database: the rows a test adds (ids from 9000) are taken away after it.
    /// </summary>
    [Collection("site")]
    public class MiniProgramApiTests : IDisposable
    {
        private static readonly string[] Tables = { "scm_ViewModelSetModule", "scm_ViewModelSetVoucher", "scm_ViewModelSetVoucherTab",
            "scm_ViewModelStatusRequest", "scm_ViewModelDisplaySolution", "scm_ViewModelDisplayItem", "scm_MiniProgramInvite" };

        private readonly Site site;

        public MiniProgramApiTests(Site site)
        {
            this.site = site;
        }

        public void Dispose()
        {
            Databases.SiteAccount(site.Root, Tables.Select(table => "delete from " + table + " where id >= 9000").ToArray());
        }

        private JObject Get(string path)
        {
            return JObject.Parse(site.Get("api/" + path));
        }

        private JObject Post(string path, string body)
        {
            HttpResponseMessage answer = site.Client.PostAsync("api/" + path, new StringContent(body, Encoding.UTF8, "application/json")).Result;
            Assert.Equal(HttpStatusCode.OK, answer.StatusCode);
            return JObject.Parse(answer.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// A failed action: Exception code, Error type, its message, and no data.
        /// </summary>
        private static string Failure(JObject answer)
        {
            Assert.Equal(2, (int)answer["Code"]);
            Assert.Equal(3, (int)answer["Msg"]["Type"]);
            Assert.Equal(JTokenType.Null, answer["Data"].Type);
            return (string)answer["Msg"]["Text"];
        }

        /// <summary>
        /// The data of a successful action.
        /// </summary>
        private static JToken Data(JObject answer)
        {
            Assert.Equal(0, (int)answer["Code"]);
            return answer["Data"];
        }

        [Fact]
        public void MiniProgramApiAnswersThroughTheControllerOfItsCode()
        {
            Assert.Equal("{\"Code\":0,\"Msg\":{\"Type\":0,\"Text\":\"\"},\"Data\":null,\"Total\":0}", site.Get("api/MiniProgram/OpenApp"));
        }

        [Fact]
        public void CloudAppCheckAnswersNotOpenForAnAccountWithoutCloudOrganisation()
        {
            // The account's database names no cloud organisation: no cloud app is in use.
            Assert.False((bool)Data(Get("MiniProgram/IsOpenCloudApp")));
        }

        [Fact]
        public void BodyThatFailsToParseComesBackAsTheErrorAndNothingIsSaved()
        {
            Assert.StartsWith("Unexpected character", Failure(Post("MiniProgram/UpdateSolution", "not json")));
            // A single invite is expected: an array fails before the service is asked.
            Assert.Contains("JSON array", Failure(Post("MiniProgram/SaveInvite", "[{}]")));
        }

        [Fact]
        public void SolutionOfATemplateShowsItsDisplayableItemsInOrderWithTheShownOnesAndAMissingOneFails()
        {
            Databases.SiteAccount(site.Root, "insert into scm_ViewModelDisplaySolution (id, code, title) values (9001, 'ZZ03', 'Test')",
                "insert into scm_ViewModelDisplayItem (id, idViewModelDisplaySolution, code, position, canDisplay) values (9001, 9001, 'b', 2, 1), (9002, 9001, 'a', 1, 1), (9003, 9001, 'hidden', 0, 0)");

            Data(Post("MiniProgram/Update", "{\"id\":\"9002\",\"dispaly\":\"1\"}"));
            JToken solution = Data(Get("MiniProgram/GetMetaDataByTemplateCode?code=ZZ03"));
            Assert.Equal(new[] { "a|True", "b|False" }, solution["items"].Select(item => (string)item["code"] + "|" + (bool)item["display"]));
            // The solution is filtered inside the action: a missing one fails there.
            Failure(Get("MiniProgram/GetMetaDataByTemplateCode?code=ZZ99"));
        }

        [Fact]
        public void ViewsSetApiAnswersModulesVouchersAndTabsAndSavesWhatIsShown()
        {
            Databases.SiteAccount(site.Root, "insert into scm_ViewModelSetModule (id, code, isSystem, display, position) values (9001, 'ZZ-B', 0, 1, 9002), (9002, 'ZZ-A', 0, 1, 9001)",
                "insert into scm_ViewModelSetVoucher (id, code, display, idModule, position) values (9001, 'ZZ01', 1, 9001, 1)",
                "insert into scm_ViewModelSetVoucherTab (id, code, idViewModelSetVoucher, position) values (9001, 'all', 9001, 1)");

            Assert.Equal(new[] { "ZZ-A", "ZZ-B" }, Data(Get("ViewsSet/GetModules")).Select(module => (string)module["code"]).Where(code => code.StartsWith("ZZ")));
            Assert.Equal("ZZ01", (string)Assert.Single(Data(Get("ViewsSet/GetVouchers?moduleCode=ZZ-B")))["code"]);
            Assert.Equal("all", (string)Assert.Single(Data(Get("ViewsSet/GetVoucherTabs?voucherCode=ZZ01")))["code"]);

            Data(Post("ViewsSet/UpdateVoucherDisplay", "[{\"id\":9001,\"display\":false}]"));
            Assert.False((bool)Data(Get("ViewsSet/GetVouchers")).Single(voucher => (int)voucher["id"] == 9001)["display"]);
        }

        [Fact]
        public void VoucherExecStatusApiAnswersTheStatusInfosOfAVoucherType()
        {
            Databases.SiteAccount(site.Root, "insert into scm_ViewModelStatusRequest (id, voucherTypeCode, enumName, title, position) values (9001, 'ZZ02', 'VoucherState', 'State', 1)");

            JToken state = Assert.Single(Data(Get("VoucherExecStatusSearch/GetStatusRequestInfos?voucherTypeCode=ZZ02")))["StatusRequest"];
            Assert.Equal("VoucherState|State", (string)state["name"] + "|" + (string)state["title"]);
        }

        [Fact]
        public void InvitesAreListed()
        {
            Databases.SiteAccount(site.Root, "insert into scm_MiniProgramInvite (id, idPartner, partnerName, phone, status) values (9001, 1, 'ZZ one', '1', 0), (9002, 2, 'ZZ two', '2', 1)");

            Assert.Equal(new[] { "ZZ one", "ZZ two" }, Data(Get("MiniProgram/GetInvites")).Select(invite => (string)invite["partnerName"]).Where(name => name.StartsWith("ZZ")));
        }
    }
}
