using System;
using System.Linq;
using System.Net;
using System.Web;
using System.Xml.Linq;
using Xunit;

namespace Enterprise.Tests.UIP
{
    [Collection("site")]
    public class CustomModuleTests
    {
        private readonly Site site;

        public CustomModuleTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void SiteRunsTheModuleAndItLetsRequestsThrough()
        {
            XElement module = XDocument.Load(System.IO.Path.Combine(site.Root, "web.config")).Descendants("httpModules").Elements("add")
                .Single(e => (string)e.Attribute("name") == "CustomModule");
            Assert.True(typeof(IHttpModule).IsAssignableFrom(Type.GetType((string)module.Attribute("type"), true)));

            // A page with a session, and a login page that is not there, pass the module unchanged.
            Assert.Equal(HttpStatusCode.OK, site.Client.GetAsync("081_UfidaTPrivilegeUI/src/UserDialog.aspx").Result.StatusCode);
            Assert.Equal(HttpStatusCode.NotFound, site.Client.GetAsync("login.aspx").Result.StatusCode);
        }
    }
}
