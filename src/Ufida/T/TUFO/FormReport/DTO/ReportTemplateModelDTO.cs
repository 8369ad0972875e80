using System;

namespace Ufida.T.TUFO.FormReport.DTO
{
    /// <summary>
    /// 报表模板的表页: its size and style.
    /// </summary>
    [Serializable]
    public class ReportTemplateModelDTO
    {
        public string TemplateID { get; set; }

        public int Sheet { get; set; }

        public string SheetName { get; set; }

        public int Rows { get; set; }

        public int Cols { get; set; }

        public string TemplateStyle { get; set; }

        public string UpdateID { get; set; }
    }
}
