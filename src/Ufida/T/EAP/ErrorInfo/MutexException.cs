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

        /// <summary>
        /// The message of the mutex check that refused the operation.
        /// </summary>
        public Ufida.T.EAP.Services.ServerBase.MutexMsgInfo MutexMsg { get; set; }
    }
}
