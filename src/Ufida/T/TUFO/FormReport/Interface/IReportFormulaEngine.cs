using System.Collections.Generic;
using Ufida.T.TUFO.FormReport.DTO;

namespace Ufida.T.TUFO.FormReport.Interface
{
    /// <summary>
    /// 报表公式引擎服务
    /// </summary>
    public interface IReportFormulaEngine
    {
        /// <summary>
        /// Registers the functions the formulas may call.
        /// </summary>
        void RegFormula(List<ReportFormulaDTO> formulas, ReportAppExtendEnum appExtend);

        /// <summary>
        /// The function calls of the formula: a dictionary a call, with its tokens.
        /// </summary>
        List<Dictionary<string, string[]>> AnalyseFormula(string formula, ReportAppExtendEnum appExtend);

        /// <summary>
        /// The value of a formula without function calls (arithmetic on numbers).
        /// </summary>
        string CalculateFormula(string formula);

        /// <summary>
        /// The function calls of the formula, as AnalyseFormula for fetching data.
        /// </summary>
        List<Dictionary<string, string[]>> AnalyseFormula(string formula);

        /// <summary>
        /// 计算表页: the sheet's formula XML with the values of its formulas; formulaValues gets each formula's value.
        /// </summary>
        string CalculateReport(string templateId, List<ReportKeyWordsDataDTO> keyWords, int sheet, ref Dictionary<string, string> formulaValues);

        /// <summary>
        /// 计算表页 of the formulas given.
        /// </summary>
        string CalculateReport(ReportTemplateFormulasDTO formulas, List<ReportKeyWordsDataDTO> keyWords, ref Dictionary<string, string> formulaValues);
    }
}
