using System;

namespace Ufida.T.SM.DTO.VoucherSetting
{
    /// <summary>
    /// A coding rule related to a voucher code prefix.
    /// </summary>
    [Serializable]
    public class CodingRuleRelationWithPrefixionDTO
    {
    }
}
