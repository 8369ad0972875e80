using System;

namespace Ufida.T.TUFO.FormReport.DTO
{
    /// <summary>
    /// 公式类别: a node of the formula tree (a category, or a formula under its category).
    /// </summary>
    [Serializable]
    public class ReportFormulaTypeDTO
    {
        public string TypeID { get; set; }

        public string TypeName { get; set; }

        /// <summary>
        /// 上级类别ID
        /// </summary>
        public string IdParent { get; set; }

        /// <summary>
        /// 类别级次
        /// </summary>
        public int TypeLevel { get; set; }

        /// <summary>
        /// 是否末级（1: 末级）
        /// </summary>
        public int IsEndNode { get; set; }
    }
}
