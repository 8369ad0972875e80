using System;

namespace Ufida.T.SM.DTO.MessageCenter
{
    /// <summary>
    /// The interface a developer voucher message maps to.
    /// </summary>
    [Serializable]
    public class DevInterfaceMap
    {
    }
}
