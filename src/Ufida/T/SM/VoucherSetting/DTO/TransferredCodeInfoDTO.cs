using System;

namespace Ufida.T.SM.VoucherSetting.DTO
{
    /// <summary>
    /// A transferred code item of a voucher code prefix.
    /// </summary>
    [Serializable]
    public class TransferredCodeInfoDTO
    {
    }
}
