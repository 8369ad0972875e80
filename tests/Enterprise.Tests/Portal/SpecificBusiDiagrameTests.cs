using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Web;
using System.Web.Hosting;
using Enterprise.Tests.WL;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.SM.AccountInfo.DTO;
using Ufida.T.SM.SMWebControls.Diagram;
using Xunit;

namespace Enterprise.Tests.Portal
{
    /// <summary>
    /// The module business-diagram pages (098's PR page, 074's module page): their generated page
    /// classes serve their paths, pick the diagram of 103's control from the account's options, and
    /// the control draws it from the shipped portal/XML/SpecificBusiDiagrame.xml. The site's
    /// account options and build come from the service stand-in, which knows none; a page run
    /// here gets them from the tests' registry.
    /// </summary>
    [Collection("site")]
    public class SpecificBusiDiagrameTests : IDisposable
    {
        private const string PRPage = "098_ASP/src/PRSpecificBusiDiagrame.aspx";
        private const string ModulePage = "074_ASP/src/specificbusidiagrame.aspx";
        private readonly Site site;

        public SpecificBusiDiagrameTests(Site site)
        {
            this.site = site;
            WLServices.Answers.Clear();
        }

        public void Dispose()
        {
            WLServices.Answers.Clear();
        }

        private string Page(string path)
        {
            return site.Client.GetAsync(path).Result.Content.ReadAsStringAsync().Result;
        }

        /// <summary>
        /// Runs the page on the query in an application domain set up as the site's, for an
        /// account whose options (and build edition) named in options are "1", the others "0".
        /// Returns the markup, or the message the page ended with, and the diagram it chose.
        /// </summary>
        private string[] Render(string page, string query, string options)
        {
            AppDomain domain = Site.WebDomain("page", site.Root + Path.DirectorySeparatorChar);
            domain.SetData("request", new[] { page, query, options });
            domain.DoCallBack(RenderPage);
            return (string[])domain.GetData("answer");
        }

