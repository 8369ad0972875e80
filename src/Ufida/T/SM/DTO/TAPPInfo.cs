using System;

namespace Ufida.T.SM.DTO
{
    /// <summary>
    /// An app record (ITAPPService).
    /// </summary>
    [Serializable]
    public class TAPPInfo
    {
    }
}
