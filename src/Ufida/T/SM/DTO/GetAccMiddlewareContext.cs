using System;

namespace Ufida.T.SM.DTO
{
    /// <summary>
    /// What a middleware registered for reading account options is handed.
    /// </summary>
    [Serializable]
    public class GetAccMiddlewareContext
    {
    }
}
