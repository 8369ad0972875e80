using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Web.UI.WebControls;
using Enterprise.Tests.Privilege;
using Enterprise.Tests.WL;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.EAP.Aop.Spec;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.SearchControl;
using Ufida.T.EAP.WebControls;
using Ufida.T.SM.AccountInfo.DTO;
using Ufida.T.TUFO.FormReport.DTO;
using Xunit;
using PeriodDTO = Ufida.T.SM.PeriodSetting.DTO.PeriodDTO;

namespace Enterprise.Tests.FormReport
{
    /// <summary>
    /// The report centre's search page (067): its keyword conditions filled from the account's
    /// periods, the period list of a year, and the way back.
    /// </summary>
    public class FormReportSearchTests : IDisposable
    {
        private const string TemplateId = "6f1d8a4e-0000-4000-8000-000000000001";
        private readonly IDisposable session;

        public FormReportSearchTests()
        {
            FormReportServices.Clear();
            WLServices.Answers.Clear();
            UserSession user = new UserSession(Guid.NewGuid().ToString());
            user.setAttribute(ISessionConsts.SESSION_USER, new UserInfo { UserID = "demo", IsLogin = true, LoginDate = new DateTime(2021, 6, 15), AccountantYear = 2020 });
            session = user.Register();
            // Periods are enabled from 2019.1, the account set up in 2020 period 4: the later counts.
            WLServices.Answers["IPeriodService.GetEnableYearAndPeriod"] = args => "2019.1";
            WLServices.Answers["IPeriodService.GetFirstPeriodInfo"] = args => new PeriodDTO { CurrentYear = 2020, CurrentPeriod = 4 };
            WLServices.Answers["IPeriodService.GetPeriodOnlyList"] = args => (IList<PeriodDTO>)Enumerable.Range(1, 12).Select(p => new PeriodDTO { CurrentYear = (int)args[0], CurrentPeriod = p }).ToList();
            WLServices.Answers["IPeriodService.GetYears"] = args => PrivilegeSite.Table("Year", new object[] { "2019" }, new object[] { "2020" }, new object[] { "2021" });
            WLServices.Answers["IPeriodService.GetYear"] = args => ((DateTime)args[0]).Year;
            WLServices.Answers["IPeriodService.GetPeriod"] = args => ((DateTime)args[0]).Month;
            WLServices.Answers["IAccountOptionService.GetAccountInfo"] = args => new AccInformationDTO { Value = "1" };
        }

        public void Dispose()
        {
            session.Dispose();
            WLServices.Answers.Clear();
        }

        [Fact]
        public void TheConditionsOfATemplateOfferItsYearsAndPeriodsFromTheAccountsStart()
        {
            FormReportServices.Templates[TemplateId] = new ReportTemplateBasicDTO { TemplateID = TemplateId, Name = "资产负债表" };
            FormReportServices.KeyWords[TemplateId] = new List<ReportKeyWordsDataDTO>
            {
                new ReportKeyWordsDataDTO { KeyName = "KeyMonth", SortId = 2 },
                new ReportKeyWordsDataDTO { KeyName = "KeyYear", SortId = 1 },
                new ReportKeyWordsDataDTO { KeyName = "KeyProof", SortId = 3 },
            };
            FormReport_search page = WithControls(new FormReport_search());
            page.Run("templateId=" + TemplateId + "&mode=0");
            SimpleSearchControl search = (SimpleSearchControl)typeof(FormReport_search).GetField("searchctrl", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
            typeof(SimpleSearchControl).GetMethod("OnPreRender", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(search, new object[] { EventArgs.Empty });

            // The conditions in the keywords' order.
            Assert.Equal(new[] { "KeyYear", "KeyMonth", "KeyProof" }, search.Controls.OfType<WebControl>().Select(c => c.ID));
            RefComboBox year = (RefComboBox)search.FilterControls["KeyYear"].SearcherControl1;
            Assert.Equal(new[] { "2020", "2021" }, year.EnumItems.Select(i => i.Name));
            Assert.Equal("2021", year.Text);
            Assert.Equal("onYearComboClickHandler", year.OnComboClick);
            // The accountant year is the start year: its periods from the start period, then the quarters.
            RefComboBox month = (RefComboBox)search.FilterControls["KeyMonth"].SearcherControl1;
            Assert.Equal(new[] { "4", "5", "6", "7", "8", "9", "10", "11", "12", "一季度", "二季度", "三季度", "四季度" }, month.EnumItems.Select(i => i.Name));
            Assert.Equal("6", month.Text);
            Assert.True(((CheckBox)search.FilterControls["KeyProof"].SearcherControl1).Checked);
            Assert.Contains("keys[7] = \"KeyYear\";", (string)typeof(FormReport_search).GetField("findkeyStr", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page));
        }

        /// <summary>
        /// The page with the controls its markup makes.
        /// </summary>
        private static T WithControls<T>(T page)
        {
            new NoRequestAfterTestAttribute().Before(null);
            foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => typeof(System.Web.UI.Control).IsAssignableFrom(f.FieldType)))
            {
                System.Web.UI.Control control = (System.Web.UI.Control)Activator.CreateInstance(field.FieldType);
                control.ID = field.Name;
                field.SetValue(page, control);
            }
            return page;
        }

