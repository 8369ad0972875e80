using System;

namespace Ufida.T.EAP.ErrorInfo
{
    /// <summary>
    /// The session has expired or the user is not signed in.
    /// </summary>
    [Serializable]
    public class SessionException : Exception
    {
        public SessionException()
        {
        }

        public SessionException(string message)
            : base(message)
        {
        }
    }
}
