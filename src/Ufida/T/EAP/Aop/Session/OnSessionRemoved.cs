namespace Ufida.T.EAP.Aop.Session
{
    /// <summary>
    /// Told that a session was removed.
    /// </summary>
    public delegate void OnSessionRemoved(string sessionID, UserSession session);
}
