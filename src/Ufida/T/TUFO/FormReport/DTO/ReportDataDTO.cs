using System;

namespace Ufida.T.TUFO.FormReport.DTO
{
    /// <summary>
    /// 报表数据: one sheet of a report, its size and its data (the ReportModel XML of its cells).
    /// </summary>
    [Serializable]
    public class ReportDataDTO
    {
        public string ReportID { get; set; }

        public string TemplateId { get; set; }

        public int Sheet { get; set; }

        public string SheetName { get; set; }

        public int Rows { get; set; }

        public int Cols { get; set; }

        public string ReportData { get; set; } = string.Empty;

        public TemplateChangeFlagDTO TemplateChanged { get; set; }

        public string UpdateID { get; set; }
    }
}
