using System;
using System.Linq;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Enterprise.Tests.Privilege;
using Enterprise.Tests.WL;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.SM.AccountInfo.DTO;
using Ufida.T.SM.SMWebControls.UFMelverel.BusinessDiagram;
using Xunit;

namespace Enterprise.Tests.Portal
{
    public class BusiDiagrameRun : Portal_Modules_BusiDiagrame
    {
        public BusiDiagrameRun()
        {
            bus1 = new BusinessDiagram();
            AppRelativeVirtualPath = "~/Portal/Modules/BusiDiagrame.aspx";
            typeof(Page).GetMethod("SetHeader", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, new object[] { new HtmlHead() });
        }

        public string Diagram(string query)
        {
            this.Run(query);
            return bus1.DiagramName;
        }
    }

    /// <summary>
    /// The main page's business diagram (011): as the site serves it, and the diagram it picks
    /// from the edition and the account's options answered by WLServices.
    /// </summary>
    [Collection("site")]
    public class BusiDiagrameTests
    {
        private readonly Site site;

        public BusiDiagrameTests(Site site)
        {
            this.site = site;
        }

        /// <summary>
        /// The diagrams picked for the queries ("VersionType=ywtpro|AccoutType=0,PUAccount=1": the
        /// account's options as name=value), run in an application domain set up as a site's.
        /// </summary>
        private static string[] Diagrams(params string[] cases)
        {
            AppDomain domain = Site.WebDomain("page", AppDomain.CurrentDomain.BaseDirectory);
            domain.SetData("cases", cases);
            domain.DoCallBack(RunPages);
            return (string[])domain.GetData("answers");
        }

        private static void RunPages()
        {
            new UserSession(Guid.NewGuid().ToString()).Register();
            AppDomain.CurrentDomain.SetData("answers", ((string[])AppDomain.CurrentDomain.GetData("cases")).Select(page =>
            {
                string[] options = page.Split('|')[1].Split(',');
                WLServices.Answers["AccountInfo.GetAccountInfo"] = args => new AccInformationDTO { Value = options.Where(o => o.StartsWith(args[1] + "=")).Select(o => o.Split('=')[1]).FirstOrDefault() };
                try
                {
                    return new BusiDiagrameRun().Diagram(page.Split('|')[0]);
                }
                catch (Exception e)
                {
                    return e.GetType().Name;
                }
            }).ToArray());
        }

        [Fact]
        public void PageIsServedInTheSkinAndNeedsItsAccountsOptions()
        {
            string html = site.Get("011_part/src/BusiDiagrame.aspx?VersionType=tplus");
            Assert.Contains("portal/style/Ufida/Portal.css", html);
            // The stand-in answers the account options with the type the service declares, not
            // with the server's AccInformationDTO that the page reads.
            Assert.Contains("System.InvalidCastException", site.Client.GetAsync("011_part/src/BusiDiagrame.aspx?VersionType=YWTPro").Result.Content.ReadAsStringAsync().Result);
        }

        [Fact]
        public void EditionAndAccountingPickTheDiagram()
        {
            Assert.Equal(new[]
            {
                "indu_sainvoice_stinvoice",
                // Sales accounted to the invoice wins over the sales workflow.
                "indu_stseparate_sainvoice",
                "indu_separate_merger",
                "busi_merger_separate",
                "busi_saseparate_stinvoice",
                "",
                "cgtstd_indu",
                "cgtstd_busi",
                "",
                "NullReferenceException",
            }, Diagrams(
                "VersionType=YWTPro|AccoutType=0,PUAccount=1,SAAccount=1",
                "VersionType=ywtstd|AccoutType=0,PUWorkflow=1,SAWorkflow=0,SAAccount=1",
                "VersionType=ywtstd|AccoutType=0,PUWorkflow=1,SAWorkflow=0",
                "VersionType=ywtstd|AccoutType=1,PUWorkflow=0,SAWorkflow=1",
                "VersionType=ywtpro|AccoutType=1,PUAccount=1,SAWorkflow=1",
                "VersionType=ywtpro|AccoutType=2,PUAccount=1",
                "VersionType=cgtstd|AccoutType=0",
                "VersionType=cgtstd|AccoutType=2",
                "VersionType=tplus|AccoutType=0",
                "|AccoutType=0"));
        }
    }
}
