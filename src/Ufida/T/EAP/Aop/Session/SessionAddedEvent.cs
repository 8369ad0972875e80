namespace Ufida.T.EAP.Aop.Session
{
    /// <summary>
    /// Tells that a session was added.
    /// </summary>
    public delegate void SessionAddedEvent(string sessionID, UserSession session);
}
