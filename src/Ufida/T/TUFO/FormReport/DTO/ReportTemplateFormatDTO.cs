using System;

namespace Ufida.T.TUFO.FormReport.DTO
{
    /// <summary>
    /// 报表模板格式: the template's file as stored, and as the bill control saved it.
    /// </summary>
    [Serializable]
    public class ReportTemplateFormatDTO
    {
        public string TemplateID { get; set; }

        public byte[] TemplateData { get; set; }

        public byte[] TemplateBilloneData { get; set; }

        public string UpdateID { get; set; }
    }
}
