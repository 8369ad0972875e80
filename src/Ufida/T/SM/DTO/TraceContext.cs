using System;

namespace Ufida.T.SM.DTO
{
    /// <summary>
    /// The state of a database trace (ITraceService).
    /// </summary>
    [Serializable]
    public class TraceContext
    {
    }
}
