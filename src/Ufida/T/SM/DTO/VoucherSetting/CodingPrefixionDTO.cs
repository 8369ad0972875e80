using System;

namespace Ufida.T.SM.DTO.VoucherSetting
{
    /// <summary>
    /// A voucher code prefix.
    /// </summary>
    [Serializable]
    public class CodingPrefixionDTO
    {
    }
}
