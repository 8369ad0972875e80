using System;

namespace Ufida.T.SM.DTO.MessageCenter
{
    /// <summary>
    /// A developer voucher message setting as listed.
    /// </summary>
    [Serializable]
    public class DevVoucherMessageSetVM
    {
    }
}
