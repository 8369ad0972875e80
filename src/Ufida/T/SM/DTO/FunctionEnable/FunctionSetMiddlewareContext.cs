using System;

namespace Ufida.T.SM.DTO.FunctionEnable
{
    /// <summary>
    /// What a middleware registered for enabling functions is handed.
    /// </summary>
    [Serializable]
    public class FunctionSetMiddlewareContext
    {
    }
}
