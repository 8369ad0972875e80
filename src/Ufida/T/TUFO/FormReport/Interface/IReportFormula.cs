namespace Ufida.T.TUFO.FormReport.Interface
{
    /// <summary>
    /// The report formulas (the functions a report cell can fetch data with).
    /// </summary>
    public interface IReportFormula
    {
        /// <summary>
        /// 预置公式
        /// </summary>
        System.Collections.Generic.List<Ufida.T.TUFO.FormReport.DTO.ReportFormulaDTO> GetAllFormula();

        /// <summary>
        /// 可参照的公式（公式向导按类别列出）
        /// </summary>
        System.Collections.Generic.List<Ufida.T.TUFO.FormReport.DTO.ReportFormulaDTO> GetRefFormulas();

        Ufida.T.TUFO.FormReport.DTO.ReportFormulaDTO GetRefFormulaByID(string formulaId);
    }
}
