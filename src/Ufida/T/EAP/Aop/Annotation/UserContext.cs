using System;
using Ufida.T.EAP.Aop.Session;

namespace Ufida.T.EAP.Aop.Annotation
{
    /// <summary>
    /// The user context a call carries in the logical call context: its session and whether the
    /// call may run asynchronously.
    /// </summary>
    [Serializable]
    public class UserContext
    {
        public UserSession Session { get; set; }

        public bool OpenAysnc { get; set; }

        public bool IsOpenAysnc()
        {
            return OpenAysnc;
        }

        /// <summary>
        /// The session the call runs in: this context's own, else the given one.
        /// </summary>
        public UserSession CopySession(UserSession session)
        {
            return Session ?? session;
        }
    }
}
