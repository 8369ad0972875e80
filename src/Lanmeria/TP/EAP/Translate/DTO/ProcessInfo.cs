using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Lanmeria.TP.EAP.Translate.DTO
{
    /// <summary>
    /// 转换方案(生单规则)：源单据到目标单据的转换规则集
    /// </summary>
    [Serializable]
    [Table("TOP_ProcessInfo")]
    public class ProcessInfo : Ufida.T.EAP.Domains.DTO
    {
        /// <summary>
        /// 源单据名称
        /// </summary>
        public string SourceVoucher { get; set; }

        /// <summary>
        /// 目标单据名称
        /// </summary>
        public string TargetVoucher { get; set; }

        /// <summary>
        /// 方案类型，1为生单
        /// </summary>
        public int ProcessType { get; set; }

        /// <summary>
        /// 超量控制选项名
        /// </summary>
        public string ExcessControlOptName { get; set; }

        /// <summary>
        /// 生单关系表名，为空时为“TOP_源单类型编码To目标单类型编码_Relation”
        /// </summary>
        public string DefRelation { get; set; }

        /// <summary>
        /// 转换规则
        /// </summary>
        public List<TranslateRuleInfo> TranslateRuleList { get; set; } = new List<TranslateRuleInfo>();

        public override object Clone()
        {
            ProcessInfo copy = (ProcessInfo)base.Clone();
            copy.TranslateRuleList = CloneCalcRules();
            return copy;
        }

        /// <summary>
        /// 复制一份规则，供一次转换修改使用
        /// </summary>
        public List<TranslateRuleInfo> CloneCalcRules()
        {
            List<TranslateRuleInfo> rules = new List<TranslateRuleInfo>();
            foreach (TranslateRuleInfo rule in TranslateRuleList)
            {
                rules.Add((TranslateRuleInfo)rule.Clone());
            }
            return rules;
        }
    }
}
