using System;

namespace Ufida.T.EAP.Services.ServerBase
{
    /// <summary>
    /// The message of a mutex check before a page operation (IPagePreConditionService.MutexValidate).
    /// </summary>
    [Serializable]
    public class MutexMsgInfo
    {
        /// <summary>
        /// Who holds the lock and on what, as the user is told it.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// The text the user is shown: which operation holds the lock.
        /// </summary>
        public string MutexMessage()
        {
            return Message ?? string.Empty;
        }
    }
}
