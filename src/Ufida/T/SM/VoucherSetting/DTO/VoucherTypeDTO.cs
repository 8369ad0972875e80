using System;

namespace Ufida.T.SM.VoucherSetting.DTO
{
    /// <summary>
    /// A voucher type setting (the kind of document a voucher is).
    /// </summary>
    [Serializable]
    public class VoucherTypeDTO
    {
    }
}