        private static object Field(object page, string name)
        {
            return page.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
        }

        [Fact]
        public void StepTwoWithoutKeywordsSaysHowToSetThemAndListsTheFixedConditions()
        {
            FormReport_SearchCreate_Step2 page = WithControls(new FormReport_SearchCreate_Step2()).Run("mode=0");

            Assert.Contains("还没设置查询条件", (string)Field(page, "KeyWordsTable"));
            Assert.Contains("var keys = new Array(5);", (string)Field(page, "findkeyStr"));
            Assert.Contains("keys[4] = \"ReportFlag\";", (string)Field(page, "findkeyStr"));
            Assert.False(((SimpleSearchControl)Field(page, "searchctrl")).Visible);
            Assert.False(((System.Web.UI.Control)Field(page, "btnBack")).Visible);
        }

        [Fact]
        public void ThePeriodsOfTheStartYearBeginAtTheStartPeriod()
        {
            FormReport_search page = new FormReport_search();
            new NoRequestAfterTestAttribute().Before(null);

            Assert.Equal(Enumerable.Range(4, 9), page.GetPeriodList("2020").Select(p => p.CurrentPeriod));
            Assert.Equal(12, page.GetPeriodList("2021").Count);
        }

        [Fact]
        public void CheckExistsNamesTheTemplatesWhoseReportOfTheKeywordsIsThere()
        {
            FormReportServices.Templates["t1"] = new ReportTemplateBasicDTO { TemplateID = "t1", Name = "月报" };
            FormReportServices.AllKeyWords.Add(new ReportKeyWordsDTO { KeyName = "KeyYear" });
            FormReportServices.AllKeyWords.Add(new ReportKeyWordsDTO { KeyName = "KeyMonth" });
            FormReportServices.KeyWords["t1"] = new List<ReportKeyWordsDataDTO> { new ReportKeyWordsDataDTO { KeyName = "KeyYear" } };
            FormReportServices.SameReport = (id, keys) => id == "t1" && keys.Single().KeyName == "KeyYear" && keys.Single().KeyValue == "2021";
            FormReport_SearchCreate_Step2 page = new FormReport_SearchCreate_Step2();
            new NoRequestAfterTestAttribute().Before(null);
            System.Web.HttpContext.Current = new System.Web.HttpContext(new PrivilegeSite.Referred(string.Empty));

            Assert.Equal("{result:true,names:\"月报\",idsNew:\"t2\"}", page.CheckExists("t1,t2", "KeyYear%3D2021%26KeyDay%3D1"));
            Assert.Equal("{result:false,names:\"\",idsNew:\"t1\"}", page.CheckExists("t1", "KeyYear%3D2020"));
        }

        [Fact]
        public void TheReportTaskIsHeldAndReleasedThroughTheMutex()
        {
            FormReport_SearchCreate_Step2 page = new FormReport_SearchCreate_Step2();
            new NoRequestAfterTestAttribute().Before(null);
            WLServices.Calls.Clear();

            page.RegisterTask();
            page.UnRegisterTask();

            Assert.Equal(new[]
            {
                "IMutex.RegisterFunction(TUFO/FormReport/Default.aspx?OperatorType=ReportData&SubSysId=FIR,FIR20)",
                "IMutex.LogoutFunction(TUFO/FormReport/Default.aspx?OperatorType=ReportData&SubSysId=FIR,FIR20)",
            }, WLServices.Calls.Where(c => c.StartsWith("IMutex")));
        }
    }

    [Collection("site")]
    public class FormReportSearchSiteTests
    {
        private readonly Site site;

        public FormReportSearchSiteTests(Site site)
        {
            this.site = site;
        }

        private string Back(string returnUrl)
        {
            FormUrlEncodedContent form = new FormUrlEncodedContent(new Dictionary<string, string> { { "__VIEWSTATE", string.Empty }, { "btnBack", "x" } });
            return site.Client.PostAsync("067_part/src/search.aspx?mode=2&returnUrl=" + Uri.EscapeDataString(returnUrl), form).Result.RequestMessage.RequestUri.AbsolutePath;
        }

        [Fact]
        public void BackGoesOnlyToAnAddressOfThisSite()
        {
            string pages = site.Client.BaseAddress.AbsolutePath + "067_part/src/";
            Assert.Equal(pages + "FormReport/main.aspx", Back("FormReport/main.aspx"));
            Assert.Equal(pages + "search.aspx", Back("http://example.com/a.aspx"));
            Assert.Equal(pages + "search.aspx", Back("//example.com/a.aspx"));
            Assert.Equal(pages + "search.aspx", Back("javascript:alert(1)"));
        }

        [Fact]
        public void StepTwoChecksWhichTemplatesHaveTheirReportAlready()
        {
            HttpRequestMessage check = new HttpRequestMessage(HttpMethod.Post, "ajaxpro/FormReport_SearchCreate_Step2,Enterprise.ashx") { Content = new StringContent("{\"idstring\":\"a,b\",\"paras\":\"\"}") };
            check.Headers.Add("X-AjaxPro-Method", "CheckExists");
            Assert.Equal("{\"value\":\"{result:false,names:\\\"\\\",idsNew:\\\"a,b\\\"}\"}", site.Client.SendAsync(check).Result.Content.ReadAsStringAsync().Result);
        }
    }
}
