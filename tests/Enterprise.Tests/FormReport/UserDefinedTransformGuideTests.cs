using System;
using System.Collections.Generic;
using Enterprise.Tests.Privilege;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.TUFO.FormReport.DTO;
using Xunit;

namespace Enterprise.Tests.FormReport
{
    /// <summary>
    /// The formula engine of the tests' registry: the pieces a formula parses into (or a parse
    /// failure) and the value of a formula without functions, as a test sets them.
    /// </summary>
    public class FormulaEngineAnswers : ServiceAnswers
    {
        public static List<Dictionary<string, string[]>> Pieces = new List<Dictionary<string, string[]>>();
        public static string Value;

        public static List<Dictionary<string, string[]>> AnalyseFormula(string formula, ReportAppExtendEnum appExtend)
        {
            if (Pieces == null)
            {
                throw new FormatException(formula);
            }
            return Pieces;
        }

        public static string CalculateFormula(string formula)
        {
            return Value;
        }
    }

    /// <summary>
    /// The GL user-defined transfer formula guide (034): the page and its formula check.
    /// </summary>
    [Collection("site")]
    public class UserDefinedTransformGuideTests : IDisposable
    {
        private readonly Site site;
        private readonly IDisposable session = new UserSession(Guid.NewGuid().ToString()).Register();

        public UserDefinedTransformGuideTests(Site site)
        {
            this.site = site;
        }

        public void Dispose()
        {
            session.Dispose();
        }

        [Fact]
        public void TheGuideShowsTheFormulaInItsEditorAndChecksFormulasThroughAjax()
        {
            string html = site.Get("034_part/src/Guide.aspx?formula=SUM(1)&cols=2&rows=3");
            Assert.Contains("var formulaTextId = \"Control_formulaBox\", rows = 3, cols = 2;", html);
            Assert.Contains("class=\"inputFormula\">SUM(1)</textarea>", html);
            Assert.Contains("/ajaxpro/GL_UserDefinedTransform_Guide,Enterprise.ashx", html);
            // the site's engine (the service stand-in) computes no value: not a valid formula
            Assert.False((bool)site.Call("GL_UserDefinedTransform_Guide", "Guider_verifyFormulaEventHandler", "{\"formula\":\"1+2\"}")["value"]);
        }

        [Theory]
        [InlineData("fa(1)+fb(2)", true)]
        [InlineData("fa(1)fb(2)", false)]
        public void FormulaOfSeveralCallsNeedsAnOperatorBetweenThem(string formula, bool valid)
        {
            FormulaEngineAnswers.Pieces = new List<Dictionary<string, string[]>>
            {
                new Dictionary<string, string[]> { { "fa", new[] { "fa(1)", "" } } },
                new Dictionary<string, string[]> { { "fb", new[] { "fb(2)" } } },
            };
            Assert.Equal(valid, new GL_UserDefinedTransform_Guide().Guider_verifyFormulaEventHandler(formula));
        }

        [Theory]
        [InlineData("3", true)]
        [InlineData("abc", false)]
        public void FormulaWithoutCallsIsValidWhenItsValueIsANumber(string value, bool valid)
        {
            FormulaEngineAnswers.Pieces = new List<Dictionary<string, string[]>>();
            FormulaEngineAnswers.Value = value;
            Assert.Equal(valid, new GL_UserDefinedTransform_Guide().Guider_verifyFormulaEventHandler("1+2"));
        }

        [Fact]
        public void FormulaThatDoesNotParseIsInvalid()
        {
            FormulaEngineAnswers.Pieces = null;
            Assert.False(new GL_UserDefinedTransform_Guide().Guider_verifyFormulaEventHandler("fa("));
        }
    }
}
