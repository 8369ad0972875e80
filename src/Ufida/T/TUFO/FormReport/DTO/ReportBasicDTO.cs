using System;

namespace Ufida.T.TUFO.FormReport.DTO
{
    /// <summary>
    /// 报表基本信息
    /// </summary>
    [Serializable]
    public class ReportBasicDTO
    {
        public string ReportID { get; set; }

        public string ReportCode { get; set; }

        public string ReportName { get; set; }

        public string TemplateId { get; set; }
    }
}
