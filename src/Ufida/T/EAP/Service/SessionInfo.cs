using System;

namespace Ufida.T.EAP.Service
{
    /// <summary>
    /// What a call's session says about the client: whether it keeps a cache.
    /// </summary>
    [Serializable]
    public class SessionInfo
    {
        public bool isEmployCache { get; set; }
    }
}
