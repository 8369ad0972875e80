using System;

namespace Ufida.T.SM.MessageCenter.DTO
{
    /// <summary>
    /// A voucher message rule.
    /// </summary>
    [Serializable]
    public class VoucherMessageRuleDTO
    {
    }
}
