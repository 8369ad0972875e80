namespace Ufida.T.TUFO.FormReport.DTO
{
    /// <summary>
    /// 报表所属子系统 (a report's SubSysId names one of these).
    /// </summary>
    public enum ReportSubSysDTO
    {
        REPORTSUBSYS,
        AP,
        GL,
        Formula,
        ReportBasic
    }
}
