namespace Ufida.T.EAP.Aop.Session
{
    /// <summary>
    /// Tells that a session was removed.
    /// </summary>
    public delegate void SessionRemovedEvent(string sessionID, UserSession session);
}
