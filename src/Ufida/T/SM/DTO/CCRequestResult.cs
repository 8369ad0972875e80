using System;

namespace Ufida.T.SM.DTO
{
    /// <summary>
    /// The result of a request to the retail (CC) account interface.
    /// </summary>
    [Serializable]
    public class CCRequestResult
    {
    }
}
