using System;

namespace Ufida.T.SM.DTO.VoucherSetting
{
    /// <summary>
    /// The arguments of adding or updating a voucher code prefix rule.
    /// </summary>
    [Serializable]
    public class AddOrUpdateVoucherCodePrefixRuleParaDTO
    {
    }
}
