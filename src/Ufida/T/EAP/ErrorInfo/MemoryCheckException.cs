using System;

namespace Ufida.T.EAP.ErrorInfo
{
    /// <summary>
    /// The server's memory check refused the operation.
    /// </summary>
    [Serializable]
    public class MemoryCheckException : Exception
    {
    }
}
