using Enterprise.Tests.Privilege;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Enterprise.Tests.SA
{
    /// <summary>
    /// The intelligent identification page (042): the recognition runs in the background and the
    /// page polls its progress.
    /// </summary>
    [Collection("site")]
    public class IntelligentIdentityTests
    {
        private const string Type = "IntelligentIdentity";
        private readonly Site site;

        public IntelligentIdentityTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void ARecognitionRunsAndItsFinishedProgressIsReportedOnce()
        {
            Assert.Equal("true", (string)site.Call(Type, "IntelligentIdentityProgress", "{\"templateName\":\"SA0101\",\"customerId\":\"1\"}")["value"]);
            JToken state = site.Call(Type, "GetProgressState", "{\"templateName\":\"SA0101\"}")["value"];
            Assert.Equal("0", (string)state["maxStep"]);
            Assert.Equal("", (string)state["errorStr"]);
            // reported once: the finished progress is gone
            Assert.False(site.Call(Type, "GetProgressState", "{\"templateName\":\"SA0101\"}")["value"].HasValues);
        }
    }
}
