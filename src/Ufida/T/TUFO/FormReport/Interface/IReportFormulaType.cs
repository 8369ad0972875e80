namespace Ufida.T.TUFO.FormReport.Interface
{
    /// <summary>
    /// The types (groups) of the report formulas.
    /// </summary>
    public interface IReportFormulaType
    {
    }
}
