using System;

namespace Ufida.T.SM.VoucherSetting.DTO
{
    /// <summary>
    /// The business type a voucher type maps to.
    /// </summary>
    [Serializable]
    public class VoucherTypeToBusinessTypeDTO
    {
    }
}
