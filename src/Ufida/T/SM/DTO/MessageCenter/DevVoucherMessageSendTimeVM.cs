using System;

namespace Ufida.T.SM.DTO.MessageCenter
{
    /// <summary>
    /// The send actions of a menu's developer voucher messages.
    /// </summary>
    [Serializable]
    public class DevVoucherMessageSendTimeVM
    {
    }
}
