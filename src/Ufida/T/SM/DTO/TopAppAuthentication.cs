using System;

namespace Ufida.T.SM.DTO
{
    /// <summary>
    /// The authentication of a menu's app (ITopAppService).
    /// </summary>
    [Serializable]
    public class TopAppAuthentication
    {
    }
}
