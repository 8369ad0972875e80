namespace Ufida.T.TUFO.FormReport.Interface
{
    /// <summary>
    /// The report formulas (the functions a report cell can fetch data with).
    /// </summary>
    public interface IReportFormula
    {
    }
}
