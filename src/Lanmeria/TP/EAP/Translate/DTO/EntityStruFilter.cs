using System;

namespace Lanmeria.TP.EAP.Translate.DTO
{
    /// <summary>
    /// 取单据结构信息时的过滤条件
    /// </summary>
    [Serializable]
    public class EntityStruFilter
    {
        /// <summary>
        /// 范围，FilterScope中的值
        /// </summary>
        public string FilterScope { get; set; }

        /// <summary>
        /// 只取此类型(EntityType)的字段，为空时不限
        /// </summary>
        public string FieldType { get; set; }

        /// <summary>
        /// 为公式取结构(表头表体都取)
        /// </summary>
        public bool IsFormula { get; set; }

        /// <summary>
        /// FieldType为DTO时限定的DTO类名
        /// </summary>
        public string dtoClassName { get; set; }

        /// <summary>
        /// FieldType为Enum时限定的枚举名
        /// </summary>
        public string EnumName { get; set; }

        /// <summary>
        /// 标题转为全角字符
        /// </summary>
        public bool IsFullWidthTitle { get; set; }
    }
}
