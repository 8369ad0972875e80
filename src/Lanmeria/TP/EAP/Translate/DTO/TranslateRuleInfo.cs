using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Lanmeria.TP.EAP.Translate.DTO
{
    /// <summary>
    /// 转换规则：目标单据一个字段(或明细)的取值方式
    /// </summary>
    [Serializable]
    [Table("TOP_TranslateRule")]
    public class TranslateRuleInfo : Ufida.T.EAP.Domains.DTO
    {
        /// <summary>
        /// 所属转换方案(ProcessInfo)的ID
        /// </summary>
        public object IdprocessInfo { get; set; }

        /// <summary>
        /// 转换方式，TranslateRuleTypeVal中的值
        /// </summary>
        public int TranslateRuleType { get; set; }

        /// <summary>
        /// 来源字段路径，如“Details.Quantity”，明细为“root”时源单本身作为一行
        /// </summary>
        public string Source { get; set; }

        public string SourceField { get; set; }

        public string SourceFieldTitle { get; set; }

        /// <summary>
        /// 目标字段路径
        /// </summary>
        public string Target { get; set; }

        public string TargetField { get; set; }

        public string TargetFieldTitle { get; set; }

        /// <summary>
        /// 目标字段类型，EntityType中的值
        /// </summary>
        public string TargetFieldType { get; set; }

        /// <summary>
        /// 表达式(转换方式为表达式时)
        /// </summary>
        public string Expression { get; set; }

        /// <summary>
        /// 表达式描述
        /// </summary>
        public string ExpressionDesc { get; set; }
    }
}
