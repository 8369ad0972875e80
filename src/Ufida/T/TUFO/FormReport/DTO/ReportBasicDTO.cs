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

        public string ReportName { get; set; } = string.Empty;

        public string TemplateId { get; set; }

        /// <summary>
        /// 报表类别ID
        /// </summary>
        public string TypeID { get; set; }

        public string SubSysId { get; set; }

        public ReportFlagDTO ReportFlag { get; set; }

        public DateTime CreateDate { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public string Createor { get; set; }

        public DateTime UpdateDate { get; set; }

        public string Updater { get; set; }

        public string UpdateID { get; set; }

        public string Memo { get; set; }
    }
}
