using System;

namespace Ufida.T.SM.DTO.MessageCenter
{
    /// <summary>
    /// The callback settings of developer voucher messages.
    /// </summary>
    [Serializable]
    public class DevVoucherMessageCallbackVM
    {
    }
}
