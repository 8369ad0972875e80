using System.Collections;
using System.Threading;
using Ufida.T.EAP.Aop.Connection;
using Ufida.T.EAP.Aop.Session;

namespace Ufida.T.EAP.Aop.Handler
{
    /// <summary>
    /// The context of the current thread's calls: its session, thread id and cuid, and the
    /// service events raised in it.
    /// </summary>
    public class ContextClient
    {
        /// <summary>
        /// The key of the user context in the logical call context.
        /// </summary>
        public const string APP_CONTEXT_KEY_IN_CALLCONTEXT = "Ufida.T.EAP.Aop.UserContext";

        private readonly Stack sessions = new Stack();
        private readonly Stack threadIds = new Stack();
        private readonly IList events = ArrayList.Synchronized(new ArrayList());

        /// <summary>
        /// The session last pushed, else the current session.
        /// </summary>
        public object getUserSession()
        {
            return sessions.Count > 0 ? sessions.Peek() : SessionManager.getSession();
        }

        public int getThreadId()
        {
            return threadIds.Count > 0 ? (int)threadIds.Peek() : Thread.CurrentThread.ManagedThreadId;
        }

        public string getCuid()
        {
            UserSession session = getUserSession() as UserSession;
            return AyncListener.currentCuid ?? (session == null ? null : session.Cuid);
        }

        public void setSessionToVmStack(UserSession session)
        {
            sessions.Push(session);
        }

        public void setThreadIdToVmStack(int threadId)
        {
            threadIds.Push(threadId);
        }

        public void addEvent(ServiceEvent serviceEvent)
        {
            events.Add(serviceEvent);
        }

        public IList getEvents()
        {
            return events;
        }
    }
}
