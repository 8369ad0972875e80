namespace Ufida.T.EAP.Aop.Session
{
    /// <summary>
    /// Tells the session's listeners that a session was removed.
    /// </summary>
    public sealed class SessionContext
    {
        private static readonly SessionContext context = new SessionContext();

        public event OnSessionRemoved onSessionRemoved;

        private SessionContext()
        {
        }

        public static SessionContext Context
        {
            get { return context; }
        }

        public void TriggerRemoveSessionEvent(UserSession session)
        {
            OnSessionRemoved handler = onSessionRemoved;
            if (handler != null)
            {
                handler(session.SessionID, session);
            }
        }
    }
}
