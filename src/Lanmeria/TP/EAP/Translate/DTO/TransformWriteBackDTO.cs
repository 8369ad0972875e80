using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Lanmeria.TP.EAP.Translate.DTO
{
    /// <summary>
    /// 回写规则：目标单据保存后写回源单据的字段
    /// </summary>
    [Serializable]
    [Table("TOP_TransformWriteBack")]
    public class TransformWriteBackDTO : Ufida.T.EAP.Domains.DTO
    {
        /// <summary>
        /// 源单字段名
        /// </summary>
        public string SourceField { get; set; }

        /// <summary>
        /// 源单字段类型，EntityType中的值(Bool或Decimal)
        /// </summary>
        public string SourceFieldType { get; set; }

        /// <summary>
        /// 1源单明细，2源单表头
        /// </summary>
        public int SourcePart { get; set; }

        /// <summary>
        /// 目标单字段名
        /// </summary>
        public string TargetField { get; set; }

        /// <summary>
        /// 回写方式：Add、Subtract、Equal、Formula
        /// </summary>
        public string WriteBackType { get; set; }

        /// <summary>
        /// 公式方式的值
        /// </summary>
        public string Expression { get; set; }
    }
}