        private static void RenderPage()
        {
            string[] request = (string[])AppDomain.CurrentDomain.GetData("request");
            string[] options = request[2].Split(',');
            Func<object[], object> option = args => new AccInformationDTO { Value = options.Contains((string)args[1]) ? "1" : "0" };
            WLServices.Answers["IAccountOptionService.GetAccountInfo"] = option;
            WLServices.Answers["AccountInfo.GetAccountInfo"] = option;
            WLServices.Answers["IBuildInfo.GetProductBuildInfo"] = args => new ProductBuildInfo { VersionType = options.Contains("tpluspop") ? VersionTypeEnum.TPlusPOP : VersionTypeEnum.TPlus1 };
            new UserSession(Guid.NewGuid().ToString()).Register();
            StringWriter html = new StringWriter();
            HttpContext context = new HttpContext(new SimpleWorkerRequest(request[0], request[1], html));
            HttpContext.Current = context;
            string type = request[0] == PRPage ? "ASP.portal_modules_prspecificbusidiagrame_aspx" : "ASP.portal_modules_specificbusidiagrame_aspx";
            IHttpHandler page = (IHttpHandler)Activator.CreateInstance(Type.GetType(type + ", Enterprise"));
            context.Handler = page;
            try
            {
                page.ProcessRequest(context);
                context.Response.Flush();
            }
            catch (HttpUnhandledException e)
            {
                html.Write(e.InnerException.Message);
            }
            Diagram diagram = (Diagram)page.GetType().BaseType.GetField("diag", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
            AppDomain.CurrentDomain.SetData("answer", new[] { html.ToString(), diagram.DiagramName });
        }

        [Fact]
        public void PagesAreServedByTheirClassesAndRefuseTheSitesAccount()
        {
            Assert.Contains("RequestUrl中没有Code参数", Page(PRPage + "?Code=SA"));
            // Any case of PR passes the code check; the stand-in's account has no promotion option,
            // which the page refuses with the same message.
            Assert.Contains("RequestUrl中没有Code参数", Page(PRPage + "?Code=pr"));
            // The module page draws the module's diagram for the stand-in's empty build.
            Assert.Contains("/ajaxpro/Portal_Modules_SpecificBusiDiagrame,Enterprise.ashx", Page(ModulePage + "?Code=gl"));
            // A postback renders the page anew, the AJAX proxy included.
            HttpContent postBack = new FormUrlEncodedContent(new Dictionary<string, string> { { "__EVENTTARGET", "" } });
            Assert.Contains("/ajaxpro/Portal_Modules_SpecificBusiDiagrame,Enterprise.ashx",
                site.Client.PostAsync(ModulePage + "?Code=gl", postBack).Result.Content.ReadAsStringAsync().Result);
        }

        [Fact]
        public void PRPageDrawsThePromotionDiagramOrItsRetailFormWithTheirStyles()
        {
            string[] promotion = Render(PRPage, "Code=PR", "Promotion,PS");
            Assert.Equal("PR_PS", promotion[1]);
            Assert.Contains("<div class=\"DiaEle_NOE\" tabText=\"Promotion\" style=\"background:url() no-repeat;\"><em></em><span>Promotion</span></div>", promotion[0]);
            Assert.Contains("<span>PS</span>", promotion[0]);
            Assert.Contains("portal/style/Ufida/SpecificBusiDiagrame.css", promotion[0]);
            Assert.Contains("portal/style/Ufida/SpecificBusiDiagrame_PR.css", promotion[0]);
            Assert.Contains("/ajaxpro/Portal_Modules_PRSpecificBusiDiagrame,Enterprise.ashx", promotion[0]);

            string[] retail = Render(PRPage, "Code=PR", "Promotion,NewRetail");
            Assert.Contains("<span>Retail</span>", retail[0]);
            Assert.DoesNotContain("SpecificBusiDiagrame_PR.css", retail[0]);

            Assert.Equal("RequestUrl中没有Code参数", Render(PRPage, "Code=PR", "Retail")[0]);
        }

        [Fact]
        public void ModulePagePicksTheDiagramOfTheModuleAndTheAccountsWorkflow()
        {
            // The account type is taken as 0: the industry purchase flows.
            Assert.Equal("PUIndustryAccountDefaultWorkflow0", Render(ModulePage, "Code=%20PU%20", "PUAccount,AccoutType")[1]);
            Assert.Equal("PUIndustryDefaultWorkflow1", Render(ModulePage, "Code=pu", "PUWorkflow,PUDefaultWorkflow")[1]);
            Assert.Equal("PUIndustryDefaultWorkflow_tpluspop", Render(ModulePage, "Code=pu", "tpluspop,PUAccount")[1]);

            string[] member = Render(ModulePage, "Code=me", "Retail,NewRetail");
            Assert.Equal("ME_RE", member[1]);
            Assert.Contains("portal/style/Ufida/SpecificBusiDiagrame_ME.css", member[0]);

            Assert.Equal("RequestUrl中没有Code参数", Render(ModulePage, "Code=xx", "")[0]);
        }

        private static UFTable Forms(int count)
        {
            DataTable table = new DataTable();
            table.Columns.Add("Code");
            table.Columns.Add("Name");
            table.Columns.Add("RequestUrl");
            for (int i = 0; i < count; i++)
            {
                table.Rows.Add("F" + i, i == 0 ? null : "Form" + i, "form" + i + ".aspx");
            }
            return new UFTable(table);
        }

        [Fact]
        public void WorkPlanFormTakesTheModulesFirstFormsOfEachList()
        {
            using (new UserSession(Guid.NewGuid().ToString()).Register())
            {
                WLServices.Answers["IWorkPlanForm.GetWorkPlatFormList"] = args => Forms((int)args[1] == 0 ? 12 : (int)args[1] == 1 ? 9 : 0);
                Dictionary<string, List<PRWorkPlanFormView>> forms = new Portal_Modules_PRSpecificBusiDiagrame().GetWorkPlanForm("pu");

                Assert.Equal("IWorkPlanForm.GetWorkPlatFormList(Purchase,RoutineQuery)", WLServices.Calls.Last());
                Assert.Equal(new[] { "Basic", "Voucher", "Report" }, forms.Keys);
                Assert.Equal(new[] { 11, 8, 0 }, forms.Values.Select(list => list.Count));
                Assert.Equal("F0||form0.aspx", forms["Basic"][0].Code + "|" + forms["Basic"][0].Text + "|" + forms["Basic"][0].Url);

                new Portal_Modules_PRSpecificBusiDiagrame().GetWorkPlanForm("Custom");
                Assert.Equal("IWorkPlanForm.GetWorkPlatFormList(Custom,RoutineQuery)", WLServices.Calls.Last());

                Assert.Equal(new[] { 11, 8, 0 }, new Portal_Modules_SpecificBusiDiagrame().GetWorkPlanForm("lm").Values.Select(list => list.Count));
                Assert.Equal("IWorkPlanForm.GetWorkPlatFormList(LM,Report)", WLServices.Calls.Last());
                // A module name carrying SQL is refused before the service is asked.
                Assert.Equal("有危险数据！", Assert.Throws<Exception>(() => new Portal_Modules_SpecificBusiDiagrame().GetWorkPlanForm("LM';drop table T--")).Message);
                Assert.Equal("IWorkPlanForm.GetWorkPlatFormList(LM,Report)", WLServices.Calls.Last());
            }
        }
    }
}
