using System;

namespace Ufida.T.TUFO.FormReport.DTO
{
    /// <summary>
    /// 报表格式: the report's file as stored.
    /// </summary>
    [Serializable]
    public class ReportFormatDTO
    {
        public string ReportID { get; set; }

        public byte[] FormatData { get; set; }

        public string UpdateID { get; set; }
    }
}
