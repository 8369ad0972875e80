using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Lanmeria.TP.EAP.Translate.DTO
{
    /// <summary>
    /// 生单条件：源单据(表头或明细)字段须等于的值
    /// </summary>
    [Serializable]
    [Table("TOP_PolicyCondition")]
    public class PolicyConditionDTO : Ufida.T.EAP.Domains.DTO
    {
        /// <summary>
        /// 转换方案编码
        /// </summary>
        public string ProcessCode { get; set; }

        /// <summary>
        /// 字段路径，如“Partner.Disabled”、“Details.Inventory.Code”
        /// </summary>
        public string FieldName { get; set; }

        public string FieldValue { get; set; }

        /// <summary>
        /// 字段类型，EntityType中的值
        /// </summary>
        public string FieldType { get; set; }

        /// <summary>
        /// “Head”或“Detail”
        /// </summary>
        public string FieldSourceType { get; set; }
    }
}
