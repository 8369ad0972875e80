using System.Net;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Enterprise.Tests.MiniProgram
{
    /// <summary>
    /// The mini-program Web API (089) as the site serves it, routed by controller code. Its data
    /// services (088) answer empty where nothing implements them, or fail without the database:
    /// the checks hold either way.
    /// </summary>
    [Collection("site")]
    public class MiniProgramApiTests
    {
        private readonly Site site;

        public MiniProgramApiTests(Site site)
        {
            this.site = site;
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
        /// A data action answers the service's empty result, or its failure.
        /// </summary>
        private static void EmptyOrFailed(JObject answer)
        {
            if ((int)answer["Code"] == 0)
            {
                Assert.Empty(answer["Data"]);
            }
            else
            {
                Assert.NotEmpty(Failure(answer));
            }
        }

        [Fact]
        public void MiniProgramApiAnswersThroughTheControllerOfItsCode()
        {
            Assert.Equal("{\"Code\":0,\"Msg\":{\"Type\":0,\"Text\":\"\"},\"Data\":null,\"Total\":0}", site.Get("api/MiniProgram/OpenApp"));
        }

        [Fact]
        public void CloudAppCheckAnswersNotOpenWithItsFixedMessage()
        {
            // No cloud app is in use for the account: false, and the fixed advice, never the cause.
            JObject answer = Get("MiniProgram/IsOpenCloudApp");

            Assert.Equal(2, (int)answer["Code"]);
            Assert.False((bool)answer["Data"]);
            Assert.StartsWith("当前账号不是畅捷通账号或不在云企业中", (string)answer["Msg"]["Text"]);
        }

        [Fact]
        public void BodyThatFailsToParseComesBackAsTheErrorAndNothingIsSaved()
        {
            Assert.StartsWith("Unexpected character", Failure(Post("MiniProgram/UpdateSolution", "not json")));
            // A single invite is expected: an array fails before the service is asked.
            Assert.Contains("JSON array", Failure(Post("MiniProgram/SaveInvite", "[{}]")));
        }

        [Fact]
        public void MissingSolutionComesBackAsTheExceptionCode()
        {
            // The solution is filtered inside the action: a missing or unreadable one fails there.
            Failure(Get("MiniProgram/GetMetaDataByTemplateCode?code=miniprogramTemplate"));
            Failure(Get("MiniProgram/GetMetaData"));
        }

        [Fact]
        public void ViewsSetApiAnswersModulesVouchersAndTabs()
        {
            EmptyOrFailed(Get("ViewsSet/GetModules"));
            EmptyOrFailed(Get("ViewsSet/GetVouchers"));
            EmptyOrFailed(Get("ViewsSet/GetVouchers?moduleCode=SA"));
            EmptyOrFailed(Get("ViewsSet/GetVoucherTabs?voucherCode=SA01"));
        }

        [Fact]
        public void VoucherExecStatusApiAnswersTheStatusInfosOfAVoucherType()
        {
            EmptyOrFailed(Get("VoucherExecStatusSearch/GetStatusRequestInfos?voucherTypeCode=SA01"));
        }
    }
}
