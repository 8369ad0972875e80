using System;

namespace Ufida.T.EAP.ErrorInfo
{
    /// <summary>
    /// The data was changed by another user at the same time (a concurrency conflict).
    /// </summary>
    [Serializable]
    public class IntercurrentException : Exception
    {
    }
}
