namespace Ufida.T.TUFO.FormReport.Interface
{
    /// <summary>
    /// 报表公式值服务: the values of a report sheet's formulas, kept for the detail queries.
    /// </summary>
    public interface IReportFormulaValue
    {
        /// <summary>
        /// Keeps the sheet's formula values (a ReportModel XML of FormulaValue nodes).
        /// </summary>
        bool UpdateReportFormulaValue(string reportId, string templateId, string formulaValues, int sheet);
    }
}
