using System;

namespace Ufida.T.TUFO.FormReport.DTO
{
    /// <summary>
    /// 报表模板表页的公式
    /// </summary>
    [Serializable]
    public class ReportTemplateFormulasDTO
    {
        public string TemplateID { get; set; }

        public int Sheet { get; set; }

        public string SheetName { get; set; }

        public string FormulaText { get; set; }

        public string UpdateID { get; set; }

        /// <summary>
        /// 公式状态
        /// </summary>
        public FormulaState UpdateFlag { get; set; }

        /// <summary>
        /// 公式状态: the formula text in use.
        /// </summary>
        public enum FormulaState
        {
            Use
        }
    }
}
