using System;

namespace Ufida.T.EAP.ErrorInfo
{
    /// <summary>
    /// An operation is refused because a conflicting one holds its lock; MutexMessage tells which.
    /// </summary>
    [Serializable]
    public class MutexException : Exception
    {
        public string MutexMessage { get; set; }
    }
}
