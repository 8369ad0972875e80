namespace Ufida.T.TUFO.FormReport.DTO
{
    /// <summary>
    /// What the report formulas are registered and analysed for: fetching data.
    /// </summary>
    public enum ReportAppExtendEnum
    {
        Data
    }
}
