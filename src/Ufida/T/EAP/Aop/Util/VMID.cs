using System;

namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// An identifier of this process among the clients of a server.
    /// </summary>
    [Serializable]
    public class VMID
    {
    }
}
