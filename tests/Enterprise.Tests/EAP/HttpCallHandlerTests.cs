using System.Collections;
using System.Net;
using Ufida.T.EAP.Aop.Client;
using Ufida.T.EAP.Interface;
using Xunit;

namespace Enterprise.Tests.EAP
{
    [Collection("site")]
    public class HttpCallHandlerTests
    {
        private readonly Site site;

        public HttpCallHandlerTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void RemoteCallRunsThroughTheSitesServiceFactory()
        {
            ClientConstants.httpcallUrl = site.Client.BaseAddress + "HttpCallService.aspx";
            ClientConstants.connUser = "demo";
            ClientConstants.connPassword = "secret";
            HttpCallServiceWorker worker = new HttpCallServiceWorker();
            worker.ProxyTarget = typeof(IEnumService).FullName;

            object result = worker.InvokeWork(typeof(IEnumService).GetMethod("ConcreteExportData"), new object[] { "Enum", "" });

            Assert.Empty((IList)result);
        }

        [Fact]
        public void CallWithoutUserIsRefused()
        {
            string answer = site.Client.PostAsync("HttpCallService.aspx", new System.Net.Http.ByteArrayContent(new byte[0])).Result.Content.ReadAsStringAsync().Result;

            Assert.StartsWith("error,", answer);
        }
    }
}
