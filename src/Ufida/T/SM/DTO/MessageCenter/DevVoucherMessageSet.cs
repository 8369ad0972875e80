using System;

namespace Ufida.T.SM.DTO.MessageCenter
{
    /// <summary>
    /// The developer voucher message setting of a menu.
    /// </summary>
    [Serializable]
    public class DevVoucherMessageSet
    {
    }
}
