using System;

namespace Ufida.T.TUFO.FormReport.DTO
{
    /// <summary>
    /// 报表数据
    /// </summary>
    [Serializable]
    public class ReportDataDTO
    {
    }
}
