using System;

namespace Ufida.T.SM.DTO.VoucherSetting
{
    /// <summary>
    /// The arguments of deleting a voucher code prefix rule.
    /// </summary>
    [Serializable]
    public class DeleteVoucherCodePrefixRuleParaDTO
    {
    }
}
