using Ufida.T.EAP.Aop.Session;

namespace Ufida.T.EAP.Aop.Filter
{
    /// <summary>
    /// Checks that a session found for a call belongs to the route's data context.
    /// </summary>
    public class PipelinedObjectContext
    {
        private static readonly PipelinedObjectContext instance = new PipelinedObjectContext();

        public static PipelinedObjectContext Default()
        {
            return instance;
        }

        /// <summary>
        /// The session when it may be used with the correlation id, else null: an expired
        /// session, or one of another correlation, is not handed out.
        /// </summary>
        public UserSession validate(UserSession session, string correlationID)
        {
            if (session == null || session.IsExpired)
            {
                return null;
            }
            if (correlationID != null && correlationID != session.Cuid)
            {
                return null;
            }
            return session;
        }
    }
}
