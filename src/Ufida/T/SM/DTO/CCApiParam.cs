using System;

namespace Ufida.T.SM.DTO
{
    /// <summary>
    /// The arguments of a call to the retail (CC) API.
    /// </summary>
    [Serializable]
    public class CCApiParam
    {
    }
}
