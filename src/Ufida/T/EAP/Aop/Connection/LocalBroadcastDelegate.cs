namespace Ufida.T.EAP.Aop.Connection
{
    /// <summary>
    /// Broadcasts to the clients connected to this server.
    /// </summary>
    public delegate void LocalBroadcastDelegate(object info, string message, string indentify, bool priority);
}
