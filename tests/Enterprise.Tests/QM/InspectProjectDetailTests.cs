using System;
using System.Collections;
using System.Collections.Generic;
using Enterprise.Tests.Privilege;
using Ufida.T.AA.DTO;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.QM.DTO;
using Xunit;

namespace Enterprise.Tests.QM
{
    /// <summary>
    /// The inspection services of the tests' registry: the conditions the page queries with.
    /// </summary>
    public class InspectServices : ServiceAnswers
    {
        public static readonly List<string> Conditions = new List<string>();

        public static IList FindListWithLevel(string selectFields, string condition, int level)
        {
            Conditions.Add(condition);
            return new ArrayList { new InspectProjectDTO { ID = "7", Code = "a" } };
        }

        public static IList FindInspectProjectDetails(string selectFields, string condition)
        {
            Conditions.Add(condition);
            return new ArrayList { new QualityInspectProjectDetailDTO() };
        }
    }

    /// <summary>
    /// The inspection project detail entry (041): the page and its AjaxPro queries.
    /// </summary>
    [Collection("site")]
    public class InspectProjectDetailTests : IDisposable
    {
        private readonly Site site;
        private readonly IDisposable session = new UserSession(Guid.NewGuid().ToString()).Register();

        public InspectProjectDetailTests(Site site)
        {
            this.site = site;
            InspectServices.Conditions.Clear();
        }

        public void Dispose()
        {
            session.Dispose();
        }

        [Fact]
        public void TheDetailPageRegistersItsQueriesAndAnswersThem()
        {
            string html = site.Get("041_8gp1/src/Page/InspectProjectDetail.aspx?InspectDetailCount=3");
            Assert.Contains("/ajaxpro/QM_QualityInspect_Page_InspectProjectDetail,Enterprise.ashx", html);
            Assert.Contains("id=\"btnSaveData\"", html);
            Assert.Equal("[]", site.Call("QM_QualityInspect_Page_InspectProjectDetail", "GetAllInspectResultEnumItemValueList", "{}")["value"].ToString());
        }

        [Fact]
        public void CodesAreQueriedQuotedWithTheirQuotesDoubled()
        {
            IList<InspectProjectDTO> found = new QM_QualityInspect_Page_InspectProjectDetail().GetInspectProjectDTOsByCode("a, 'b',c'd");
            Assert.Equal(" code in ('a','b','c''d')", InspectServices.Conditions[0]);
            Assert.Single(found);
        }

        [Fact]
        public void ProjectIdsAreQueriedAsNumbersAndOthersLeftOut()
        {
            QM_QualityInspect_Page_InspectProjectDetail page = new QM_QualityInspect_Page_InspectProjectDetail();
            Assert.Single(page.GetInspectProjectDetails("1, '2',x;drop"));
            Assert.Equal(" idQualityInspectProjectDTO in (1,2)", InspectServices.Conditions[0]);
            // no number: nothing is queried
            Assert.Empty(page.GetInspectProjectDetails("x"));
            Assert.Null(page.GetInspectProjectDetails(""));
            Assert.Single(InspectServices.Conditions);
        }
    }
}
