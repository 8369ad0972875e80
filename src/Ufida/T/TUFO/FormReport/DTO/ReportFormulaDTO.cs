using System;

namespace Ufida.T.TUFO.FormReport.DTO
{
    /// <summary>
    /// A function the report formulas can call, by name.
    /// </summary>
    [Serializable]
    public class ReportFormulaDTO
    {
        public string FormulaName { get; set; }

        public string FormulaId { get; set; }

        public string FormulaCode { get; set; }

        /// <summary>
        /// 函数标题、格式、说明、功能（帮助）、例子
        /// </summary>
        public string FormulaTitle { get; set; }

        public string FormulaFormat { get; set; }

        public string FormulaDescription { get; set; }

        public string FormulaHelp { get; set; }

        public string Example { get; set; }

        /// <summary>
        /// 函数类别ID
        /// </summary>
        public string TypeID { get; set; }

        public int ShowIndex { get; set; }

        /// <summary>
        /// 是否有参照，及参照地址
        /// </summary>
        public bool IsHasReference { get; set; }

        public string ReferenceUrl { get; set; }

        /// <summary>
        /// 联查地址 (empty when the function has none)
        /// </summary>
        public string LinkUrl { get; set; } = string.Empty;
    }
}
