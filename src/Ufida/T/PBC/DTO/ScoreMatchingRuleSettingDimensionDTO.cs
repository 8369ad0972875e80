using System;

namespace Ufida.T.PBC.DTO
{
    /// <summary>
    /// 匹配规则设置的维度: one dimension (field) a rule or a price of a business may be set on,
    /// and its data type (e.g. "FreeItem" for an inventory free item).
    /// </summary>
    [Serializable]
    public class ScoreMatchingRuleSettingDimensionDTO : Ufida.T.EAP.Domains.DTO
    {
        public string Field { get; set; }

        public string DataType { get; set; }
    }
}
